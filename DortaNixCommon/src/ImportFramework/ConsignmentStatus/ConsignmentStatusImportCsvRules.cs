/*
 * Holds the column names that Tokenize splits from a rules string, whose order gives each name's
 * field index, together with the CSV settings.
 */
using System.Collections.Generic;
using DortaNix.Common.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentStatus
{
    public class ConsignmentStatusImportCsvRules
    {
        public List<string> CsvColumns = new List<string>();
        public ImportFileCsvSettingsDto Settings = new ImportFileCsvSettingsDto();

        public ConsignmentStatusImportCsvRules(string csvRules, ImportFileCsvSettingsDto settings)
        {
            Settings = settings;
            CsvColumns = csvRules.Tokenize();
        }
    }
}
