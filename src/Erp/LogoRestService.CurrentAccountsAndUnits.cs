/*
 * Reads current-account codes and the unit list from the ERP through its REST query endpoint, and
 * updates an account's e-invoice settings with a PUT, all through the shared request helper _rh.
 * Queries are posted as a JSON-quoted SQL string, and the replies are parsed dynamically from an
 * items array. Exceptions are logged with the method name and become empty, null or error results.
 * The address, insert, code-offer, despatch and per-item unit members return fixed empty, null or
 * error values without calling the ERP.
 */
using Newtonsoft.Json;
using System.Net.Http.Json;
using System.Reflection;
using MelbeLor.Enums;
using MelbeLor.Erp.Interfaces;
using MelbeLor.Helpers;
using MelbeLor.Helpers.Interfaces;
using MelbeLor.Models;

namespace MelbeLor.Erp
{
    public partial class LogoRestService : IErpConnector
    {
        public async Task<string> CurrentAccount_GetCode(Int64 currentAccountId)
        {
            try
            {
                // The SQL is wrapped in escaped double quotes so the body is a JSON string
                // literal, and Firm is put in front of the CLCARD table name.
                var res = await _rh.Logo_Post("queries/unsafe", "\"select top 1 CODE from " + Firm + "CLCARD with(nolock) where LOGICALREF=" + currentAccountId.ToString() + "\"");
                // An error reply or a missing payload gives an empty string, while an exception
                // gives null at the catch, so callers can see two different failure values.
                if (res.HasError || res.ReturnObject == null)
                    return "";

                dynamic jsonResult = JsonConvert.DeserializeObject(res.ReturnObject.ToString() ?? "");
                if (jsonResult == null)
                    return "";
                if (jsonResult.items == null || jsonResult.items.Count == 0)
                    return "";
                // Takes the CODE of the first row, cast from the dynamic value to string.
                return (string)jsonResult.items[0].CODE;
            }
            catch (Exception ex)
            {
                ErpLogger.Logger.Error(ex, "{ProcessId}", MethodBase.GetCurrentMethod().GetName());
                return null;
            }
        }
        public async Task<WsResult> CurrentAccount_UpdateeInvoiceStatus(CompanyModel cac)
        {
            try
            {
                // TEMELFATURA maps to profile 0 and every other value maps to 1. A null
                // DefaultProfile becomes the enum's default value before this comparison.
                int profileId = (cac.DefaultProfile.GetValueOrDefault() != InvoiceProfiles.TEMELFATURA ? 1 : 0);
                var model = new LogoCari
                {
                    INTERNAL_REFERENCE = cac.ErpId.AsInt(),
                    PROFILE_ID = profileId,
                    ACCEPT_EINV = Convert.ToInt16(cac.IsEInvoice),
                    EINVOICEID = cac.DefaultPk
                };
                // Serializes the model and sends it as a PUT to arps, with INTERNAL_REFERENCE
                // naming the record to change.
                var res = await _rh.Logo_Put("arps", JsonConvert.SerializeObject(model));
                if (!res.HasError && res.ReturnObject != null)
                {
                    dynamic jsonResult = JsonConvert.DeserializeObject(res.ReturnObject.ToString() ?? "");
                    // Only on success is Nr set from the INTERNAL_REFERENCE in the reply.
                    // Otherwise res is returned unchanged, with its error intact.
                    if (jsonResult != null) res.Nr = (long)jsonResult.INTERNAL_REFERENCE;
                }
                return res;
            }
            catch (Exception ex)
            {
                ErpLogger.Logger.Error(ex, "{ProcessId}", MethodBase.GetCurrentMethod().GetName());
                return new WsResult(ex.Message, true);
            }
        }
        /// <summary>
        /// All three address lookups return null without querying.
        /// </summary>
        public async Task<CompanyModel> CurrentAccountAddress_Get(string currentAccountCode, int adrNo)
        {
            return null;
        }

        public async Task<CompanyModel> CurrentAccountAddress_Get(int addressId)
        {
            return null;
        }

        public async Task<CompanyModel> CurrentAccountAddress_GetByCurrentAccountId(int currentAccountId)
        {
            return null;
        }

        /// <summary>
        /// Insert and the despatch update return an error WsResult with a fixed message, and
        /// OfferCode returns an empty string.
        /// </summary>
        public async Task<WsResult> CurrentAccount_Insert(CompanyModel cac)
        {
            return new WsResult("Logo ERP cari ekleme işlemi desteklemiyor.", true);
        }

        public async Task<string> CurrentAccount_OfferCode()
        {
            return "";
        }

        public async Task<WsResult> CurrentAccount_UpdateeDespatchStatus(CompanyModel cac)
        {
            return new WsResult("Logo ERP cari irsaliye durum güncelleme işlemi desteklemiyor.", true);
        }

        public async Task<List<ErpUnit>> Unit_List(int itemId = 0)
        {
            try
            {
                // The table name is built as LG_ plus FirmCode plus _UNITSETL, and the rows are
                // ordered by unit code.
                var res = await _rh.Logo_Post("queries/unsafe", "\"select UL.LOGICALREF,UL.CODE UnitCode,UL.GLOBALCODE  from LG_" + _erp.FirmCode + "_UNITSETL UL ORDER BY UL.CODE\"");
                if (res.HasError || res.ReturnObject == null)
                    return [new ErpUnit { Code = res.Description }];

                dynamic jsonResult = JsonConvert.DeserializeObject(res.ReturnObject.ToString() ?? "");
                if (jsonResult == null)
                    return new List<ErpUnit>();

                var lstUnits = new List<ErpUnit>();
                // If a reply has no items, this loop throws, and the catch turns that into an
                // empty list.
                foreach (var item in jsonResult.items)
                {
                    lstUnits.Add(new ErpUnit
                    {
                        ErpId = (string)item.LOGICALREF,
                        Code = (string)item.UnitCode,
                        InternationalCode = (string)item.GLOBALCODE
                    });
                }

                return lstUnits;
            }
            catch (Exception ex)
            {
                ErpLogger.Logger.Error(ex, "{ProcessId}", MethodBase.GetCurrentMethod().GetName());
                return new List<ErpUnit> { };
            }
        }
        /// <summary>
        /// The single-unit lookups return null, and Unit_List4Item returns an empty list.
        /// </summary>
        public async Task<ErpUnit> Unit_Get(string unitCode)
        {
            return null;
        }

        public async Task<ErpUnit> Unit_Get4Item(int itemId)
        {
            return null;
        }

        public async Task<ErpUnit> Unit_GetByCode(string unitCode)
        {
            return null;
        }

        public async Task<List<ErpUnit>> Unit_List4Item(int itemId)
        {
            return new List<ErpUnit>();
        }
    }
}
