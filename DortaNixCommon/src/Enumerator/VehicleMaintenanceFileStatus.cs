/*
 * Maintenance file states are Active 1 and Delete 2, and no member is zero.
 */
namespace DortaNix.Common.Enumerator
{
    public enum VehicleMaintenanceFileStatus
    {
        Active =1,
        Delete =2
    }
}
