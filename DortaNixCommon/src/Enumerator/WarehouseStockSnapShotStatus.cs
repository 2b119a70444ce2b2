/*
 * Stock snapshot states are Active 1 and Deleted 2, with no zero member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WarehouseStockSnapShotStatus
    {
        Active=1,
        Deleted=2,
    }
}
