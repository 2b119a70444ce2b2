/*
 * Holds operations trend report filters with one zone include/exclude pair instead of separate
 * source and destination pairs, along with customer and user pairs, and no agent or freight item
 * lists. Strings start empty, MaxPeriod starts with the same text default as the other trend
 * filters, and HideWeekends starts false.
 */
namespace DortaNix.Common.Dto
{
    public class ReportTrendOperationsDto
    {

        public ReportTrendOperationsDto()
        {
            Date = string.Empty;
            Period = string.Empty;
            GroupBy = string.Empty;
            Columns = string.Empty;

            ZoneIncludeList = string.Empty;
            ZoneExcludeList = string.Empty;
            CustomerIncludeList = string.Empty;
            CustomerExcludeList = string.Empty;
            UserIncludeList = string.Empty;
            UserExcludeList = string.Empty;
            // MaxPeriod is text, so it must be parsed before any arithmetic.
            MaxPeriod = "14";

            HideWeekends = false;
        }

        public string Date { get; set; }
        public string Period { get; set; }
        public string GroupBy { get; set; }
        public string Columns { get; set; }

        public string ZoneIncludeList { get; set; }
        public string ZoneExcludeList { get; set; }
        public string CustomerIncludeList { get; set; }
        public string CustomerExcludeList { get; set; }
        public string UserIncludeList { get; set; }
        public string UserExcludeList { get; set; }
        public string MaxPeriod { get; set; }

        public bool HideWeekends { get; set; }
    }
}
