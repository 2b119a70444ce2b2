/*
 * Two distance units: Km is 1 and mile is 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DistanceUom
    {
        Km = 1,
        mile = 2,
    }
}
