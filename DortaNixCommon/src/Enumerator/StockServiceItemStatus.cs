/*
 * Three item states: Active 1, Paused 2, Cancelled 3; no zero member.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum StockServiceItemStatus
    {
        Active = 1,
        Paused = 2,
        Cancelled = 3,
    }
}
