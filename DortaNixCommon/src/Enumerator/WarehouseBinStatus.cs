/*
 * Bin states, where DeletedByUser 3 is kept apart from Deleted 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WarehouseBinStatus
    {
        Active =1,
        Deleted =2,
        DeletedByUser=3
    }
}
