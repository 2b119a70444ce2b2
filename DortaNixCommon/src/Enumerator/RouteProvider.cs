/*
 * Int-coded route provider choice; values start at 1, leaving 0 undefined.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RouteProvider : int
    {
        TvDefault = 1,
        RouteSmart = 2
    }
}
