/*
 * Supplies this connector's fixed settings (invoice and despatch type tables, connector info) and
 * looks up a company's invoice address through the service's data-export report. Company_Get
 * builds the request values and calls Logo_DataExport. That method posts them through _rh, keeps
 * only the "items" array of the answer and returns the WsResult, and Company_Get then maps the
 * first row into a CompanyModel. The country, city, district, tax office and ledger lookups return
 * fixed values. Firm and FirmPeriod are static, so whatever they hold at call time is sent for
 * every instance.
 */
using MelbeLor.Enums;
using MelbeLor.Helpers;
using MelbeLor.Models;
using MelbeLor.Models.Ledger;
using MelbeLor.Services;
using System.Net.Http.Json;
using System.IO.Compression;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;

namespace MelbeLor.Erp
{
    public partial class LogoRestService : Interfaces.IErpConnector
    {
        /// <summary>
        /// Static fields start empty and are shared by every instance of the class.
        /// </summary>
        private static string RestUrl = "";
        private static string FirmPeriod = "";
        private static string Firm = "";

        /// <summary>
        /// Builds a new list on each call. Several entries share an ErpType: 1 is used by MALALIM,
        /// ISTISNA and IHRACKAYITLIALIS, 8 by MALSATIS, IHRACKAYITLISATIS and KAMU, and 3 by both
        /// return types. An ErpType number alone therefore does not pick out one TbType.
        /// </summary>
        public List<ErpInvoiceType> Settings_InvoiceTypes()
        {
            return
            [
                new ErpInvoiceType { TbType = TbInvoiceTypes.MALALIM, TypeName = "Mal Alım Faturası", ErpType = 1, Io = EDocumentIoTypes.In, XmlType = InvoiceDocTypes.SATIS, HasInvReceipt = true },
                new ErpInvoiceType { TbType = TbInvoiceTypes.ISTISNA, TypeName = TbInvoiceTypes.ISTISNA.GetDescription(), ErpType = 1, Io = EDocumentIoTypes.In, XmlType = InvoiceDocTypes.ISTISNA, HasInvReceipt = true },
                new ErpInvoiceType { TbType = TbInvoiceTypes.MALALIMIADE, TypeName = "Mal Alım İade Faturası", ErpType = 6, Io = EDocumentIoTypes.Out, XmlType = InvoiceDocTypes.IADE, HasInvReceipt = true },
                new ErpInvoiceType { TbType = TbInvoiceTypes.MALSATIS, TypeName = "Mal Satış Faturası", ErpType = 8, Io = EDocumentIoTypes.Out, XmlType = InvoiceDocTypes.SATIS, HasInvReceipt = true },
                new ErpInvoiceType { TbType = TbInvoiceTypes.MALSATISIADE, TypeName = "Mal Satış İade Faturası", ErpType = 3, Io = EDocumentIoTypes.In, XmlType = InvoiceDocTypes.IADE, HasInvReceipt = true },
                new ErpInvoiceType { TbType = TbInvoiceTypes.HIZMETSATISIADE, TypeName = "Hizmet Satış İade Faturası", ErpType = 3, Io = EDocumentIoTypes.In, XmlType = InvoiceDocTypes.IADE, HasInvReceipt = false },
                new ErpInvoiceType { TbType = TbInvoiceTypes.HIZMETALIM, TypeName = "Hizmet Alım Faturası", ErpType = 4, Io = EDocumentIoTypes.In, XmlType = InvoiceDocTypes.SATIS, HasInvReceipt = false },
                new ErpInvoiceType { TbType = TbInvoiceTypes.HIZMETSATIS, TypeName = "Verilen Hizmet Faturası", ErpType = 9, Io = EDocumentIoTypes.Out, XmlType = InvoiceDocTypes.SATIS, HasInvReceipt = false },
                new ErpInvoiceType { TbType = TbInvoiceTypes.IHRACKAYITLIALIS, TypeName = TbInvoiceTypes.IHRACKAYITLIALIS.GetDescription(), ErpType = 1, Io = EDocumentIoTypes.In, XmlType = InvoiceDocTypes.IHRACAT, HasInvReceipt = false },
                new ErpInvoiceType { TbType = TbInvoiceTypes.IHRACKAYITLISATIS, TypeName = TbInvoiceTypes.IHRACKAYITLISATIS.GetDescription(), ErpType = 8, Io = EDocumentIoTypes.Out, XmlType = InvoiceDocTypes.IHRACAT, HasInvReceipt = false },
                new ErpInvoiceType { TbType = TbInvoiceTypes.KAMU, TypeName = TbInvoiceTypes.KAMU.GetDescription(), ErpType = 8, Io = EDocumentIoTypes.Out, XmlType = InvoiceDocTypes.KAMU, HasInvReceipt = false }
            ];
        }

        /// <summary>
        /// Both entries use TbType SEVK and are told apart only by Io: In maps to ErpType 1 and Out
        /// maps to ErpType 8.
        /// </summary>
        public List<ErpDespatchType> Settings_DespatchTypes()
        {
            return
            [
                new() { TbType = TbDespatchTypes.SEVK, Io = EDocumentIoTypes.In, TypeName = "Alış İrsaliyesi", ErpType = 1, XmlType = DespatchDocTypes.SEVK },
                new() { TbType = TbDespatchTypes.SEVK, Io = EDocumentIoTypes.Out, TypeName = "Satış İrsaliyesi", ErpType = 8, XmlType = DespatchDocTypes.SEVK }
            ];
        }

        /// <summary>
        /// Returns a fixed description of this connector; nothing in it depends on instance state.
        /// </summary>
        public ErpInfo? Settings_Get()
        {
            return new ErpInfo
            {
                ErpType = ErpTypes.LogoRest,
                DbProvider = DbProviderTypes.MsSql,
                HasServiceConnection = true,
                HasCustomerCode = false,
                SingleDatabase = true,
                CustomerNr = "",
                DeDaStr = "Logo'da",
                TanStr = "Logo'dan",
                EInvoiceLogo = null,
                SettingsDb = SettingsDbTypes.GlobalDb,
                YeYaStr = "Logo'ya"
            };
        }

        /// <summary>
        /// Returns 0 for any country name without making a lookup; City_GetId, District_GetId and
        /// TaxOffice_FindByName below do the same.
        /// </summary>
        public async Task<int> Country_GetId(string countryName)
        {
            return await Task.FromResult(0);
        }

        public async Task<int> City_GetId(int countryId, string cityName)
        {
            return await Task.FromResult(0);
        }

        public async Task<int> District_GetId(int cityId, string districtName)
        {
            return await Task.FromResult(0);
        }

        /// <summary>
        /// Returns an empty LedgerModel whatever dates, line number or user are passed.
        /// </summary>
        public async Task<LedgerModel> ELedger_GetData(DateTime startDate, DateTime endDate, int lastLineNumber, string loggedUserName)
        {
            return await Task.FromResult(new LedgerModel());
        }

        public async Task<CompanyModel?> Company_Get(EInvoiceCompanyTypes eType, int id, CurrentAccountTypes currentAccountType)
        {
            // For TbCustomerCode the code is sent empty, and for any other type the id is sent as
            // text. The id is sent as the reference in both cases, so id 42 of another type sends
            // reference "42" and code "42".
            string code = eType == EInvoiceCompanyTypes.TbCustomerCode ? "" : id.ToString();
            // An Alici account selects the Sale transaction type, and every other account type
            // selects Purchase. The request uses export type 1, branch 0 and an empty filter.
            WsResult res = await Logo_DataExport(1, Firm, FirmPeriod, currentAccountType == CurrentAccountTypes.Alici ? (int)ETransactionTypes.Sale : (int)ETransactionTypes.Purchase, LogoReportingService.Reports.INVOICE_ADDRESS, 0, "", id.ToString(), code);
            if (res.Success)
            {
                // The row is dynamic, so the field casts and assignments below are checked only at
                // run time.
                dynamic r = res.GetFirstResult();
                if (r != null)
                {
                    // AddressStreet1 joins ADDRESS1 and ADDRESS2 with a single space between them.
                    CompanyModel comp = new()
                    {
                        CompRef = (int)r.LOGICALREF,
                        ErpId = ((int)r.CLIENTREF).ToString(),
                        CompanyName = r.TITLE,
                        CompanyCode = r.CODE,
                        TaxOffice = r.TAXOFFICE,
                        TaxNo = r.TAXNR,
                        AddressStreet1 = r.ADDRESS1 + " " + r.ADDRESS2,
                        CountryName = r.COUNTRY,
                        City = r.CITY,
                        District = r.DISTRICT,
                        KurTip = (int)r.CURRTRANS,
                        CurrAcntType = currentAccountType
                    };
                    // Only names without a space go through SplitName, which fills SurName by ref
                    // and returns the remaining name part; names that already contain a space are
                    // kept whole in CompanyName.
                    if (!comp.CompanyName.Contains(' '))  //Logoda bir kayıtta ad ve soyad birleşik geliyor. Boşluk olmayınca ayırmıyor.
                        comp.CompanyName = comp.CompanyName.SplitName(ref comp.SurName, true);

                    // Returns the mapped company built from the first row only; any further rows
                    // are ignored.
                    return comp;
                }
            }
            else
                return new();

            // This line is reached only when the request succeeded but returned no row. A caller
            // gets null for no match, and an empty CompanyModel when the request itself failed.
            return null;
        }

        /// <summary>
        /// Asks the service's data-export call for a report with these values; the report's rows
        /// come back in ReturnObject, and an error answer stays an error.
        /// </summary>
        private async Task<WsResult> Logo_DataExport(int exportType, string firm, string firmPeriod, int transactionType, LogoReportingService.Reports report, int branch, string filter, string reference, string code)
        {
            try
            {
                // The report is sent as its enum member name through ToString, and the other
                // values are sent as they were passed.
                var param = JsonConvert.SerializeObject(new { ExportType = exportType, Firm = firm, Period = firmPeriod, TransactionType = transactionType, Report = report.ToString(), Branch = branch, Filter = filter, Reference = reference, Code = code });
                WsResult res = await _rh.Logo_Post("dataExport", param);
                // An error answer or an answer with no body is returned unchanged, so its message
                // and HasError flag reach the caller.
                if (res.HasError || res.ReturnObject == null)
                    return res;
                // Parses the answer text as a JSON object and keeps only its "items" array. A
                // missing or non-array "items" becomes an empty JArray, so callers get no rows
                // instead of null. Text that is not a JSON object throws and ends in the catch
                // below.
                res.ReturnObject = JObject.Parse(res.ReturnObject.ToString() ?? "")["items"] as JArray ?? new JArray();
                return res;
            }
            catch (Exception ex)
            {
                ErpLogger.Logger.Error(ex, "{ProcessId}", System.Reflection.MethodBase.GetCurrentMethod().GetName());
                // Exceptions are turned into an error WsResult carrying the message, so callers
                // check the result instead of catching.
                return new WsResult(ex.Message, true);
            }
        }

        public async Task<int> TaxOffice_FindByName(string taxOfficeName)
        {
            return await Task.FromResult(0);
        }
    }
}
