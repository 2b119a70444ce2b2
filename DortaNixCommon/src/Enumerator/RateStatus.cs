/*
 * Three states, with Pending = 1 ahead of Active = 2 and Deleted = 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateStatus
    {
        Pending = 1,
        Active = 2,
        Deleted = 3
    }
}
