/*
 * Warehouse holding its local id, code and name alongside the id, code and name it has in the ERP.
 */
namespace MelbeLor.Models;

public class ErpWarehouse
{
    public int? Id { get; set; }
    public string? Code { get; set; }
    public string? Name { get; set; }
    public string? ErpId { get; set; }
    public string? ErpCode { get; set; }
    public string? ErpName { get; set; }
}
