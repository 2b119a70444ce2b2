/*
 * Lifecycle states of a consignment on a device, from Active through Stage, numbered one to eight.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentOnDeviceStatus
    {
        Active = 1,
        Inactive = 2,
        Cancelled = 3,
        PendingActionDate = 4,
        PendingManual = 5,
        Completed = 6,
        OnDevice = 7,
        Stage = 8
    }
}
