using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace MelbeLor;

/// <summary>
/// Small shared helpers and extension methods.
/// </summary>
public static class Fxs
{
    /// <summary>
    /// Indexed by month number 1-12; index 0 is empty.
    /// </summary>
    public static readonly string[] TurkishMonthNames =
        ["", "Ocak", "Şubat", "Mart", "Nisan", "Mayıs", "Haziran", "Temmuz", "Ağustos", "Eylül", "Ekim", "Kasım", "Aralık"];

    /// <summary>
    /// The enum value's Display(Name), else its name.
    /// </summary>
    public static string GetDisplayName(this Enum value)
    {
        var field = value.GetType().GetField(value.ToString());
        return field?.GetCustomAttribute<DisplayAttribute>()?.GetName() ?? value.ToString();
    }

    /// <summary>
    /// The enum value's Description, else its name.
    /// </summary>
    public static string GetDescription(this Enum value)
    {
        var field = value.GetType().GetField(value.ToString());
        return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
    }

    /// <summary>
    /// Pads the number with leading zeros to the given width: 3 with width 2 gives "03".
    /// </summary>
    public static string ToStringWithZeros(this int value, int width) => value.ToString().PadLeft(width, '0');

    /// <summary>
    /// The text as an int, 0 when it isn't one.
    /// </summary>
    public static int AsInt(this string? value) => int.TryParse(value, out var result) ? result : 0;

    /// <summary>
    /// The method's own name. Inside an async method GetCurrentMethod gives the state machine's
    /// MoveNext, whose type is named "&lt;Method&gt;d__N".
    /// </summary>
    public static string GetName(this MethodBase? method)
    {
        if (method == null)
            return "";
        var typeName = method.DeclaringType?.Name ?? "";
        if (method.Name == "MoveNext" && typeName.StartsWith('<') && typeName.IndexOf('>') > 1)
            return typeName[1..typeName.IndexOf('>')];
        return method.Name;
    }

    /// <summary>
    /// Splits a name whose name and surname are joined without a space at the case boundary:
    /// "AhmetYılmaz" gives "Ahmet" and surname "Yılmaz". With lastPartIsSurname the last boundary
    /// is taken, otherwise the first. A name with nothing to split comes back whole.
    /// </summary>
    public static string SplitName(this string name, ref string? surname, bool lastPartIsSurname)
    {
        var at = -1;
        for (var i = 1; i < name.Length; i++)
        {
            if (!char.IsLower(name[i - 1]) || !char.IsUpper(name[i]))
                continue;
            at = i;
            if (!lastPartIsSurname)
                break;
        }
        if (at < 0)
            return name;
        surname = name[at..];
        return name[..at];
    }
}
