/*
 * ERP line item kinds with Turkish Description labels; numbering starts at 1, so a default zero
 * matches no member.
 */
using System.ComponentModel;

namespace MelbeLor.Enums
{
    public enum ErpItemTypes
    {
        [Description("Malzeme")]
        Inventory = 1,
        [Description("Hizmet")]
        Service = 2,
        [Description("İndirim")]
        Discount = 3
    }
}
