/*
 * Shared test setup. TestEnv finds the repository root, picks free ports, captures what is handed
 * to xdg-open and reloads AppSettings. AgentFixture builds a SoftHSM2 token with a script and then
 * starts the agent's web app in-process. LogoStubFixture runs the Logo REST stub as a child
 * process and waits until it answers. Parallel test runs are off for the whole assembly, because
 * AppSettings' static instance and PATH are process-wide and tests replace them.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using MelbeLor.Erp;
using MelbeLor.Helpers;
using MelbeLor.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelbeLor.Tests;

public static class TestEnv
{
    public const string SoftHsmModule = "/usr/lib/softhsm/libsofthsm2.so";

    public static string RepoRoot
    {
        get
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            // Walks up from the test output folder to the first ancestor that has a stubs folder.
            // If it reaches the filesystem root without finding one, it throws.
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                dir = dir.Parent ?? throw new DirectoryNotFoundException("stubs/");
            return dir.FullName;
        }
    }

    public static int FreePort()
    {
        // Port 0 lets the OS choose a free port. The listener is stopped before returning so the
        // caller can bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// Puts an xdg-open first on PATH that only writes down what it is handed, so the tests see
    /// what the program gives the desktop's URL opener (and no browser starts). Returns its log.
    /// </summary>
    public static string FakeUrlOpener()
    {
        var dir = Path.Combine(AppContext.BaseDirectory, "opener");
        var log = Path.Combine(dir, "opened.log");
        Directory.CreateDirectory(dir);
        // The script appends its first argument as one line to the log. The log path is
        // single-quoted inside the script.
        File.WriteAllText(Path.Combine(dir, "xdg-open"), $"#!/bin/sh\necho \"$1\" >> '{log}'\n");
        // The script must be executable, or a PATH lookup of xdg-open would skip it.
        File.SetUnixFileMode(Path.Combine(dir, "xdg-open"), UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        // Emptying the log means WaitForOpened only sees URLs opened after this call.
        File.WriteAllText(log, "");
        var path = Environment.GetEnvironmentVariable("PATH") ?? "";
        // The folder is prepended only once, so repeated calls do not keep growing PATH.
        if (!path.StartsWith(dir + ":"))
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
        return log;
    }

    public static async Task<string> WaitForOpened(string log)
    {
        // Polls up to 100 times at 100 ms, about ten seconds. If nothing was written by then, the
        // result is an empty string.
        for (var i = 0; i < 100 && File.ReadAllText(log).Length == 0; i++)
            await Task.Delay(100);
        return File.ReadAllText(log).Trim();
    }

    /// <summary>
    /// AppSettings loads once per process; the tests load it again with the agent's base settings
    /// (port 8765, the SoftHSM2 module) and the given extra keys.
    /// </summary>
    public static void InitializeSettings(params (string Key, string Value)[] extra)
    {
        // The singleton field is private, so reflection is used to null it. Without this,
        // Initialize would leave the earlier instance in place.
        typeof(AppSettings).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
        var values = new Dictionary<string, string?>
        {
            ["Settings:AgentPort"] = "8765",
            ["Settings:MaliMuhur:Pkcs11LibraryPath"] = SoftHsmModule
        };
        // Extra keys are applied after the base ones, so a caller can override AgentPort or the
        // PKCS#11 path.
        foreach (var (key, value) in extra)
            values[key] = value;
        AppSettings.Initialize(new ConfigurationBuilder().AddInMemoryCollection(values).Build());
    }
}

/// <summary>
/// The SoftHSM2 token made by stubs/card (in the folder that test.runsettings points
/// SOFTHSM2_CONF at) and the agent's web app as Program builds it, on 127.0.0.1.
/// </summary>
public sealed class AgentFixture : IAsyncLifetime
{
    public const string Pin = "1234";
    private WebApplication? _app;

    public X509Certificate2 Certificate { get; private set; } = null!;
    public HttpClient Client { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        var tokenDir = Path.Combine(AppContext.BaseDirectory, "token");
        // make-token.sh gets the token folder and the PIN. A non-zero exit fails the whole fixture
        // before the app is started.
        using (var script = Process.Start("bash", [Path.Combine(TestEnv.RepoRoot, "stubs", "card", "make-token.sh"), tokenDir, Pin])!)
        {
            await script.WaitForExitAsync();
            Assert.Equal(0, script.ExitCode);
        }
        // The cert.pem written by the script is the certificate that the signing tests verify
        // against.
        Certificate = X509Certificate2.CreateFromPem(File.ReadAllText(Path.Combine(tokenDir, "cert.pem")));

        // Settings must be loaded before BuildWebApp, so the app sees the SoftHSM2 module path.
        TestEnv.InitializeSettings();
        _app = Program.BuildWebApp("http://127.0.0.1:0");
        await _app.StartAsync();
        // Urls holds the real bound address only after StartAsync, because port 0 was requested.
        Client = new HttpClient { BaseAddress = new Uri(_app.Urls.First()) };
    }

    public async Task DisposeAsync()
    {
        Client.Dispose();
        if (_app != null)
            await _app.DisposeAsync();
    }
}

/// <summary>
/// Every class marked [Collection("agent")] shares one AgentFixture, so the token is made and the
/// app started once for all of them.
/// </summary>
[CollectionDefinition("agent")]
public class AgentCollection : ICollectionFixture<AgentFixture>;

/// <summary>
/// The Logo REST stand-in (stubs/LogoRest), started on a free 127.0.0.1 port.
/// </summary>
public sealed class LogoStubFixture : IAsyncLifetime
{
    private Process? _process;

    public string Url { get; private set; } = "";

    public async Task InitializeAsync()
    {
        // The free port is chosen here and passed to the stub through --urls, so the URL is known
        // before the process answers.
        Url = $"http://127.0.0.1:{TestEnv.FreePort()}";
        _process = Process.Start(new ProcessStartInfo("dotnet", ["run", "--project", Path.Combine(TestEnv.RepoRoot, "stubs", "LogoRest"), "--", "--urls", Url])
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true
        })!;
        // Both redirected streams are read and their lines discarded, so the child does not stall
        // on a full output pipe.
        _process.OutputDataReceived += (_, _) => { };
        _process.ErrorDataReceived += (_, _) => { };
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();

        using var probe = new HttpClient();
        // The long deadline covers dotnet run building the project before it starts.
        var deadline = DateTime.UtcNow.AddMinutes(3);
        while (true)
        {
            try
            {
                // Any HTTP answer, even a 401 without a token, means the server is listening. Only
                // connection failures are retried.
                await probe.GetAsync(Url + "/api/v1/Arps/1");
                return;
            }
            catch (HttpRequestException) when (DateTime.UtcNow < deadline && !_process.HasExited)
            {
                await Task.Delay(250);
            }
        }
    }

    /// <summary>
    /// FirmCode 001 makes the stub read its LG_001_ tables. The password and url parameters let
    /// tests force a failed login or an unreachable service.
    /// </summary>
    public LogoRestService Connect(string password = "LOGO", string? url = null) =>
        new(new ErpInfo { ServiceUrl = url ?? Url, ServiceUser = "LOGO", ServicePassword = password, FirmCode = "001", PeriodCode = "01" });

    public Task DisposeAsync()
    {
        // Killing the whole tree also ends the app process that dotnet run starts.
        _process?.Kill(entireProcessTree: true);
        _process?.Dispose();
        return Task.CompletedTask;
    }
}
