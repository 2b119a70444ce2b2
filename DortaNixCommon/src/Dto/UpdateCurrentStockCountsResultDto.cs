/*
 * Pairs a warehouse stock record with its bin collection; both start null, so readers must check
 * each before use.
 */
namespace DortaNix.Common.Dto
{
    public class UpdateCurrentStockCountsResultDto
    {
        public UpdateCurrentStockCountsResultDto()
        {
            warehouseStock = null;
            warehouseStockBinCollection = null;
        }

        public BusinessObjects.WarehouseStock warehouseStock { get; set; }
        public BusinessObjects.WarehouseStockBinCollection warehouseStockBinCollection { get; set; }
    }
}
