/*
 * Returns an invoice list together with a client list, both starting empty; each invoice item
 * carries its own IdClient and ClientName, so rows can be shown without matching them against
 * ClientList. All three classes are [Serializable], and every field gets a non-null default.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class ResponseDortanixInvoiceListDto
    {
        public ResponseDortanixInvoiceListDto()
        {
            InvoiceList = new List<ResponseDortanixInvoiceDto>();
            ClientList = new List<ResponseDortanixClientsDto>();
        }
        public List<ResponseDortanixInvoiceDto> InvoiceList { get; set; }
        public List<ResponseDortanixClientsDto> ClientList { get; set; }
    }


    [Serializable]
    public class ResponseDortanixInvoiceDto
    {
        public ResponseDortanixInvoiceDto()
        {
            InvoiceNumber = string.Empty;
            InvoiceTotal = decimal.Zero;
            // InvoiceDate defaults to DateTime.Today (local midnight) rather than
            // DateTime.MinValue, so an unset date looks the same as a real date for today.
            InvoiceDate = DateTime.Today;
            ClientName = string.Empty;
            IdClient = 0;
            IdInvoice = 0;
        }

        public long IdInvoice { get; set; }
        public long IdClient { get; set; }

        public string ClientName { get; set; }
        public string InvoiceNumber { get; set; }
        public decimal InvoiceTotal { get; set; }
        public DateTime InvoiceDate { get; set; }
    }

    [Serializable]
    public class ResponseDortanixClientsDto
    {
        public ResponseDortanixClientsDto()
        {
            ClientName = string.Empty; 
            IdClient = 0;
        }

        public long IdClient { get; set; }
        public string ClientName { get; set; }
    }
}
