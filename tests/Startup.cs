using System;
using System.Reflection;
using Bunit;
using Cyriren.Platform;
using Cyriren.Platform.Blazor;
using Cyriren.Presentation;
using Cyriren.Presentation.Elements;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

// CyrirenServiceProviderFactory keeps one container for Service<T>, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cyriren.Platform.Blazor.Tests;

internal static class Startup
{
    /// <summary>
    /// Registers what Platform.StartApplication registers; the container is built through
    /// CyrirenServiceProviderFactory when the context first resolves a service.
    /// </summary>
    public static Application Start(BunitContext context)
    {
        var application = new Application { AccentTopNavigationButton = true, HostBaseAddress = new Uri("http://localhost/") };
        context.Services.AddSingleton(application);
        context.Services.AddModule(new PresentationModule());
        context.Services.AddModule(new PlatformModule());
        context.Services.AddController(typeof(Platform).GetNestedType("DomainsController", BindingFlags.NonPublic));
        context.Services.UseServiceProviderFactory(new CyrirenServiceProviderFactory(true));
        return application;
    }
}
