/*
 * Holds what is shown for an invoice: id, number, dates, grand total and status, starting open
 * with a zero total and both dates on today.
 */
namespace DortaNix.Common.Dto
{
    using System;
    using DortaNix.Common.Enumerator;

    public class InvoiceDisplayInfoDto
    {
        public InvoiceDisplayInfoDto()
        {
            IdInvoice = 0;

            InvoiceNumber = string.Empty;

            InvoiceDate = DateTime.Today;

            GrandTotal = decimal.Zero;

            // DateTime.Today is local and has no time part, so by default the due date equals the
            // invoice date.
            InvoiceDueDate = DateTime.Today;

            InvoiceStatusNow = InvoiceStatus.Open;
        }

        public long IdInvoice { get; set; }

        public string InvoiceNumber { get; set; }

        public DateTime InvoiceDate { get; set; }

        public DateTime InvoiceDueDate { get; set; }

        public decimal GrandTotal { get; set; }

        public InvoiceStatus InvoiceStatusNow { get; set; }
    }
}
