namespace MelbeLor.Services;

/// <summary>
/// Reports of Logo's data-export call.
/// </summary>
public static class LogoReportingService
{
    public enum Reports
    {
        INVOICE_ADDRESS
    }
}
