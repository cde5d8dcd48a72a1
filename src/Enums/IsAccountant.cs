/*
 * Account holder kinds with Display names; Company is zero and so the default, Mm is 1 and Ymm is
 * 2.
 */
using System.ComponentModel.DataAnnotations;

namespace MelbeLor.Enums
{
    public enum IsAccountant
    {
        [Display(Name = "Şirket")]
        Company = 0,
        [Display(Name = "Mali Müşavir")]
        Mm = 1,
        [Display(Name = "Yeminli Mali Müşavir")]
        Ymm = 2
    }
}
