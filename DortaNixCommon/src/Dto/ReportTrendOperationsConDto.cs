/*
 * Holds the filters for an operations trend report in the same shape as ReportTrendFinancialDto,
 * plus one more include/exclude pair for users. Each text field starts empty, HideWeekends starts
 * false and MaxPeriod starts with the same text default as the financial version, so a new
 * instance has no list entries.
 */
namespace DortaNix.Common.Dto
{   
	public class ReportTrendOperationsConDto
	{

		public ReportTrendOperationsConDto()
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
			// The user pair is what sets this class apart from ReportTrendFinancialDto; the rest
			// of the members match it name for name.
			UserIncludeList = string.Empty;
			UserExcludeList = string.Empty;
			FreightItemIncludeList = string.Empty;
			FreightItemExcludeList = string.Empty;
			HideWeekends = false;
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
		public string UserIncludeList { get; set; }
		public string UserExcludeList { get; set; }
		public string FreightItemIncludeList { get; set; }
		public string FreightItemExcludeList { get; set; }
		public string MaxPeriod { get; set; }
		public bool HideWeekends { get; set; }

	}
}
