/*
 * CSV file formats: standard, Excel 2003 or Excel 2007, numbered one to three.
 */
namespace DortaNix.Common.Enumerator
{
    public enum CsvFileType
    {
        Standard = 1,
        Excel2003 = 2,
        Excel2007 = 3
    }
}
