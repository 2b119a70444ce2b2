/*
 * Active and Cancelled, at 1 and 2, each have a pending-check counterpart at 3 and 4.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EquipmentConsignmentStatus
    {
        Active = 1,
        Cancelled = 2,
        ActivePendingAutoTransactionCheck = 3,
        CancelledPendingAutoTransactionCheck = 4,
    }
}
