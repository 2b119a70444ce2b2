/*
 * Reads consignment image rows from delimited text with CsvHelper. The constructor builds the
 * client's default time culture and, when the import rule carries format settings, overrides its
 * date and date-time formats. Start maps each configured column name to the DTO property of that
 * name by position, reads every record, and gives each record the adapter's Culture. The DTO's
 * date properties use that Culture to parse their strings, so it has to be set before any date is
 * read.
 */
using System.Collections.Generic;
using System.Linq;
using CsvHelper;
using CsvHelper.Configuration;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.ConsignmentImage.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentImage
{
    public class ConsignmentImageImportCsvAdapter : ConsignmentImageImportAdapterBase
    {
        protected ConsignmentImageImportCsvRules Rules { get; set; }

        public ConsignmentImageImportCsvAdapter(ImportRule importRule, ConsignmentImageImportCsvRules rules)
        {
            Rules = rules;
            var clientHelper = new ClientHelper();
            // GetValueOrDefault passes 0 when the rule has no client id.
            Culture = clientHelper.GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault());

            var formatDto = importRule.ImportAdditionalSettings1.Deserialize<ImportRuleFormatRulesDto>();
            // When no format settings deserialize, the client's default formats stay in force.
            if (formatDto != null)
            {
                Culture.OverrideDateFormatString = formatDto.DateFormatString;
                Culture.OverrideDateTimeFormatString = formatDto.DateTimeFormatString;
            }
        }

        private void CheckForCsvTransformation()
        {
            //Check for CsvTransformation
            var _ = Rules.Settings.TransformationCode == "notinuse";
        }

        protected override void Start()
        {
            CheckForCsvTransformation();

            var map = new ConsignmentImageImportCsvConsignmentMap(Rules.CsvColumns);

            using (var csv = new CsvReader(DataReader))
            {
                // When CsvIgnoreFirstRow is true, CsvHelper treats the first row as a header and
                // doesn't return it as data.
                csv.Configuration.HasHeaderRecord = Rules.Settings.CsvIgnoreFirstRow;
                csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;

                //Setup the mapping
                csv.Configuration.RegisterClassMap(map);

                // This replaces the empty list made by the base constructor with the parsed
                // records.
                ConsignmentImagesImported = csv.GetRecords<ConsignmentImageImportDto>().ToList();
                foreach (var importedCons in ConsignmentImagesImported)
                    importedCons.Culture = Culture;
            }
        }
    }

    /// <summary>
    /// Maps DTO properties by column position. Given columns "ConsignmentNumber", "FileName",
    /// ConsignmentNumber reads index 0 and FileName index 1. Properties that aren't listed stay
    /// unmapped and keep their constructor defaults. A repeated name maps only to its first index.
    /// </summary>
    public class ConsignmentImageImportCsvConsignmentMap : CsvClassMap<ConsignmentImageImportDto>
    {
        public ConsignmentImageImportCsvConsignmentMap(List<string> CsvColumns)
        {
            //Create the internal mapping for the ColumnNames and Dto
            foreach (var propertyInfo in typeof(ConsignmentImageImportDto).GetProperties())
                if (CsvColumns.Contains(propertyInfo.Name))
                    Map(propertyInfo).Index(CsvColumns.IndexOf(propertyInfo.Name));
        }
    }

    /// <summary>
    /// Holds the ordered column names, produced by Tokenize from the rule text, and the CSV
    /// settings used by the adapter.
    /// </summary>
    public class ConsignmentImageImportCsvRules
    {
        public List<string> CsvColumns = new List<string>();
        public ImportFileCsvSettingsDto Settings = new ImportFileCsvSettingsDto();

        public ConsignmentImageImportCsvRules(string csvRules, ImportFileCsvSettingsDto settings)
        {
            Settings = settings;
            CsvColumns = csvRules.Tokenize();
        }
    }
}
