/*
 * Two reporting modes, Direct 1 and Indirect 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PriceReporting
    {
        Direct = 1,
        Indirect = 2,
    }
}
