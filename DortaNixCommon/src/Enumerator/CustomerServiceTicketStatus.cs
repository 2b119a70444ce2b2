/*
 * Thirteen ticket states, each with a display label that can differ from its name. For example,
 * Pending24hrAutoClose is shown as "Pending Auto Close" and Deleted as "Deleted, Raised in Error".
 * Created holds 13, the highest value, so ordering states by integer puts it last rather than
 * first.
 */
namespace DortaNix.Common.Enumerator
{
    using DortaNix.Common.Attributes;

    public enum CustomerServiceTicketStatus
    {
        [KeyValueListEnumHelper(@"Active")] Active = 1,
        [KeyValueListEnumHelper(@"Deleted, Raised in Error")] Deleted = 2,
        [KeyValueListEnumHelper(@"Pending Auto Close")] Pending24hrAutoClose = 3,
        [KeyValueListEnumHelper(@"Auto Closed")] ClosedAuto = 4,
        [KeyValueListEnumHelper(@"Closed")] Closed = 5,
        [KeyValueListEnumHelper(@"Closed, Not Resolved")] ClosedNotResolved = 6,
        [KeyValueListEnumHelper(@"On Hold")] OnHold = 7,
        [KeyValueListEnumHelper(@"Escalated Internal")] EscalatedInternal = 8,
        [KeyValueListEnumHelper(@"Waiting Customer")] WaitingCustomer = 9,
        [KeyValueListEnumHelper(@"Waiting 3rd Party")] Waiting3rdParty = 10,
        [KeyValueListEnumHelper(@"Assigned")] Assigned = 11,
        [KeyValueListEnumHelper(@"In Progress")] InProgress = 12,
        [KeyValueListEnumHelper(@"Created")] Created = 13,
    }
}
