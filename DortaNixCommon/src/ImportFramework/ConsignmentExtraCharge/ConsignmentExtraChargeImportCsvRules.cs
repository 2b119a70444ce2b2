/*
 * Holds the CSV settings plus the ordered column names from Tokenize; that order fixes each mapped
 * column's index.
 */
using DortaNix.Common.Dto;
using System.Collections.Generic;

namespace DortaNix.Common.ImportFramework.ConsignmentExtraCharge;

public class ConsignmentExtraChargeImportCsvRules
{
    public List<string> CsvColumns = new();
    public ImportFileCsvSettingsDto Settings = new();

    public ConsignmentExtraChargeImportCsvRules(string csvRules, ImportFileCsvSettingsDto settings)
    {
        Settings = settings;
        CsvColumns = csvRules.Tokenize();
    }
}
