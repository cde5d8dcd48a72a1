/*
 * Plain carrier of an ERP order's ids, receipt and document numbers and order date, all nullable.
 */
using System;

namespace MelbeLor.Models;

public class ErpOrder
{
    public int? Id { get; set; }
    public string? ErpId { get; set; }
    public string? ReceiptNo { get; set; }
    public DateTime? OrderDate { get; set; }
    public string? DocumentNo { get; set; }
}
