/*
 * Seven kinds of stock movement, numbered 1 to 7. They cover warehouse transfers in and out,
 * stocktakes, movements in and out, location moves and manual adjustments.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WarehouseStockMovementType
    {
        TransferWarehouseIn=1,
        TransferWarehouseOut=2,
        Stocktake=3,
        MovementIn=4,
        MovementOut=5,
        LocationMovement=6,
        ManualAdjustment=7
    }
}
