/*
 * Document kinds for ledger entries with Turkish Description labels; Unknown is zero and the
 * others step by ten from 10 to 80.
 */
using System.ComponentModel;

namespace MelbeLor.Enums
{
    public enum ELedgerDocumentTypes
    {
        [Description("Tanımsız")]
        Unknown = 0,
        /// <summary>
        /// Member names are lower case as written, so Enum.Parse without ignoreCase needs "check",
        /// not "Check".
        /// </summary>
        [Description("Çek")]
        check = 10,
        [Description("Fatura")]
        invoice = 20,
        [Description("Müşteri Sipariş Belgesi")]
        order_customer = 30,
        [Description("Satıcı Sipariş Belgesi")]
        order_vendor = 40,
        [Description("Makbuz/Senet")]
        voucher = 50,
        [Description("Navlun")]
        shipment = 60,
        [Description("Makbuz")]
        receipt = 70,
        [Description("Diğer")]
        other = 80

    }
}
