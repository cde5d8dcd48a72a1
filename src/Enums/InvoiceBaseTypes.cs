namespace MelbeLor.Enums
{
    /// <summary>
    /// No 0 member, so a default value does not match either base type; 1 and 2 line up with
    /// EInvoice and EArchiveInvoice in EDocumentTypes by number only.
    /// </summary>
    public enum InvoiceBaseTypes
    {
        EInvoice = 1,
        EArchiveInvoice = 2
    }
}
