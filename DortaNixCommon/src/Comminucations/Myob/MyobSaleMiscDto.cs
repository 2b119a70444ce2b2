/*
 * Describes a Myob miscellaneous sale or purchase and its nested parts: customer, supplier, terms,
 * category, lines, account, tax and job. Each is reduced to the fields it needs, mostly a Guid
 * UID. The constructors fill defaults so that a new instance has empty ids and zero totals.
 * Callers then set the real UIDs, numbers and amounts.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Comminucations.Myob
{
    public class MyobSaleMiscDto
    {
        public MyobSaleMiscDto()
        {
            Number = string.Empty;
            // Today's date is formatted with a time part, so the time always reads 00:00:00.
            Date = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            Customer = new MyobSaleMiscCustomerDto();
            Supplier = new MyobSaleMiscCustomerDto();
            UID = Guid.Empty;
            RowVersion = string.Empty;
            Lines = new List<MyobSaleMiscLineDto>();
            IsTaxInclusive = false;
            JournalMemo = "DortaNix Generated";
            Subtotal = 0.0M;
            TotalTax = 0.0M;
            TotalAmount = 0.0M;
            // Stays null unless a caller sets it.
            SupplierInvoiceNumber = null;
            Terms = new MyobSalesMiscTermsDto();
        }

        public Guid UID { get; set; }

        public string Number { get; set; }

        public string SupplierInvoiceNumber { get; set; }

        public string JournalMemo { get; set; }

        public string Date { get; set; }

        public bool IsTaxInclusive { get; set; }

        public MyobSaleMiscCustomerDto Customer { get; set; }

        public MyobSaleMiscCustomerDto Supplier { get; set; }

        public List<MyobSaleMiscLineDto> Lines { get; set; }

        public String RowVersion { get; set; }

        /// <summary>
        /// Not set in the constructor, so Category stays null until a caller assigns one.
        /// </summary>
        public MyobSalesMiscCategoryDto Category { get; set; }

        public decimal Subtotal { get; set; }

        public decimal TotalTax { get; set; }

        public decimal TotalAmount { get; set; }

        public MyobSalesMiscTermsDto Terms { get; set; }
    }

    public class MyobSalesMiscTermsDto
    {
        /// <summary>
        /// By default the terms say the balance is due in 30 days, with an empty DueDate.
        /// </summary>
        public MyobSalesMiscTermsDto()
        {
            PaymentIsDue = "InAGivenNumberOfDays";
            DueDate = String.Empty;
            BalanceDueDate = 30;
        }

        public int BalanceDueDate { get; set; }

        public String PaymentIsDue { get; set; }

        public String DueDate { get; set; }
    }

    public class MyobSalesMiscCategoryDto
    {
        public MyobSalesMiscCategoryDto()
        {
            UID = Guid.Empty;
        }

        public Guid UID { get; set; }
    }

    public class MyobSaleMiscCustomerDto
    {
        public MyobSaleMiscCustomerDto()
        {
            UID = Guid.Empty;
        }

        public Guid UID { get; set; }
    }

    public class MyobSaleMiscLineDto
    {
        public MyobSaleMiscLineDto()
        {
            Description = String.Empty;
            Total = 0.0M;
            Account = new MyobSaleAccountDto();
            TaxCode = new MyobSaleTaxDto();
            RowVersion = string.Empty;
            // Job stays null unless a caller assigns one, while the account and tax objects always
            // start with an empty UID.
            Job = null;
        }

        public string Description { get; set; }

        public decimal Total { get; set; }

        public MyobSaleAccountDto Account { get; set; }

        public MyobSaleJobDto Job { get; set; }

        public MyobSaleTaxDto TaxCode { get; set; }

        public string RowVersion { get; set; }
    }

    public class MyobSaleTaxDto
    {
        public MyobSaleTaxDto()
        {
            UID = Guid.Empty;
        }

        public Guid UID { get; set; }
    }

    public class MyobSaleAccountDto
    {
        public MyobSaleAccountDto()
        {
            UID = Guid.Empty;
        }

        public Guid UID { get; set; }
    }

    public class MyobSaleJobDto
    {
        public MyobSaleJobDto()
        {
            UID = Guid.Empty;
        }

        public Guid UID { get; set; }
    }
}
