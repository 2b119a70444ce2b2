/*
 * Identifies a print job by numeric id and print number; Trim strips whitespace from the number
 * only.
 */
namespace DortaNix.Common.Dto.PrintServer
{
    public class RequestPrintJobCompleteDto
    {
        public RequestPrintJobCompleteDto()
        {
            IdCloudPrintJob = 0;
            UniquePrintNumber = string.Empty;
        }

        public long IdCloudPrintJob { get; set; }

        public string UniquePrintNumber { get; set; }

        /// <summary>
        /// Calls Trim directly, so UniquePrintNumber must not be null.
        /// </summary>
        public void Trim()
        {
            UniquePrintNumber = UniquePrintNumber.Trim();
        }
    }

}
