/*
 * Carries a service call's outcome: error flag and code, description, returned object and content
 * length, with Success as the inverse of HasError. CodeResult and ResultList add code-first
 * construction and lists of results.
 */
namespace MelbeLor.Models;

public class WsResult
{
    public WsResult()
    {
        Code = string.Empty;
        Description = string.Empty;
    }

    public WsResult(string errorString, bool hasError = true)
    {
        Code = string.Empty;
        HasError = hasError;
        Description = errorString;
    }

    /// <summary>
    /// Code keeps its empty initializer here; only the int constructor sets it to "OK".
    /// </summary>
    public WsResult(string description, int contentLength)
    {
        Description = description;
        ContentLength = contentLength;
    }

    public WsResult(int contentLength)
    {
        Code = "OK";
        ContentLength = contentLength;
    }

    public WsResult(object returnObject, int contentLength)
    {
        ReturnObject = returnObject;
        ContentLength = contentLength;
    }

    public bool HasError { get; set; }
    public long Nr { get; set; }
    public string Code { get; set; } = "";
    public string Description { get; set; } = "";
    public object? ReturnObject { get; set; }
    public int ContentLength { get; set; }
    public string? RecordId { get; set; }

    public bool Success => !HasError;

    /// <summary>
    /// The first row of the rows that ReturnObject holds, or null.
    /// </summary>
    public object? GetFirstResult()
    {
        // Strings are excluded because they enumerate as characters. A list [a, b] returns a,
        // while an empty list or a non-enumerable value returns null.
        if (ReturnObject is not System.Collections.IEnumerable rows || ReturnObject is string)
            return null;
        foreach (var row in rows)
            return row;
        return null;
    }
}

public class CodeResult : WsResult
{
    /// <summary>
    /// ContentLength defaults to 1 when the caller gives none.
    /// </summary>
    public CodeResult(string code, int contentLength = 1)
    {
        Code = code;
        ContentLength = contentLength;
    }
}

public class ResultList : List<WsResult>
{
    public void Add(string kod, string aciklama)
    {
        Add(new WsResult { Code = kod, Description = aciklama });
    }
}
