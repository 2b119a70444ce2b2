/*
 * Returns invoice strings for a payment in the same shape as RequestDortanixPaymentDto; the list
 * starts empty and the class is [Serializable].
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class ResponseDortanixPaymentDto
    {
        public ResponseDortanixPaymentDto()
        {
            InvoiceList = new List<string>();
        }
        public List<string> InvoiceList { get; set; }
    }
}
