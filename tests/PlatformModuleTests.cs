/*
 * Checks the services that PlatformModule registers. The page-close dialog must pass the browser
 * confirm answer through, and the dispatcher must run its action at once. File storage must write,
 * read and delete the bytes as a file in the working directory.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Bunit;
using Cyriren.Presentation;
using Cyriren.Presentation.Services;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Cyriren.Platform.Blazor.Tests;

public class PlatformModuleTests
{
    [Fact]
    public async Task PageCloseDialogAsksConfirmAndDispatcherRunsTheActionAtOnce()
    {
        using var context = new BunitContext();
        // Each message gets its own planned answer, so both true and false results are checked.
        context.JSInterop.Setup<bool>("confirm", "Leave?").SetResult(true);
        context.JSInterop.Setup<bool>("confirm", "Stay?").SetResult(false);
        Startup.Start(context);
        var dialog = context.Services.GetRequiredService<IPageCloseDialog>();
        var ran = false;

        Assert.True(await dialog.ConfirmAsync("Leave?"));
        Assert.False(await dialog.ConfirmAsync("Stay?"));
        context.Services.GetRequiredService<IMainThreadDispatcher>().BeginInvoke(() => ran = true);
        // BeginInvoke must have run the action before returning, since ran is read straight after.
        Assert.True(ran);
    }

    [Fact]
    public async Task FileStorageKeepsBytesUnderTheIdsHexDigitsUntilDeleted()
    {
        using var context = new BunitContext();
        Startup.Start(context);
        var storage = context.Services.GetRequiredService<IFileStorageService>();
        var bytes = new byte[] { 1, 2, 3 };

        var fileId = await storage.Upload("name.bin", bytes);
        // The file is expected in the working directory, named by the id's 32 hex digits without
        // hyphens.
        var path = Path.Combine(Environment.CurrentDirectory, fileId.ToString("N"));

        Assert.Equal(bytes, await storage.Download(fileId));
        Assert.True(File.Exists(path));
        // Delete must remove the file itself, not just the id.
        await storage.Delete(fileId);
        Assert.False(File.Exists(path));
    }
}
