/*
 * Eight pickup allocation states numbered 1 to 8; Empty is last, at 8, not 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PickupAllocation3ConState
    {
        RejectedPickup = 1,
        CloseTimePassed = 2,
        SmallButContainsBulk = 3,
        CloseTimeIn15Min = 4,
        NotReleased = 5,
        ReleasedWaitingAccept = 6,
        ReleasedAccept = 7,
        Empty = 8,
    }
}
