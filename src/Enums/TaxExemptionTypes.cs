/*
 * Exemption extent: Partial is zero and so the default, and Full is 10.
 */
namespace MelbeLor.Enums
{
    public enum TaxExemptionTypes
    {
        Partial = 0,
        Full = 10
    }
}
