/*
 * Plain in-memory currency record pairing a code and name with ERP ids, country, decimal sign and
 * rate.
 */
namespace MelbeLor.Models;

public class ErpForex
{
	public int? Id { get; set; }
	public int? Uid { get; set; }
	public string? ForexCode { get; set; }
	public string? ForexName { get; set; }
	public int? ErpId { get; set; }
	public string? ErpCode { get; set; }
	public string? Country { get; set; }
	public string? DecimalSign { get; set; }
	public decimal? Rate { get; set; }
}
