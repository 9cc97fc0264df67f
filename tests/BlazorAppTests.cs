/*
 * Renders the Blazor root and checks what it gives the page script. It checks the script import
 * and init, the full state keyed by element id, and the update sent when the page edits the bar.
 * The update must hold the element's live view-state dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bunit;
using Cyriren.Platform.ViewStates;
using Xunit;

namespace Cyriren.Platform.Blazor.Tests;

public class BlazorAppTests
{
    [Fact]
    public async Task RendersMainThenFeedsThePageScriptWithStateAndUpdates()
    {
        using var context = new BunitContext();
        // Loose mode answers unplanned JS calls with default values instead of failing.
        context.JSInterop.Mode = JSRuntimeMode.Loose;
        var application = Startup.Start(context);

        var app = context.Render<BlazorApp>();

        app.MarkupMatches("<main></main>");
        // Rendering must import the script module first and then call app.init.
        Assert.Equal(new[] { "import", "app.init" }, context.JSInterop.Invocations.Select(x => x.Identifier));
        Assert.Equal("./_content/Cyriren.Platform.Blazor/assets/index.js", context.JSInterop.Invocations["import"].Single().Arguments[0]);

        // Each state entry is the element's view-state dictionary, keyed by property name.
        var state = (await app.Instance.AppStateRequest()).Payload;
        Assert.Equal(true, ((Dictionary<string, object>)state[application.Id])["AccentTopNavigationButton"]);
        Assert.Equal("Отсутствует лицензия", ((Dictionary<string, object>)state[application.Bar.Id])["ErrorMessage"]);

        app.Instance.ComponentEvent(new ViewStateEvent(application.Bar.Id, "ErrorMessage", "changed"));
        // Only the bar's id is sent, with its ViewState dictionary itself as the value.
        var update = (Dictionary<int, object>)context.JSInterop.Invocations["app.update"].Last().Arguments[0];
        Assert.Same(application.Bar.ViewState, update[application.Bar.Id]);
    }
}
