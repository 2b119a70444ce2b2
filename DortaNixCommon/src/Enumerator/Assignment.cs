/*
 * Enumerations recording how a consignment came to be assigned to a user, and the outcomes of
 * assigning consignments or orders. Action members carry display labels via
 * KeyValueListEnumHelper. The two result enums share codes 1, 2 and 4 for Success, Cancelled and
 * UnknownError, while 3 means Delivered for consignments and Complete for orders.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Values run without gaps from 1 to 20, so a new action takes the next free number to keep
    /// stored numbers meaning the same.
    /// </summary>
    public enum AssignConsignmentToUserAction
    {
        [KeyValueListEnumHelper("Mobile Scan")]
        Mobile = 1,

        [KeyValueListEnumHelper("Runsheet")]
        RunsheetCreation = 2,

        [KeyValueListEnumHelper("Con History Tab")]
        ManualInConsignmentHistory = 3,

        [KeyValueListEnumHelper("Con Detail Tab")]
        ManualInConsignmentDetail = 4,

        [KeyValueListEnumHelper("Con Search")]
        ManualConsignmentBulkAction = 5,

        [KeyValueListEnumHelper("Forced on Creation")]
        ForcedOnCreation = 6,

        [KeyValueListEnumHelper("Dashboard Widget")]
        ManualWidgetReassign = 7,

        [KeyValueListEnumHelper("Allocation Page")]
        ManualInAllocationWin = 8,

        [KeyValueListEnumHelper("EDI")]
        ForcedInEdiLoop = 9,

        [KeyValueListEnumHelper("Forced via Reoccur")]
        ForcedInReoccurJob = 10,

        [KeyValueListEnumHelper("Auto Allocation - Delayed")]
        AutoAllocationWaitingService = 11,

        [KeyValueListEnumHelper("Auto Allocation")]
        AutoAllocation = 12,

        [KeyValueListEnumHelper("POD Processing")]
        PodForcedAssignment = 13,

        [KeyValueListEnumHelper("Linked Manifest")]
        ForcedDueLinkedManifest = 14,

        [KeyValueListEnumHelper("Other")]
        Other = 15,

        [KeyValueListEnumHelper("Existing Pickup")]
        ExistingPickup = 16,

        [KeyValueListEnumHelper("Pickup Consolidation")]
        PickupConsolidation = 17,

        [KeyValueListEnumHelper("Forced Unallocate")]
        ForcedUnallocate = 18,

        [KeyValueListEnumHelper("Forced Agent User")]
        ForcedAgentUser = 19,
        /// <summary>
        /// ForcedOnUserCheckIn, value 20, has no KeyValueListEnumHelper label, unlike every other
        /// action.
        /// </summary>
        ForcedOnUserCheckIn = 20
    }

    /// <summary>
    /// Result of assigning a consignment to a user
    /// </summary>
    public enum AssignConsignmentToUserResult
    {
        Success = 1,
        Cancelled = 2,
        Delivered = 3,
        UnknownError = 4,
        /// <summary>
        /// Permissions, value 5, exists only for consignments; the order result enum stops at 4.
        /// </summary>
        Permissions = 5
    }

    /// <summary>
    /// Result of assigning an order to a user
    /// </summary>
    public enum AssignOrderToUserResult
    {
        Success = 1,
        Cancelled = 2,
        Complete = 3,
        UnknownError = 4,
    }
}
