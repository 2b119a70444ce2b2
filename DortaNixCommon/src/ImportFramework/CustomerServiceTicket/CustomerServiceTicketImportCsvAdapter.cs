/*
 * Imports customer-service tickets from delimited text, using the column list and settings in
 * CustomerServiceTicketImportCsvRules. The constructor builds the client's time culture and
 * applies any date-format overrides. Start reads every row into CustomerServiceTicketImported
 * through a map that ties columns to properties by position, then gives each ticket that culture.
 */
#region Using

using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using CsvHelper;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.CustomerServiceTicket.Dto;

#endregion

namespace DortaNix.Common.ImportFramework.CustomerServiceTicket
{
    public class CustomerServiceTicketImportCsvAdapter : CustomerServiceTicketImportAdapterBase
    {
        protected CustomerServiceTicketImportCsvRules Rules { get; set; }

        public CustomerServiceTicketImportCsvAdapter(ImportRule importRule, CustomerServiceTicketImportCsvRules rules)
        {
            Rules = rules;
            // A missing client id falls back to 0 through GetValueOrDefault.
            Culture = new ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault());
            ImportRuleFormatRulesDto timeCultureOverrides = importRule.ImportAdditionalSettings1.Deserialize<ImportRuleFormatRulesDto>();
            // When overrides are present, both format strings are copied, including any that are
            // null.
            if (timeCultureOverrides != null)
            {
                Culture.OverrideDateFormatString = timeCultureOverrides.DateFormatString;
                Culture.OverrideDateTimeFormatString = timeCultureOverrides.DateTimeFormatString;
            }
        }

        private void CheckForCsvTransformation()
        {
            if (Rules.Settings.TransformationCode == "notinuse")
            {
                ;
            }
        }

        protected override void Start()
        {
            CheckForCsvTransformation();
            CustomerServiceTicketImportCsvMap map = new CustomerServiceTicketImportCsvMap(Rules.CsvColumns);
            using (var csvFile = new CsvReader(DataReader))
            {
                // When set, the first row is taken as a header and not returned as a ticket;
                // fields are still found by map index, not by header text.
                csvFile.Configuration.HasHeaderRecord = Rules.Settings.CsvIgnoreFirstRow;
                csvFile.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                csvFile.Configuration.RegisterClassMap(map);
                // ToList reads all records before the reader is disposed, since GetRecords yields
                // them lazily.
                CustomerServiceTicketImported = csvFile.GetRecords<CustomerServiceTicketImportDto>().ToList();
                foreach (var dto in CustomerServiceTicketImported)
                {
                    dto.Culture = Culture;
                }
            }
        }
    }
}
