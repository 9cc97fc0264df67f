namespace Cyriren.Platform
{
    using System;

    using Microsoft.Extensions.DependencyInjection;

    public static class ServiceCollectionExtensions
    {
        public static void AddModule(this IServiceCollection services, Module module)
        {
            module.ConfigureServices(services);
        }

        /// <summary>
        /// The container creates the controller with its constructor's services;
        /// CyrirenServiceProviderFactory starts it once the provider is built.
        /// </summary>
        public static void AddController(this IServiceCollection services, Type controllerType)
        {
            services.AddSingleton(controllerType);
        }
    }
}
