/*
 * Values 1 to 5 match GpsMapIconsLeft member for member, with Truck pairing with Truck_L.
 */
namespace DortaNix.Common.Enumerator
{
    public enum GpsMapIcons
    {
        Truck =1,
        Consignment =2,
        StartTrip =3,    
        Stationary = 4,
        HeighestSpeed = 5
    }
}
