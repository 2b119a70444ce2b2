/*
 * Five report actions with labels: show, download, email, connected printer, save layout.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ReportExportFramework
    {
        /// <summary>
        /// DisplayReport is labelled "Show PDF", so the labels name PDF and the names do not.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Show PDF")]
        DisplayReport = 1,

        [Attributes.KeyValueListEnumHelper("Download PDF")]
        DownloadReport = 2,

        [Attributes.KeyValueListEnumHelper("Email PDF")]
        EmailReport = 3,

        [Attributes.KeyValueListEnumHelper("DortaNix Connected Printer")]
        PrintReport = 4,

        [Attributes.KeyValueListEnumHelper("Save Designer Layout")]
        SaveReport = 5,
    }
}
