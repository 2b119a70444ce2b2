/*
 * Merchant transaction outcomes are Pending 1, Success 2 and Failed 3, so 0 matches no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum MelnodexMerchantTxnStatus
    {
        Pending = 1,
        Success,
        Failed
    }
}
