/*
 * Reads address point rows from CSV text into AddressPointImportDto records. The constructor
 * stores the column rules and the client's default time culture. Start is run by the base Parse
 * methods. It maps each configured column name to its position, reads every row with CsvHelper and
 * stamps the culture onto each record.
 */
using CsvHelper;
using System;
using System.Linq;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.ImportFramework.AddressPoint.Dto;

namespace DortaNix.Common.ImportFramework.AddressPoint;

public class AddressPointImportCsvAdapter : AddressPointImportAdapterBase
{
    public AddressPointImportCsvAdapter(AddressPointImportCsvRules rules, Int64 idClient)
    {
        Rules = rules;
        Culture = new ClientHelper().GetClientDefaultTimeCultureDto(idClient);
    }

    protected AddressPointImportCsvRules Rules { get; set; }

    private void CheckForCsvTransformation()
    {
        if (Rules.Settings.TransformationCode == "notinuse")
        {
        }
    }

    protected override void Start()
    {
        CheckForCsvTransformation();
        var csvConsignmentMap = new AddressPointImportCsvMap(Rules.CsvColumns);

        using (var csv = new CsvReader(DataReader))
        {
            // As in the other CSV adapters, CsvIgnoreFirstRow set means the first line is a header row.
            csv.Configuration.HasHeaderRecord = Rules.Settings.CsvIgnoreFirstRow;
            // Any delimiter setting that contains a lowercase t, such as a written-out tab,
            // selects a real tab character instead of the setting's text.
            if (Rules.Settings.CsvDelimiter.Contains("t"))
            {
                csv.Configuration.Delimiter = '\t'.ToString();
            }
            else
            {
                csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
            }

            csv.Configuration.RegisterClassMap(csvConsignmentMap);
            //Load the rows into consignment DTO Rows
            AddressPointImported = csv.GetRecords<AddressPointImportDto>().ToList();

            foreach (var apImportDto in AddressPointImported)
            {
                apImportDto.Culture = Culture;
            }
        }
    }
}
