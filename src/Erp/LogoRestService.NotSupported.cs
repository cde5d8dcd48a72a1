/*
 * Answers the connector interface's operations that this connector does not carry out, without
 * contacting any service. Writes return a WsResult flagged as an error with a message naming the
 * operation, single lookups return null, lists come back new and empty, offered receipt numbers
 * are empty strings and numeric lookups are 0. Callers must check HasError, null and empty
 * results, because nothing here throws. Every method is async with no await, so each one finishes
 * synchronously and hands back an already completed task.
 */
using MelbeLor.Enums;
using MelbeLor.Models;
using MelbeLor.Models.Ledger;

namespace MelbeLor.Erp
{
    /// <summary>
    /// Members this connector does not support, answered in its "not supported" form: writes
    /// return an error, lookups null, lists empty, codes "" and numbers 0.
    /// </summary>
    public partial class LogoRestService : Interfaces.IErpConnector
    {
        public async Task<ErpForex> Forex_Get(string forexCode) => null;
        public async Task<List<ErpForex>> Forex_List() => new List<ErpForex>();

        /// <summary>
        /// This returns a one-item list, so a caller that loops over per-document results still
        /// sees the error.
        /// </summary>
        public async Task<List<WsResult>> Invoice_Insert(EDocument inputDocument) => [new WsResult("Logo ERP fatura ekleme işlemi desteklemiyor.", true)];
        public async Task<WsResult> Invoice_UpdateDocumentNo(string erpGuid, string invoiceNumber, EDocumentIoTypes? gcTip = null) => new WsResult("Logo ERP fatura numarası güncelleme işlemi desteklemiyor.", true);
        public async Task<List<EDocument>> Invoice_OutWaitingList(QryOpt filter) => new List<EDocument>();
        public async Task<WsResult> Invoice_UpdateStatus(EDocument inv) => new WsResult("Logo ERP fatura durum güncelleme işlemi desteklemiyor.", true);
        public async Task<WsResult> Invoice_ChangeEInvoiceStatus(long erpId, long status) => new WsResult("Logo ERP fatura e-fatura durumu değiştirme işlemi desteklemiyor.", true);
        public async Task<WsResult> Invoice_CancelInvoice(string erpId) => new WsResult("Logo ERP fatura iptal işlemi desteklemiyor.", true);
        /// <summary>
        /// An empty string here means that no receipt number is offered.
        /// </summary>
        public async Task<string> Invoice_OfferReceiptNo(int tip) => "";
        /// <summary>
        /// Here 0 is the value for no matching invoice.
        /// </summary>
        public async Task<long> Invoice_GetByDocumentNo(string receiptNo) => 0;
        public async Task<WsResult> Invoice_GetLastByPrefix(string prefix) => new WsResult("Logo ERP son fatura numarası sorgulama işlemi desteklemiyor.", true);
        public async Task<List<EDocumentLine>> InvoiceLine_ListServiceLines(string evrakSeri, long invoiceOrderNo, string companyCode) => new List<EDocumentLine>();

        public async Task<WsResult> Despatch_Insert(EDocument despatch, int warehouseId) => new WsResult("Logo ERP irsaliye ekleme işlemi desteklemiyor.", true);
        public async Task<WsResult> Despatch_UpdateInvoiceId(string erpId, string invoiceId) => new WsResult("Logo ERP irsaliye fatura bağlama işlemi desteklemiyor.", true);
        public async Task<string> Despatch_OfferReceiptNo(int tip) => "";
        public async Task<List<EDocument>> Despatch_OutWaitingList(QryOpt filter) => new List<EDocument>();
        public async Task<WsResult> Despatch_UpdateDocumentNo(string erpId, string invoiceNumber, int mikroDespatchType) => new WsResult("Logo ERP irsaliye numarası güncelleme işlemi desteklemiyor.", true);
        public async Task<WsResult> Despatch_UpdateStatus(EDocument irs) => new WsResult("Logo ERP irsaliye durum güncelleme işlemi desteklemiyor.", true);
        public async Task<List<EDocument>> Despatch_List() => new List<EDocument>();
        public async Task<WsResult> DespatchItem_Insert(EDocumentLine satir) => new WsResult("Logo ERP irsaliye satırı ekleme işlemi desteklemiyor.", true);
        /// <summary>
        /// This list overload also wraps its single error in a list, like Invoice_Insert.
        /// </summary>
        public async Task<List<WsResult>> DespatchItem_Insert(EDocument irs, List<EDocumentLine> lines) => [new WsResult("Logo ERP irsaliye satırı ekleme işlemi desteklemiyor.", true)];
        public async Task<List<EDocumentLine>> DespatchItem_List(string seri, int sira, int mikroTip) => new List<EDocumentLine>();
        /// <summary>
        /// Both DespatchItem_List overloads return an empty list for any key they are given.
        /// </summary>
        public async Task<List<EDocumentLine>> DespatchItem_List(string invoiceId, string despatchId = "0", int forexId = 0) => new List<EDocumentLine>();

        public async Task<List<CompanyModel>> CurrentAccount_List(bool? pasifleriGetirme = null) => new List<CompanyModel>();
        /// <summary>
        /// This overload takes a code string. An integer argument such as the script's
        /// CurrentAccount_Get(1) cannot bind to it, so this null answer does not apply to that
        /// call.
        /// </summary>
        public async Task<CompanyModel> CurrentAccount_Get(string code, CurrentAccountTypes currentAccountType = CurrentAccountTypes.AliciSatici) => null;
        public async Task<CompanyModel> CurrentAccount_GetByTaxNumber(string taxNo) => null;
        public async Task<int> CurrentAccountAddress_GetIdByTaxNumber(string taxNo) => 0;
        public async Task<WsResult> CurrentAccountAddress_Insert(CompanyModel recordObject) => new WsResult("Logo ERP cari adres ekleme işlemi desteklemiyor.", true);

        public async Task<ErpWarehouse> Warehouse_Get(string warehouseCode) => null;
        public async Task<ErpWarehouse> Warehouse_Get(int id) => null;
        public async Task<List<ErpItem>> Item_List() => new List<ErpItem>();
        public async Task<List<ErpItem>> Service_List() => new List<ErpItem>();

        public async Task<ErpInfo> Company_Get(string erpId) => null;
        public async Task<List<ErpInfo>> Company_List() => new List<ErpInfo>();
        public async Task<string> Company_GetNaceCode(string erpId) => "";
        /// <summary>
        /// Unlike the other members here, this one is synchronous, and it returns null rather than
        /// a default settings object.
        /// </summary>
        public ErpInfo Settings_TransferSettings() => null;
    }
}
