/*
 * Holds the agent's settings as one process-wide instance. Initialize binds it from configuration
 * once, and Instance hands it out afterwards, throwing until then. During that first bind, a
 * compressed ErpListData string is unpacked into the Erps list.
 */
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using MelbeLor.Models;

namespace MelbeLor.Helpers;

public sealed class AppSettings
{
    public static readonly string WritableSettingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelbeLor", "settings.json");

    public AgentSettings Settings { get; init; } = new();

    private static AppSettings? _instance;
    public static AppSettings Instance =>
        _instance ?? throw new InvalidOperationException("AppSettings not initialized.");

    public static void Initialize(IConfiguration configuration)
    {
        if (_instance != null)
            return;

        _instance = configuration.Get<AppSettings>()
                    ?? throw new InvalidOperationException("Failed to load AppSettings.");

        // Erps stays as bound when decompression reports an error or yields empty text, and a JSON
        // null becomes an empty list.
        if (!string.IsNullOrEmpty(_instance.Settings.ErpListData))
        {
            var decompressed = LzString.DecompressFromEncodedUriComponent(_instance.Settings.ErpListData);
            if (!decompressed.HasError && !string.IsNullOrEmpty(decompressed.Code))
                _instance.Settings.Erps = JsonConvert.DeserializeObject<List<ErpInfo>>(decompressed.Code) ?? [];
        }
    }
}
