/*
 * Four export file choices, each labelled through KeyValueListEnumHelper; XML is 0, so an unset
 * value reads as XML, whose label lists several advanced formats rather than XML alone.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ExportFileTypes
    {
        [KeyValueListEnumHelper("Advanced Formats (XML/JSON/TEXT/Other)")]
        XML = 0,

        [KeyValueListEnumHelper("Basic CSV/Excel")]
        CSV = 1,

        [KeyValueListEnumHelper("Combined Basic and Advanced Files")]
        CSVandXML = 2,

        [KeyValueListEnumHelper("None")]
        None = 3
    }
}
