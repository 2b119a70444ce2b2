using System;
using System.Collections.Generic;

namespace DortaNix.Common.Comminucations.Myob
{
    // Shapes of the lists MYOB answers a GET with; each list holds its rows in Items.

    public class MyobCustomerListDto
    {
        public MyobCustomerListDto()
        {
            Items = new List<MyobContactDto>();
        }

        public List<MyobContactDto> Items { get; set; }
    }

    public class MyobSupplierListDto
    {
        public MyobSupplierListDto()
        {
            Items = new List<MyobContactDto>();
        }

        public List<MyobContactDto> Items { get; set; }
    }

    /// <summary>
    /// A customer or supplier card; CompanyName is empty for an individual, who has the first and
    /// last name instead.
    /// </summary>
    public class MyobContactDto
    {
        public Guid UID { get; set; }

        public string CompanyName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
    }

    public class MyobTaxCodeListDto
    {
        public MyobTaxCodeListDto()
        {
            Items = new List<MyobTaxCodeDto>();
        }

        public List<MyobTaxCodeDto> Items { get; set; }
    }

    public class MyobTaxCodeDto
    {
        public Guid UID { get; set; }

        public string Description { get; set; }
    }

    public class MyobAccountCodeListDto
    {
        public MyobAccountCodeListDto()
        {
            Items = new List<MyobAccountCodeDto>();
        }

        public List<MyobAccountCodeDto> Items { get; set; }
    }

    public class MyobAccountCodeDto
    {
        public Guid UID { get; set; }

        public string DisplayID { get; set; }

        public string Name { get; set; }
    }

    public class MyobJobCodeListDto
    {
        public MyobJobCodeListDto()
        {
            Items = new List<MyobJobCodeDto>();
        }

        public List<MyobJobCodeDto> Items { get; set; }
    }

    public class MyobJobCodeDto
    {
        public Guid UID { get; set; }

        public string Number { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// Sale invoices or purchase bills, read into the same shape they are posted in.
    /// </summary>
    public class MyobMiscSaleListDto
    {
        public MyobMiscSaleListDto()
        {
            Items = new List<MyobSaleMiscDto>();
        }

        public List<MyobSaleMiscDto> Items { get; set; }
    }

    /// <summary>
    /// Customer payments, read into the same shape they are posted in.
    /// </summary>
    public class MyobCustomerPaymentDto
    {
        public MyobCustomerPaymentDto()
        {
            Items = new List<MyobSaleMiscPaymentDto>();
        }

        public List<MyobSaleMiscPaymentDto> Items { get; set; }
    }

    /// <summary>
    /// One company file the signed-in user can open.
    /// </summary>
    public class MyobCompanyFileDto
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// The body MYOB answers a refused request with.
    /// </summary>
    public class MyobErrorResponseDto
    {
        public MyobErrorResponseDto()
        {
            Errors = new List<MyobErrorDto>();
        }

        public List<MyobErrorDto> Errors { get; set; }
    }

    public class MyobErrorDto
    {
        /// <summary>
        /// The error's code name, for example OAuthTokenIsInvalid.
        /// </summary>
        public string Name { get; set; }
    }
}
