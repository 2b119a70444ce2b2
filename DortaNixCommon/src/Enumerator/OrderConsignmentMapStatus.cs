/*
 * Same names and values as OrderConsignmentMapDetailStatus: PendingServiceChecks 1, Active 2,
 * Cancelled 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum OrderConsignmentMapStatus
    {
        PendingServiceChecks = 1,
        Active = 2,
        Cancelled = 3,
    }
}
