/*
 * Two kinds, Percent = 1 and Flat = 2; 0 names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateLevyRateType
    {
        Percent = 1,
        Flat = 2
    }
}
