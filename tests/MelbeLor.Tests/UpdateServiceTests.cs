/*
 * Checks UpdateService.CheckAsync against a throwaway manifest server on a random local port. A
 * newer version returns true and hands the download URL to the URL opener, the current version
 * returns false, and an unreachable manifest URL returns false.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using MelbeLor.Helpers;
using MelbeLor.Services;
using Xunit;

namespace MelbeLor.Tests;

[Collection("agent")]
public class UpdateServiceTests
{
    [Fact]
    public async Task CheckAsync_NewerTrue_SameFalse_UnreachableFalse()
    {
        // The lambda below captures this variable, so changing it later changes what the next
        // manifest request returns.
        var version = "99.0.0";
        var server = WebApplication.CreateSlimBuilder();
        server.WebHost.UseUrls("http://127.0.0.1:0");
        await using var app = server.Build();
        // The port 9 address is never downloaded; the test only checks that it reaches the URL
        // opener.
        app.MapGet("/manifest.json", () => Results.Json(new { version, url = "http://127.0.0.1:9/MelbeLorAgentSetup.exe" }));
        await app.StartAsync();

        try
        {
            var opened = TestEnv.FakeUrlOpener();
            TestEnv.InitializeSettings(("Settings:UpdateUrl", app.Urls.First() + "/manifest.json"));
            Assert.True(await UpdateService.Instance.CheckAsync(manual: true));
            Assert.Equal("http://127.0.0.1:9/MelbeLorAgentSetup.exe", await TestEnv.WaitForOpened(opened));

            version = AppVersion.Current;
            Assert.False(await UpdateService.Instance.CheckAsync(manual: true));

            // A freshly freed port has no listener, so the check cannot reach the manifest.
            TestEnv.InitializeSettings(("Settings:UpdateUrl", $"http://127.0.0.1:{TestEnv.FreePort()}/manifest.json"));
            Assert.False(await UpdateService.Instance.CheckAsync(manual: true));
        }
        finally
        {
            // Restores the base settings, so later tests in the collection do not use this test's
            // UpdateUrl.
            TestEnv.InitializeSettings();
        }
    }
}
