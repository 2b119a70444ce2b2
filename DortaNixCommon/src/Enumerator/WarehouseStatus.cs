/*
 * Warehouse states Active, Paused and Cancelled, numbered 1 to 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WarehouseStatus
    {
        Active = 1,
        Paused = 2,
        Cancelled = 3,
    }
}
