/*
 * Carries a list of login names, starting empty so callers can add to it without creating it
 * first.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class RequestSetUsernamesDto
    {
        public RequestSetUsernamesDto()
        {  
           LoginList = new List<string>(); 
        }

        public List<string> LoginList { get; set; } 
    }
}
