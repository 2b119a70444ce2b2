/*
 * Two labelled purchase order actions: BackOrder shown as Back Orders, and AwaitingArrival shown
 * as Awaiting Arrival.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum PurchaseOrderActions
    {
        [KeyValueListEnumHelper("Back Orders")]
        BackOrder = 1,

        [KeyValueListEnumHelper("Awaiting Arrival")]
        AwaitingArrival = 2,
    }
}
