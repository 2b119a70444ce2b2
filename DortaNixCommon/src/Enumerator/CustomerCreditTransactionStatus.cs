/*
 * Active is 1 and Cancelled is 2; no member is 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum CustomerCreditTransactionStatus
    {
        Active = 1,
        Cancelled = 2,
    }
}
