/*
 * Carries one invoice to transfer: the DortaNixNumber it belongs to, an IdFileLocation, number,
 * date, description and three money amounts. Strings start empty, amounts and IdFileLocation start
 * at zero, and the date starts at DateTime.Today.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class RequestDortanixInvoiceTransferDto
    {
        public RequestDortanixInvoiceTransferDto()
        {
            DortaNixNumber = string.Empty;
            InvoiceDate = DateTime.Today; 
            InvoiceNumber = string.Empty;
            InvoiceDesc = string.Empty;
            InvoiceNet = decimal.Zero;
            InvoiceTax = decimal.Zero;
            InvoiceGrand = decimal.Zero;
            IdFileLocation = 0; 
        }

        public string DortaNixNumber { get; set; }
        public long IdFileLocation { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string InvoiceDesc { get; set; }
        public Decimal InvoiceNet { get; set; }
        public Decimal InvoiceTax { get; set; }
        /// <summary>
        /// InvoiceGrand is stored, not computed from InvoiceNet and InvoiceTax, so nothing here
        /// keeps the three in step.
        /// </summary>
        public Decimal InvoiceGrand { get; set; }
    }
}
