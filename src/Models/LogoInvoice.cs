/*
 * Models an invoice as a LogoFatura header whose TRANSACTIONS holds an InvTrans wrapper, whose
 * Items list holds the LogoFaturaSatir lines. TRANSACTIONS and Items can each be null, so readers
 * must check both before iterating.
 */
using System;
using System.Collections.Generic;

namespace MelbeLor.Models;

public class LogoFatura {
    public int INTERNAL_REFERENCE { get; set; }
    public int GRPCODE { get; set; }
    public int TYPE { get; set; }
    public DateTime DATE { get; set; }
    public string? DOC_NUMBER { get; set; }
    public string? ARP_CODE { get; set; }
    public string? NOTES1 { get; set; }
    public string? NOTES2 { get; set; }
    public string? NOTES3 { get; set; }
    public string? NOTES4 { get; set; }
    public int EINVOICE { get; set; }
    public int ESTATUS { get; set; }
    public string? EDESCRIPTION { get; set; }
    public int PROFILEID { get; set; }
    /// <summary>
    /// CURR_INVOICE and TC_XRATE are the only nullable numbers on the header; its other ints
    /// default to 0 when unset.
    /// </summary>
    public int? CURR_INVOICE { get; set; }
    public decimal? TC_XRATE { get; set; }
    public InvTrans? TRANSACTIONS { get; set; }
}

public class InvTrans {
    public List<LogoFaturaSatir>? Items { get; set; }
}

public class LogoFaturaSatir {
    public int INTERNAL_REFERENCE { get; set; }
    public int TYPE { get; set; }
    public string? MASTER_CODE { get; set; }
    public int TRCODE { get; set; }
    public int INVOICELNNO { get; set; }
    /// <summary>
    /// The line amounts are non-nullable decimals, so a line built without them carries 0 for
    /// quantity, price and totals.
    /// </summary>
    public decimal QUANTITY { get; set; }
    public decimal PRICE { get; set; }
    public decimal TOTAL { get; set; }
    public decimal VAT_BASE { get; set; }
    public decimal TOTAL_NET { get; set; }
    public decimal VAT_AMOUNT { get; set; }
    public decimal VAT_RATE { get; set; }
    public int VAT_INCLUDED { get; set; }
    public string? UNIT_CODE { get; set; }
    public int UNIT_CONV1 { get; set; }
    public int UNIT_CONV2 { get; set; }
    public int EDT_CURR { get; set; }
    public decimal EDT_PRICE { get; set; }
    public int IOCODE { get; set; }
    public int INVOICEREF { get; set; }
    public int RC_XRATE { get; set; }
}
