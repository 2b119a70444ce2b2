/*
 * Six export file kinds with labels: three delimited text, PDF and two Excel formats.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ReportExportFileType
    {
        [Attributes.KeyValueListEnumHelper("CSV File")]
        CsvFile = 1,

        [Attributes.KeyValueListEnumHelper("Tab Delimited File")]
        TabFile = 2,

        [Attributes.KeyValueListEnumHelper("Pipe Delimited File")]
        PipeFile = 3,

        [Attributes.KeyValueListEnumHelper("PDF File")]
        PdfFile = 4,

        /// <summary>
        /// Excel2003 is labelled xls and Excel2007 is labelled xlsx, so names and labels differ.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Excel xls File (2003)")]
        Excel2003 = 5,

        [Attributes.KeyValueListEnumHelper("Excel xlsx File")]
        Excel2007 = 6,
    }
}
