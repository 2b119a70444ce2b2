/*
 * Holds the CSV settings and the column names tokenized from the rule string for the order maps;
 * each name's position in the list becomes its column index. The constructor replaces both field
 * defaults.
 */
#region Using

using System.Collections.Generic;
using DortaNix.Common.Dto;

#endregion

namespace DortaNix.Common.ImportFramework.Orders
{
    public class OrderImportCsvRules
    {
        public List<string> CsvColumns = new List<string>();
        public ImportFileCsvSettingsDto Settings = new ImportFileCsvSettingsDto();

        public OrderImportCsvRules(string csvRules, ImportFileCsvSettingsDto settings)
        {
            Settings = settings;
            CsvColumns = csvRules.Tokenize();
        }
    }
}
