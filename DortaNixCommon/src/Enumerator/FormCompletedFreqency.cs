/*
 * Labelled frequencies from Daily (1) to Monthly (3), plus EveryEvent (4); default 0 names no
 * frequency.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum FormCompletedFreqency
    {
        [KeyValueListEnumHelper("Daily")]
        Daily = 1,
        [KeyValueListEnumHelper("Weekly")]
        Weekly = 2,
        [KeyValueListEnumHelper("Monthly")]
        Monthly = 3,
        [KeyValueListEnumHelper("Every Event")]
        EveryEvent = 4

    }
}
