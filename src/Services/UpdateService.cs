/*
 * Fetches a JSON manifest from the configured UpdateUrl and compares its version with the running
 * assembly's version. When the manifest's version is higher, it opens the manifest's url through
 * the shell. The single Instance and a shared HttpClient, limited to 30 seconds per request, serve
 * every check. Fetch, parse and version errors are logged and answered with false.
 */
using System.Diagnostics;
using Newtonsoft.Json;
using MelbeLor.Helpers;

namespace MelbeLor.Services;

/// <summary>
/// Checks the manifest at the UpdateUrl setting (JSON {"version": "x.y.z", "url": "…"}) and opens
/// the url of a newer version through the shell.
/// </summary>
public class UpdateService
{
    public static UpdateService Instance { get; } = new();

    private static readonly HttpClient Client = new() { Timeout = TimeSpan.FromSeconds(30) };

    /// <summary>
    /// True when a newer version was found. Failures are logged, never thrown.
    /// </summary>
    public async Task<bool> CheckAsync(bool manual = false)
    {
        var updateUrl = AppSettings.Instance.Settings.UpdateUrl;
        if (string.IsNullOrWhiteSpace(updateUrl))
        {
            ErpLogger.Logger.Warning("UpdateService: güncelleme adresi (UpdateUrl) ayarlanmamış.");
            return false;
        }

        try
        {
            var manifest = JsonConvert.DeserializeObject<UpdateManifest>(await Client.GetStringAsync(updateUrl))
                           ?? throw new InvalidDataException("Güncelleme bilgisi boş.");
            // Version.Parse needs two to four numeric parts, so a missing or malformed version
            // throws into the catch below. The numbers compare part by part: "1.2.10" beats
            // "1.2.9", and "1.2.3" against a current "1.2.3" counts as up to date.
            var latest = Version.Parse(manifest.Version ?? "");
            if (latest <= Version.Parse(AppVersion.Current))
            {
                // Only a manual check reports "up to date" at Information level; other checks log
                // it at Debug.
                if (manual)
                    ErpLogger.Logger.Information("UpdateService: Agent güncel (v{Current}).", AppVersion.Current);
                else
                    ErpLogger.Logger.Debug("UpdateService: Agent güncel (v{Current}).", AppVersion.Current);
                return false;
            }

            ErpLogger.Logger.Information("UpdateService: yeni sürüm v{Latest} var (şu an v{Current}): {Url}", latest, AppVersion.Current, manifest.Url);
            // A url that fails to open is logged, but the method still returns true because a
            // newer version was found.
            try
            {
                Process.Start(new ProcessStartInfo(manifest.Url ?? "") { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                ErpLogger.Logger.Error(ex, "UpdateService: güncelleme adresi açılamadı");
            }
            return true;
        }
        catch (Exception ex)
        {
            ErpLogger.Logger.Error(ex, "UpdateService: güncelleme denetlenemedi ({Url})", updateUrl);
            return false;
        }
    }

    private sealed class UpdateManifest
    {
        public string? Version { get; set; }
        public string? Url { get; set; }
    }
}
