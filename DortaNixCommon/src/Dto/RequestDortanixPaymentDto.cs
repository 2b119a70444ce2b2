/*
 * Carries a list of invoice strings for a payment request; the list starts empty, not null, and
 * the class is [Serializable].
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class RequestDortanixPaymentDto
    {
        public RequestDortanixPaymentDto()
        {
            InvoiceList = new List<string>();
        }
        public List<string> InvoiceList { get; set; }
    }
}
