/*
 * Five price states, from Rejected 1 through Deleted 5.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PriceStatus
    {
        Rejected = 1,
        PendingInvoice = 2,
        Invoiced = 3,
        InvoiceLocked = 4,
        Deleted = 5
    }
}
