/*
 * Ledger payment methods numbered 0 to 5 with Display names; Nakit is zero, so an unset value
 * reads as Nakit, and member names are written without diacritics.
 */
using System.ComponentModel.DataAnnotations;

namespace MelbeLor.Enums
{
    public enum LedgerPaymentMethods
    {
        [Display(Name = "Nakit")]
        Nakit = 0,

        [Display(Name = "Senet")]
        Senet = 1,

        [Display(Name = "Çek")]
        Cek = 2,

        [Display(Name = "Banka")]
        Banka = 3,

        [Display(Name = "Havale")]
        Havale = 4,

        [Display(Name = "Kredi Kartı")]
        KrediKarti = 5
    }
}
