/*
 * Result of a direct print request: a success flag plus the printer and file names, both empty by
 * default.
 */
namespace DortaNix.Common.Dto
{
    public class PrintDirectlyDto
    {
        public PrintDirectlyDto()
        {
            Success = false;
            PrinterName = string.Empty;
            FullFileName = string.Empty;
        }

        public bool Success { get; set; }
        public string PrinterName { get; set; }
        public string FullFileName { get; set; }
    }
}
