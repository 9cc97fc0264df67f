/*
 * Bridges the .NET state and command managers to JavaScript from a root component that renders
 * almost nothing itself. On the first render it gives both managers callbacks that push state
 * updates and commands into the page through in-process interop. It then imports the library's
 * script module and passes a reference to itself to app.init, so scripts can call the JSInvokable
 * methods back.
 */
namespace Cyriren.Platform.Blazor
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Routing;
    using Microsoft.JSInterop;

    using Cyriren.Platform.Blazor.Controllers;
    using Cyriren.Platform.ViewStates;
    using Cyriren.Platform.ViewStates.Commands;
    using Cyriren.Presentation;
    using Cyriren.Presentation.Elements;

    /// <summary>
    /// JavaScript receives the payload wrapped as an object with a single payload property.
    /// </summary>
    internal record DataWithContext<T>(T Payload);

    internal class BlazorApp : ComponentBase
    {
        public BlazorApp()
        {
            // The state manager is resolved lazily, on first use in OnAfterRender or from a script
            // call. Navigation is resolved and subscribed to at construction.
            this.StateManager = new Lazy<IStateManager>(() => Service<IStateManager>.GetInstance());
            this.Navigation = Service<NavigationManager>.GetInstance();
            this.Navigation.LocationChanged += this.OnNavigationLocationChanged;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // One static frame with sequence 0 is emitted, so the page gets only an empty main
            // element from this method.
            builder.AddMarkupContent(0, "<main/>");
        }

        [Inject]
        protected IJSRuntime JSRuntime { get; set; }

        private Lazy<IStateManager> StateManager { get; }

        private NavigationManager Navigation { get; }

        protected override void OnInitialized()
        {
            base.OnInitialized();
        }

        /// <summary>
        /// Setup runs once, after the DOM exists and JSRuntime has been injected. The import is
        /// awaited, so app.init is called only after the module has loaded.
        /// </summary>
        protected override async void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                this.StateManager.Value.Initialize(this.UpdateState);
                Service<ICommandManager>.GetInstance().Initialize(this.SendCommand);
                await this.LoadScripts();
                ((IJSInProcessRuntime)this.JSRuntime).InvokeVoid("app.init", DotNetObjectReference.Create(this));
            }

        }
        
        [JSInvokable]
        public Task<DataWithContext<Dictionary<int, Object>>> AppStateRequest()
        {
            // The cast throws InvalidCastException if GetFullState returns any other type.
            var result = (Dictionary<int, Object>)this.StateManager.Value.GetFullState();
            return Task.FromResult(new DataWithContext<Dictionary<int, Object>>(result));
        }

        [JSInvokable]
        public void ComponentEvent(ViewStateEvent @event, string contextId = null)
        {
            this.StateManager.Value.HandleEvent(@event);
        }

        private void OnNavigationLocationChanged(object sender, LocationChangedEventArgs e)
        {
        }

        /// <summary>
        /// The call is synchronous through the in-process runtime, so the returned task is already
        /// complete when the state manager gets it.
        /// </summary>
        private Task UpdateState(Dictionary<int, object> stateUpdate)
        {
            ((IJSInProcessRuntime)this.JSRuntime).InvokeVoid("app.update", stateUpdate);
            return Task.CompletedTask;
        }

        private Task SendCommand(BaseViewStateCommand command)
        {
            ((IJSInProcessRuntime)this.JSRuntime).InvokeVoid("app.sendCommand", command);
            return Task.CompletedTask;
        }

        private async Task LoadScripts()
        {
            // The path points at the static assets of the Cyriren.Platform.Blazor library,
            // relative to the page's base address.
            await this.JSRuntime.InvokeVoidAsync("import", $"./_content/Cyriren.Platform.Blazor/assets/index.js");
        }
    }
}
