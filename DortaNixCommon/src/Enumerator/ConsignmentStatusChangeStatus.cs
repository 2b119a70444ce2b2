/*
 * Processing states of a consignment status change, numbered one to three.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentStatusChangeStatus
    {
        PendingExportCheck = 1,
        Completed = 2,
        Cancelled = 3
    }
}
