/*
 * Four invoice detail statuses valued 1 to 4; Deleted is 4.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DortanixInvoiceDetailStatus
    {
        Active = 1,
        ActiveDiscounts = 2,
        ActiveManual = 3,
        Deleted = 4,
    }
}
