/*
 * Column order and CSV settings for a zone import. The constructor replaces both field
 * initialisers, taking the columns from the tokenised rule string.
 */
using System.Collections.Generic;
using DortaNix.Common.Dto;

namespace DortaNix.Common.ImportFramework.Zone
{
    public class ZoneImportCsvRules
    {
        #region Private Variables
        public List<string> CsvColumns = new List<string>();
        public ImportFileCsvSettingsDto Settings = new ImportFileCsvSettingsDto();

        #endregion

        public ZoneImportCsvRules(string csvRules, ImportFileCsvSettingsDto settings)
        {
            Settings = settings;
            CsvColumns = csvRules.Tokenize();
        }
    }
}
