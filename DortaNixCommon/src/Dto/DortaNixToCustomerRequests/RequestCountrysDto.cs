/*
 * Holds one string, RemoteCrcValue, which starts as an empty string rather than null.
 */
using System;

namespace DortaNix.Common.Dto.DortaNixToCustomerRequests
{
    [Serializable]
    public class RequestCountrysDto
    {
        public RequestCountrysDto()
        {
            RemoteCrcValue = string.Empty;
        }

        public string RemoteCrcValue { get; set; }
    }
}
