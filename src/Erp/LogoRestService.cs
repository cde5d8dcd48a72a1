/*
 * Fetches one current account from a Logo REST service and maps its JSON onto a CompanyModel. The
 * constructor takes connection settings from ErpInfo and builds the REST helper that
 * CurrentAccount_Get calls. The JSON is read dynamically, so a field name that does not match only
 * surfaces at runtime.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;
using MelbeLor.Erp.Interfaces;
using MelbeLor.Helpers;
using MelbeLor.Models;

namespace MelbeLor.Erp
{
    public partial class LogoRestService : IErpConnector
    {
        private readonly ErpInfo _erp;
        private readonly Helpers.Interfaces.IRestHelper _rh;

        public LogoRestService(ErpInfo erp)
        {
            _erp = erp;
            _rh = new RestHelper(erp);
            // A null ServiceUrl becomes an empty string.
            RestUrl = erp.ServiceUrl ?? "";
            Firm = erp.Firm;
            FirmPeriod = erp.FirmPeriod;
        }

        public async Task<CompanyModel> CurrentAccount_Get(long logicalRef)
        {
            try
            {
                // For logicalRef 42 the request path is "Arps/42".
                WsResult response = await _rh.Logo_Get("Arps/" + logicalRef.ToString());
                // A failed call returns a model holding only the error description in CompanyName,
                // not null.
                if (response.HasError || response.ReturnObject == null)
                    return new CompanyModel { CompanyName = response.Description };
                dynamic arp = JsonConvert.DeserializeObject(response.ReturnObject?.ToString() ?? "");
                if (arp == null)
                    return null;
                // A missing ACCEPT_EINV means the account does not accept e-invoices.
                bool isEInvoice = arp.ACCEPT_EINV != null ? Convert.ToBoolean(arp.ACCEPT_EINV) : false;


                return new CompanyModel
                {
                    ErpId = arp.INTERNAL_REFERENCE.ToString(),
                    CompanyCode = arp.CODE ?? "",
                    CompanyName = arp.TITLE ?? "",
                    TaxNo = arp.TAX_ID ?? "",
                    TaxOffice = arp.TAX_OFFICE ?? "",
                    IsEInvoice = isEInvoice,
                    EMail = arp.E_MAIL ?? "",
                    WebSite = arp.WEB_URL ?? "",
                    DefaultPk = arp.EINVOICEID?? "",
                    AddressStreet1 = arp.ADDRESS1 ?? "",
                    AddressStreet2 = arp.ADDRESS2 ?? "",
                    District = arp.TOWN,
                    City = arp.CITY,
                    PostalCode = arp.POSTAL_CODE,
                    CountryName = arp.COUNTRY
                };
            }
            catch (Exception ex)
            {
                // Any exception, including a failed dynamic member access, is logged here and the
                // method returns null.
                ErpLogger.Logger.Error(ex, "{ProcessId}", MethodBase.GetCurrentMethod().GetName());
            }
            return null;
        }

    }
}
