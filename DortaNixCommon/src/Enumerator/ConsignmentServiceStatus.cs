/*
 * Consignment service states with labels; PendingAutoAssignment is labelled just Pending
 * Assignment, unlike its member name.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentServiceStatus
    {
        [KeyValueListEnumHelper("Empty")]
        Empty = 1,
        [KeyValueListEnumHelper("Pending Assignment")]
        PendingAutoAssignment = 2,
        [KeyValueListEnumHelper("Awaiting")]
        Awaiting = 3,
    }
}
