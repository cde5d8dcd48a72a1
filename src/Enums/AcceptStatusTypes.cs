/*
 * Acceptance outcome, with Unknown as the default value 0.
 */
namespace MelbeLor.Enums;

public enum AcceptStatusTypes
{
    Unknown,
    Accepted,
    Rejected
}
