/*
 * Query settings for manifest reports: inherits the shared filter fields and adds the chosen
 * report type, which defaults to ManifestMissingInDepotScans and can be set from a text tag.
 */
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance.Report.Dto
{
    public class ManifestQueryGenerateDto : QueryGenerateBaseDto
    {
        public ManifestQueryGenerateDto()
        {

            ReportType = ReportGroupManifestReports.ManifestMissingInDepotScans;


        }


        /// <summary>
        /// Write-only, so reading the chosen report back means reading ReportType.
        /// </summary>
        public string ReportTag
        {
            set
            {
                ReportType = value.ToEnum<ReportGroupManifestReports>();
            }

        }

        /// <summary>
        /// Which report type have we been as so far
        /// </summary>
        public ReportGroupManifestReports ReportType { get; set; }









    }
}
