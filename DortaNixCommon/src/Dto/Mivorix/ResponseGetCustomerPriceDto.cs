/*
 * Holds a price result as decimal amounts plus Currency, TaxName and ErrorMessage. All amounts
 * start at 0, TaxName at GST and the other strings empty. No total is computed from the others in
 * this class, so GrandTotal holds only what the producer sets.
 */
using System;

namespace DortaNix.Common.Dto.Mivorix
{
    public class ResponseGetCustomerPriceDto
    {
        public ResponseGetCustomerPriceDto()
        {
            BasicCharge = 0;
            ItemCharges = 0;
            SubTotal = 0;
            ExtraCharges = 0;
            Surcharges = 0;
            NetTotal = 0;
            Tax = 0;
            TaxName = "GST";
            GrandTotal = 0;
            ErrorMessage = String.Empty; 
            Currency = String.Empty;
        }
            public string Currency { get; set; }

        public string ErrorMessage { get; set; }

        public decimal BasicCharge { get; set; }
        public decimal ItemCharges { get; set; }
        public decimal SubTotal { get; set; }
        public decimal ExtraCharges { get; set; }
        public decimal Surcharges { get; set; }
        public decimal NetTotal { get; set; }
        public decimal Tax { get; set; }
        public string TaxName { get; set; }
        public decimal GrandTotal { get; set; }
    }

}
