/*
 * Eight temp table groups valued 1 to 8 with no zero member. Five names, 1 to 4 and 6, contain an
 * underscore.
 */
namespace DortaNix.Common.Enumerator
{
    public enum TempTableGroup
    {
        ExportHelper_PopulateInvoiceList = 1,
        InvoiceHelper_UpdateInvoiceTotals = 2,
        InvoiceDetailBulkActionsModel_Update = 3,
        ConsignmentPriceReviewsModel_Reprice = 4,
        SearchConsignmentMassSave = 5,
        ExportHelper_PopulateUnknownScanList = 6,
        SearchCreditCardPaymentByConList = 7,
        GenerateReport1ConList = 8,
    }
}
