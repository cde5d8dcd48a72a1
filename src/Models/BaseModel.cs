namespace MelbeLor.Models;

/// <summary>
/// Common base of the stored models. Nothing reads a member of it today, so it holds none.
/// </summary>
public abstract class BaseModel
{
}
