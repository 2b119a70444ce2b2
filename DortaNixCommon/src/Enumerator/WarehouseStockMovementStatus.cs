namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Ordered stages of a stock movement; the steps that wait on an export hold the movement until
    /// other systems act on the inventory.
    /// </summary>
    public enum WarehouseStockMovementStatus
    {
        PendingExportPreAction = 1, // (Transfer out, Write Off), waiting for other systems to check inventory
        PendingAssignment = 2, // Assigned to Warehouse or Transfer warehouse
        PendingPick = 3, // Goods will be allocated to this warehouse movement, waiting to start picking
        /// <summary>
        /// Picking is under way for the goods allocated to this movement.
        /// </summary>
        ActivePick = 4,
        PendingCompleteExport = 5, // Waiting for other system to perform inventory adjustments
        Completed = 6,
        Cancelled = 7
    }
}
