/*
 * Flat record of a current account with upper-case field names. The int fields are non-nullable
 * and default to 0, so an unset ACTIVE, ACCOUNT_TYPE or ACCEPT_EINV reads as 0 and cannot be told
 * apart from a stored 0. The string fields are nullable.
 */
namespace MelbeLor.Models;

public class LogoCari {
    public int INTERNAL_REFERENCE { get; set; }
    public int ACTIVE { get; set; }
    public int ACCOUNT_TYPE { get; set; }
    public string? CODE { get; set; }
    public string? TITLE { get; set; }
    public string? ADDRESS1 { get; set; }
    public string? ADDRESS2 { get; set; }
    public string? CITY { get; set; }
    public string? COUNTRY { get; set; }
    public string? POSTAL_CODE { get; set; }
    public string? TELEPHONE1 { get; set; }
    public string? FAX { get; set; }
    public string? TAX_ID { get; set; }
    public string? TAX_OFFICE { get; set; }
    public string? TCKNO { get; set; }
    public string? PAYMENTREF { get; set; }
    public int PROFILE_ID { get; set; }
    public string? E_MAIL { get; set; }
    public string? WEB_URL { get; set; }
    public string? POST_LABEL { get; set; }
    public int ACCEPT_EINV { get; set; }
    public string? EINVOICEID { get; set; }
}
