/*
 * Three states: Active = 1, Pending = 2, Deleted = 3; 0 names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateLevyStatus
    {
        Active = 1,
        Pending = 2,
        Deleted = 3
    }
}
