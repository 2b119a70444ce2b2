/*
 * Labelled single-export scopes numbered 1 to 5: NotRequired first, then pairings of consignment
 * with event type, day, or both, as the labels spell out; 0 names no member, so
 * default(ExportRuleSingleExportType) matches none of them.
 */
using System;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ExportRuleSingleExportType
    {
        [KeyValueListEnumHelper("Not Required")]
        NotRequired = 1,

        [KeyValueListEnumHelper("Single Export/Consignment/EventType")]
        SingleExportConEvent = 2,

        [KeyValueListEnumHelper("Single Export/Consignment/EventType/Day")]
        SingleExportConEventDay = 3,

        [KeyValueListEnumHelper("Single Export/Consignment")]
        SingleExportCon = 4,

        [KeyValueListEnumHelper("Single Export/Consignment/Day")]
        SingleExportConDay = 5
    }
}
