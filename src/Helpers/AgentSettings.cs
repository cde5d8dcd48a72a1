/*
 * Binds the Settings configuration section: the port of the local HTTP API, the seal-card options,
 * the lz-string-encoded ERP list text, the ERP entries, and the update manifest address.
 */
using MelbeLor.Models;

namespace MelbeLor.Helpers;

/// <summary>
/// The "Settings" section of the configuration.
/// </summary>
public sealed class AgentSettings
{
    public int AgentPort { get; set; }
    public MaliMuhurSettings? MaliMuhur { get; set; } = new();
    public string? ErpListData { get; set; }
    public List<ErpInfo> Erps { get; set; } = [];
    public string? UpdateUrl { get; set; }
}

public sealed class MaliMuhurSettings
{
    public string? Pkcs11LibraryPath { get; set; }
}
