/*
 * Five maintenance kinds, from Service 1 through Other 5, with no zero member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum VehicleMaintenanceType
    {
        Service = 1,
        Repair = 2,
        Tyres = 3,
        RegoInsurance = 4,
        Other=5
    }

    
}
