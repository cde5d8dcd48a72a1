/*
 * ERP back ends, each with a Description label; values are explicit and ascend in declaration
 * order, leaving gaps at 1, 3, 4, 13 and 19, so existing numbers have to stay fixed when a member
 * is added.
 */
using System.ComponentModel;

namespace MelbeLor.Enums
{
    public enum ErpTypes
    {
        /// <summary>
        /// None is zero, so an unset ErpTypes value reads as None.
        /// </summary>
        [Description("Tanımsız")]
        None = 0,
        [Description("Logo Rest")]
        LogoRest = 2,
        /// <summary>
        /// An int in a gap, such as 13, still casts to ErpTypes without error; Enum.IsDefined
        /// returns false for it and ToString gives "13".
        /// </summary>
        [Description("Bay-t SQL")]
        ByteSql = 5,
        [Description("ETA SQL")]
        EtaSql = 6,
        [Description("Sentez Deluxe")]
        SentezDeluxe = 7,
        [Description("SB Yazılım")]
        SbYazilim = 8,
        [Description("Logo GO")]
        LogoGO = 9,
        [Description("Logo GO Plus")]
        LogoGOPlus = 10,
        [Description("Logo GO 3")]
        LogoGO3 = 11,
        [Description("Akınsoft Wolvox8 FireBird")]
        AkinSoftWolvox8Fb = 12,
        [Description("Sentez Excellent")]
        SentezExcellent = 14,
        [Description("Mikro V15")]
        MikroV15Old = 15,
        [Description("Mikro16 Run/Jump/Fly")]
        MikroV16 = 16,
        [Description("Netsis Entegre 9")]
        NetsisEntegre9 = 17,
        [Description("Sentez Live Server")]
        SentezLiveServer = 18,
        [Description("Mikro V14")]
        MikroV14 = 20,
        [Description("TiciMax")]
        TiciMax = 21,
        [Description("Stoys")]
        Stoys = 22,
        [Description("Mikro V12")]
        MikroV12 = 23,
        [Description("Bay-t FireBird")]
        ByteFireBird = 24,
        [Description("Elektra")]
        Elektra = 25,
        [Description("Hotelier")]
        Hotelier = 26,
        [Description("Nebim Winner")]
        NebimWinner = 27,
        /// <summary>
        /// LogoTiger at 28 is the highest value and the last declared.
        /// </summary>
        [Description("Logo Tiger")]
        LogoTiger = 28
    }
}
