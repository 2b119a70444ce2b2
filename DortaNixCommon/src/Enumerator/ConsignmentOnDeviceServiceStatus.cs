/*
 * Service check states for a consignment on a device, numbered one to four.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentOnDeviceServiceStatus
    {
        DriverLeavingDepot = 1,
        Pending30MinCheck = 2,
        Pending15MinCheck = 3,
        Waiting = 4
    }
}
