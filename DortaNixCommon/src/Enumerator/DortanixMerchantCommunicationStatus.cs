/*
 * Merchant communication states are numbered Created 1, PendingAdvice 2 and Complete 3, so the
 * default value 0 names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DortanixMerchantCommunicationStatus
    {
        Created = 1,
        PendingAdvice,
        Complete
    }
}
