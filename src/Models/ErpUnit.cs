/*
 * Unit of measure with a local id, an ERP id, a code, and an international code and name.
 */
namespace MelbeLor.Models;

public class ErpUnit
{
    public int? Id { get; set; }
    public string? ErpId { get; set; }
    public string? Code { get; set; }
    public string? InternationalCode { get; set; }
    public string? InternationalName { get; set; }
}
