/*
 * Describes an invoice to be created and derives its money totals when they are read. Each row's
 * LineNetTotal is Qty times Rate rounded to cents, SubTotal sums those and rounds again, TaxTotal
 * either returns OverrideTaxTotal or applies TaxRate to SubTotal, and GrandTotal adds the two.
 * Every total is recomputed from Rows on each access and nothing is cached.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class DortanixInvoiceCreateDto
    {
        public long IdClient { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        public Enumerator.DortanixInvoiceStatus IntialStatus { get; set; }
        public DateTime DueDate { get; set; }
        public Enumerator.CurrencyType? Currency { get; set; }
        public long IdFileLcationOfInvoice { get; set; }
        public List<DortanixInvoiceCreateRowsDto> Rows { get; set; }
        public decimal TaxRate { get; set; }
        public string InvoiceComment { get; set; }

        public decimal SubTotal
        {
            get
            {
                decimal subTotal = 0.00M;
                // Rows starts as an empty list, so a new invoice has a SubTotal of 0.00.
                foreach(DortanixInvoiceCreateRowsDto row in this.Rows)
                {
                    subTotal += row.LineNetTotal;
                }

                return Math.Round(subTotal, 2, MidpointRounding.AwayFromZero);
            }
        }

        public decimal OverrideTaxTotal { get; set; }

        public decimal TaxTotal
        {
            get
            {
                // Only a positive override wins; zero or a negative value falls back to the rate.
                if(OverrideTaxTotal > 0.00M)
                {
                    return this.OverrideTaxTotal;
                }
                else
                {
                    // A rate above 1 is read as a percent and written back as a fraction, so 15
                    // becomes 0.15 on the first read and stays there; exactly 1 is kept and means
                    // 100%.
                    if (TaxRate > 1.00M) TaxRate = TaxRate / 100;

                    return Math.Round(this.SubTotal * TaxRate, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        public decimal GrandTotal
        {
            get
            {
                return this.SubTotal + this.TaxTotal;
            }
        }

        public DortanixInvoiceCreateDto()
        {
            this.OverrideTaxTotal = 0.00M;

            this.IdClient = 0;
            this.InvoiceDate = DateTime.MinValue;
            this.InvoiceNumber = string.Empty;
            this.IntialStatus = Enumerator.DortanixInvoiceStatus.Sent;
            this.DueDate = DateTime.MinValue;
            this.Currency = null;
            this.IdFileLcationOfInvoice = 0;
            this.Rows = new List<DortanixInvoiceCreateRowsDto>();
            this.TaxRate = 0.00M;
            this.InvoiceComment = string.Empty;
        }
    }

    public class DortanixInvoiceCreateRowsDto
    {
        public decimal Qty { get; set; }
        public decimal Rate { get; set; }
        public string Description { get; set; }

        public decimal LineNetTotal
        {
            get
            {
                // Example: Qty 3 at Rate 1.255 gives 3.765, which rounds away from zero to 3.77.
                return Math.Round((this.Qty * this.Rate), 2, MidpointRounding.AwayFromZero);
            }
        }

        public DortanixInvoiceCreateRowsDto()
        {
            Qty = 1.00M;
            Rate = 0.00M;
            Description = string.Empty;
        }
    }
}
