/*
 * Six identifiers numbered 1 to 6; default 0 names none.
 */
namespace DortaNix.Common.Enumerator
{
    public enum GpsInfoWindowIdTable
    {
        Device = 1, 
        Consignment =2,
        Date   =3,
        IdAddressPoint =4,
        Stop =5,
        HighSpeed = 6
    }
    
}
