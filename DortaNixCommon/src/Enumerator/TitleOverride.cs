/*
 * Three title overrides valued 1 to 3: Consignment, Levies, Suburb.
 */
namespace DortaNix.Common.Enumerator
{
    public enum TitleOverride
    {
        Consignment = 1,
        Levies = 2,
        Suburb = 3
    }
}
