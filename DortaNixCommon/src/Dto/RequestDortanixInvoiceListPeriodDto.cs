/*
 * Carries a FromDate/ToDate range, both defaulting to DateTime.Today (local midnight), read in two
 * calls that can straddle midnight.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class RequestDortanixInvoiceListPeriodDto
    {
        public RequestDortanixInvoiceListPeriodDto()
        {
            FromDate = DateTime.Today;
            ToDate = DateTime.Today; 
        }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
    }
}
