/*
 * Maintenance part states are Active 1 and Delete 2, and none is 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum VehicleMaintenancePartsStatus
    {
        Active =1,
        Delete =2
    }
}
