/*
 * Pending 1 precedes Active 2, then Cancelled 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EmailAccountStatus
    {
        Pending = 1,
        Active = 2,
        Cancelled = 3,
    }
}
