/*
 * Default bay kinds: UnknownBay 1, ArrivalBay 2 and DepartBay 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WarehouseDefaultBayType
    {
        UnknownBay=1,
        ArrivalBay=2,
        DepartBay=3
    }
}
