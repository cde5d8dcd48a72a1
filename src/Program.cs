/*
 * Starts the agent. It sets up Serilog to write to the console and to a daily file, loads the
 * configuration, and starts the local HTTP API. It then runs the tray UI on this thread until an
 * explicit shutdown, and stops the API afterwards. It returns 0 on a normal close and 1 when
 * start-up or the run throws, and the log is flushed in both cases.
 */
using Avalonia;
using Avalonia.Controls;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Serilog;
using MelbeLor.Api;
using MelbeLor.Helpers;

namespace MelbeLor;

public static class Program
{
    [STAThread]
    public static int Main(string[] args)
    {
        Log.Logger = new LoggerConfiguration()
            .WriteTo.Console()
            .WriteTo.File(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelbeLor", "logs", "agent-.log"), rollingInterval: RollingInterval.Day)
            .CreateLogger();
        try
        {
            // Later sources win: the writable settings file overrides appsettings.json,
            // environment variables override both, and command-line arguments override all of
            // them. Only appsettings.json is required.
            var configuration = new ConfigurationBuilder()
                .SetBasePath(AppContext.BaseDirectory)
                .AddJsonFile("appsettings.json", optional: false)
                .AddJsonFile(AppSettings.WritableSettingsPath, optional: true)
                .AddEnvironmentVariables()
                .AddCommandLine(args)
                .Build();
            // This must run before AgentPort is read on the next line.
            AppSettings.Initialize(configuration);

            var url = $"http://localhost:{AppSettings.Instance.Settings.AgentPort}";
            var web = BuildWebApp(url);
            // Start returns once the server is listening, so the UI can take over the main thread.
            // A port that can't be bound throws here and ends in the catch.
            web.Start();
            Log.Information("MelbeLor Agent v{Version}: HTTP API {Url} adresinde dinliyor.", AppVersion.Current, url);

            // This blocks until the app asks for shutdown. OnExplicitShutdown keeps the app
            // running with no window open, as a tray-only app needs.
            BuildAvaloniaApp().StartWithClassicDesktopLifetime(args, ShutdownMode.OnExplicitShutdown);

            // The UI thread's synchronization context no longer runs, so the stop runs off it.
            Task.Run(() => web.StopAsync()).GetAwaiter().GetResult();
            Log.Information("MelbeLor Agent kapandı.");
            return 0;
        }
        catch (Exception ex)
        {
            Log.Fatal(ex, "MelbeLor Agent başlatılamadı");
            return 1;
        }
        finally
        {
            Log.CloseAndFlush();
        }
    }

    /// <summary>
    /// The HTTP API on the given address, open to the portal's pages, with SignApi mapped.
    /// </summary>
    public static WebApplication BuildWebApp(string url)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls(url);
        // Only warnings and errors from ASP.NET Core reach the log.
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        // Any origin may call with any header and method, so pages served elsewhere can reach this
        // localhost API from a browser.
        builder.Services.AddCors(o => o.AddDefaultPolicy(p => p.AllowAnyOrigin().AllowAnyHeader().AllowAnyMethod()));
        var app = builder.Build();
        app.UseCors();
        SignApi.Map(app);
        return app;
    }

    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UsePlatformDetect().LogToTrace();
}
