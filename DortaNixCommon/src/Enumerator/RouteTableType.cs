/*
 * Int-coded route table type, full or linking; 0 is undefined.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RouteTableType : int
    {
        FullRoute = 1,
        LinkingRoute = 2
    }
}
