/*
 * Holds the CSV settings and the ordered column names that Tokenize produces from the rule text;
 * the column map uses that order as column indexes.
 */
using System.Collections.Generic;
using DortaNix.Common.Dto;

namespace DortaNix.Common.ImportFramework.AddressPoint;

public class AddressPointImportCsvRules
{
    public List<string> CsvColumns = new();
    public ImportFileCsvSettingsDto Settings = new();

    public AddressPointImportCsvRules(string csvRules, ImportFileCsvSettingsDto settings)
    {
        Settings = settings;
        CsvColumns = csvRules.Tokenize();
    }
}
