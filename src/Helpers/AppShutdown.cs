using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Threading;

namespace MelbeLor.Helpers;

/// <summary>
/// Requests application shutdown once, thread-safely, through the desktop lifetime.
/// </summary>
public static class AppShutdown
{
    private static int _requested;

    public static void Request()
    {
        // Only the first caller goes on; Interlocked.Exchange makes later or concurrent calls
        // return at once.
        if (Interlocked.Exchange(ref _requested, 1) != 0) return;

        // If the UI thread never completes the shutdown (HTTP callback owns it), force-exit after a grace period.
        StartForceExitWatchdog();

        var lifetime = Avalonia.Application.Current?.ApplicationLifetime;
        if (lifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            // Posted to the UI thread because Shutdown has to run there and Request may be called
            // from any thread.
            Dispatcher.UIThread.Post(() => desktop.Shutdown());
        }
        else
        {
            // Without a classic desktop lifetime there is nothing to post to, so the process exits
            // at once.
            Environment.Exit(0);
        }
    }

    private static void StartForceExitWatchdog()
    {
        var thread = new Thread(() =>
        {
            Thread.Sleep(TimeSpan.FromSeconds(15));
            Environment.Exit(0);
        })
        { IsBackground = true, Name = "MelbeLor force-exit watchdog" };
        thread.Start();
    }
}
