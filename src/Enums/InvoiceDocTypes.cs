using System.ComponentModel.DataAnnotations;

namespace MelbeLor.Enums
{
    /// <summary>
    /// Invoice kinds in steps of 100; there is no 0, so a default-initialised field names no kind.
    /// </summary>
    public enum InvoiceDocTypes
    {
        [Display(Name = "Satış")]
        SATIS = 100,

        [Display(Name = "İstisna")]
        ISTISNA = 200,

        [Display(Name = "İade")]
        IADE = 300,

        [Display(Name = "İhracat")]
        IHRACAT = 400,

        [Display(Name = "Tevkifat")]
        TEVKIFAT = 500,
        
        [Display(Name = "Kamu")]
        KAMU = 600,

        [Display(Name = "Özal Matrah")]
        OZALMATRAH = 700
    }
}
