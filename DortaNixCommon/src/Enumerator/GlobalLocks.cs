/*
 * Eleven lock identifiers with explicit values 1 to 11, with no gaps and no repeats; 0 names no
 * lock.
 */
namespace DortaNix.Common.Enumerator
{
    public enum GlobalLocks
    {
        PageDataChecks = 1,
        PageCountIncrement =2,
        GetPageInfoPopulate = 3,
        GetHelpMenu =4,
        CheckImportOnDemandWebservices =5,
        ManifestCreateCheck = 6,
        PopulateScanEventDateDataQuery =7,
        InvoiceCreateCheck =8,
        CustomerServiceTicketSummaryLookup = 9,
        GetFallBackUserWhenNoUserAvailable =10,
        GetDriverOutstandingSummary =11
    }
}
