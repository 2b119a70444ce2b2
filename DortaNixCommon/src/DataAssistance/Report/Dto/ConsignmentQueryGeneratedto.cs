/*
 * Holds the query parameters for consignment reports, with the report type starting as bookings
 * and settable from a string tag.
 */
using DortaNix.Common.DataAssistance.Report.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance.Report.Dto
{
    public class ConsignmentQueryGeneratedto : QueryGenerateBaseDto
    {
        public ConsignmentQueryGeneratedto()
        {
            ReportType = ReportGroupConsignmentReports.ConsignmentBookings;
        }

        /// <summary>
        /// Write-only, so callers read the parsed value back through ReportType.
        /// </summary>
        public string ReportTag 
        { 
            set
            {
                ReportType = value.ToEnum<ReportGroupConsignmentReports>();
            }
        }

        public ReportGroupConsignmentReports ReportType { get; set; }
    }
}
