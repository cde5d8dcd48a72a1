/*
 * Despatch document kinds with Turkish Description labels; TANIMSIZ is zero, so an unset value
 * reads as it.
 */
using System.ComponentModel;

namespace MelbeLor.Enums
{
    public enum DespatchDocTypes
    {
        [Description("Tanımsız")] TANIMSIZ = 0,
        [Description("Sevk İrsaliyesi")] SEVK = 1,
        [Description("İdis İrsaliyesi")] IDISIRSALIYE = 2
    }
}
