/*
 * Builds the provider and stores it before any controller starts, so controllers can already
 * resolve through Service<T>. Application must be registered, or GetRequiredService throws before
 * anything starts. Controller types are read from the registrations' ServiceType, and each one
 * resolves to its singleton and is started on the application. OrderByDescending puts true before
 * false, and because the sort is stable, marked and unmarked controllers each keep their
 * registration order.
 */
namespace Cyriren.Presentation
{
    using System;
    using System.Linq;

    using Microsoft.Extensions.DependencyInjection;

    using Cyriren.Platform.Runners;
    using Cyriren.Presentation.Elements;

    /// <summary>
    /// Builds the container, keeps it for Service&lt;T&gt; and starts the controllers registered with
    /// AddController on the application, those marked [RunsBeforeAll] first.
    /// </summary>
    public class CyrirenServiceProviderFactory : IServiceProviderFactory<IServiceCollection>
    {
        private readonly bool _isDevelopment;

        public CyrirenServiceProviderFactory(bool isDevelopment)
        {
            this._isDevelopment = isDevelopment;
        }

        internal static IServiceProvider ServiceProvider { get; private set; }

        public IServiceCollection CreateBuilder(IServiceCollection services)
        {
            return services;
        }

        public IServiceProvider CreateServiceProvider(IServiceCollection services)
        {
            // With isDevelopment true, resolving a scoped service from the root provider throws
            // instead of silently living forever.
            var provider = services.BuildServiceProvider(new ServiceProviderOptions { ValidateScopes = this._isDevelopment });
            ServiceProvider = provider;

            var application = provider.GetRequiredService<Application>();
            // Only types that can be treated as Controller<Application> are kept, so controllers
            // for other elements are skipped.
            var controllerTypes = services
                .Select(x => x.ServiceType)
                .Where(typeof(Controller<Application>).IsAssignableFrom)
                .OrderByDescending(x => x.IsDefined(typeof(RunsBeforeAllAttribute), false));
            foreach (var controllerType in controllerTypes)
            {
                ((Controller<Application>)provider.GetRequiredService(controllerType)).Start(application);
            }

            return provider;
        }
    }
}
