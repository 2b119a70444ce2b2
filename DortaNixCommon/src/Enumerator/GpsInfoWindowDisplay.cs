/*
 * Five display modes numbered 1 to 5; 0 names none.
 */
namespace DortaNix.Common.Enumerator
{
    public enum GpsInfoWindowDisplay
    {
        DeviceToday =1,
        DeviceOld=2,
        HeighestSpeed=3,
        PickupDropLocation=4,
        Stationary =5
    }
}
