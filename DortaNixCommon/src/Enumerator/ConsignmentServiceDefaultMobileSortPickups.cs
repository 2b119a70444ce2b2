/*
 * Where a pickup is placed in a mobile list: top or bottom outright, or at the top or bottom of a
 * suburb match, with top or bottom of the list as the fallback when nothing matches.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentServiceDefaultMobileSortPickups
    {
        [KeyValueListEnumHelper("Top of List")]
        TopOfList = 1,
        [KeyValueListEnumHelper("Bottom of List")]
        BottomOfList = 2,
        [KeyValueListEnumHelper("Top of Suburb Match, else Top of List")]
        TopOfSuburbMatchElseTopOfList = 3,
        [KeyValueListEnumHelper("Top of Suburb Match, else Bottom of List")]
        TopOfSuburbMatchElseBottomOfList = 4,
        [KeyValueListEnumHelper("Bottom of Suburb Match, else Top of List")]
        BottomOfSuburbMatchElseTopOfList = 5,
        [KeyValueListEnumHelper("Bottom of Suburb Match, else Bottom of List")]
        BottomOfSuburbMatchElseBottomOfList = 6,
    }
}
