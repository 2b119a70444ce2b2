/*
 * Two options, DetailedRates = 1 and ShadowRates = 2; 0 names neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateServiceOption
    {
        DetailedRates = 1,
        ShadowRates = 2,
    }
}
