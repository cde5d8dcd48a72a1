/*
 * Describes a query with structured filter and sort entries, optional paging, and ready-made
 * where, sort and append strings that default to empty.
 */
using System.Collections.Generic;
using MelbeLor.Enums;

namespace MelbeLor.Models;

public class QryOpt 
{
    public List<WhereCriteria>? Where { get; set; }
    public List<SortOption>? Sort { get; set; }
    /// <summary>
    /// PageSize and Offset are nullable, so paging can be left unset.
    /// </summary>
    public int? PageSize { get; set; }
    public int? Offset { get; set; }
    public string WhereStr { get; set; } = "";
    public string SortByStr { get; set; } = "";
    public string StringToAppend { get; set; } = "";
}

public class SortOption
{
    public string FieldName { get; set; } = "";
    public bool Desc { get; set; }
}

public class WhereCriteria 
{
    public string FieldName { get; set; } = "";
    public string Criteria { get; set; } = "";
    public WhereOp Operator { get; set; }
    public bool AppendQuotes { get; set; }
}
