using System;
using System.Collections.Generic;

namespace DortaNix.Common.Comminucations.Myob
{
    /// <summary>
    /// A customer payment: money received into Account from Customer and applied to Invoices.
    /// </summary>
    public class MyobSaleMiscPaymentDto
    {
        public MyobSaleMiscPaymentDto()
        {
            Date = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            Customer = new MyobSaleMiscCustomerDto();
            Account = new MyobSaleAccountDto();
            ReceiptNumber = string.Empty;
            Memo = string.Empty;
            Invoices = new List<MyobSaleMiscPaymentInvoiceDto>();
        }

        public string Date { get; set; }

        public MyobSaleMiscCustomerDto Customer { get; set; }

        public MyobSaleAccountDto Account { get; set; }

        /// <summary>
        /// Left empty, MYOB numbers the receipt itself.
        /// </summary>
        public string ReceiptNumber { get; set; }

        public string Memo { get; set; }

        public List<MyobSaleMiscPaymentInvoiceDto> Invoices { get; set; }
    }

    /// <summary>
    /// The part of a payment applied to one invoice.
    /// </summary>
    public class MyobSaleMiscPaymentInvoiceDto
    {
        public MyobSaleMiscPaymentInvoiceDto()
        {
            UID = Guid.Empty;
            Number = string.Empty;
            AmountApplied = 0.0M;
        }

        public Guid UID { get; set; }

        public string Number { get; set; }

        public decimal AmountApplied { get; set; }
    }

    /// <summary>
    /// A customer card to create; UID stays null so that MYOB assigns it.
    /// </summary>
    public class MyobCustomerDto
    {
        public MyobCustomerDto()
        {
            CompanyName = string.Empty;
            IsActive = true;
            IsIndividual = false;
            UID = null;
            SellingDetails = new MyobCustomerSellingDetailsDto();
        }

        public Guid? UID { get; set; }

        public string CompanyName { get; set; }

        public bool IsActive { get; set; }

        public bool IsIndividual { get; set; }

        public MyobCustomerSellingDetailsDto SellingDetails { get; set; }
    }

    public class MyobCustomerSellingDetailsDto
    {
        public MyobCustomerSellingDetailsDto()
        {
            TaxCode = new MyobSaleTaxDto();
            FreightTaxCode = new MyobSaleTaxDto();
        }

        public MyobSaleTaxDto TaxCode { get; set; }

        public MyobSaleTaxDto FreightTaxCode { get; set; }
    }
}
