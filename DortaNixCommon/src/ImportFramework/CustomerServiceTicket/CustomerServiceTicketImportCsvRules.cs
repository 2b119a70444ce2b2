/*
 * Holds the CSV settings and the column names tokenized from the rule string; each name's position
 * in the list becomes its column index in the import map. The constructor replaces both field
 * defaults.
 */
using System.Collections.Generic;
using DortaNix.Common.Dto;

namespace DortaNix.Common.ImportFramework.CustomerServiceTicket
{
    public class CustomerServiceTicketImportCsvRules
    {
        public List<string> CsvColumns = new List<string>();
        public ImportFileCsvSettingsDto Settings = new ImportFileCsvSettingsDto();

        public CustomerServiceTicketImportCsvRules(string csvRules, ImportFileCsvSettingsDto settings)
        {
            Settings = settings;
            CsvColumns = csvRules.Tokenize();
        }
    }
}
