/*
 * Status codes for a despatch sent through GiB, each with a Turkish Description. Values 0, 2, 3
 * and 99 are local record states; 1000 to 1195 cover envelope handling and sender-side errors,
 * 1200 to 1300 the receiving side, 1310 and 1320 the recipient's answer, and 9998 and 9999 sit
 * above all of them. The codes from 1000 to 1300 match GiBInvoiceStatuses by name and number
 * except 1160. Declaration order is not numeric, so Enum.GetValues, which sorts by value, lists
 * the members in a different order from the source.
 */
using System.ComponentModel;

namespace MelbeLor.Enums
{
    public enum GiBDespatchStatus
    {
        [Description("Yeni Oluşturuldu")] New = 0,
        [Description("İrsaliye Sistemde Mevcut")] DespatchExists = 2,
        [Description("Gönderilecek")] WaitingToBeSent = 3,
        /// <summary>
        /// DoNotShowInSentList is declared among the low states, but at 9998 it sorts just before
        /// All and after every status code.
        /// </summary>
        [Description("Gönderileceklerde Gösterme")] DoNotShowInSentList = 9998,
        [Description("İrsaliye Bulunamadı")] DespatchNotExists = 99,
        /// <summary>
        /// IncompatibleReceiver is 1155 here and in GiBInvoiceStatuses, but 90 in
        /// InvoiceStatusTypes, so an int cast into that enum gives an unnamed value.
        /// </summary>
        [Description("Alıcı VKN Uyumsuz")] IncompatibleReceiver = 1155,
        /// <summary>
        /// Accepted and NotAccepted (1310, 1320) lie above Success at 1300, so a check such as
        /// value &gt;= 1300 includes both outcomes.
        /// </summary>
        [Description("Kabul Edildi")] Accepted = 1310,
        [Description("Reddedildi")] NotAccepted = 1320,
        /// <summary>
        /// All at 9999 is the largest value; GiBInvoiceStatuses uses the same name and number.
        /// </summary>
        [Description("Hepsi")] All = 9999,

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
        /// 1160 is named InvalidSchematron here but InvalidSchema in GiBInvoiceStatuses and
        /// InvoiceStatusTypes, so an int cast maps between them and Enum.Parse by name does not.
        /// </summary>
        [Description("Şematron Yapısında Hata")] InvalidSchematron = 1160,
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
        /// <summary>
        /// Success is declared last though 1310, 1320, 9998 and 9999 are larger.
        /// </summary>
        [Description("İşlem Başarılı")] Success = 1300
    }
}
