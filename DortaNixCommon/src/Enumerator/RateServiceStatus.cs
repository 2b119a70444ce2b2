/*
 * Two states, Active = 1 and Deleted = 2; 0 names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateServiceStatus
    {
        Active = 1,
        Deleted = 2
    }
}
