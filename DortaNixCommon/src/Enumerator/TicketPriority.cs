/*
 * Unknown is 1, not 0, and Low to High run from 2 to 4.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum TicketPriority
    {
        Unknown = 1,
        Low = 2,
        Medium = 3,
        High = 4,
    }
}
