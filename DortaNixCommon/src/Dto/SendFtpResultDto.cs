/*
 * Collects the outcome of an FTP send as two lists of file strings, succeeded and failed, both
 * starting empty so callers can add to them without a null check.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class SendFtpResultDto
    {
        public SendFtpResultDto()
        {
            FilesSucceeded = new List<string>();
            FilesFailed = new List<string>(); 
        }
        public List<string> FilesSucceeded { get;  set; }
        public List<string> FilesFailed { get;  set; }
    }
}
