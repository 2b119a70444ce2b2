/*
 * Describes a price request with customer identifiers, sender and receiver suburb, state and
 * postcode, a service level, and a list of GetCustomerItemRow entries. Nothing is computed here.
 * The constructors only set defaults, so a new request has empty strings, an empty item list and
 * ContainsHazard false.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Mivorix
{
    public class RequestGetCustomerPriceDto
    {
        public RequestGetCustomerPriceDto() 
        {
            CustomerName = String.Empty;
            CustomerCode = String.Empty;
            SenderSuburb = String.Empty;
            SenderState = String.Empty;
            SenderPostcode = String.Empty;
            ReceiverSuburb = String.Empty;
            ReceiverPostcode = String.Empty;
            ReceiverState = String.Empty;
            ServiceLevel = String.Empty;
            ItemList = new List<GetCustomerItemRow>();
            ContainsHazard = false;
            DortanixNumber = String.Empty;
            AuthCode = String.Empty;
        }
        public string DortanixNumber { get; set; }
        public string CustomerName { get; set; }
        public string CustomerCode { get; set; }
        public string AuthCode { get; set; }
        public string SenderSuburb { get; set; }
        public string SenderPostcode { get; set; }
        public string SenderState { get; set; }
        public string ReceiverSuburb { get; set; }
        public string ReceiverPostcode { get; set; }
        public string ReceiverState { get; set; }
        public string ServiceLevel { get; set; }
        public List<GetCustomerItemRow> ItemList { get; set; }
        public bool ContainsHazard { get; set; }
    }
    /// <summary>
    /// Qty defaults to 1 while every measure defaults to 0, so a row created without settings
    /// stands for one item with no weight or size.
    /// </summary>
    public class GetCustomerItemRow
    {
        public GetCustomerItemRow()
        {
            Qty = 1;
            Description = String.Empty;
            Weight = 0;
            Length = 0;
            Width = 0;
            Height = 0;
            CubicQty = 0;
        }

        public int Qty { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Measures are decimals. CubicQty is kept separately from Length, Width and Height and is
        /// not derived from them here.
        /// </summary>
        public decimal Weight { get; set; }
        public decimal Length { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public decimal CubicQty { get; set; }

    }


}
