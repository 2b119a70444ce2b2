/*
 * Warehouse zone states are Active 1 and Deleted 2, starting at 1.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WarehouseZoneStatus
    {
        Active=1,
        Deleted=2,
    }
}
