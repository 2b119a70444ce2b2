/*
 * Four ways a consignment report can be output: shown, downloaded or emailed as PDF, or sent to a
 * DortaNix connected printer, each with a display label.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentExportFramework
    {
        // Leave Hard Coded numbers
        [KeyValueListEnumHelper("Show PDF")]
        DisplayReport = 1,
        [KeyValueListEnumHelper("Download PDF")]
        DownloadReport = 2,
        [KeyValueListEnumHelper("Email PDF")]
        EmailReport = 3,
        [KeyValueListEnumHelper("DortaNix Connected Printer")]
        PrintReport = 4,
    }
}
