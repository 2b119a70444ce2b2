/*
 * Reads consignment extra-charge rows from CSV. The constructor sets the client's default culture
 * and applies any date format overrides from the import rule. Start, called from the inherited
 * Parse methods, maps configured column names to positions. It then loads every row into
 * ConsignmentExtraChargeImportDto records and gives each record the culture used later to parse
 * its time string.
 */
using CsvHelper;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.ConsignmentExtraCharge.Dto;
using System.Linq;

namespace DortaNix.Common.ImportFramework.ConsignmentExtraCharge;

public class ConsignmentExtraChargeImportCsvAdapter : ConsignmentExtraChargeImportAdapterBase
{
    protected ConsignmentExtraChargeImportCsvRules Rules { get; set; }

    public ConsignmentExtraChargeImportCsvAdapter(BusinessObjects.ImportRule importRule, ConsignmentExtraChargeImportCsvRules rules)
    {
        Rules = rules;
        Culture = new ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault(0));
        var formatDto = importRule.ImportAdditionalSettings1.Deserialize<ImportRuleFormatRulesDto>();
        // A missing or empty additional-settings payload leaves the client default formats in
        // place.
        if (formatDto != null)
        {
            Culture.OverrideDateFormatString = formatDto.DateFormatString;
            Culture.OverrideDateTimeFormatString = formatDto.DateTimeFormatString;
        }
    }

    private void CheckForCsvTransformation()
    {
        if (Rules.Settings.TransformationCode == "notinuse")
        {
        }
    }

    protected override void Start()
    {
        CheckForCsvTransformation();
        var csvConsignmentMap = new ConsignmentExtraChargeImportCsvConsignmentMap(Rules.CsvColumns);

        using (var csv = new CsvReader(DataReader))
        {
            csv.Configuration.HasHeaderRecord = Rules.Settings.CsvIgnoreFirstRow;
            csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
            csv.Configuration.RegisterClassMap(csvConsignmentMap);

            //Load the rows into consignment DTO Rows
            ConsignmentExtraChargesImported = csv.GetRecords<ConsignmentExtraChargeImportDto>().ToList();

            // Records are built with a null culture; assigning it here lets
            // ExtraChargeTimeDateTime honour the override formats.
            foreach (var consignmentExtraChargeImportDto in ConsignmentExtraChargesImported)
            {
                consignmentExtraChargeImportDto.Culture = Culture;
            }
        }
    }
}
