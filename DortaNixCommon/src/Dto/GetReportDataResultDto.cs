/*
 * Carries a report result: summary data plus the period and start date it covers, starting as an
 * empty collection, today and a daily period.
 */
namespace DortaNix.Common.Dto
{
    using System;
    using BusinessObjects;
    using DortaNix.Common.Enumerator;

    public class GetReportDataResultDto
    {
        public GetReportDataResultDto()
        {
            this.Data = new ReportConsignmentSummaryDataCollection();

            // DateTime.Today is midnight of the current local day.
            this.StartDate = DateTime.Today;

            this.Period = ReportSummaryPeriodType.Daily;
        }

        public ReportSummaryPeriodType Period { get; set; }

        public DateTime StartDate { get; set; }

        public ReportConsignmentSummaryDataCollection Data { get; set; }
    }
}
