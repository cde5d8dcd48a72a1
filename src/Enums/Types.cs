/*
 * Two enums pair numeric codes with Turkish labels. Invoice types carry a Description attribute
 * and user roles carry a Display name, and both can be read through reflection to show the label
 * instead of the member name.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace MelbeLor.Enums
{
    /// <summary>
    /// Values are explicit and leave gaps (10 to 30, 38 to 50, 54 to 60, 63 to 98). Casting an int
    /// such as 10 gives an unnamed TbInvoiceTypes value rather than an error, so Enum.IsDefined is
    /// needed to reject such input.
    /// </summary>
    public enum TbInvoiceTypes
    { [Description("Mal Alım Faturası")] MALALIM = 1,
        [Description("Hizmet Alım Faturası")] HIZMETALIM = 2,
        [Description("Mal Satış İade Faturası")] MALSATISIADE = 3,
        [Description("Hizmet Satış İade Faturası")] HIZMETSATISIADE = 4,
        [Description("Yurt Dışı Satış İade")] YURTDISISATISIADE = 5,
        [Description("Gider Faturası")] GIDER = 6,
        [Description("Serbest Meslek Faturası")] SERBESTMESLEK = 7,
        [Description("Demirbaş Alım Faturası")] DEMIRBASALIM = 8,
        [Description("KDV'siz Gider Faturası")] KDVSIZGIDER = 9,
        [Description("Mal Satış Faturası")] MALSATIS = 31,
        [Description("Hizmet Satış Faturası")] HIZMETSATIS = 32,
        [Description("Mal Alım İade Faturası")] MALALIMIADE = 33,
        [Description("Hizmet Alım İade Faturası")] HIZMETALIMIADE = 34,
        [Description("Yurt Dışı Satış")] YURTDISISATIS = 35,
        [Description("Tevkifatlı Satış")] TEVKIFATLISATIS = 36,
        [Description("KDV'siz Gelir")] KDVSIZGELIR = 37,
        [Description("İhrac Kayıtlı Alış")] IHRACKAYITLIALIS = 51,
        [Description("İstisna")] ISTISNA = 52,
        [Description("İhrac Kayıtlı Satış")] IHRACKAYITLISATIS = 53,
        [Description("Kamu")] KAMU = 61,
        [Description("Özel Matrah")] OZALMATRAH = 62,
        [Description("Tanımsız")] TANIMSIZ = 99,
    }
    
    /// <summary>
    /// Role codes step in hundreds for each tier, and a second role in the same tier adds 10
    /// (300/310, 400/410, 500/510, 600/610), while the 200 tier has three roles at 200, 210 and
    /// 220. Any comparison or range check on these numbers depends on that spacing.
    /// </summary>
    public enum UserTypes
    {
        /// <summary>
        /// EvbeVex Yöneticisi
        /// </summary>
        [Display(Name = "Yönetici")] Admin = 100,

        /// <summary>
        /// EvbeVex Yazılım
        /// </summary>
        [Display(Name = "EvbeVex Yazılım")] TbSoftware = 200,

        /// <summary>
        /// EvbeVex Destek
        /// </summary>
        [Display(Name = "EvbeVex Destek")] TbHelpDesk = 210,

        /// <summary>
        /// EvbeVex Satış
        /// </summary>
        [Display(Name = "EvbeVex Satış")] TbSales = 220, 

        /// <summary>
        /// Çözüm Ortağı
        /// </summary>
        [Display(Name = "Çözüm Ortağı")]SolutionProviderAdmin = 300,
        /// <summary>
        /// Çözüm Ortağı Personeli
        /// </summary>
        [Display(Name = "Çözüm Ortağı Personeli")]SPHelpDesk = 310,

        /// <summary>
        /// Ana Bayi
        /// </summary>
        [Display(Name = "Ana Bayi")]ResellerAdmin = 400,
        /// <summary>
        /// Ana Bayi Personeli
        /// </summary>
        [Display(Name = "Ana Bayi Personeli")]ResellerHelpDesk = 410,

        /// <summary>
        /// Bayi
        /// </summary>
        [Display(Name = "Bayi")]DealerAdmin = 500,
        /// <summary>
        /// Bayi Personeli
        /// </summary>
        [Display(Name = "Bayi Personeli")] DealerHelpDesk = 510,

        /// <summary>
        /// Kullanıcı Yönetici
        /// </summary>
        [Display(Name = "Kullanıcı Yönetici")] EndUserAdmin = 600,

        /// <summary>
        /// Kullanıcı
        /// </summary>
        [Display(Name = "Kullanıcı")] EndUser = 610,
    }
}
