/*
 * Mirrors GpsMapIcons value for value; only Truck_L differs in name.
 */
namespace DortaNix.Common.Enumerator
{
    public enum GpsMapIconsLeft
    {
        Truck_L =1,
        Consignment =2,
        StartTrip =3,
        Stationary = 4,
        HeighestSpeed = 5
    }
}
