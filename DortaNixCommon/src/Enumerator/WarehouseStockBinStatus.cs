/*
 * Stock bin states are Active 1 and Deleted 2, starting from 1.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WarehouseStockBinStatus
    {
        Active=1,
        Deleted=2
    }
}
