/*
 * Carries the input for recording a warehouse stock movement: the stock item, client, user,
 * movement type, item and unit counts, bins and warehouses moved from and to, an order id and a
 * comment. Ids start at 0, the type at ManualAdjustment and the comment empty.
 */
namespace DortaNix.Common.Dto
{
    using System;
    using DortaNix.Common.Enumerator;

    public class InsertWarehouseStockMovementDto
    {
        public InsertWarehouseStockMovementDto()
        {
            this.IdStockServiceItem = 0;

            this.IdClient = 0;

            this.IdUser = 0;

            this.MovementType = WarehouseStockMovementType.ManualAdjustment;

            this.ItemCount = 0;

            this.UnitCount = 0;

            this.IdWarehouseStockBin = 0;

            this.IdWarehouseBinFrom = 0;

            this.IdWarehouseBinTo = 0;

            this.IdWarehouseFrom = 0;

            this.IdWarehouseTo = 0;

            this.IdOrder = 0;

            this.WarehouseStockMovementComment = string.Empty;

            // Set to the UTC time at construction; a caller wanting any other time must set it.
            this.CreatedDate = DateTime.UtcNow;
        }

        public DateTime CreatedDate { get; set; }

        public long IdStockServiceItem { get; set; }

        public long IdClient { get; set; }

        public long IdUser { get; set; }

        public WarehouseStockMovementType MovementType { get; set; }

        /// <summary>
        /// Counts are decimal, so fractional quantities fit.
        /// </summary>
        public decimal ItemCount { get; set; }

        public decimal UnitCount { get; set; }

        public long IdWarehouseStockBin { get; set; }

        public long IdWarehouseBinFrom { get; set; }

        public long IdWarehouseBinTo { get; set; }

        public long IdWarehouseFrom { get; set; }

        public long IdWarehouseTo { get; set; }

        public long IdOrder { get; set; }

        public string WarehouseStockMovementComment { get; set; }
    }
}
