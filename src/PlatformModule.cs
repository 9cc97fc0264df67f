namespace Cyriren.Platform.Blazor
{
    using Microsoft.Extensions.DependencyInjection;

    using Cyriren.Platform.Commands;
    using Cyriren.Platform.Runners;
    using Cyriren.Presentation;
    using Cyriren.Presentation.Services;

    internal sealed class PlatformModule : Module
    {
        /// <summary>
        /// Registers the platform controllers and four singletons: an inline dispatcher, file
        /// storage in the working directory, the script invoker and the page close dialog.
        /// </summary>
        public override void ConfigureServices(IServiceCollection services)
        {
            services.AddAssemblyControllers();
            services.AddSingleton<IMainThreadDispatcher, MainThreadDispatcher>();
            services.AddSingleton<IFileStorageService, DummyFileStorageService>();
            services.AddSingleton<IJSScriptInvoker, JSScriptInvoker>();
            services.AddSingleton<IPageCloseDialog, BrowserPageCloseDialog>();
        }
    }
}
