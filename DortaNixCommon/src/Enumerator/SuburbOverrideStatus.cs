/*
 * Active is 1 and Deleted is 2; zero names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum SuburbOverrideStatus
    {
        Active = 1,
        Deleted = 2,
    }
}
