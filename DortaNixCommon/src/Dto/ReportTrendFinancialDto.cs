/*
 * Carries the filter settings for a financial trend report as plain text: a date, period, grouping
 * and column choice, then paired include/exclude lists for source zones, destination zones,
 * customers, agents and freight items. Every string starts empty rather than null, so callers can
 * test with string.Empty or Length without a null check.
 */
namespace DortaNix.Common.Dto
{
    public class ReportTrendFinancialDto
    {

        public ReportTrendFinancialDto()
        {
            Date = string.Empty;
            Period = string.Empty;
            GroupBy = string.Empty;
            Columns = string.Empty;
            ZoneSrcIncludeList = string.Empty;
            ZoneSrcExcludeList = string.Empty;
            ZoneDstIncludeList = string.Empty;
            ZoneDstExcludeList = string.Empty;
            CustomerIncludeList = string.Empty;
            CustomerExcludeList = string.Empty;
            AgentIncludeList = string.Empty;
            AgentExcludeList = string.Empty;
            FreightItemIncludeList = string.Empty;
            FreightItemExcludeList = string.Empty;
            HideWeekends = false;
            // MaxPeriod is text, not a number, and is the only string given a non-empty default;
            // callers that need a count must parse it.
            MaxPeriod = "14";
        }


        public string Date { get; set; }
        public string Period { get; set; }
        public string GroupBy { get; set; }
        public string Columns { get; set; }
        public string ZoneSrcIncludeList { get; set; }
        public string ZoneSrcExcludeList { get; set; }
        public string ZoneDstIncludeList { get; set; }
        public string ZoneDstExcludeList { get; set; }
        public string CustomerIncludeList { get; set; }
        public string CustomerExcludeList { get; set; }
        public string AgentIncludeList { get; set; }
        public string AgentExcludeList { get; set; }
        public string FreightItemIncludeList { get; set; }
        public string FreightItemExcludeList { get; set; }
        public string MaxPeriod { get; set; }
        public bool HideWeekends { get; set; }

    }
}
