/*
 * Names twenty-two order states, numbered 1 to 22 with no gaps, each with a display label given by
 * KeyValueListEnumHelper.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum OrderStatus
    {
        [KeyValueListEnumHelper("Created")]
        Created = 1,

        [KeyValueListEnumHelper("Pending Quote Acceptance")]
        PendingQuoteAcceptance = 2,

        [KeyValueListEnumHelper("Quote Accepted")]
        QuoteAccepted = 3,

        /// <summary>
        /// The member is Holding but the label reads Hold.
        /// </summary>
        [KeyValueListEnumHelper("Hold")]
        Holding = 4,

        [KeyValueListEnumHelper("Pending Pick")]
        PendingPicking = 5,

        [KeyValueListEnumHelper("Picking")]
        Picking = 6,

        [KeyValueListEnumHelper("Pick Completed")]
        PickCompleted = 7,

        [KeyValueListEnumHelper("Pending Dispatch")]
        PendingDispatch = 8,

        [KeyValueListEnumHelper("Dispatched")]
        Dispatched = 9,

        [KeyValueListEnumHelper("Pending Assigned")]
        PendingAssigned = 10,

        [KeyValueListEnumHelper("Waiting Acceptance")]
        WaitingAcceptance = 11,

        [KeyValueListEnumHelper("Rejected Assignment")]
        RejectedAssignment = 12,

        [KeyValueListEnumHelper("Assigned")]
        Assigned = 13,

        [KeyValueListEnumHelper("Pending Departure")]
        PendingDeparture = 14,

        [KeyValueListEnumHelper("In Field")]
        InField = 15,

        /// <summary>
        /// The label InProgress has no space, unlike the other multi-word labels.
        /// </summary>
        [KeyValueListEnumHelper("InProgress")]
        InProgress = 16,

        /// <summary>
        /// Completed (17) shows as Complete, while FullyComplete (18) is a separate state with its
        /// own label.
        /// </summary>
        [KeyValueListEnumHelper("Complete")]
        Completed = 17,

        [KeyValueListEnumHelper("Fully Complete")]
        FullyComplete = 18,

        [KeyValueListEnumHelper("Cancelled")]
        Cancelled = 19,

        [KeyValueListEnumHelper("Mobile - Card Left")]
        MobileCardLeft = 20,

        [KeyValueListEnumHelper("Cancelled - Agent Withdrawn")]
        CancelledWithdrawn = 21,

        /// <summary>
        /// Backorder takes 22; casting 22 to OrderStatus yields it, while casting 23 gives an
        /// unnamed value because C# enum casts do not check range.
        /// </summary>
        [KeyValueListEnumHelper("Back Order")]
        Backorder = 22,
    }
}
