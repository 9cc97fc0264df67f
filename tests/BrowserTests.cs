/*
 * Runs the example app with dotnet on a fixed local port. It loads the page in headless Chromium
 * and reads the rendered main element from the dumped DOM. It then checks that the licence message
 * and the accent flag appear. The server is always killed, even when an assertion fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Cyriren.Platform.Blazor.Tests;

public class BrowserTests
{
    [Fact]
    public void ExamplePageShowsTheLicenceMessageAndTheAccentFlag()
    {
        // From tests/bin/<config>/<framework>, four levels up is the folder holding both tests and
        // example.
        var example = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../example"));
        using var server = Process.Start(new ProcessStartInfo("dotnet", $"run --project {example} --urls http://127.0.0.1:5070")
        {
            RedirectStandardOutput = true,
        });
        try
        {
            // Reads server output line by line until it reports that it is listening.
            while (!server.StandardOutput.ReadLine().Contains("Now listening"))
            {
            }

            // Headless virtual time may end a first, cold load before Blazor has started; a new
            // load then finds the server warm.
            var main = "";
            // At most three loads, stopping as soon as the main element shows the accent flag.
            for (var attempt = 0; attempt < 3 && !main.Contains("AccentTopNavigationButton"); attempt++)
            {
                // Each run gets a fresh profile directory and a virtual-time budget of 20000 ms,
                // then prints the rendered DOM.
                using var chromium = Process.Start(new ProcessStartInfo(
                    "chromium",
                    $"--headless --no-sandbox --disable-gpu --disable-background-networking --disable-component-update --disable-sync --no-first-run --log-level=3 --user-data-dir={Directory.CreateTempSubdirectory().FullName} --virtual-time-budget=20000 --dump-dom http://127.0.0.1:5070/")
                {
                    RedirectStandardOutput = true,
                });
                // Singleline lets the dot cross lines, so the whole main element is captured; no
                // match gives an empty string.
                main = Regex.Match(chromium.StandardOutput.ReadToEnd(), "<main>.*</main>", RegexOptions.Singleline).Value;
                chromium.WaitForExit();
            }

            Assert.Contains("ErrorMessage: <input value=\"Отсутствует лицензия\">", main);
            Assert.Contains("AccentTopNavigationButton: true", main);
        }
        finally
        {
            // true also ends child processes, such as the app that dotnet run started.
            server.Kill(true);
        }
    }
}
