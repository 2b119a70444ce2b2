/*
 * Parts category states are Active 1 and Deleted 2, starting from 1.
 */
namespace DortaNix.Common.Enumerator
{
    public enum VehicleMaintenancePartsCategoryStatus
    {
        Active =1,
        Deleted =2
    }
}
