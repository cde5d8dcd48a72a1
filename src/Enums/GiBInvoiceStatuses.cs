/*
 * Status codes for an invoice sent through GiB, each with a Turkish Description. Values 0, 2, 3
 * and 99 are local record states; 1000 to 1195 cover envelope handling and sender-side errors,
 * 1200 to 1300 the receiving side, and 1310 and 1320 the recipient's answer, with 9998 and 9999 at
 * the top. The codes from 1000 to 1300 match GiBDespatchStatus by name and number except 1160, and
 * match InvoiceStatusTypes entirely, so an int cast carries them across. Declaration order differs
 * from numeric order near the top of the list.
 */
using System.ComponentModel;

namespace MelbeLor.Enums
{
    public enum GiBInvoiceStatuses
    {
        [Description("Yeni Oluşturuldu")] New = 0,
        [Description("Fatura Sistemde Mevcut")] InvoiceExists = 2,
        [Description("Gönderilecek")] WaitingToBeSent = 3,

        //invoice states
        [Description("Fatura Bulunamadı")] InvoiceNotExists = 99,
        /// <summary>
        /// InvoiceStatusTypes gives IncompatibleReceiver the value 90 and has no member at 1155, so
        /// casting 1155 into it gives an unnamed value.
        /// </summary>
        [Description("Alıcı VKN Uyumsuz")] IncompatibleReceiver = 1155,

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
        /// <summary>
        /// InvalidSchema at 1160 matches InvoiceStatusTypes by name and number; GiBDespatchStatus
        /// names the same number InvalidSchematron.
        /// </summary>
        [Description("Şema Kontrolünden Geçemedi")] InvalidSchema = 1160,
        [Description("İmza Sahibi TCKN/VKN Bulunamadı")] SignatureOwnerNotFound = 1161,
        [Description("İmza Kaydedilemedi")] CanNotSaveSignature = 1162,
        /// <summary>
        /// EnvelopeSent at 1163 falls among the sender error codes, so a range check from 1120 to
        /// 1195 includes it.
        /// </summary>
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
        [Description("İşlem Başarılı")] Success = 1300,
        /// <summary>
        /// Accepted and NotAccepted (1310, 1320) have no members in InvoiceStatusTypes, which
        /// records the recipient's answer at 2100 and 2110 instead.
        /// </summary>
        [Description("Kabul Edildi")] Accepted = 1310,
        [Description("Reddedildi")] NotAccepted = 1320,
        /// <summary>
        /// DoNotShowInSentList and All (9998, 9999) are the two largest values and are declared
        /// last.
        /// </summary>
        [Description("Gönderileceklerde Gösterme")] DoNotShowInSentList = 9998,
        [Description("Hepsi")] All = 9999
    }
}
