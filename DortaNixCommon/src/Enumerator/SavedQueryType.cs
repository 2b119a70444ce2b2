/*
 * Twenty int-coded saved query kinds, numbered 1 to 20 without gaps; 0 is undefined.
 */
namespace DortaNix.Common.Enumerator
{
    public enum SavedQueryType: int
    {
        ConsignmentSearch = 1,
        /// <summary>
        /// Unknown is 2, in the middle of the list, rather than 0 or a last value.
        /// </summary>
        Unknown = 2,
        RunsheetSearch = 3,
        ManifestConsignmentImport = 4,
        ManifestGeneral = 5,
        ManifestScan = 6,
        ManifestLinehaul = 7,
        ManifestRunsheet = 8,
        ReportGlobal = 9,
        PickupAllocation = 10,
        AgentInvoiceSearch = 11,
        CustomerInvoiceSearch = 12,
        TrendOperationalData = 13,
        TrendOperationalConData = 14,
        TrendFinancialData = 15,
        OrderPurchaseSearch=16,
        OrderSalesSearch = 17,
        OrderQuotePurchaseSearch = 18,
        OrderQuoteSalesSearch = 19,
        PickupAllocationDriverList = 20
    }
}
