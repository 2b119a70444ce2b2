/*
 * Six places a price check can start from, numbered 1 to 6 with labels; PricesCheck is labelled
 * Price Check, and Api is labelled API.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum PriceCheckLocations
    {
        [KeyValueListEnumHelper("Dashboard Price Check")]
        DashboardPriceCheck = 1,
        [KeyValueListEnumHelper("Public Widget")]
        PublicWidget = 2,
        [KeyValueListEnumHelper("Quote Page")]
        QuotePage = 3,
        [KeyValueListEnumHelper("Price Check")]
        PricesCheck = 4,
        [KeyValueListEnumHelper("API")]
        Api = 5,
        [KeyValueListEnumHelper("Consignment Creation")]
        ConsignmentCreation = 6,
    }
}
