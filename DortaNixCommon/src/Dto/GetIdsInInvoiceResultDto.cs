/*
 * Holds the consignment ids and price ids found for an invoice. Both lists start empty rather than
 * null.
 */
using BusinessObjects;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class GetIdsInInvoiceResultDto
    {
        public GetIdsInInvoiceResultDto()
        {
            IdConsignmentList = new List<long>();
            IdPriceList = new List<long>();
        }
        public List<long> IdConsignmentList { get; set; }
        public List<long> IdPriceList { get; set; }
    }
}
