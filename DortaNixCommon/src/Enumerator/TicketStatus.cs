/*
 * Four ticket states valued 1 to 4, from Created to Deleted.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum TicketStatus
    {
        Created = 1,
        Active = 2,
        Closed = 3,
        Deleted = 4,
    }
}
