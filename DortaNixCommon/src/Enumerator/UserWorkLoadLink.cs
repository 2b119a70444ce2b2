/*
 * Workload link states run from ActiveNow 1 to Complete 4, and link kinds are DriverLoad 1 and
 * CustomerService 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum UserWorkLoadLinkStatus
    {
        ActiveNow = 1,
        Pending,
        Deleted,
        Complete
    }
    public enum UserWorkLoadLinkType
    {
        DriverLoad = 1,
        CustomerService
    }
}
