/*
 * A single-property DTO whose RemoteCrcValue string starts empty rather than null after
 * construction.
 */
using System;

namespace DortaNix.Common.Dto.DortaNixToCustomerRequests
{
    [Serializable]
    public class RequestHelpMenuCrcDto
    {
        public RequestHelpMenuCrcDto()
        {
            RemoteCrcValue = string.Empty;
        }

        public string RemoteCrcValue { get; set; }
    }
}
