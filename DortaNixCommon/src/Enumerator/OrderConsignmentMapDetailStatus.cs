/*
 * Three detail states numbered 1 to 3, matching OrderConsignmentMapStatus member for member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum OrderConsignmentMapDetailStatus
    {
        PendingServiceChecks = 1,
        Active = 2,
        Cancelled = 3,
    }
}
