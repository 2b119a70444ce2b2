/*
 * Processing states of a consignment extra charge, including two pending export checks.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentExtraChargeStatus
    {
        PendingExportCheck = 1,
        Completed = 2,
        Cancelled = 3,
        NotApprovedPendingExportCheck = 4,
        NotApproved = 5
    }
}
