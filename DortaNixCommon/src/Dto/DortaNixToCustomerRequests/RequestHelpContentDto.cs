/*
 * Carries one UniqueId string, set to empty on construction so it is not null.
 */
using System;

namespace DortaNix.Common.Dto.DortaNixToCustomerRequests
{
    [Serializable]
    public class RequestHelpContentDto
    {
        public RequestHelpContentDto()
        {
            UniqueId = string.Empty;
        }

        public string UniqueId { get; set; }
    }
}
