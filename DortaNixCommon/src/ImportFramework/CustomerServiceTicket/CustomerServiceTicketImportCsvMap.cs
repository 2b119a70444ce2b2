/*
 * Maps each public property of CustomerServiceTicketImportDto whose name appears in the column
 * list to that column's position. For columns Number, Subject, Number goes to index 0 and Subject
 * to 1, and unlisted properties stay unmapped; a repeated name uses its first position.
 */
#region Using

using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CsvHelper.Configuration;
using DortaNix.Common.ImportFramework.CustomerServiceTicket.Dto;

#endregion

namespace DortaNix.Common.ImportFramework.CustomerServiceTicket
{
    public class CustomerServiceTicketImportCsvMap : CsvClassMap<CustomerServiceTicketImportDto>
    {
        public CustomerServiceTicketImportCsvMap(List<string> CsvColumns)
        {
            foreach (PropertyInfo info in typeof (CustomerServiceTicketImportDto).GetProperties())
            {
                if (CsvColumns.Contains(info.Name))
                {
                    Map(info).Index(CsvColumns.IndexOf(info.Name));
                }
            }
        }
    }
}
