/*
 * Three int-coded rounding choices, each tagged with KeyValueListEnumHelper display text;
 * numbering starts at 1, so zero names none.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum RoundingOptions : int
    {

        [KeyValueListEnumHelper("Always Round Down")]
        AlwaysRoundDown = 1,

        [KeyValueListEnumHelper("Always Round Up")]
        AlwaysRoundUp = 2,

        [KeyValueListEnumHelper("Round up at Midpoint")]
        RoundUpAtMidPoint = 3
    }
}
