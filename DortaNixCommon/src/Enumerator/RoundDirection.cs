/*
 * Two int-coded rounding directions; zero is not a defined member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RoundDirection : int
    {
        Up = 1,
        Down = 2
    }
}
