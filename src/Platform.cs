/*
 * Boots the application under WebAssembly. It builds the Blazor host and registers the application
 * object, the root component, a host HTTP client, and the built-in and caller-supplied modules,
 * then sets the culture, starts the modules and runs the host. The static constructor marks the
 * platform type before either start method executes. A nested controller compares the host name
 * with the domains returned for the application's assembly and sets a bar error when it is absent.
 */
namespace Cyriren.Platform.Blazor
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
    using Microsoft.AspNetCore.Components.WebAssembly.Http;
    using Microsoft.Extensions.DependencyInjection;

    using Cyriren.Platform.Commands;
    using Cyriren.Platform.Runners;
    using Cyriren.Presentation;
    using Cyriren.Presentation.Elements;
    using Cyriren.Presentation.Services;

    /// <summary>
    ///     基于 WASM 的平台。
    /// </summary>
    public static class Platform
    {
        static Platform()
        {
            Application.PlatformType = PlatformType.Wasm;
        }

        /// <summary>
        ///     启动应用程序。
        /// </summary>
        /// <param name="application">应用程序。</param>
        /// <param name="buildOptions">生成启动选项。</param>
        /// <returns>异步任务。</returns>
        public static async Task StartApplication(Application application, Action<StartupOptions> buildOptions)
        {
            var builder = WebAssemblyHostBuilder.CreateDefault(Environment.GetCommandLineArgs());
            // HostBaseAddress has no setter, so it always equals the page base address; the
            // callback can only add modules and the credentials flag.
            var options = new StartupOptions(builder.HostEnvironment.BaseAddress);
            buildOptions.Invoke(options);

            application.AccentTopNavigationButton = true;
            // The same Uri is stored on the application and used as the base address of the Host
            // client.
            var hostBaseAddress = new Uri(options.HostBaseAddress);
            application.HostBaseAddress = hostBaseAddress;

            builder.Services.AddSingleton(application);
            builder.RootComponents.Add<BlazorApp>("#root");
            builder.Services.AddSingleton(application);
            builder.Services.AddAuthorizationCore();

            var httpClientBuilder = builder.Services.AddHttpClient("Host", x => { x.BaseAddress = hostBaseAddress; });
            if (options.NeedsDefaultCredentials)
            {
                // This handler is registered only when UseDefaultCredentials was called.
                builder.Services.AddTransient<SetBrowserCredentialsMessageHandler>();
                httpClientBuilder.AddHttpMessageHandler<SetBrowserCredentialsMessageHandler>();
            }

            // Any HttpClient resolved from the container comes from the Host registration, so it
            // carries that base address and, when enabled, the credentials handler.
            builder.Services.AddTransient(
                sp =>
                    sp.GetService<IHttpClientFactory>()
                        .CreateClient("Host"));

            builder.Services.AddModule(new PresentationModule());
            builder.Services.AddModule(new PlatformModule());
            builder.Services.AddController(typeof(DomainsController));

            builder.Services.AddLocalization();

            // Caller modules are added after the built-in ones, in the order the options hold
            // them.
            foreach (var optionsModule in options.Modules)
            {
                builder.Services.AddModule(optionsModule);
            }

            builder.ConfigureContainer(
                new CyrirenServiceProviderFactory(builder.HostEnvironment.IsDevelopment()));

            var host = builder.Build();

            await host.SetDefaultCulture(application.Culture);

            // Modules start after Build and the culture setup, before RunAsync begins rendering.
            foreach (var optionsModule in options.Modules)
            {
                optionsModule.Start();
            }

            await host.RunAsync();
        }

        /// <summary>
        ///     启动应用程序。
        /// </summary>
        /// <param name="application">应用程序。</param>
        /// <param name="modules">模块。</param>
        /// <returns>异步任务。</returns>
        public static Task StartApplication(Application application, params Module[] modules)
        {
            // The modules pass through UseModules, which drops any module whose type is already
            // listed.
            return StartApplication(
                application,
                options =>
                {
                    options.UseModules(modules);
                });
        }

        private class SetBrowserCredentialsMessageHandler : DelegatingHandler
        {
            protected override Task<HttpResponseMessage> SendAsync(
                HttpRequestMessage request,
                System.Threading.CancellationToken cancellationToken)
            {
                // Include tells the browser to send credentials such as cookies, even on
                // cross-origin requests.
                request.SetBrowserRequestCredentials(BrowserRequestCredentials.Include);
                return base.SendAsync(request, cancellationToken);
            }
        }

        [RunsBeforeAll]
        private class DomainsController : Controller<Application>
        {
            protected override void Start()
            {
                var domains = Checker.GetDomains(
                    this.Element.GetType().Assembly);

                var host = this.Element.HostBaseAddress.Host;

                // Only the host name is compared; the scheme and port play no part.
                if (!domains.Contains(host))
                {
                    this.InvokeAndTrack(() => this.Element.Bar.ErrorMessage,
                        () => this.Element.Bar.ErrorMessage = "Отсутствует лицензия");
                }
            }
        }
    }
}
