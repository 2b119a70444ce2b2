/*
 * Three targets: FromZone = 1, ToZone = 2, Either = 3 for both.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateServiceRouteSuburbOverrideType
    {
        FromZone = 1,
        ToZone = 2,
        Either = 3
    }
}
