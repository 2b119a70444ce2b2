/*
 * Holds only Express, valued 1; zero is not a member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ServicePriority
    {
        Express = 1,
    }
}
