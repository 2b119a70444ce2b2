/*
 * Three string fields for a runsheet email template. There is no constructor, so each starts null.
 */
namespace DortaNix.Common.Dto.RazorMerge
{
    public class ExportRunsheetEmailRazorFieldsDto
    {
        public string DriverName { get; set; }
        public string RunsheetNumber { get; set; }
        public string RunsheetDate { get; set; }
    }
}
