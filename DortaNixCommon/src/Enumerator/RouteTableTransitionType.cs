/*
 * Int-coded transition type with two members; 0 is undefined.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RouteTableTransitionType : int
    {
        AgentIdClient = 1,
        HeadportIdZone = 2
    }
}
