/*
 * Kinds of accountant, each carrying a Turkish display name.
 */
using System.ComponentModel.DataAnnotations;

namespace MelbeLor.Enums;

public enum AccountantTypes
{
    [Display(Name = "Şirket")]
    Company,

    [Display(Name = "Mali Müşavir")]
    Mm,

    [Display(Name = "Yeminli Mali Müşavir")]
    Ymm
}
