/*
 * One tax line with type, percent, amount, base and currency, all nullable, each with a
 * Description attribute that supplies a display label.
 */
using System.ComponentModel;
using MelbeLor.Enums;

namespace MelbeLor.Models;

public class ErpTaxScheme 
{
    [Description("Vergi Tipi")]
    public TaxTypes? TaxType { get; set; }

    [Description("Oran")]
    public decimal? TaxPercent { get; set; }

    [Description("Vergi Tutarı")]
    public decimal? TaxAmount { get; set; }

    [Description("Matrah")]
    public decimal? TaxBase { get; set; }

    [Description("P.Birimi")]
    public string? ForexCode { get; set; }
}
