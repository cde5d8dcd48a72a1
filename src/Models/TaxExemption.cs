/*
 * Maps a tax_exemption row: an exemption type enum, a short numeric code, a name, and a rate held
 * as text rather than as a number.
 */
using System.ComponentModel.DataAnnotations.Schema;
using MelbeLor.Enums;

namespace MelbeLor.Models;

[Table("tax_exemption")]
public class TaxExemption : BaseModel
{
    [Column("exemption_type")]
    public TaxExemptionTypes? ExemptionType { get; set; }

    [Column("exemption_code")]
    public short? ExemptionCode { get; set; }

    [Column("exemption_name")]
    public string? ExemptionName { get; set; }

    [Column("exemption_rate")]
    public string? ExemptionRate { get; set; }
}
