/*
 * Holds CSV import settings: whether to skip the first row, the delimiter and a transformation
 * code, defaulting to skipping the first row, comma-separated and no code.
 */
namespace DortaNix.Common.Dto
{
    using DortaNix.Common.DataAssistance;
    using DortaNix.Common.Enumerator;

    public class ImportFileCsvSettingsDto
    {
        public ImportFileCsvSettingsDto()
        {
            this.CsvIgnoreFirstRow = true;

            this.CsvDelimiter = ",";

            this.TransformationCode = string.Empty;
        }

        public bool CsvIgnoreFirstRow { get; set; }

        public string CsvDelimiter { get; set; }

        public string TransformationCode { get; set; }
    }
}
