/*
 * Carries the filter settings for a report export as plain values, with no behaviour. It has
 * include and exclude list pairs for zones, agents, freight items, forms, users and customers,
 * plus a template reference, a date range text and a zone list selector.
 */
namespace DortaNix.Common.Dto;

public class ReportExportParametersDto
{
    public ReportExportParametersDto()
    {
        // Every list and the date range start as empty strings rather than null. The zone list
        // selector starts as "Headports".
        ZoneExcludeList = string.Empty;
        ZoneIncludeList = string.Empty;
        AgentIncludeList = string.Empty;
        AgentExcludeList = string.Empty;
        FreightItemIncludeList = string.Empty;
        FreightItemExcludeList = string.Empty;
        UserIncludeList = string.Empty;
        UserExcludeList = string.Empty;
        CustomerIncludeList = string.Empty;
        CustomerExcludeList = string.Empty;
        ReportTemplateIdFileLocation = 0;
        DateRange = string.Empty;
        MasterZoneListToUse = "Headports";

        FormIncludeList = string.Empty;
        FormExcludeList = string.Empty;
    }

    public long ReportTemplateIdFileLocation { get; set; }
    public string DateRange { get; set; }
    public string ZoneExcludeList { get; set; }
    public string ZoneIncludeList { get; set; }
    public string AgentIncludeList { get; set; }
    public string AgentExcludeList { get; set; }
    public string FreightItemIncludeList { get; set; }
    public string FreightItemExcludeList { get; set; }
    public string FormIncludeList { get; set; }
    public string FormExcludeList { get; set; }
    public string UserIncludeList { get; set; }
    public string UserExcludeList { get; set; }
    public string CustomerIncludeList { get; set; }
    public string CustomerExcludeList { get; set; }
    public string MasterZoneListToUse { get; set; }
}
