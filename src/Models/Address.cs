namespace MelbeLor.Models;

/// <summary>
/// Sender or receiver address of an e-document. Nothing reads a member of it today, so it holds
/// none.
/// </summary>
public class Address
{
}
