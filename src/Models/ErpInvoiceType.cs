/*
 * Links one TbInvoiceTypes value to an ERP type given both as a number and as a code, with its
 * direction, XML document type and default and receipt flags; every value is nullable.
 */
using MelbeLor.Enums;

namespace MelbeLor.Models;

public class ErpInvoiceType
{
    public TbInvoiceTypes? TbType { get; set; }
    public string? TypeCode { get; set; }
    public string? TypeName { get; set; }
    public int? ErpType { get; set; }
    public string? ErpTypeCode { get; set; }
    public EDocumentIoTypes? Io { get; set; }
    public InvoiceDocTypes? XmlType { get; set; }
    public bool? IsDefault { get; set; }
    public bool? HasInvReceipt { get; set; }
}
