/*
 * Int-coded transition status, Active or Deleted; 0 is undefined.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RouteTableTransitionStatus : int
    {
        Active = 1,
        Deleted = 2
    }
}
