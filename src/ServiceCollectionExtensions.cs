/*
 * Registers the controllers defined in this assembly, which here is the application controller
 * alone, and hides the method from editor completion.
 */
namespace Cyriren.Platform.Blazor
{
    using System.ComponentModel;

    using Microsoft.Extensions.DependencyInjection;

    using Cyriren.Platform.Blazor.Controllers;

    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static class ServiceCollectionExtensions
    {
        internal static void AddAssemblyControllers(this IServiceCollection services)
        {
            services.AddController(typeof(ApplicationController));
        }
    }
}
