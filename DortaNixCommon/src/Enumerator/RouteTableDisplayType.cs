/*
 * Three int-coded display choices; not a flags enum, so 3 is its own member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RouteTableDisplayType : int
    {
        LinehaulRoute = 1,
        TransitTimes = 2,
        LinehaulRouteAndTransitTimes = 3
    }
}
