/*
 * Six runsheet states, int-backed by default; RouteEtaCheck is 6, numbered after Complete (5).
 */
namespace DortaNix.Common.Enumerator
{
    public enum RunsheetStatus
    {
        PreCreated = 1,
        Open = 2,
        ExportCheckExecuting = 3,
        PendingExportCheck = 4,
        Complete = 5,
        RouteEtaCheck = 6
    }
}
