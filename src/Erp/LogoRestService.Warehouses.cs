/*
 * Loads the configured firm's warehouses from the ERP by posting a SQL query through _rh.Logo_Post
 * and mapping each returned row to an ErpWarehouse. An error result, a null body or a missing
 * items array returns an empty list, and exceptions are logged before an empty list is returned.
 */
using System.Reflection;
using MelbeLor.Models;
using Newtonsoft.Json;
using MelbeLor.Erp.Interfaces;
using MelbeLor.Helpers;
using MelbeLor.Helpers.Interfaces;

namespace MelbeLor.Erp
{
    public partial class LogoRestService : IErpConnector
    {
        public async Task<List<ErpWarehouse>> Warehouse_List()
        {
            try
            {
                List<ErpWarehouse> warehouses = new List<ErpWarehouse>();

                // The SQL is wrapped in double quotes so the request body is a JSON string
                // literal.
                WsResult res = await _rh.Logo_Post("queries/unsafe", "\"select LOGICALREF,NR,NAME from L_CAPIWHOUSE with(nolock) where FIRMNR=" + _erp.FirmCode + " order by NAME\"");
                if (res.HasError || res.ReturnObject == null)
                { return warehouses; }

                dynamic jsonResult = JsonConvert.DeserializeObject(res.ReturnObject.ToString() ?? "");
                if (jsonResult == null) return warehouses;
                if (jsonResult.items == null) return warehouses;
                

                // Each row's LOGICALREF, NR and NAME become ErpId, ErpCode and ErpName.
                foreach (var item in jsonResult.items)
                {
                    warehouses.Add(new ErpWarehouse()
                    {
                        ErpId = item.LOGICALREF,
                        ErpCode = item.NR,
                        ErpName = item.NAME
                    });
                }

                return warehouses;
            }
            catch (Exception ex)
            {
                // Callers get an empty list on failure, the same result as a firm with no
                // warehouses.
                ErpLogger.Logger.Error(ex, "{ProcessId}", MethodBase.GetCurrentMethod().GetName());
                return new List<ErpWarehouse>();
            }
        }

    }

}
