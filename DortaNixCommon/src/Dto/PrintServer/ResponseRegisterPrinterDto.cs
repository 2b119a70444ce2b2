/*
 * Registration reply made of the inherited Success flag plus a printer GUID string, empty until
 * assigned.
 */
namespace DortaNix.Common.Dto.PrintServer
{
    public class ResponseRegisterPrinterDto : CommonResponsePrinterDto
    {
        public ResponseRegisterPrinterDto() 
        {
            DortaNixPrinterGuid = string.Empty;
        }

        public string DortaNixPrinterGuid { get; set; }



    }

}
