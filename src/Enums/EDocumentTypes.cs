/*
 * Kinds of electronic document with Display names; Unknown is 0 and the rest number implicitly, so
 * EInvoice is 1, EArchiveInvoice 2 and EDespatch 3.
 */
using System.ComponentModel.DataAnnotations;

namespace MelbeLor.Enums
{
    public enum EDocumentTypes
    {
        [Display(Name = "Tanımsız")]
        Unknown = 0,

        [Display(Name = "E-Fatura")]
        EInvoice,

        [Display(Name = "E-Arşiv Fatura")]
        EArchiveInvoice,

        [Display(Name = "E-İrsaliye")]
        EDespatch
    }
}
