/*
 * Holds a decimal quantity for a stock item at a warehouse location; the ids and quantity start at
 * zero and the quantity type at OrderDetailQtyType.Item.
 */
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class WarehouseLocationQtyDto
    {
        public WarehouseLocationQtyDto()
        {
            OrderQtyType = OrderDetailQtyType.Item;
            Qty = 0;
            IdStockServiceItem = 0;
            IdStockWarehouseLocation = 0;
        }

        public decimal Qty { get; set; }
        public long IdStockServiceItem { get; set; }
        public long IdStockWarehouseLocation { get; set; }
        public OrderDetailQtyType OrderQtyType { get; set; }
    }
}
