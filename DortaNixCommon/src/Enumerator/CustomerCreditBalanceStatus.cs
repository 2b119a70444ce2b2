/*
 * Two states, Active 1 and Cancelled 2; the default 0 matches neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum CustomerCreditBalanceStatus
    {
        Active = 1,
        Cancelled = 2,
    }
}
