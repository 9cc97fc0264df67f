/*
 * Registers the state and command managers as singletons, so the page bridge and the controllers
 * share one of each.
 */
namespace Cyriren.Presentation
{
    using Microsoft.Extensions.DependencyInjection;

    using Cyriren.Platform;
    using Cyriren.Platform.Commands;
    using Cyriren.Platform.ViewStates;
    using Cyriren.Platform.ViewStates.Commands;

    internal class PresentationModule : Module
    {
        public override void ConfigureServices(IServiceCollection services)
        {
            services.AddSingleton<IStateManager, StateManager>();
            // A single instance keeps the callback set by Initialize for every later sender.
            services.AddSingleton<ICommandManager, CommandManager>();
        }
    }
}
