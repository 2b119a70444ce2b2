/*
 * Holds one manifest as a report row: a hidden id tagged IsId and JsonIgnore, plus number and date
 * strings mapped to their database fields with titles and Sort values 1 and 2.
 */
using Newtonsoft.Json;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.DataAssistance.Report.Dto
{
    public class ManifestRowDto
    {


        /// <summary>
        /// Sets all three properties, so a new row has no null values.
        /// </summary>
        public ManifestRowDto()
        {
            Id = 0;
            Number = string.Empty;
            Date = string.Empty;
        }


        /// <summary>
        /// id
        /// </summary>
        [JqGridColumn(Hidden = true, IsId = true, JsonIgnore = true, DatabaseFieldName = "IdManifest")]
        public long Id { get; set; }

        /// <summary>
        ///  CNumber
        /// </summary>
        [JqGridColumn(Title = "Manifest Number", Sort = 1, DatabaseFieldName = "ManifestNumber", Sortable = true)]
        public string Number { get; set; }

        /// <summary>
        ///  CDate
        /// </summary>
        [JqGridColumn(Title = "Date", Sort = 2, DatabaseFieldName = "ManifestDate", Sortable = true)]
        public string Date { get; set; }

    }

}
