/*
 * Four price detail kinds: base, additional service, levy and tax.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PriceDetailType
    {
        Base = 1,
        AdditionalService = 2,
        Levy = 3,
        Tax = 4,
    }
}
