/*
 * Int-coded route table status with three members; 0 is undefined.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RouteTableStatus : int
    {
        Active = 1,
        Paused = 2,
        Deleted = 3
    }
}
