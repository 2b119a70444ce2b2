/*
 * Int-coded link status, Active or Deleted, with 0 left undefined.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RouteTableLinkStatus : int
    {
        Active = 1,
        Deleted = 2
    }
}
