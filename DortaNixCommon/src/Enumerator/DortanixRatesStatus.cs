/*
 * Rate states are Active 1, Cancelled 2 and Deleted 3, so 0 names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DortanixRatesStatus
    {
        Active = 1,
        Cancelled,
        Deleted
    }
}
