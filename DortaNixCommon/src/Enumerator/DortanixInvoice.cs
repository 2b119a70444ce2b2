/*
 * Invoice status values run from 1 (Active) to 8 (Completed), and invoice kinds are Auto 1 and
 * Adhoc 2; neither enum has a member at 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DortanixInvoiceStatus
    {
        Active = 1,
        ActiveManualCreate,
        Closed,
        Cancelled,
        Approved,
        Sent,
        PartPaid,
        Completed
    }
    public enum DortanixInvoiceTypes
    {
        Auto = 1,
        Adhoc
    }
}
