/*
 * A single trigger, OrderSubEvent, valued 1 and labelled Order SubEvent.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum OrderExportTrigger
    {
        [KeyValueListEnumHelper("Order SubEvent")]
        OrderSubEvent = 1
    }
}
