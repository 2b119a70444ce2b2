/*
 * Four labelled output choices numbered 1 to 4, covering PDF display, PDF download, printer and
 * email PDF; default 0 names no member.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ExportTypes
    {
        [KeyValueListEnumHelper("Show PDF")]
        DisplayReport = 1,

        [KeyValueListEnumHelper("Download PDF")]
        DownloadReport = 2,

        [KeyValueListEnumHelper("DortaNix Connected Printer")]
        Printer = 3,

        [KeyValueListEnumHelper("Email PDF")]
        Email = 4
    }
}
