using System;
using System.Collections.Generic;

namespace DortaNix.Common.Accounting.Dto
{
    /// <summary>
    /// An invoice to post to an accounting package. CustomerNumber holds the package's id of the
    /// customer (sales) or supplier (expenses).
    /// </summary>
    public class InsertInvoiceDto
    {
        public InsertInvoiceDto()
        {
            IdInvoice = 0;
            Number = string.Empty;
            Date = DateTime.Today;
            DueDate = DateTime.Today;
            CustomerNumber = string.Empty;
            Subtotal = 0.0M;
            TotalTax = 0.0M;
            TotalAmount = 0.0M;
            Lines = new List<InvoiceLineItemDto>();
        }

        public long IdInvoice { get; set; }

        public string Number { get; set; }

        public DateTime Date { get; set; }

        public DateTime DueDate { get; set; }

        public string CustomerNumber { get; set; }

        public decimal Subtotal { get; set; }

        public decimal TotalTax { get; set; }

        public decimal TotalAmount { get; set; }

        public List<InvoiceLineItemDto> Lines { get; set; }
    }

    /// <summary>
    /// One invoice line; the codes are the package's ids of the account, tax code and job.
    /// </summary>
    public class InvoiceLineItemDto
    {
        public InvoiceLineItemDto()
        {
            Description = string.Empty;
            AccountCode = string.Empty;
            TaxCode = string.Empty;
            JobCode = string.Empty;
            GrandTotal = 0.0M;
            TaxTotal = 0.0M;
        }

        public string Description { get; set; }

        public string AccountCode { get; set; }

        public string TaxCode { get; set; }

        public string JobCode { get; set; }

        public decimal GrandTotal { get; set; }

        public decimal TaxTotal { get; set; }
    }

    public class InvoiceInsertResultDto
    {
        public InvoiceInsertResultDto()
        {
            Success = false;
            AlreadyExisted = false;
            ErrorMsg = string.Empty;
            AccountPackageInvoiceId = string.Empty;
        }

        public bool Success { get; set; }

        public bool AlreadyExisted { get; set; }

        public string ErrorMsg { get; set; }

        /// <summary>
        /// The package's id of the posted or already existing invoice.
        /// </summary>
        public string AccountPackageInvoiceId { get; set; }
    }

    /// <summary>
    /// The invoices an accounting package holds under a looked-up id or number.
    /// </summary>
    public class DoesInvoiceExistDto
    {
        public DoesInvoiceExistDto()
        {
            InvoiceList = new List<DoesSaleExistRowDto>();
        }

        public List<DoesSaleExistRowDto> InvoiceList { get; set; }
    }

    public class DoesSaleExistRowDto
    {
        public DoesSaleExistRowDto()
        {
            AccountPackageId = string.Empty;
            CustomerNumber = string.Empty;
            InvoiceNumber = string.Empty;
            GrandTotal = 0.0M;
        }

        public string AccountPackageId { get; set; }

        public string CustomerNumber { get; set; }

        public string InvoiceNumber { get; set; }

        public decimal GrandTotal { get; set; }
    }

    /// <summary>
    /// A customer payment applied to one invoice; Number is the package's id of that invoice and
    /// AccountNumber the id of the account the money is received into.
    /// </summary>
    public class InsertInvoicePaymentDto
    {
        public InsertInvoicePaymentDto()
        {
            Number = string.Empty;
            CustomerNumber = string.Empty;
            AccountNumber = string.Empty;
            ReceiptNumber = string.Empty;
            JournalMemo = string.Empty;
            Date = DateTime.Today;
            TotalAmount = 0.0M;
        }

        public string Number { get; set; }

        public string CustomerNumber { get; set; }

        public string AccountNumber { get; set; }

        public string ReceiptNumber { get; set; }

        public string JournalMemo { get; set; }

        public DateTime Date { get; set; }

        public decimal TotalAmount { get; set; }
    }

    public class InvoicePaymentHistoryResultDto
    {
        public InvoicePaymentHistoryResultDto()
        {
            Success = false;
            ErrorMsg = string.Empty;
            InvoiceId = string.Empty;
            PaymentList = new List<InvoicePaymentHistoryPaymentDto>();
        }

        public bool Success { get; set; }

        public string ErrorMsg { get; set; }

        public string InvoiceId { get; set; }

        public List<InvoicePaymentHistoryPaymentDto> PaymentList { get; set; }
    }

    public class InvoicePaymentHistoryPaymentDto
    {
        public InvoicePaymentHistoryPaymentDto()
        {
            PaymentDate = string.Empty;
            AmountReceived = 0.0M;
        }

        /// <summary>
        /// The payment date as the package wrote it.
        /// </summary>
        public string PaymentDate { get; set; }

        public decimal AmountReceived { get; set; }
    }

    public class UploadInvoicePdfResultDto
    {
        public UploadInvoicePdfResultDto()
        {
            ErrorMsg = string.Empty;
        }

        public string ErrorMsg { get; set; }
    }
}
