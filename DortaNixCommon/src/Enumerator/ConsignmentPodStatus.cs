/*
 * Pod processing states numbered from zero, with a second export check and a not-required path.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentPodStatus
    {
        PendingMergeDoc = 0,
        PendingExportCheck = 1,
        Completed = 2,
        Deleted = 3,
        NotRequired = 4,
        PendingExportCheck2 = 5,
        NotRequiredPendingExportCheck = 6,
    }
}
