/*
 * Lifecycle states of an invoice: local states from 0 to 160, envelope and delivery codes from
 * 1000 to 1300 that match GiBInvoiceStatuses by number, and the recipient's answer at 2100 and
 * 2110. Most members carry a Description, but the three schema-control states carry only a Display
 * name. Code that reads one attribute type therefore finds no label on members that use the other,
 * and both namespaces are imported to allow the two kinds.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace MelbeLor.Enums
{
    public enum InvoiceStatusTypes
    {
        /// <summary>
        /// Unknown is zero, so default(InvoiceStatusTypes) is Unknown.
        /// </summary>
        [Description("Bilinmiyor")] Unknown = 0,
        [Description("Taslak")] Draft = 10,
        [Description("Fatura sistemde mevcut")] InvoiceExists = 80,
        /// <summary>
        /// IncompatibleReceiver is 90 here but 1155 in GiBInvoiceStatuses; (GiBInvoiceStatuses)90
        /// and (InvoiceStatusTypes)1155 are both unnamed values.
        /// </summary>
        [Description("Alıcı uyumsuz")] IncompatibleReceiver = 90,
        /// <summary>
        /// ReadyForSchemaControl, SchemaControlFail and SchemaControlSuccess (100 to 120) have only
        /// Display names, so a DescriptionAttribute lookup finds nothing on them.
        /// </summary>
        [Display(Name = "Şema kontrolünde")] ReadyForSchemaControl = 100,
        [Display(Name = "Şema hatalı")] SchemaControlFail = 110,
        [Display(Name = "Şema kontrolü başarılı")] SchemaControlSuccess = 120,
        [Description("Hatalı")] HasError = 150,
        /// <summary>
        /// Signed at 160 is the highest local state; every member below 1000 is a local state.
        /// </summary>
        [Description("İmzalandı")] Signed = 160,

        //Invoice specific status codes...
        //Zarfın Durum Tipleri...
        [Description("Zarf Kuyruğa Eklendi")] EnvelopeOnQueue = 1000,
        [Description("Zarf İşleniyor")] EnvelopeProcessing = 1100,
        [Description("Zarf Zip Formatında Değil")] NonZipFile = 1110,
        [Description("Zarf ID Uzunluğu Geçersiz")] InvalidEnvelopeId = 1111,

        //Gönderenin Yapacaklarını Belirten Mesajlar...
        [Description("Zarf Arşivden Kopyalanamadı")] EnvelopeCouldNotBeCopied = 1120,
        [Description("Zip Dosyası Açılamadı")] CanNotOpenZip = 1130,
        [Description("Zip İçeriği Boş")] EmptyZipFile = 1131,
        [Description("Xml Dosyası Geçersiz")] NonXmlConent = 1132,
        [Description("Zarf ve Xml Dosya İsimleri Farklı")] IncompatibleEnvelopeAndXml = 1133,
        [Description("Xml Yapısı Geçersiz")] DocumentNotParsed = 1140,
        [Description("Zarf ID Belirtilmemiş")] EnvelopeIdNotFound = 1141,
        [Description("Zarf ve Zip Dosya İsimleri Farklı")] IncompatibleEnvelopeAndZip = 1142,
        [Description("Geçersiz Versiyon")] InvalidVersion = 1143,
        [Description("Şematron Hatası")] SchematronError = 1150,
        [Description("Şema Kontrolünden Geçemedi")] InvalidSchema = 1160,
        [Description("İmza Sahibi TCKN/VKN Bulunamadı")] SignatureOwnerNotFound = 1161,
        [Description("İmza Kaydedilemedi")] CanNotSaveSignature = 1162,
        [Description("Zarf Gönderildi")] EnvelopeSent = 1163,
        [Description("Yetki kontorlü Yapılamadı")] NonAuthorized = 1170,
        [Description("Gönderici Birim Yetkisi Yok")] SenderUnitNotAuthorized = 1171,
        [Description("Posta Kutusu Yetkisi Yok")] PkNotAuthorized = 1172,
        [Description("İmza Yetkisi Kontrol Edilemedi")] InvalidSignAuthorization = 1175,
        [Description("İmza Sahibi Yetkisiz")] SignOwnerNonAuthorized = 1176,
        [Description("Geçersiz İmza")] InvalidSign = 1177,
        [Description("Adres Kontrol Edilemedi")] AddressCanNotControlled = 1180,
        [Description("Adres Bulunamadı")] AddressNotFound = 1181,
        [Description("Kullanıcı Eklenemedi")] CanNotAddUser = 1182,
        [Description("Kullanıcı Silinemedi")] CanNotDeleteUser = 1183,
        [Description("Sistem Yanıtı Hazırlanamadı")] SystemResponseNotPrepared = 1190,
        [Description("Sistem Hatası")] SystemError = 1195,

        //Alıcının Yapacaklarını Belirten Mesajlar...
        [Description("Zarf Başarıyla İşlendi")] EnvelopeProcessed = 1200,
        [Description("Doküman Bulunan Adrese İletilemedi")] DocumentNotSentToAddress = 1210,
        [Description("Doküman Gönderimi Başarısız")] DocumentNotSent = 1215,
        [Description("Hedefen Sistem Yanıtı Gelmedi")] SystemResponseNotFound = 1220,
        [Description("Hedeften Sistem Yanıtı Başarısız Geldi")] SystemResponseUnsuccess = 1230,
        /// <summary>
        /// Success at 1300 is the last code shared with GiBInvoiceStatuses; its 1310 and 1320 have
        /// no member here and cast to unnamed values.
        /// </summary>
        [Description("İşlem Başarılı")] Success = 1300,

        /// <summary>
        /// RejectedByRecipient and AcceptedByRecipient use 2100 and 2110, numbers that no GiB
        /// status enum defines.
        /// </summary>
        [Description("Alıcı Tarafından Reddedildi")] RejectedByRecipient = 2100,
        [Description("Alıcı Tarafından Kabul Edildi")] AcceptedByRecipient = 2110
    }
}
