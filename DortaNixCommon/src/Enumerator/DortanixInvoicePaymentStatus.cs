/*
 * Invoice payment outcome: Success is 1, Failed is 2, no zero member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DortanixInvoicePaymentStatus
    {
        Success = 1,
        Failed = 2,
    }
}
