/*
 * Request outcomes are Pending 1, Accepted 2 and Denied 3; the trailing comma after Denied adds no
 * member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum UserClientMapRequestStatus
    {
        Pending = 1,
        Accepted,
        Denied,
    }
}
