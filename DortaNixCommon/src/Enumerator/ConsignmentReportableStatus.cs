/*
 * Reportable states of a consignment: active, active with manual lock, or cancelled.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentReportableStatus
    {
        Active = 1,
        ActiveManualLock = 2,
        Cancelled = 3
    }
}
