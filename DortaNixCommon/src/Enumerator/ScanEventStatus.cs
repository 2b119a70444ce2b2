/*
 * Ten scan event states; Discovery1 is 9, so numeric order skips the discovery sequence.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ScanEventStatus
    {
        Created = 1,
        Discovery2 = 2,
        Discovery3 = 3,
        Discovery4 = 4,
        FailedDiscovery = 5,
        PendingExportCheck = 6,
        Completed = 7,
        CompletedManifest = 8,
        Discovery1 = 9,
        Deleted = 10
    }
}
