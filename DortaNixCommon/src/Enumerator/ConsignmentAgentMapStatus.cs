/*
 * Eleven consignment-to-agent map states numbered 1 to 11; an unset value, zero, matches none of
 * them.
 */
namespace DortaNix.Common.Enumerator
{
    #region Public Enum Datalink.ConsignmentAgentMapStatus

    public enum ConsignmentAgentMapStatus
    {
        Pending = 1,
        ReplicateCheck = 2,
        Active = 3,
        Cancelled = 4,
        NotRequired = 5,
        Created = 6,
        PrintCheck = 7,
        ConsignmentInfoChanged = 8,
        Accepted = 9,
        PendingAction = 10,
        AllocationAccepted = 11
    }

    #endregion
}
