/*
 * Contract for a local store holding per-firm settings, items, invoices, despatches and current
 * accounts, plus schema checks. Records are keyed locally by Guid uid and carry a separate string
 * ERP id, so lookups come in both forms, and FindIdByErpId and Exists map an ERP id back to a uid.
 * Update methods each change a narrow set of fields, such as number and ETTN, or status code and
 * description.
 */
using MelbeLor.Enums;
using MelbeLor.Models;

namespace MelbeLor.Services.Interfaces;

public interface ILocalDbService
{
    #region Settings

    /// <summary>
    /// Settings are keyed by firm code and setting name together; the AsInt and AsBool variants
    /// return typed values for the same key.
    /// </summary>
    Task<string> Settings_Get(string firmCode, string settingName);
    Task Settings_Write(string firmCode, string settingName, string value);
    Task<int> Settings_GetAsInt(string firmCode, string settingName);
    Task<bool> Settings_GetAsBool(string firmCode, string settingName);

    #endregion
    #region Item

    Task<ErpItem> Item_Get(Guid uid);
    Task<ErpItem> Item_Get(int erpId);
    /// <summary>
    /// Composite lookup by item type, owner, item code and unit code, alongside the uid and ERP id
    /// overloads above.
    /// </summary>
    Task<ErpItem> Item_Get(ErpItemTypes itemType, int ownerId, string itemCode, string unitCode);

    Task<List<ErpItem>> Item_ListShort(int ownerId = 0);
    Task<List<ErpItem>> Item_List(int ownerId = 0);
    Task<WsResult> Item_Insert(ErpItem itm);
    /// <summary>
    /// Takes invoice lines and an owner id and returns a list of WsResult rather than a single
    /// outcome.
    /// </summary>
    Task<List<WsResult>> Item_AutoCreate(List<EDocumentLine> invoiceLines, int ownerId);
    Task<WsResult> Item_Delete(Guid uid);

    #endregion

    #region Invoice

    Task<WsResult> Invoice_Insert(EDocument inv);
    Task Invoice_UpdateEttn(EDocument _inv);
    Task<WsResult> Invoice_UpdateStatus(EDocument _inv);
    Task<WsResult> Invoice_UpdateStatusCode(Guid uid, GiBInvoiceStatuses status, string description);
    Task Invoice_UpdateCurrentAccount(Guid invoiceUid, Guid currentAccountUid);
    Task Invoice_UpdateErpId(Guid uid, string erpId);
    /// <summary>
    /// Sets the document number and ETTN together in one call.
    /// </summary>
    Task Invoice_UpdateNumber(Guid uid, string documentNo, Guid ettn);
    Task<WsResult> Invoice_MuteselsilKontrol(string documentNo, EDocumentIoTypes ioType, InvoiceBaseTypes invoiceBaseType);
    Task<WsResult> Invoice_Update(EDocument inv);
    Task Invoice_UpdateType(Guid uid, ErpInvoiceType invoiceType, CompanyModel buyerInfo = null);
    Task<string> Invoice_LastDocNrByPrefix(EDocumentIoTypes io, InvoiceBaseTypes baseType, string prefix, int invoiceYear);
    Task<Guid> Invoice_FindIdByErpId(EDocumentIoTypes io,string erpId, int erpTip);
    Task<Guid> Invoice_Find(string taxNo, string documentNo, EDocumentIoTypes ioType, InvoiceBaseTypes baseType);
    Task<EDocument> Invoice_Get(Guid uid);
    Task<Guid> Invoice_Exists(string erpId);
    Task<Guid> Invoice_ExistsByDocumentNo(string documentNo);
    /// <summary>
    /// baseType is nullable here but required in Despatch_List; transferred, from and to default to
    /// null when omitted.
    /// </summary>
    Task<List<EDocument>> Invoice_List(EDocumentIoTypes invType, InvoiceBaseTypes? baseType,GiBInvoiceStatuses state,bool? transferred=null, DateTime? from = null, DateTime? to = null);
    Task<WsResult> Invoice_CurrentAccountCheck(EDocumentIoTypes io);
    Task Invoice_Delete(Guid uid);
    Task<WsResult> Invoice_UpdateExemption(EDocument inv);

    #endregion

    #region Despatch
    Task Despatch_UpdateNumber(Guid uid, string documentNo, Guid ettn);
    Task<WsResult> Despatch_MuteselsilKontrol(string documentNo);
    Task<WsResult> Despatch_Insert(EDocument irs);
    Task<WsResult> Despatch_Update(EDocument Irs);
    Task<Guid> Despatch_GetUid(string taxNo,string documentNo, EDocumentIoTypes ioType, InvoiceBaseTypes baseType);
    Task<Guid> Despatch_GetUid(Guid ettn);
    Task<Guid> Despatch_Exists(string erpId);
    Task<EDocument> Despatch_Get(Guid uid);
    Task<EDocument> Despatch_Get(string erpId);
    Task<string> Despatch_LastDocNrByPrefix(EDocumentIoTypes io, InvoiceBaseTypes baseType, string prefix, int year);
    Task<Guid> Despatch_ExistsByDocumentNo(string documentNo);
    Task Despatch_UpdateEttn(EDocument _irs);
    Task<WsResult> Despatch_UpdateStatus(EDocument _irs);
    Task<Guid> Despatch_FindIdByErpId(EDocumentIoTypes io, string erpId, int erpTip);
    Task<List<EDocument>> Despatch_List(EDocumentIoTypes invType, InvoiceBaseTypes baseType, GiBDespatchStatus state, bool? transferred = null, DateTime? from= null, DateTime? to = null);
    Task<WsResult> Despatch_UpdateStatusCode(Guid uid,GiBDespatchStatus status,string description);
    Task Despatch_UpdateErpId(Guid uid, string erpId);
    Task Despatch_Delete(Guid uid);
    /// <summary>
    /// Overload that deletes by document number rather than by uid.
    /// </summary>
    Task Despatch_Delete(string documentNo);
    Task Despatch_UpdateCarrierPlate(Guid uid, string carrierPlate);
    #endregion


    #region CurrentAccount

    Task<CompanyModel> CurrentAccount_Get(Guid uid);
    Task<string> CurrentAccount_GetErpId(Guid uid);
    /// <summary>
    /// Resolves a uid from a tax number together with a defaultPk string.
    /// </summary>
    Task<Guid> CurrentAccount_GetUid(string taxNo, string defaultPk);
    Task<CompanyModel> CurrentAccount_GetByErpId(string erpId);
    Task<List<CompanyModel>> CurrentAccount_ListShort();
    Task<List<CompanyModel>> CurrentAccount_List();
    Task<WsResult> CurrentAccount_Insert(CompanyModel _kart);
    Task<WsResult> CurrentAccount_Update(CompanyModel _kart);
    /// <summary>
    /// Returns no WsResult, unlike CurrentAccount_Insert and CurrentAccount_Update, so callers get
    /// no outcome report.
    /// </summary>
    Task CurrentAccount_InsertOrUpdate(CompanyModel _kart);
    Task<WsResult> CurrentAccount_DeleteByErpId(long erpId);
    Task<WsResult> CurrentAccount_Delete(Guid uid);
    #endregion

    #region Structure

    /// <summary>
    /// Takes a SQL string and returns a list of WsResult; Structure_TableExists takes a SQL string
    /// and a table name and answers with a bool.
    /// </summary>
    Task<List<WsResult>> Structure_CheckAndCreate(string sqlStr);
    Task<bool> Structure_TableExists(string sqlStr, string tableName);

    #endregion
}
