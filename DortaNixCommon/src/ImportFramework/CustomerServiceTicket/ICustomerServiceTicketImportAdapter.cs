/*
 * Declares adapters that parse customer service ticket input from a StreamReader or a string and
 * expose the results.
 */
using System.Collections.Generic;
using System.IO;
using DortaNix.Common.ImportFramework.CustomerServiceTicket.Dto;

namespace DortaNix.Common.ImportFramework.CustomerServiceTicket
{
    public interface ICustomerServiceTicketImportAdapter
    {
        List<CustomerServiceTicketImportDto> CustomerServiceTicketImported { get; set; }

        void Parse(StreamReader reader);
        void Parse(string file);

    }

}
