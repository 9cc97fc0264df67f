/*
 * Checks the Application inside a bUnit container set up as the platform sets it up. The licence
 * message must be present once the container is built and must survive the page clearing it.
 * OpenUrl must turn into navigation commands.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bunit;
using Cyriren.Platform.ViewStates;
using Cyriren.Platform.ViewStates.Commands;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Cyriren.Platform.Blazor.Tests;

public class ApplicationTests
{
    [Fact]
    public void LicenceMessageShowsOnceBuiltAndComesBackWhenCleared()
    {
        using var context = new BunitContext();
        var application = Startup.Start(context);
        // Resolving this first service builds the container and starts the controllers.
        var stateManager = context.Services.GetRequiredService<IStateManager>();

        Assert.Equal("Отсутствует лицензия", application.Bar.ErrorMessage);
        // The page clearing ErrorMessage must not leave it empty; the message is expected back
        // straight away.
        stateManager.HandleEvent(new ViewStateEvent(application.Bar.Id, "ErrorMessage", null));
        Assert.Equal("Отсутствует лицензия", application.Bar.ErrorMessage);
    }

    [Fact]
    public void OpenUrlSendsANavigationCommandToTheNewTabOrThePage()
    {
        using var context = new BunitContext();
        var application = Startup.Start(context);
        var sent = new List<BaseViewStateCommand>();
        // Records commands instead of sending them to a page; the completed task keeps each send
        // synchronous.
        context.Services.GetRequiredService<ICommandManager>().Initialize(command =>
        {
            sent.Add(command);
            return Task.CompletedTask;
        });

        // true must become NewTab and false must become Self, in call order.
        application.OpenUrl("https://example.org/", true);
        application.OpenUrl("https://example.org/", false);

        // Records compare by value, so new commands with the same Url and Target match.
        Assert.Equal(
            new BaseViewStateCommand[]
            {
                new NavigationModuleOpenUrlCommand("https://example.org/", UrlOpenTarget.NewTab),
                new NavigationModuleOpenUrlCommand("https://example.org/", UrlOpenTarget.Self),
            },
            sent);
    }
}
