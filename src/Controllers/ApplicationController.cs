/*
 * Wires the Application element's URL-opening delegate, when the controller starts, to a command
 * sent through the command manager that names the URL and the target.
 */
namespace Cyriren.Platform.Blazor.Controllers
{
    using Cyriren.Platform.ViewStates.Commands;
    using Cyriren.Presentation.Elements;

    internal class ApplicationController : Presentation.Controller<Application>
    {
        private readonly ICommandManager _commandManager;

        public ApplicationController(ICommandManager commandManager)
        {
            this._commandManager = commandManager;
        }

        protected override void Start()
        {
            this.Element.OpenUrlDelegate = this.OpenUrl;
        }

        private void OpenUrl(string url, bool newWindow)
        {
            // newWindow true maps to NewTab and false maps to Self.
            var target = newWindow ? UrlOpenTarget.NewTab : UrlOpenTarget.Self;
            this._commandManager.SendCommand(new NavigationModuleOpenUrlCommand(url, target));
        }
    }
}
