/*
 * Maps a Tb_Item row holding an item's own code, name and unit next to the ERP's id, code and unit
 * identifiers. Each column name repeats its property name, and StringLength caps the length of
 * each text field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelbeLor.Enums;

namespace MelbeLor.Models;

[Table("Tb_Item")]
public class ErpItem : BaseModel
{
    // ERP'den gelen veriler
    [Column("FirmCode")]
    [StringLength(20)]
    public string? FirmCode { get; set; }

    [Column("OwnerUid")]
    public Guid? OwnerUid { get; set; }

    [Column("CompanyCode")]
    [StringLength(20)]
    public string? CompanyCode { get; set; }

    [Column("CompanyName")]
    [StringLength(250)]
    public string? CompanyName { get; set; }

    [Column("ItemType")]
    public ErpItemTypes? ItemType { get; set; }

    /// <summary>
    /// Not stored; it yields null when ItemType is null, otherwise the enum member name, or the
    /// number as text for a value the enum does not define.
    /// </summary>
    [NotMapped]
    public string? ItemTypeStr => ItemType?.ToString();

    [Column("ItemCode")]
    [StringLength(20)]
    public string? ItemCode { get; set; }

    [Column("ItemName")]
    [StringLength(100)]
    public string? ItemName { get; set; }

    [Column("UnitCode")]
    [StringLength(10)]
    public string? UnitCode { get; set; }

    /// <summary>
    /// ErpId allows up to 36 characters, more than the 20 allowed for ErpCode and ItemCode.
    /// </summary>
    [Column("ErpId")]
    [StringLength(36)]
    public string? ErpId { get; set; }

    [Column("ErpCode")]
    [StringLength(20)]
    public string? ErpCode { get; set; }

    [Column("ErpUnitCode")]
    [StringLength(10)]
    public string? ErpUnitCode { get; set; }

    [Column("ErpUnitSetId")]
    public int? ErpUnitSetId { get; set; }

    [Column("ErpUnitId")]
    public int? ErpUnitId { get; set; }

    [Column("ErpUnitIntlCode")]
    [StringLength(10)]
    public string? ErpUnitIntlCode { get; set; }
}
