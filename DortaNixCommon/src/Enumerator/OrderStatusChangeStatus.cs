/*
 * Three status change states: PendingExportCheck 1, Completed 2, Cancelled 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum OrderStatusChangeStatus
    {
        PendingExportCheck = 1,
        Completed = 2,
        Cancelled = 3,
    }
}
