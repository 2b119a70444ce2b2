/*
 * Job list reply. It inherits Success from CommonResponsePrinterDto and adds a list of
 * PrintJobInfoDto entries, empty by default.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto.PrintServer
{
    public class ResponsePrintJobListDto : CommonResponsePrinterDto
    {
        public ResponsePrintJobListDto()
        {
            List = new List<PrintJobInfoDto>();
        }
        public List<PrintJobInfoDto> List { get; set; }

    }

    /// <summary>
    /// One job entry holding a numeric id, a printer GUID string and a unique identifier string,
    /// all zero or empty when new.
    /// </summary>
    public class PrintJobInfoDto
    {
        public PrintJobInfoDto()
        {
            CloudPrintJobUniqueIdent = string.Empty;
            IdCloudPrintJob = 0;
            DortaNixPrinterGuid = string.Empty;
        }

        public long IdCloudPrintJob { get; set; }

        public string DortaNixPrinterGuid { get; set; }
        public string CloudPrintJobUniqueIdent { get; set; }
    }

}
