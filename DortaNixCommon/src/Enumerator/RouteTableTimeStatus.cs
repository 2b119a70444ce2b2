/*
 * Int-coded route table time status with three members; 0 undefined.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RouteTableTimeStatus : int
    {
        Active = 1,
        Paused = 2,
        Deleted = 3
    }
}
