/*
 * Two states, Active = 1 and Cancelled = 2; 0 names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateServiceLevelRowStatus
    {
        Active = 1,
        Cancelled = 2
    }
}
