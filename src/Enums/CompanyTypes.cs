/*
 * Company roles with numeric values spaced in hundreds and Turkish display names.
 */
using System.ComponentModel.DataAnnotations;

namespace MelbeLor.Enums;

public enum CompanyTypes
{
    [Display(Name = "Tanımsız")]
    Unknown = 0,

    [Display(Name = "Çözüm Ortağı")]
    SolutionProvider = 300,

    [Display(Name = "Ana Bayi")]
    Reseller = 400,

    [Display(Name = "Bayi")]
    Dealer = 500,

    [Display(Name = "Son Kullanıcı")]
    EndUser = 600,

    /// <summary>
    /// The two accountant end-user kinds sit just above EndUser at 600, within the same hundred.
    /// </summary>
    [Display(Name = "Mali Müşavir")]
    EndUserSmm = 610,

    [Display(Name = "Yeminli Mali Müşavir")]
    EndUserYmm = 620
}
