/*
 * Six explicit status values, 1 to 6; none of them is 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum CustomerClientMapStatus
    {
        Active = 1,
        Pending = 2,
        Cancelled = 3,
        Accepted = 4,
        Inactive = 5,
        Deleted = 6
    }
}
