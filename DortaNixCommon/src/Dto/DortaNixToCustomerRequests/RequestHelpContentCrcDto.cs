/*
 * A single-property DTO whose RemoteCrcValue string is initialised to empty instead of null.
 */
using System;

namespace DortaNix.Common.Dto.DortaNixToCustomerRequests
{
    [Serializable]
    public class RequestHelpContentCrcDto
    {
        public RequestHelpContentCrcDto()
        {
            RemoteCrcValue = string.Empty;
        }

        public string RemoteCrcValue { get; set; }
    }
}
