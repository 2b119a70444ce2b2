/*
 * Holds the outcome of an invoice payment: false and empty notes until a caller sets them.
 */
namespace DortaNix.Common.DataAssistance
{
    public class DortanixInvoicePaymentResult
    {
        public DortanixInvoicePaymentResult()
        {
            this.Success = false;
            this.Notes = string.Empty;
        }

        public bool Success { get; set; }

        public string Notes { get; set; }
    }
}
