/*
 * Time-span kinds are LoginLogout 1, PickupDelivery 2, LoadVehicle 3 and ReturnToDepot 4, so 0
 * names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum UserStartEndTimeType
    {
        LoginLogout = 1,
        PickupDelivery,
        LoadVehicle,
        ReturnToDepot
    }
}
