/*
 * Stock record states: Active is 1 and Deleted is 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WarehouseStockStatus
    {
        Active=1,
        Deleted=2,
    }
}
