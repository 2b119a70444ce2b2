/*
 * Local settings for a print service: the printers and folder watchers to handle, an identifying
 * number and a polling period. Every collection and string starts empty rather than null, so code
 * that reads a fresh instance can iterate and compare without null checks.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class PrintServerLocalStoreDto
    {
        public PrintServerLocalStoreDto()
        {
            Printers = new List<LocalPrinterDto>();
            DortaNixNumber = string.Empty;
            FtpWatchers = new List<LocalFtpDto>();
            ServicePeriodSeconds = string.Empty;
        }

        public List<LocalPrinterDto> Printers { get; set; }

        public List<LocalFtpDto> FtpWatchers { get; set; }

        public string DortaNixNumber { get; set; }

        /// <summary>
        /// Held as a string, so callers must parse it, and the default empty string will not parse
        /// as a number.
        /// </summary>
        public string ServicePeriodSeconds { get; set; }
    }

    /// <summary>
    /// One watched local path with its user name and password strings, all empty by default.
    /// </summary>
    public class LocalFtpDto
    {
        public LocalFtpDto()
        {
            User = string.Empty;
            Pwd = string.Empty;
            LocalPath = string.Empty;
        }

        public string User { get; set; }

        public string Pwd { get; set; }

        public string LocalPath { get; set; }
    }

    public class LocalPrinterDto
    {
        public LocalPrinterDto()
        {
            DortaNixGuid = string.Empty;
            PrinterName = string.Empty;
            // Printers are enabled by default, so a newly added entry is active until it is turned
            // off.
            PrinterEnabled = true;
        }

        public string PrinterName { get; set; }

        public string DortaNixGuid { get; set; }

        public bool PrinterEnabled { get; set; }
    }
}
