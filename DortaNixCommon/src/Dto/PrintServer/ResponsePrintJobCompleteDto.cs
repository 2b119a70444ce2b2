/*
 * Carries only the inherited Success flag, which is false by default.
 */
namespace DortaNix.Common.Dto.PrintServer
{
    public class ResponsePrintJobCompleteDto : CommonResponsePrinterDto
    {
        public ResponsePrintJobCompleteDto() 
        { 

        }

    }
}
