/*
 * Three labelled reasons for an order export check; ConsignmentNumberChanged displays as Order
 * Number Changed.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum OrderExportCheckReqReason
    {
        [KeyValueListEnumHelper("Order Created")]
        OrderCreated = 1,

        [KeyValueListEnumHelper("Order Data Changed")]
        BaseDataChange = 2,

        [KeyValueListEnumHelper("Order Number Changed")]
        ConsignmentNumberChanged = 3,
    }
}
