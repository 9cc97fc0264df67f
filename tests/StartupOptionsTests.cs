/*
 * Checks that the StartupOptions calls chain and that each records its setting.
 */
using Cyriren.Presentation;
using Xunit;

namespace Cyriren.Platform.Blazor.Tests;

public class StartupOptionsTests
{
    [Fact]
    public void UseModulesKeepsOneModulePerExactTypeAndUseDefaultCredentialsSetsTheFlag()
    {
        var first = new PresentationModule();
        var derived = new DerivedModule();
        var options = new StartupOptions("http://localhost/");

        options.UseModules(first, new PresentationModule(), derived).UseDefaultCredentials();

        // The second PresentationModule is dropped and the first is kept, while a subclass counts
        // as another type.
        Assert.Equal(new Module[] { first, derived }, options.Modules);
        Assert.True(options.NeedsDefaultCredentials);
    }

    private class DerivedModule : PresentationModule
    {
    }
}
