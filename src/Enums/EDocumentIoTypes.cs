/*
 * Direction of an e-document, labelled through Display names; Unknown is zero, and In and Out take
 * 1 and 2 implicitly.
 */
using System.ComponentModel.DataAnnotations;

namespace MelbeLor.Enums
{
    public enum EDocumentIoTypes
    {
        [Display(Name = "Bilinmeyen")]
        Unknown = 0,
        [Display(Name = "Gelen")]
        In,
        [Display(Name = "Giden")]
        Out
    }
}
