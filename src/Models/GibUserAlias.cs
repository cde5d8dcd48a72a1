/*
 * Maps a gib_user_alias row: a required start date, an optional delete date and three alias
 * strings.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using MelbeLor.Enums;

namespace MelbeLor.Models;

[Table("gib_user_alias")]
public class GibUserAlias : BaseModel
{
    [Column("start_date")]
    public DateTime StartDate { get; set; }

    [Column("delete_date")]
    public DateTime? DeleteDate { get; set; }

    /// <summary>
    /// The three strings start out empty, so a new instance holds "" rather than null, though null
    /// can still be assigned.
    /// </summary>
    [Column("pk_gb")]
    public string? PkGb { get; set; } = "";

    [Column("alias_type")]
    public string? AliasType { get; set; } = "";

    [Column("alias_address")]
    public string? AliasAddress { get; set; } = "";
}
