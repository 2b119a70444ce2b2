/*
 * Base for print-server responses, with Success false on construction.
 */
namespace DortaNix.Common.Dto.PrintServer
{
    public class CommonResponsePrinterDto
    {
        public CommonResponsePrinterDto()
        {
            Success = false;
        }

        public bool Success {  get; set; }


    }

}
