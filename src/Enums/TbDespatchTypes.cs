/*
 * Despatch types with SEVK at 1 and TANIMSIZ at 99; neither is zero, so a default value matches no
 * member.
 */
using System.ComponentModel;

namespace MelbeLor.Enums
{
    public enum TbDespatchTypes
    {
        [Description("Sevk İrsaliyesi")] SEVK = 1,
        [Description("Tanımsız")] TANIMSIZ = 99
    }
}
