namespace MelbeLor.Enums
{
    /// <summary>
    /// Invoice scenario profile; 0 is "Tanımsız", and EARSIVFATURA = 8 places e-archive among the
    /// profiles.
    /// </summary>
    public enum InvoiceProfiles
    {
        [System.ComponentModel.Description("Tanımsız")]
        TANIMSIZ = 0,
        [System.ComponentModel.Description("Temel Fatura")]
        TEMELFATURA = 1,
        [System.ComponentModel.Description("Ticari Fatura")]
        TICARIFATURA = 2,
        [System.ComponentModel.Description("İhracat Faturası")]
        IHRACAT = 3,
        [System.ComponentModel.Description("Yolcu Beraberinde")]
        YOLCUBERABERFATURA = 4,
        [System.ComponentModel.Description("Özel Fatura")]
        OZELFATURA = 5,
        [System.ComponentModel.Description("Kamu Fatura")]
        KAMU = 6,
        [System.ComponentModel.Description("Hal Tipi Fatura")]
        HKS = 7,
        [System.ComponentModel.Description("e-Arşiv")]
        EARSIVFATURA = 8
    }
}
