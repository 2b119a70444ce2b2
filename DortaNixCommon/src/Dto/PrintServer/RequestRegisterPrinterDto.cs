/*
 * Registers a printer by name and machine name. Trim strips whitespace from PrinterName only, and
 * throws if it is null.
 */
using System;

namespace DortaNix.Common.Dto.PrintServer
{
    public class RequestRegisterPrinterDto
    {
        public RequestRegisterPrinterDto()
        {
            PrinterName = string.Empty;
            MachineName = string.Empty;
        }

        public string PrinterName { get; set; }

        public string MachineName { get; set; }

        public void Trim()
        {
            PrinterName = PrinterName.Trim();
        }
    }

}
