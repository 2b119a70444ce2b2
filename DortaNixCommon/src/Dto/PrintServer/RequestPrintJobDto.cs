/*
 * Same two identifying fields as the completion request, with no Trim step; they default to zero
 * and empty.
 */
namespace DortaNix.Common.Dto.PrintServer
{
    public class RequestPrintJobDto
    {
        public RequestPrintJobDto()
        {
            IdCloudPrintJob = 0;
            UniquePrintNumber = string.Empty;
        }

        public long IdCloudPrintJob { get; set; }

        public string UniquePrintNumber { get; set; }


    }

}
