/*
 * Six levy kinds with display labels. One applies per consignment; the other five are fuel and
 * invoice-level or minimum kinds.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateLevyType
    {
        [Attributes.KeyValueListEnumHelper("Fuel Levy")]
        FuelLevy = 1,

        /// <summary>
        /// The label "Other (Consignment)" is the only one that names consignment scope.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Other (Consignment)")]
        Other = 2,

        [Attributes.KeyValueListEnumHelper("Invoice Level")]
        InvoiceLevel = 3,

        [Attributes.KeyValueListEnumHelper("Invoice Daily Minimum")]
        InvoiceDailyMin = 4,

        [Attributes.KeyValueListEnumHelper("Invoice Minimum")]
        InvoiceMin = 5,

        [Attributes.KeyValueListEnumHelper("Invoice Daily Level")]
        InvoiceDailyLevel = 6,
    }
}
