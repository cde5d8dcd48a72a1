using Serilog;

namespace MelbeLor.Helpers;

/// <summary>
/// The Serilog logger that Program configures.
/// </summary>
public static class ErpLogger
{
    public static ILogger Logger => Log.Logger;
}

public static class AppVersion
{
    public static string Current { get; } = typeof(AppVersion).Assembly.GetName().Version?.ToString(3) ?? "0.0.0";
}
