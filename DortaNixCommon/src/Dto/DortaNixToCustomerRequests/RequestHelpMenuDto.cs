/*
 * Holds one UniqueId string, which the constructor sets to empty instead of null.
 */
using System;

namespace DortaNix.Common.Dto.DortaNixToCustomerRequests
{
    [Serializable]
    public class RequestHelpMenuDto
    {
        public RequestHelpMenuDto()
        {
            UniqueId = string.Empty;
        }

        public string UniqueId { get; set; }
    }
}
