/*
 * Holds outgoing mail server settings, sender details and a default e-archive mail address.
 */
namespace MelbeLor.Models;

public class SmtpSettings {
    public string? SmtpHost { get; set; }
    public string? SenderName { get; set; }
    public string? SenderEmail { get; set; }
    public string? AuthUser { get; set; }
    public string? AuthPass { get; set; }
    public int SmtpPort { get; set; }
    public bool UseTls { get; set; }
    public bool EArchiveDefaultMailEnabled { get; set; }
    public string? EArchiveDefaultMail { get; set; }

    /// <summary>
    /// True only when SenderEmail, SmtpHost, AuthUser and AuthPass are all non-empty. Port, TLS and
    /// sender name are not checked, so SmtpPort 0 still passes, and a whitespace-only value counts
    /// as filled.
    /// </summary>
    public bool IsValid => !(string.IsNullOrEmpty(SenderEmail)
            || string.IsNullOrEmpty(SmtpHost) || string.IsNullOrEmpty(AuthUser) 
            || string.IsNullOrEmpty(AuthPass));
}
