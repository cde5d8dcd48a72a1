/*
 * Contract an ERP connector fulfils, grouped into regions for forex, invoices, despatches, current
 * accounts, address lookups, warehouses, items and units, and company data. Writes report back
 * through WsResult, batch operations return a list of WsResult, and reads return model objects or
 * lists. Every member is asynchronous except the four Settings_ methods at the end, which return
 * invoice types, despatch types and ErpInfo directly.
 */
using MelbeLor.Enums;
using MelbeLor.Models;
using MelbeLor.Models.Ledger;

namespace MelbeLor.Erp.Interfaces
{
    public interface IErpConnector
    {
        #region Forex

        Task<ErpForex> Forex_Get(string forexCode);
        Task<List<ErpForex>> Forex_List();

        #endregion

        #region Invoice

        /// <summary>
        /// Returns a list rather than a single WsResult, so one inserted document can report
        /// several outcomes.
        /// </summary>
        Task<List<WsResult>> Invoice_Insert(EDocument inputDocument);
        /// <summary>
        /// gcTip is optional and defaults to null, so callers may leave the EDocumentIoTypes value
        /// unspecified.
        /// </summary>
        Task<WsResult> Invoice_UpdateDocumentNo(string erpGuid, string invoiceNumber, EDocumentIoTypes? gcTip=null);
        Task<List<EDocument>> Invoice_OutWaitingList(QryOpt filter);
        Task<WsResult> Invoice_UpdateStatus(EDocument inv);
        /// <summary>
        /// Identifies the invoice by a long id, while Invoice_CancelInvoice and
        /// Invoice_UpdateDocumentNo take their ids as strings.
        /// </summary>
        Task<WsResult> Invoice_ChangeEInvoiceStatus(long erpId, long status);
        Task<WsResult> Invoice_CancelInvoice(string erpId);
        Task<string> Invoice_OfferReceiptNo(int tip);
        Task<long> Invoice_GetByDocumentNo(string receiptNo);
        Task<WsResult> Invoice_GetLastByPrefix(string prefix);
        #endregion


        #region InvoiceLine

        Task<List<EDocumentLine>> InvoiceLine_ListServiceLines(string evrakSeri, long invoiceOrderNo, string companyCode);

        #endregion

        #region Despatch
        /// <summary>
        /// Unlike Invoice_Insert, returns a single WsResult and takes a warehouse id along with the
        /// document.
        /// </summary>
        Task<WsResult> Despatch_Insert(EDocument despatch, int warehouseId);
        Task<WsResult> Despatch_UpdateInvoiceId(string erpId, string invoiceId);
        Task<string> Despatch_OfferReceiptNo(int tip);
        Task<List<EDocument>> Despatch_OutWaitingList(QryOpt filter);
        Task<WsResult> Despatch_UpdateDocumentNo(string erpId, string invoiceNumber, int mikroDespatchType);
        Task<WsResult> Despatch_UpdateStatus(EDocument irs);
        Task<List<EDocument>> Despatch_List();
        #endregion


        #region DespatchItem

        Task<WsResult> DespatchItem_Insert(EDocumentLine satir);
        /// <summary>
        /// Batch overload that takes the parent despatch and its lines and yields a list of
        /// results, while the overload above inserts one line.
        /// </summary>
        Task<List<WsResult>> DespatchItem_Insert(EDocument irs, List<EDocumentLine> lines);

        Task<List<EDocumentLine>> DespatchItem_List(string seri, int sira, int mikroTip);
        /// <summary>
        /// Second lookup keyed by invoice id; when omitted, despatchId defaults to the string "0"
        /// and forexId to 0.
        /// </summary>
        Task<List<EDocumentLine>> DespatchItem_List(string invoiceId, string despatchId="0", int forexId=0);

        #endregion

        #region CurrentAccount

        Task<List<CompanyModel>> CurrentAccount_List(bool? pasifleriGetirme=null);
        /// <summary>
        /// Looks up by code, with the account type defaulting to AliciSatici; the overload below
        /// looks up by numeric id.
        /// </summary>
        Task<CompanyModel> CurrentAccount_Get(string code, CurrentAccountTypes currentAccountType = CurrentAccountTypes.AliciSatici);
        Task<CompanyModel> CurrentAccount_Get(long id);
        Task<string> CurrentAccount_GetCode(long currentAccountId);
        Task<CompanyModel> CurrentAccount_GetByTaxNumber(string taxNo);
        Task<int> CurrentAccountAddress_GetIdByTaxNumber(string taxNo);
        Task<WsResult> CurrentAccount_UpdateeInvoiceStatus(CompanyModel cac);
        Task<WsResult> CurrentAccount_Insert(CompanyModel cac);
        Task<string> CurrentAccount_OfferCode();
        Task<WsResult> CurrentAccount_UpdateeDespatchStatus(CompanyModel cac);
        Task<CompanyModel> CurrentAccountAddress_Get(string currentAccountCode, int adrNo);
        Task<CompanyModel> CurrentAccountAddress_GetByCurrentAccountId(int currentAccountId);
        Task<CompanyModel> CurrentAccountAddress_Get(int addressId);
        Task<WsResult> CurrentAccountAddress_Insert(CompanyModel recordObject);

        #endregion

        #region Country & City & District
        /// <summary>
        /// The three lookups chain: the id from Country_GetId is the countryId for City_GetId,
        /// whose result is the cityId for District_GetId, so they must be called in that order.
        /// </summary>
        Task<int> Country_GetId(string countryName);
        Task<int> City_GetId(int countryId, string cityName);
        Task<int> District_GetId(int cityId, string districtName);
        #endregion

        #region TaxOffice

        Task<int> TaxOffice_FindByName(string taxOfficeName);
        #endregion

        #region Warehouse

        Task<ErpWarehouse> Warehouse_Get(string warehouseCode);
        Task<ErpWarehouse> Warehouse_Get(int id);
        Task<List<ErpWarehouse>> Warehouse_List();
        #endregion

        #region Item & Service
        Task<List<ErpItem>> Item_List();
        Task<List<ErpUnit>> Unit_List(int itemId=0);
        Task<ErpUnit> Unit_GetByCode(string unitCode);
        Task<List<ErpUnit>> Unit_List4Item(int itemId);
        Task<ErpUnit> Unit_Get4Item(int itemId);
        Task<ErpUnit> Unit_Get(string unitCode);
        Task<List<ErpItem>> Service_List();
        #endregion

        #region Company
        Task<ErpInfo> Company_Get(string erpId);
        Task<List<ErpInfo>> Company_List();
        Task<string> Company_GetNaceCode(string erpId);
        /// <summary>
        /// Takes a date range, lastLineNumber and the logged user name, and returns the ledger data
        /// as one LedgerModel.
        /// </summary>
        Task<LedgerModel> ELedger_GetData(DateTime startDate, DateTime endDate, int lastLineNumber, string loggedUserName);
        #endregion

        List<ErpInvoiceType> Settings_InvoiceTypes();
        List<ErpDespatchType> Settings_DespatchTypes();

        ErpInfo Settings_Get();
        ErpInfo Settings_TransferSettings();
    }
}
