/*
 * Plain record of a user entry: tax number, company name, alias and e-invoice settings, plus
 * HasError (default false) and ErrorDescription to carry an error alongside the data.
 */
using System;

namespace MelbeLor.Models;

public class EUser
{
    public int? Id { get; set; }
    public string? TaxNo { get; set; }
    public string? DefaultPk { get; set; }
    public DateTime? EInvoiceStartDate { get; set; }
    public string? CompanyName { get; set; }
    public string? AliasDirection { get; set; }
    public string? EInvoiceType { get; set; }
    public string? EInvoiceAccountType { get; set; }
    public DateTime? InsertedAt { get; set; }
    public bool HasError { get; set; }
    public string? ErrorDescription { get; set; }
}
