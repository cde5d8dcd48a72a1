/*
 * Holds one withholding amount, its rate, type code and description.
 */
namespace MelbeLor.Models;

public class Withholding
{
    public decimal? Amount { get; set; }
    public decimal? Rate { get; set; }
    public int? TypeCode { get; set; }
    public string? Description { get; set; }
}
