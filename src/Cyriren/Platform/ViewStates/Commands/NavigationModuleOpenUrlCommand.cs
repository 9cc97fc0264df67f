/*
 * Command asking the page to open Url in the given target.
 */
namespace Cyriren.Platform.ViewStates.Commands
{
    public record NavigationModuleOpenUrlCommand(string Url, UrlOpenTarget Target) : BaseViewStateCommand;
}
