/*
 * Holds one despatch type's code and name with its ERP counterpart, direction and document type;
 * it carries no persistence attributes.
 */
using System;
using MelbeLor.Enums;

namespace MelbeLor.Models;

public class ErpDespatchType
{
	public TbDespatchTypes? TbType { get; set; }
	public string? TypeCode { get; set; }
	public string? TypeName { get; set; }
	public int? ErpType { get; set; }
	public string? ErpTypeCode { get; set; }
	public EDocumentIoTypes? Io { get; set; }
	public DespatchDocTypes? XmlType { get; set; }
	public bool? IsDefault { get; set; }
}
