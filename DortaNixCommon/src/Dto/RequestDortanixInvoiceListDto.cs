/*
 * Carries an invoice list request: a FilterString, starting empty, and an IncludeInactive flag,
 * starting false; the class is marked [Serializable].
 */
using System;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class RequestDortanixInvoiceListDto
    {
        public RequestDortanixInvoiceListDto()
        {
            IncludeInactive = false;
            FilterString = string.Empty;
        }
        public bool IncludeInactive { get; set; }
        public string FilterString { get; set; }
    }
}
