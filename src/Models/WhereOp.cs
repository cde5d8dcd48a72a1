/*
 * Comparison operators for filter conditions; Equals is 0, so default(WhereOp) is Equals.
 */
namespace MelbeLor.Models
{
    public enum WhereOp
    {
        Equals = 0,
        NotEquals = 1,
        GreaterThan = 2,
        LessThan = 3,
        GreaterThanOrEqual = 4,
        LessThanOrEqual = 5,
        Contains = 6,
        StartsWith = 7,
        EndsWith = 8
    }
}
