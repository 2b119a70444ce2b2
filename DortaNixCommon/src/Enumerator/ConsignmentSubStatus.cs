/*
 * Consignment sub statuses numbered from zero: rejected, short delivered, held.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentSubStatus
    {
        Rejected = 0,
        ShortDelivered = 1,
        Held = 2
    }
}
