/*
 * Six price review reasons, with Unknown first at 1 and five specific causes numbered 2 to 6.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum PriceReviewRequiredType
    {
        Unknown = 1,
        AutoRemoveFromInvoiceCancelledCon = 2,
        CheckForCreditAgainstAgent = 3,
        CheckForMultiAgents = 4,
        PriceFailedDueAgentsLockedInvoice = 5,
        PriceIncomplete = 6,
    }
}
