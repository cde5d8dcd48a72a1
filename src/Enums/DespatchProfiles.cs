/*
 * Despatch profiles with Turkish Description labels; TANIMSIZ is zero, so an unset field reads as
 * it.
 */
namespace MelbeLor.Enums
{
    public enum DespatchProfiles
    {
        [System.ComponentModel.Description("Tanımsız")]
        TANIMSIZ = 0,
        [System.ComponentModel.Description("Temel Irsaliye")]
        TEMELIRSALIYE = 1
    }
}
