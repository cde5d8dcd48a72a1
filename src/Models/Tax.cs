/*
 * Tax entry with a country, code, names and a whole-number rate, plus a currency code and
 * non-nullable base and amount that default to 0.
 */
using MelbeLor.Models;
using MelbeLor.Enums;

namespace MelbeLor.Models;

public class Tax : BaseModel
{
    public int? CountryId { get; set; }
    public string? TaxCode { get; set; }
    public string? ShortName { get; set; }
    public string? TaxName { get; set; }
    public int? TaxRate { get; set; }

    public decimal TaxBase { get; set; }
    public decimal TaxAmount { get; set; }
    public string? ForexCode { get; set; }
}
