/*
 * Ledger and certificate kinds: each member carries a full Display label and a three-letter
 * Description code, so both attribute namespaces are imported.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace MelbeLor.Enums
{
    public enum LedgerTypes
    {
        /// <summary>
        /// Unknown has no Description, so a lookup of the short code returns nothing for it.
        /// </summary>
        [Display(Name = "Bilinmeyen")]
        Unknown = 0,

        [Display(Name = "Yevmiye Defteri")]
        [Description("YEV")]
        Y = 1,

        /// <summary>
        /// YB shares "YEV" with Y, and KB shares "KEB" with K, so a lookup from a Description code
        /// back to a member finds two matches for those codes.
        /// </summary>
        [Display(Name = "Yevmiye Beratı")]
        [Description("YEV")]
        YB = 2,

        [Display(Name = "Defter-i Kebir")]
        [Description("KEB")]
        K = 3,

        [Display(Name = "Kebir Beratı")]
        [Description("KEB")]
        KB = 4,

        [Display(Name = "Defter Raporu")]
        [Description("EDR")]
        DR = 5,

        [Display(Name = "Gib Kebir Beratı")]
        [Description("GKB")]
        GKB = 6,

        [Display(Name = "Gib Yevmiye Beratı")]
        [Description("GYB")]
        GYB = 7
    }
}
