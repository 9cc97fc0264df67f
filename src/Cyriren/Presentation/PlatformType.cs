/*
 * Platforms the application can run on; Wasm is the only one.
 */
namespace Cyriren.Presentation
{
    public enum PlatformType
    {
        Wasm,
    }
}
