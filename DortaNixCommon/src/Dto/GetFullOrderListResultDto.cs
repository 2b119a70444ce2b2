/*
 * Pairs an order collection with a stock item lookup keyed by long. Both start empty, so callers
 * can add to them directly.
 */
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class GetFullOrderListResultDto
    {

        public GetFullOrderListResultDto()
        {
            Coll = new BusinessObjects.OrderCollection();
            StockLookup = new Dictionary<long, BusinessObjects.StockServiceItem>();
        }
        public BusinessObjects.OrderCollection Coll { get; set; }
        public Dictionary<long, BusinessObjects.StockServiceItem> StockLookup { get; set; }
    }
}
