/*
 * Four priorities where a lower value ranks higher: 1 is labelled "Critical" and 4 "Low".
 */
namespace DortaNix.Common.Enumerator
{
    using DortaNix.Common.Attributes;

    public enum CustomerServiceTicketPriority
    {
        [KeyValueListEnumHelper(@"Critical")] ExtremlyHigh = 1,
        [KeyValueListEnumHelper(@"High")] High = 2,
        [KeyValueListEnumHelper(@"Medium")] Medium = 3,
        [KeyValueListEnumHelper(@"Low")] Low = 4,
    }
}
