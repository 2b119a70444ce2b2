/*
 * Reads zone rows from CSV text. The column order from the rules becomes a CsvHelper class map,
 * and the delimiter and header setting come from the rules' CSV settings. Every parsed row then
 * gets the client's default time culture.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System.Linq;
using DortaNix.Common.ImportFramework.Zone.Dto;
using DortaNix.Common.Dto;
using DortaNix.Common.DataAssistance;

namespace DortaNix.Common.ImportFramework.Zone
{
    public class ZoneImportCsvAdatper : ZoneImportAdapterBase
    {
        #region Private Variables

        protected ZoneImportCsvRules Rules { get; set; }

        #endregion

        #region Contructor

        public ZoneImportCsvAdatper(ZoneImportCsvRules rules, long idClient)
        {
            Rules = rules;
            Culture = new ClientHelper().GetClientDefaultTimeCultureDto(idClient);
        }

        #endregion

        #region CsvCommonErrors

        private void CheckForCsvTransformation()
        {
            _ = Rules.Settings.TransformationCode == "notinuse";
        }

        #endregion

        protected override void Start()
        {
            CheckForCsvTransformation();
            var csvMap = new ZoneImportCsvConsignmentMap(Rules.CsvColumns);
            using (var csv = new CsvReader(DataReader))
            {
                // When CsvIgnoreFirstRow is true, the first row is read as a header and skipped.
                // Columns are matched by position, not by header name.
                csv.Configuration.HasHeaderRecord = Rules.Settings.CsvIgnoreFirstRow;
                // Any delimiter setting that contains the letter t selects a tab.
                if (Rules.Settings.CsvDelimiter.Contains("t"))
                {
                    csv.Configuration.Delimiter = '\t'.ToString();
                }
                else
                {
                    csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                }
                csv.Configuration.RegisterClassMap(csvMap);
                
                // GetRecords is enumerated lazily, so ToList must run before the reader is
                // disposed at the end of the using block.
                ZoneImported = csv.GetRecords<ZoneImportDto>().ToList();

                foreach (var item in ZoneImported)
                    item.Culture = Culture;
            }
        }

    }
}
