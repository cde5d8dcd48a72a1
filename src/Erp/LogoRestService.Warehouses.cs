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
        /// <summary>
        /// Returns the firm's warehouses ordered by name, or an empty list when the call errors,
        /// returns nothing, or any step throws; callers never receive null.
        /// </summary>
        public async Task<List<ErpWarehouse>> Warehouse_List()
        {
            try
            {
                List<ErpWarehouse> _res = new List<ErpWarehouse>();

                // The SQL text is sent as a quoted JSON string body, so the surrounding escaped
                // quotes are required.
                WsResult _rs = await _rh.Logo_Post("queries/unsafe", "\"select LOGICALREF,NR,NAME from L_CAPIWHOUSE with(nolock) where FIRMNR=" + _erp.FirmCode + " order by NAME\"");
                if (_rs.HasError || _rs.ReturnObject == null)
                { return _res; }

                // A null ReturnObject text falls back to an empty string here.
                dynamic _json = JsonConvert.DeserializeObject(_rs.ReturnObject.ToString() ?? "");
                if (_json == null) return _res;
                if (_json.items == null) return _res;
                

                // Each item's fields are assigned through dynamic binding from the columns named
                // in the query.
                foreach (var item in _json.items)
                {
                    _res.Add(new ErpWarehouse()
                    {
                        ErpId = item.LOGICALREF,
                        ErpCode = item.NR,
                        ErpName = item.NAME
                    });
                }

                return _res;
            }
            catch (Exception ex)
            {
                ErpLogger.Logger.Error(ex, "{ProcessId}", MethodBase.GetCurrentMethod().GetName());
                return new List<ErpWarehouse>();
            }
        }

    }

}
