/*
 * Pairs a generated query with a row count and a display text; a new instance has count 0, empty
 * text and a null Query.
 */
using EntitySpaces.Interfaces;

namespace DortaNix.Common.DataAssistance.Report.Dto
{
    public class QueryGenerateResultDto
    {

        public QueryGenerateResultDto()
        {
            RowCount = 0;
            PdfDisplayQuery = string.Empty;
        }

        public esDynamicQuery Query { get;  set; }
        public int RowCount { get; set; }

        public string PdfDisplayQuery { get; set; }
    }
}
