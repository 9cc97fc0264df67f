/*
 * Where the page opens a URL; JSON carries the member name as a string.
 */
namespace Cyriren.Platform.ViewStates.Commands
{
    using System.Text.Json.Serialization;

    [JsonConverter(typeof(JsonStringEnumConverter<UrlOpenTarget>))]
    public enum UrlOpenTarget
    {
        Self,
        NewTab,
    }
}
