/*
 * Fourteen ticket events, each labelled with a "Ticket" prefix. Their values do not line up with
 * CustomerServiceTicketStatus: TicketClosed is 2 where status Closed is 5, and TicketOnHold is 6
 * where OnHold is 7. Casting an integer from one enum to the other therefore yields a different
 * member; for example, 2 becomes status Deleted. TicketUnAllocated, 14, has no status of that
 * name.
 */
namespace DortaNix.Common.Enumerator
{
    using DortaNix.Common.Attributes;

    public enum CustomerServiceTicketSystemEvent
    {
        [KeyValueListEnumHelper(@"Ticket Activated")] TicketActivated = 1,
        [KeyValueListEnumHelper(@"Ticket Closed")] TicketClosed = 2,
        [KeyValueListEnumHelper(@"Ticket Auto Closed")] TicketAutoClosed = 3,
        [KeyValueListEnumHelper(@"Ticket Closed Unresolved")] TicketClosedUnresolved = 4,
        [KeyValueListEnumHelper(@"Ticket Deleted")] TicketDeleted = 5,
        [KeyValueListEnumHelper(@"Ticket On Hold")] TicketOnHold = 6,
        [KeyValueListEnumHelper(@"Ticket Pending Auto Close")] TicketPendingAutoClose = 7,
        [KeyValueListEnumHelper(@"Ticket Opened")] TicketOpened = 8,
        [KeyValueListEnumHelper(@"Ticket Allocated")] TicketAllocated = 9,
        [KeyValueListEnumHelper(@"Ticket Escalated")] TicketEscalated = 10,
        [KeyValueListEnumHelper(@"Ticket Waiting Customer")] TicketWaitingCustomer = 11,
        [KeyValueListEnumHelper(@"Ticket Waiting 3rd Party")] TicketWaiting3rdParty = 12,
        [KeyValueListEnumHelper(@"Ticket InProgress")] TicketInProgress = 13,
        [KeyValueListEnumHelper(@"Ticket UnAllocated")] TicketUnAllocated = 14,
    }
}
