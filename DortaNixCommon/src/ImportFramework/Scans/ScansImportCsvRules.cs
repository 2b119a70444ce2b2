/*
 * Holds the CSV import settings together with the list of column names that Tokenize produces from
 * the rules string; the constructor replaces both field initializers.
 */
using System.Collections.Generic;

namespace DortaNix.Common.ImportFramework.Scans
{
    public class ScansImportCsvRules
    {
        public List<string> CsvColumns = new List<string>();
        public DortaNix.Common.Dto.ImportFileCsvSettingsDto Settings = new DortaNix.Common.Dto.ImportFileCsvSettingsDto();

        public ScansImportCsvRules(string csvRules, DortaNix.Common.Dto.ImportFileCsvSettingsDto settings)
        {
            Settings = settings;
            CsvColumns = csvRules.Tokenize();
        }
    }
}
