/*
 * Five pick location orderings valued 1 to 5, each with KeyValueListEnumHelper text. Random here
 * is this enum's member and is distinct from the System.Random type.
 */
using System;

using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum StockPickLocationSequence
    {
        [KeyValueListEnumHelper("Location Sequence")]
        LocationSequence = 1,
        [KeyValueListEnumHelper("Pick to Clear")]
        PickToClear = 2,
        [KeyValueListEnumHelper("Random")]
        Random = 3,
        [KeyValueListEnumHelper("First-in-first-out")]
        FirstInFirstOut = 4,
        [KeyValueListEnumHelper("Last-in-first-out")]
        LastInFirstOut = 5
    }
}
