/*
 * Carries printer GUID strings in a list that starts empty rather than null, so callers can add to
 * it at once.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto.PrintServer
{
    public class RequestPrintJobListDto
    {
        public RequestPrintJobListDto()
        {
            DortaNixPrinterGuid = new List<string>();
        }
        public List<string> DortaNixPrinterGuid { get; set; }

        public void Trim()
        {

        }
    }
}
