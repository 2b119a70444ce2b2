/*
 * Four order kinds, sales and purchase orders and quotes, numbered 1 to 4 with display labels.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum OrderType
    {
        [KeyValueListEnumHelper("Sales Order")]
        SalesOrder = 1,

        [KeyValueListEnumHelper("Purchase Order")]
        PurchaseOrder = 2,

        [KeyValueListEnumHelper("Sales Quote")]
        SalesQuote = 3,

        [KeyValueListEnumHelper("Purchase Quote")]
        PurchaseQuote = 4,
    }
}
