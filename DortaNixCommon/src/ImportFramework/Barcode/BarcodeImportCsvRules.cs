/*
 * Pairs the CSV settings with the ordered column names that Tokenize takes from the rule text;
 * list positions become CSV column indexes.
 */
using DortaNix.Common.Dto;
using System.Collections.Generic;

namespace DortaNix.Common.ImportFramework.Barcode;

public class BarcodeImportCsvRules
{
    public List<string> CsvColumns = new();
    public ImportFileCsvSettingsDto Settings = new();

    public BarcodeImportCsvRules(string csvRules, ImportFileCsvSettingsDto settings)
    {
        Settings = settings;
        CsvColumns = csvRules.Tokenize();
    }
}
