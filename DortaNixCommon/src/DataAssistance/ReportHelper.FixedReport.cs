/*
 * Builds one exported report file for a rule of the fixed-report type. It returns where that file
 * was written, or null when the rule is of another type or no template is found. Control runs in
 * one pass: it reads the rule's stored parameters, builds a temporary output path from the
 * client's local time and the requested file type, fetches the template, then switches on the
 * rule's report tag to fill a parameter dictionary. Each case settles its date range from both
 * override dates or from the stored range setting, adds its filter lists, calls RenderReport on
 * the template and then Export to the temporary path. The path Export returns is compared with the
 * requested path at the end to set the returned file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ReportHelper
    {
        /// <summary>
        /// Generates a "Fixed" system report with class ReportTemplateHelper
        /// </summary>
        public static FileLocationDto GenerateFixedReport(ReportExportRule rule, DateTime? fromDateOverride, DateTime? toDateOverride)
        {
            // A rule with no client yields 0. That 0 is then passed to every client-scoped call
            // below, including the time zone, template, list conversion and employee lookups.
            long idClient = rule.IdClient ?? 0;
            // The parameters are stored on the rule as a serialized string. Replacing a null
            // result with a default object lets every later read of a parameters property run
            // without a null check on the object itself.
            ReportExportParametersDto parameters = rule.ReportExportParametersDto.Deserialize<ReportExportParametersDto>();
            if (parameters == null)
                parameters = new ReportExportParametersDto();
            // A rule with no type stored counts as a standard report, so only rules explicitly set
            // to the fixed type go further. Any other type returns null before a file name is
            // built or a template is fetched.
            if ((rule.ReportExportRuleType ?? ReportExportRuleType.StandardReports.ToInt()) != ReportExportRuleType.FixedReports.ToInt())
                return null;
            //figure out file name details
            ReportExportFileType ft = rule.ReportExportFileType.ToEnum<ReportExportFileType>();
            // Starts as Pdf, so any file type the switch below does not assign keeps Pdf as the
            // export format.
            ReportFrameworkExportType pdfFormat = ReportFrameworkExportType.Pdf;
            // The base name is the client's local time now, formatted as day, month, four-digit
            // year, hours on a 24-hour clock, minutes and seconds: 14 digits in all, placed under
            // the temporary folder. Two runs for clients in the same time zone within the same
            // second get the same name.
            string tempOutputFileNameBase = Path.Combine(Consts.BaseTEMPFolderPath, DateTimeExtensions.ConvertTimeFromUtc(DateTime.UtcNow, new ClientHelper().GetClientTimeZone(idClient)).ToString("ddMMyyyyHHmmss"));
            // Each file type appends its extension and picks the matching export format. A type
            // outside these cases leaves the name with no extension and the format at Pdf.
            switch (ft)
            {
                case ReportExportFileType.PdfFile:
                    // The extension is appended to the timestamp name, so a PDF rule yields the 14
                    // digits followed by .pdf.
                    tempOutputFileNameBase += ".pdf";
                    pdfFormat = ReportFrameworkExportType.Pdf;
                    break;
                case ReportExportFileType.Excel2003:
                    tempOutputFileNameBase += ".xls";
                    // The older Excel type and the 2007 type below map to different export formats
                    // as well as different extensions.
                    pdfFormat = ReportFrameworkExportType.Excel;
                    break;
                case ReportExportFileType.CsvFile:
                    tempOutputFileNameBase += ".csv";
                    pdfFormat = ReportFrameworkExportType.Csv;
                    break;
                case ReportExportFileType.Excel2007:
                    tempOutputFileNameBase += ".xlsx";
                    pdfFormat = ReportFrameworkExportType.Excel2007;
                    break;
                case ReportExportFileType.TabFile:
                // Tab and pipe files share the .txt extension and do not change the export format
                // set before the switch.
                case ReportExportFileType.PipeFile:
                    tempOutputFileNameBase += ".txt";
                    break;
            }

            // The DTO is built from the full temporary path. Its FullPath is the target of every
            // Export call below, and its FileName may be replaced after the switch.
            FileLocationDto returnDto = new FileLocationDto(tempOutputFileNameBase);

            // Holds the window each case sends to its template; cases either keep the overrides
            // copied here or replace it with the stored range.
            DateRangeDto reportPeriod = new DateRangeDto();
                       
            // Both overrides must be present to be used. With only one given, neither is copied
            // here, and each case below then also falls back to the stored range, since every case
            // tests for both.
            if (fromDateOverride.HasValue && toDateOverride.HasValue)
            {
                reportPeriod.From = fromDateOverride.Value;
                reportPeriod.To = toDateOverride.Value;
            }
         
            // The same tag is read twice: here as a template type to find the template, and below
            // as a fixed template type to choose the case.
            ReportTemplateType rt = rule.ReportExportReportTag.ToEnum<ReportTemplateType>();
            // The template file location saved in the parameters is passed along with the type and
            // the client.
            ReportTemplateResultDto reportTemplateResult = new ReportTemplateHelper().GetIdFileLocationOfFixedReport(rt, idClient, parameters.ReportTemplateIdFileLocation);
            // With no template result, nothing is rendered and the caller gets null rather than a
            // DTO pointing at a file that was never written.
            if (reportTemplateResult == null)
                return null;

            // Stays empty when the tag matches no case. The DTO is then still returned with its
            // unchanged name, even though no Export ran.
            string renderedFile = string.Empty;
            ReportFixedTemplateType reportType = rule.ReportExportReportTag.ToEnum<ReportFixedTemplateType>();
            // Every case follows the same order: settle dates, build a dictionary, call
            // RenderReport with the template's own path, then call Export once to the temporary
            // path.
            switch (reportType)
            {
                // Both weekly reports share this branch, and the range's From value is not used;
                // only To decides the window.
                case ReportFixedTemplateType.FixedReportSalesByWeek:
                case ReportFixedTemplateType.FixedReportInvoiceSalesTotalsByWeek:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    // Moves To forward one day at a time to the next Sunday, leaving it as is if
                    // it is already a Sunday; a Wednesday To moves forward four days. This runs
                    // after the override check, so override dates are aligned too.
                    while (reportPeriod.To.DayOfWeek != DayOfWeek.Sunday)
                        reportPeriod.To = reportPeriod.To.AddDays(1);

                    Dictionary<string, object> parametersToRender = new Dictionary<string, object>();
                    // Seventy days is ten weeks back from the Sunday To, so fromDate also lands on
                    // a Sunday exactly ten Sundays earlier.
                    parametersToRender.Add("fromDate", reportPeriod.To.AddDays(-70));
                    parametersToRender.Add("toDate", reportPeriod.To);
                    // Customer include and exclude lists are stored as strings in the parameters.
                    // Each is converted with the client id before going to the template.
                    parametersToRender.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRender.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));

                    // RenderReport must come first: it is handed the parameter dictionary and the
                    // template's path, and Export then writes the result in the chosen format to
                    // the temporary path.
                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRender, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    // The returned path is kept for the file name check after the switch.
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

       

                // generic date range
                case ReportFixedTemplateType.FixedReportProfitLossByZoneFreightType:
                    // The stored range is used only when the override pair was incomplete;
                    // otherwise reportPeriod already holds the overrides copied before the switch.
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    // Besides dates and customers, this case filters on zone and freight item
                    // lists, each converted with the client id. The key strings are exactly what
                    // RenderReport receives, so renaming one changes what the template gets.
                    Dictionary<string, object> parametersToRenderFglz = new Dictionary<string, object>();
                    // Unlike the weekly case, both ends of the range are sent as they stand.
                    parametersToRenderFglz.Add("fromDate", reportPeriod.From);
                    parametersToRenderFglz.Add("toDate", reportPeriod.To);
                    parametersToRenderFglz.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderFglz.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderFglz.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderFglz.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));
                    parametersToRenderFglz.Add("limitedToFreightItemArray", ConvertToIdItemType(idClient, parameters.FreightItemIncludeList));
                    parametersToRenderFglz.Add("excludeFreightItemArray", ConvertToIdItemType(idClient, parameters.FreightItemExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFglz, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                // Both invoice sale reports share one parameter set of dates and customer lists.
                case ReportFixedTemplateType.FixedReportInvoiceSaleSummary:
                case ReportFixedTemplateType.FixedReportInvoiceSaleBreakdown:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderIssb = new Dictionary<string, object>();
                    // These dates are the local range values, with no time zone conversion.
                    parametersToRenderIssb.Add("fromDate", reportPeriod.From);
                    parametersToRenderIssb.Add("toDate", reportPeriod.To);
                    parametersToRenderIssb.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderIssb.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderIssb, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                // This case filters on the agent include and exclude lists instead of customers.
                case ReportFixedTemplateType.FixedReportInvoiceAgentSummary:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderAgents = new Dictionary<string, object>();
                    parametersToRenderAgents.Add("fromDate", reportPeriod.From);
                    parametersToRenderAgents.Add("toDate", reportPeriod.To);
                    parametersToRenderAgents.Add("limitedToAgentsArray", ConvertToIdClient(idClient, parameters.AgentIncludeList));
                    parametersToRenderAgents.Add("excludeAgentsArray", ConvertToIdClient(idClient, parameters.AgentExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderAgents, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                // The same eight keys as the profit and loss by zone case: two dates plus include
                // and exclude lists for customers, zones and freight items.
                case ReportFixedTemplateType.FixedReportFreightVolumeReport:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderFreightVolume = new Dictionary<string, object>();
                    parametersToRenderFreightVolume.Add("fromDate", reportPeriod.From);
                    parametersToRenderFreightVolume.Add("toDate", reportPeriod.To);
                    parametersToRenderFreightVolume.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderFreightVolume.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));                    
                    parametersToRenderFreightVolume.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderFreightVolume.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));
                    parametersToRenderFreightVolume.Add("limitedToFreightItemArray", ConvertToIdItemType(idClient, parameters.FreightItemIncludeList));
                    parametersToRenderFreightVolume.Add("excludeFreightItemArray", ConvertToIdItemType(idClient, parameters.FreightItemExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFreightVolume, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                // Three consignment reports share one parameter set: dates plus customer, zone and
                // agent filters.
                case ReportFixedTemplateType.FixedReportOutstandingPod:
                case ReportFixedTemplateType.FixedReportOutstandingPickups:
                case ReportFixedTemplateType.FixedReportDifot:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderConsignment = new Dictionary<string, object>();
                    parametersToRenderConsignment.Add("fromDate", reportPeriod.From);
                    parametersToRenderConsignment.Add("toDate", reportPeriod.To);
                    parametersToRenderConsignment.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderConsignment.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderConsignment.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderConsignment.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));
                    parametersToRenderConsignment.Add("limitedToAgentsArray", ConvertToIdClient(idClient, parameters.AgentIncludeList));
                    parametersToRenderConsignment.Add("excludeAgentsArray", ConvertToIdClient(idClient, parameters.AgentExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderConsignment, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                // Same keys as the consignment reports above, kept in a case of its own.
                case ReportFixedTemplateType.FixedReportMissingScans:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);
                    Dictionary<string, object> parametersToRenderMS = new Dictionary<string, object>();
                    parametersToRenderMS.Add("fromDate", reportPeriod.From);
                    parametersToRenderMS.Add("toDate", reportPeriod.To);
                    parametersToRenderMS.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderMS.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderMS.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderMS.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));
                    parametersToRenderMS.Add("limitedToAgentsArray", ConvertToIdClient(idClient, parameters.AgentIncludeList));
                    parametersToRenderMS.Add("excludeAgentsArray", ConvertToIdClient(idClient, parameters.AgentExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderMS, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;
                    
                // Same filters as profit and loss by zone. Keys must not repeat within one
                // dictionary, since Dictionary.Add throws on a duplicate key.
                case ReportFixedTemplateType.FixedReportProfitLossByCustomerFreightType:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderProfitLossByCustomer = new Dictionary<string, object>();
                    parametersToRenderProfitLossByCustomer.Add("fromDate", reportPeriod.From);
                    parametersToRenderProfitLossByCustomer.Add("toDate", reportPeriod.To);
                    parametersToRenderProfitLossByCustomer.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderProfitLossByCustomer.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderProfitLossByCustomer.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderProfitLossByCustomer.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));
                    parametersToRenderProfitLossByCustomer.Add("limitedToFreightItemArray", ConvertToIdItemType(idClient, parameters.FreightItemIncludeList));
                    parametersToRenderProfitLossByCustomer.Add("excludeFreightItemArray", ConvertToIdItemType(idClient, parameters.FreightItemExcludeList));
                    
                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderProfitLossByCustomer, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;


                case ReportFixedTemplateType.FixedReportCostAccrual:
                    // The initial Today value is overwritten in each of the three branches below,
                    // so it never reaches the template.
                    DateTime costFromDate2 = DateTime.Today;
                    // The rule name is matched case-insensitively as a substring; a name
                    // containing "accrual" with no full override pair widens the window. For
                    // example, a stored range ending on the last day of a month gives fromDate
                    // three months before that day, while fromDate2 keeps the range's own start.
                    if ((!fromDateOverride.HasValue || !toDateOverride.HasValue) && rule.ReportExportRuleName.ToLower().Contains("accrual"))
                    {
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);
                        costFromDate2 = reportPeriod.From;
                        reportPeriod.From = reportPeriod.To.AddMonths(-3);
                    }
                    else if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                    {
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);
                        costFromDate2 = reportPeriod.From;
                    }
                    else
                    {
                        // With both overrides, fromDate2 is the override start and the window is
                        // not widened.
                        costFromDate2 = reportPeriod.From;
                    }
                    
                    // Three dates reach the template: fromDate for the possibly widened start,
                    // fromDate2 for the range's own start, and toDate.
                    Dictionary<string, object> parametersToRenderFixedReportCostAccrual = new Dictionary<string, object>();
                    parametersToRenderFixedReportCostAccrual.Add("fromDate", reportPeriod.From);
                    parametersToRenderFixedReportCostAccrual.Add("fromDate2", costFromDate2);
                    parametersToRenderFixedReportCostAccrual.Add("toDate", reportPeriod.To);
                    parametersToRenderFixedReportCostAccrual.Add("limitedToAgentsArray", ConvertToIdClient(idClient, parameters.AgentIncludeList));
                    parametersToRenderFixedReportCostAccrual.Add("excludeAgentsArray", ConvertToIdClient(idClient, parameters.AgentExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFixedReportCostAccrual, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;


                case ReportFixedTemplateType.FixedReportSalesAccrual:
                    DateTime salesFromDate2 = DateTime.Today;
                    // Unlike the cost case, the sales case widens to three months whenever the
                    // stored range is used, with no rule name check. AddMonths clamps to a shorter
                    // month's last day, so a To on the 31st, when the month three back has 30
                    // days, gives a fromDate on the 30th.
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                    {
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);
                        salesFromDate2 = reportPeriod.From;
                        reportPeriod.From = reportPeriod.To.AddMonths(-3);
                    }
                    else
                    {
                        // With overrides, fromDate and fromDate2 are both the override start.
                        salesFromDate2 = reportPeriod.From;
                    }

                    Dictionary<string, object> parametersToRenderFixedReportSalesAccrual = new Dictionary<string, object>();
                    parametersToRenderFixedReportSalesAccrual.Add("fromDate", reportPeriod.From);
                    parametersToRenderFixedReportSalesAccrual.Add("fromDate2", salesFromDate2);
                    parametersToRenderFixedReportSalesAccrual.Add("toDate", reportPeriod.To);
                    parametersToRenderFixedReportSalesAccrual.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderFixedReportSalesAccrual.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFixedReportSalesAccrual, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;


                // Customer, zone and agent filters, the same set as the consignment reports.
                case ReportFixedTemplateType.FixedReportPreLoadVolumes:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderPreLoadVolumes = new Dictionary<string, object>();
                    parametersToRenderPreLoadVolumes.Add("fromDate", reportPeriod.From);
                    parametersToRenderPreLoadVolumes.Add("toDate", reportPeriod.To);
                    parametersToRenderPreLoadVolumes.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderPreLoadVolumes.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderPreLoadVolumes.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderPreLoadVolumes.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));
                    parametersToRenderPreLoadVolumes.Add("limitedToAgentsArray", ConvertToIdClient(idClient, parameters.AgentIncludeList));
                    parametersToRenderPreLoadVolumes.Add("excludeAgentsArray", ConvertToIdClient(idClient, parameters.AgentExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderPreLoadVolumes, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                // Only the two dates are passed; no filter lists are added for this report.
                case ReportFixedTemplateType.FixedReportConsignmentPodTypes:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderFixedReportConsignmentPodTypes = new Dictionary<string, object>();
                    parametersToRenderFixedReportConsignmentPodTypes.Add("fromDate", reportPeriod.From);
                    parametersToRenderFixedReportConsignmentPodTypes.Add("toDate", reportPeriod.To);

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFixedReportConsignmentPodTypes, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                // The consignment held and redelivery reports share one branch.
                case ReportFixedTemplateType.FixedReportConsignmentHeld:
                case ReportFixedTemplateType.FixedReportConsignmentReDelivery:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);
                    // This checks the stored range setting even when overrides were given. With
                    // the Yesterday setting, To becomes the current UTC time when there is no To
                    // override, or when To is later than three days before now.
                    if (parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>() == ReportFixedTemplateDataRange.Yesterday)
                    {
                        if (!toDateOverride.HasValue || reportPeriod.To > DateTime.UtcNow.AddDays(-3))
                            reportPeriod.To = DateTime.UtcNow;
                    }
                    // Dates are passed twice: as held in reportPeriod, and converted from the
                    // client's time zone to UTC under separate keys.
                    Dictionary<string, object> parametersToRenderAllConConsignmentNoterms = new Dictionary<string, object>();
                    parametersToRenderAllConConsignmentNoterms.Add("fromDate", reportPeriod.From);
                    parametersToRenderAllConConsignmentNoterms.Add("toDate", reportPeriod.To);
                    // Each conversion fetches the client time zone again through a new
                    // ClientHelper.
                    parametersToRenderAllConConsignmentNoterms.Add("fromDateUtc", DateTimeExtensions.ConvertTimeToUtc(reportPeriod.From, new ClientHelper().GetClientTimeZone(idClient)));
                    parametersToRenderAllConConsignmentNoterms.Add("toDateUtc", DateTimeExtensions.ConvertTimeToUtc(reportPeriod.To, new ClientHelper().GetClientTimeZone(idClient)));                                        
                    parametersToRenderAllConConsignmentNoterms.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderAllConConsignmentNoterms.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderAllConConsignmentNoterms.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderAllConConsignmentNoterms.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));
                    parametersToRenderAllConConsignmentNoterms.Add("limitedToAgentsArray", ConvertToIdClient(idClient, parameters.AgentIncludeList));
                    parametersToRenderAllConConsignmentNoterms.Add("excludeAgentsArray", ConvertToIdClient(idClient, parameters.AgentExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderAllConConsignmentNoterms, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                case ReportFixedTemplateType.FixedReportLinehaulCost:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    // With the Yesterday setting, the range is replaced, overrides included, by
                    // the 24 hours ending at the current UTC time.
                    if (parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>() == ReportFixedTemplateDataRange.Yesterday)
                    {
                        reportPeriod.To = DateTime.UtcNow;
                        reportPeriod.From = reportPeriod.To.AddDays(-1);
                    }

                    // A rule name containing "runsheet" in any case converts both ends from UTC to
                    // the client's time zone and keeps only the date, so both become local
                    // midnight. This runs after the Yesterday step, so it applies to those UTC
                    // values.
                    if (rule.ReportExportRuleName.ToLower().Contains("runsheet"))
                    {
                        reportPeriod.To = DateTimeExtensions.ConvertTimeFromUtc(reportPeriod.To, new ClientHelper().GetClientTimeZone(idClient)).Date;
                        reportPeriod.From = DateTimeExtensions.ConvertTimeFromUtc(reportPeriod.From, new ClientHelper().GetClientTimeZone(idClient)).Date;
                    }

                    Dictionary<string, object> parametersToRenderFixedLinehaulCost = new Dictionary<string, object>();
                    // The dates reaching the template are whatever the two steps above left.
                    parametersToRenderFixedLinehaulCost.Add("fromDate", reportPeriod.From);
                    parametersToRenderFixedLinehaulCost.Add("toDate", reportPeriod.To);
                    parametersToRenderFixedLinehaulCost.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderFixedLinehaulCost.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderFixedLinehaulCost.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderFixedLinehaulCost.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));
                    parametersToRenderFixedLinehaulCost.Add("limitedToAgentsArray", ConvertToIdClient(idClient, parameters.AgentIncludeList));
                    parametersToRenderFixedLinehaulCost.Add("excludeAgentsArray", ConvertToIdClient(idClient, parameters.AgentExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFixedLinehaulCost, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);

                    break;

                case ReportFixedTemplateType.FixedReportCompletedLoadVolumesByZone:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    // Counts business days through PublicHolidayHelper for the client, passing the
                    // day after To as the end. The count goes to the template as bizDayCount.
                    int bizDaysCompletedLoadVolumesByZone = PublicHolidayHelper.BusinessDaysInPeriod(reportPeriod.From, reportPeriod.To.AddDays(1), idClient);

                    Dictionary<string, object> parametersToRenderCompletedLoadVolumesByZone = new Dictionary<string, object>();
                    parametersToRenderCompletedLoadVolumesByZone.Add("fromDate", reportPeriod.From);
                    parametersToRenderCompletedLoadVolumesByZone.Add("toDate", reportPeriod.To);

                    parametersToRenderCompletedLoadVolumesByZone.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderCompletedLoadVolumesByZone.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderCompletedLoadVolumesByZone.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderCompletedLoadVolumesByZone.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));
                    // The master zone list name goes through as stored, without conversion.
                    parametersToRenderCompletedLoadVolumesByZone.Add("masterZoneName", parameters.MasterZoneListToUse);
                    parametersToRenderCompletedLoadVolumesByZone.Add("bizDayCount", bizDaysCompletedLoadVolumesByZone);

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderCompletedLoadVolumesByZone, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                case ReportFixedTemplateType.FixedReportCompletedLoadVolumesBySuburb:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    // Same business day count and filters as the zone version.
                    int bizDaysCompletedLoadVolumesBySuburb = PublicHolidayHelper.BusinessDaysInPeriod(reportPeriod.From, reportPeriod.To.AddDays(1), idClient);

                    Dictionary<string, object> parametersToRenderCompletedLoadVolumesBySuburb = new Dictionary<string, object>();
                    parametersToRenderCompletedLoadVolumesBySuburb.Add("fromDate", reportPeriod.From);
                    parametersToRenderCompletedLoadVolumesBySuburb.Add("toDate", reportPeriod.To);
                    parametersToRenderCompletedLoadVolumesBySuburb.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderCompletedLoadVolumesBySuburb.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderCompletedLoadVolumesBySuburb.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderCompletedLoadVolumesBySuburb.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));
                    parametersToRenderCompletedLoadVolumesBySuburb.Add("masterZoneName", parameters.MasterZoneListToUse);
                    parametersToRenderCompletedLoadVolumesBySuburb.Add("bizDayCount", bizDaysCompletedLoadVolumesBySuburb);

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderCompletedLoadVolumesBySuburb, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                case ReportFixedTemplateType.FixedReportCompletedLoadVolumesByDriver:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    // Same count and filters as the zone and suburb versions; this case also adds
                    // driver include and exclude keys.
                    int bizDaysCompletedLoadVolumesByDriver = PublicHolidayHelper.BusinessDaysInPeriod(reportPeriod.From, reportPeriod.To.AddDays(1), idClient);

                    Dictionary<string, object> parametersToRenderCompletedLoadVolumesByDriver = new Dictionary<string, object>();
                    parametersToRenderCompletedLoadVolumesByDriver.Add("fromDate", reportPeriod.From);
                    parametersToRenderCompletedLoadVolumesByDriver.Add("toDate", reportPeriod.To);

                    parametersToRenderCompletedLoadVolumesByDriver.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderCompletedLoadVolumesByDriver.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderCompletedLoadVolumesByDriver.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderCompletedLoadVolumesByDriver.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));
                    parametersToRenderCompletedLoadVolumesByDriver.Add("masterZoneName", parameters.MasterZoneListToUse);
                    parametersToRenderCompletedLoadVolumesByDriver.Add("bizDayCount", bizDaysCompletedLoadVolumesByDriver);

                    parametersToRenderCompletedLoadVolumesByDriver.Add("limitedToDriversArray", ConvertToIdZone(idClient, parameters.UserIncludeList));
                    parametersToRenderCompletedLoadVolumesByDriver.Add("excludeDriversArray", ConvertToIdZone(idClient, parameters.UserExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderCompletedLoadVolumesByDriver, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                // Job activity by driver can render the template several times before a single
                // Export: once per driver with records, unless the rule name asks for all drivers.
                case ReportFixedTemplateType.FixedReportJobActivityByDriver:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderFjabd = new Dictionary<string, object>();
                    // This template receives the range converted from client time to UTC, unlike
                    // most cases, which send local values. The same UTC values bound the record
                    // count query below.
                    TimeZoneInfo clientTimeZone = new ClientHelper().GetClientTimeZone(idClient);
                    DateTime fromDateUtc = DateTimeExtensions.ConvertTimeToUtc(reportPeriod.From, clientTimeZone);
                    DateTime toDateUtc = DateTimeExtensions.ConvertTimeToUtc(reportPeriod.To, clientTimeZone);
                    parametersToRenderFjabd.Add("fromDate", fromDateUtc);
                    parametersToRenderFjabd.Add("toDate", toDateUtc);
                    parametersToRenderFjabd.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderFjabd.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderFjabd.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderFjabd.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));

                    // Holds driver names, not keys; the template and the query both filter by
                    // name.
                    List<string> driversList = new List<string>();
                    // Lookup from user key to name for the client's employees.
                    Dictionary<object, string> drivers = UserHelper.GetClientEmployeeLookupNameAsKey(idClient, false);
                    // An empty include string selects every name in the lookup, skipping repeated
                    // names so each driver is rendered once.
                    if (parameters.UserIncludeList == string.Empty)
                    {
                        foreach (object userPKey in drivers.Keys)
                        {
                            string driverSen = drivers[userPKey];
                            if (!driversList.Contains(driverSen))
                                driversList.Add(driverSen);
                        }
                    }
                    else
                    {
                        // Otherwise only lookup keys that are longs and appear in the include list
                        // are kept. This branch adds names without a duplicate check.
                        List<long> userIncs = parameters.UserIncludeList.TokenizeToLong();
                        foreach (object userPKey in drivers.Keys)
                        {
                            if (userPKey is long && userIncs.Contains((long)userPKey))
                                driversList.Add(drivers[userPKey]);
                        }
                    }

                    // Each excluded token is read as a long, or 0 when unreadable. A key found in
                    // the lookup removes its name from the list, and List.Remove drops only the
                    // first match.
                    if (parameters.UserExcludeList != string.Empty)
                    {
                        foreach (string st in parameters.UserExcludeList.Tokenize())
                        {
                            long userInc = st.ToLong(0);
                            string driverSenToRemove = string.Empty;
                            if (drivers.ContainsKey(userInc))
                                driverSenToRemove = drivers[userInc];
                            if (driversList.Contains(driverSenToRemove))
                                driversList.Remove(driverSenToRemove);
                        }
                    }

                    // Matching is by substring on the lower-cased rule name, so any word ending in
                    // "all" before a space, or starting with "all" after one, also selects this
                    // path. The " all " check is already covered by the two after it.
                    if (rule.ReportExportRuleName.ToLower().Contains(" all ") || rule.ReportExportRuleName.ToLower().Contains(" all") || rule.ReportExportRuleName.ToLower().Contains("all "))
                    {
                        // A copy of the base dictionary gets the whole driver list, so one render
                        // covers every selected driver.
                        Dictionary<string, object> parametersToRenderFjabdA = new Dictionary<string, object>();
                        foreach (string key in parametersToRenderFjabd.Keys)
                            parametersToRenderFjabdA.Add(key, parametersToRenderFjabd[key]);
                        parametersToRenderFjabdA.Add("limitedToDriversArray", driversList);

                        reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFjabdA, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    }
                    else
                    {
                        // Counts the renders done, so that an empty result can still be rendered
                        // once below.
                        int countTotalReportsDrivers = 0;
                        foreach (string driver in driversList)
                        {
                            // The two query aliases join the POD table to the consignment table,
                            // so the count is limited to this client's consignments.
                            ConsignmentPodQuery conPodQuery = new ConsignmentPodQuery("q");
                            ConsignmentQuery conQuery = new ConsignmentQuery("q2");
                            conPodQuery.InnerJoin(conQuery).On(conPodQuery.IdConsignment == conQuery.IdConsignment);
                            // From the start of the first day to the end of the last day, both in
                            // UTC, the days of the converted dates passed to the template.
                            conPodQuery.Where(conPodQuery.ConsignmentPodDate.GreaterThanOrEqual(fromDateUtc)
                                            & conPodQuery.ConsignmentPodDate.LessThan(toDateUtc.AddDays(1))
                                            & conPodQuery.ConsignmentPodDriver.Equal(driver)
                                            & conQuery.IdClient.Equal(idClient)
                                            );
                            // Drivers with no POD records in the window are skipped, so only
                            // drivers with activity get a render.
                            if (conPodQuery.GetRecordCount() > 0)
                            {
                                // A fresh copy per driver is needed, because adding
                                // limitedToDriversArray to the shared base dictionary a second
                                // time would throw: Dictionary.Add rejects a duplicate key.
                                Dictionary<string, object> parametersToRenderFjabdA = new Dictionary<string, object>();
                                foreach (string key in parametersToRenderFjabd.Keys)
                                    parametersToRenderFjabdA.Add(key, parametersToRenderFjabd[key]);
                                // Each render gets a one-name list, so each call covers a single
                                // driver.
                                parametersToRenderFjabdA.Add("limitedToDriversArray", new List<string>() { driver });

                                reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFjabdA, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                                countTotalReportsDrivers++;
                            }
                        }
                        // When no driver had records, one render with the single name "No Data" is
                        // made, so that Export always follows at least one RenderReport call.
                        if (countTotalReportsDrivers == 0)
                        {
                            Dictionary<string, object> parametersToRenderFjabdA = new Dictionary<string, object>();
                            foreach (string key in parametersToRenderFjabd.Keys)
                                parametersToRenderFjabdA.Add(key, parametersToRenderFjabd[key]);
                            parametersToRenderFjabdA.Add("limitedToDriversArray", new List<string>() { "No Data" });
                            reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFjabdA, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                        }
                    }
                    // A single Export writes whatever the render calls above produced to the
                    // temporary path.
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                //FIXED REPORT KPI BY DRIVER ACTIVITY

                case ReportFixedTemplateType.FixedReportDriverKPIActivity:
                    // Driver KPI activity uses UTC dates like job activity, but renders once for
                    // all drivers.
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderFixedDriverKPIbyActivity = new Dictionary<string, object>();
                    // The client time zone converts both ends of the range to UTC, and only these
                    // UTC values are sent as dates.
                    TimeZoneInfo fixedReportDriverKPIbyActivity = new ClientHelper().GetClientTimeZone(idClient);
                    DateTime fromDateDirverKPIUtc = DateTimeExtensions.ConvertTimeToUtc(reportPeriod.From, fixedReportDriverKPIbyActivity);
                    DateTime toDateDriverKPIUtc = DateTimeExtensions.ConvertTimeToUtc(reportPeriod.To, fixedReportDriverKPIbyActivity);
                    parametersToRenderFixedDriverKPIbyActivity.Add("fromDate", fromDateDirverKPIUtc);
                    parametersToRenderFixedDriverKPIbyActivity.Add("toDate", toDateDriverKPIUtc);
                    

                    List<string> driversListInclude = new List<string>();
                    List<string> driversListExclude = new List<string>();
                    Dictionary<object, string> driversInclude = UserHelper.GetClientEmployeeLookupNameAsKey(idClient, false);
                    // Unlike job activity, an empty include string adds no names, and then no
                    // include key is sent at all.
                    if (parameters.UserIncludeList != string.Empty)
                    {
                        List<long> userIncs = parameters.UserIncludeList.TokenizeToLong();
                        foreach (object userPKey in driversInclude.Keys)
                        {
                            if (userPKey is long && userIncs.Contains((long)userPKey))
                                driversListInclude.Add(driversInclude[userPKey]);
                        }
                    }

                    if (parameters.UserExcludeList != string.Empty)
                    {
                        // Exclusions go into their own list. Unknown keys leave an empty name,
                        // which is skipped, and repeated names are added once.
                        foreach (string st in parameters.UserExcludeList.Tokenize())
                        {
                            long userInc = st.ToLong(0);
                            string driverSenToRemove = string.Empty;
                            if (driversInclude.ContainsKey(userInc))
                                driverSenToRemove = driversInclude[userInc];
                            if (driverSenToRemove != string.Empty && !driversListExclude.Contains(driverSenToRemove))
                                driversListExclude.Add(driverSenToRemove);
                        }
                    }

                    // Each driver key is added only when its list has entries, so the template
                    // receives no key rather than an empty list.
                    if (driversListInclude.Count > 0)
                        parametersToRenderFixedDriverKPIbyActivity.Add("limitedToDriversArray", driversListInclude);
                    if (driversListExclude.Count > 0)
                        parametersToRenderFixedDriverKPIbyActivity.Add("excludeDriversArray", driversListExclude);

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFixedDriverKPIbyActivity, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);

                    break;

                //FIXED REPORT DEPOT KPI SCAN PICKUP

                case ReportFixedTemplateType.FixedReportDepotInScanPickupZoneKpi:
                   // Dates and customer and zone filters only, with the range sent in local
                   // values.
                   if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderFixedDepotScanPickUpZone = new Dictionary<string, object>();
                    parametersToRenderFixedDepotScanPickUpZone.Add("fromDate", reportPeriod.From);
                    parametersToRenderFixedDepotScanPickUpZone.Add("toDate", reportPeriod.To);
                    parametersToRenderFixedDepotScanPickUpZone.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderFixedDepotScanPickUpZone.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderFixedDepotScanPickUpZone.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderFixedDepotScanPickUpZone.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFixedDepotScanPickUpZone, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                //FIXED REPORT DEPOT KPI SCAN TO DELIVERY ZONE
                case ReportFixedTemplateType.FixedReportDepotInScanDeliveryZoneKpi:

                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    // Whenever From falls on a Monday and To on a Tuesday, From moves back two
                    // days to Saturday. A Monday to Tuesday window thus becomes Saturday to
                    // Tuesday, and this applies to override dates too.
                    if (reportPeriod.From.DayOfWeek == DayOfWeek.Monday && reportPeriod.To.DayOfWeek == DayOfWeek.Tuesday) 
                    {
                        reportPeriod.From = reportPeriod.From.AddDays(-2);
                    }

                    Dictionary<string, object> parametersToRenderFixedDepotScanToDeliveryZone = new Dictionary<string, object>();
                    parametersToRenderFixedDepotScanToDeliveryZone.Add("fromDate", reportPeriod.From);
                    parametersToRenderFixedDepotScanToDeliveryZone.Add("toDate", reportPeriod.To);
                    parametersToRenderFixedDepotScanToDeliveryZone.Add("limitedToCustomersArray", ConvertToIdClient(idClient, parameters.CustomerIncludeList));
                    parametersToRenderFixedDepotScanToDeliveryZone.Add("excludeCustomersArray", ConvertToIdClient(idClient, parameters.CustomerExcludeList));
                    parametersToRenderFixedDepotScanToDeliveryZone.Add("limitedToZoneArray", ConvertToIdZone(idClient, parameters.ZoneIncludeList));
                    parametersToRenderFixedDepotScanToDeliveryZone.Add("excludeZoneArray", ConvertToIdZone(idClient, parameters.ZoneExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFixedDepotScanToDeliveryZone, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;


                //FIXED REPORT AGENT DAILY MIN PROGRESS
                case ReportFixedTemplateType.FixedReportAgentDailyMinProgress:

                    // Dates and agent lists only.
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderFixedAgentDailyMinProgress = new Dictionary<string, object>();
                    parametersToRenderFixedAgentDailyMinProgress.Add("fromDate", reportPeriod.From);
                    parametersToRenderFixedAgentDailyMinProgress.Add("toDate", reportPeriod.To);
                    parametersToRenderFixedAgentDailyMinProgress.Add("limitedToAgentsArray", ConvertToIdClient(idClient, parameters.AgentIncludeList));
                    parametersToRenderFixedAgentDailyMinProgress.Add("excludeAgentsArray", ConvertToIdClient(idClient, parameters.AgentExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFixedAgentDailyMinProgress, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                // EQUIPMENT TRANSACTION SUMMARY
                case ReportFixedTemplateType.FixedReportEquipmentTransactionSummary:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderFixedReportEquipmentTransactionSummary = new Dictionary<string, object>();
                    // Only the two dates go to this template, converted from client time to UTC.
                    TimeZoneInfo equipmentTransactionSummaryRun = new ClientHelper().GetClientTimeZone(idClient);
                    DateTime equipmentTransactionSumUtc = DateTimeExtensions.ConvertTimeToUtc(reportPeriod.From, equipmentTransactionSummaryRun);
                    DateTime equipmentTransactionSumIdUtc = DateTimeExtensions.ConvertTimeToUtc(reportPeriod.To, equipmentTransactionSummaryRun);
                    parametersToRenderFixedReportEquipmentTransactionSummary.Add("fromDate", equipmentTransactionSumUtc);
                    parametersToRenderFixedReportEquipmentTransactionSummary.Add("toDate", equipmentTransactionSumIdUtc);

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFixedReportEquipmentTransactionSummary, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                // The user form reports send form title lists and driver lists alongside the
                // dates.
                case ReportFixedTemplateType.FixedReportFormForcebyUser:
                case ReportFixedTemplateType.FixedReportFormAnytimebyUser:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderFormForceAndAnytimeByUser = new Dictionary<string, object>();
                    parametersToRenderFormForceAndAnytimeByUser.Add("fromDate", reportPeriod.From);
                    parametersToRenderFormForceAndAnytimeByUser.Add("toDate", reportPeriod.To);
                    parametersToRenderFormForceAndAnytimeByUser.Add("limitedToFormTitleArray", ConvertToIdZone(idClient, parameters.FormIncludeList));
                    parametersToRenderFormForceAndAnytimeByUser.Add("excludeFormTitleArray", ConvertToIdZone(idClient, parameters.FormExcludeList));
                    parametersToRenderFormForceAndAnytimeByUser.Add("limitedToDriversArray", ConvertToIdZone(idClient, parameters.UserIncludeList));
                    parametersToRenderFormForceAndAnytimeByUser.Add("excludeDriversArray", ConvertToIdZone(idClient, parameters.UserExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFormForceAndAnytimeByUser, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;

                // The vehicle form reports send the same keys, driver list keys included, as the
                // user form reports above.
                case ReportFixedTemplateType.FixedReportFormForcebyVehicle:
                case ReportFixedTemplateType.FixedReportFormAnytimebyVehicle:
                    if (!fromDateOverride.HasValue || !toDateOverride.HasValue)
                        reportPeriod = GetDateRange(parameters.DateRange.ToEnum<ReportFixedTemplateDataRange>(), idClient);

                    Dictionary<string, object> parametersToRenderFormForceAndAnytimeByVehicle = new Dictionary<string, object>();
                    parametersToRenderFormForceAndAnytimeByVehicle.Add("fromDate", reportPeriod.From);
                    parametersToRenderFormForceAndAnytimeByVehicle.Add("toDate", reportPeriod.To);
                    parametersToRenderFormForceAndAnytimeByVehicle.Add("limitedToFormTitleArray", ConvertToIdZone(idClient, parameters.FormIncludeList));
                    parametersToRenderFormForceAndAnytimeByVehicle.Add("excludeFormTitleArray", ConvertToIdZone(idClient, parameters.FormExcludeList));
                    parametersToRenderFormForceAndAnytimeByVehicle.Add("limitedToDriversArray", ConvertToIdZone(idClient, parameters.UserIncludeList));
                    parametersToRenderFormForceAndAnytimeByVehicle.Add("excludeDriversArray", ConvertToIdZone(idClient, parameters.UserExcludeList));

                    reportTemplateResult.ReportTemplateDto.RenderReport(idClient, parametersToRenderFormForceAndAnytimeByVehicle, reportTemplateResult.ReportTemplateDto.ReportTemplateFullPath);
                    renderedFile = reportTemplateResult.ReportTemplateDto.Export(pdfFormat, returnDto.FullPath);
                    break;
            }

            // FileName changes only when Export returned a non-empty path other than the requested
            // one. It is then set to the last part of that path.
            if (renderedFile != null && renderedFile != string.Empty && renderedFile != returnDto.FullPath)
                returnDto.FileName = Path.GetFileName(renderedFile);
            // Returned even when the tag matched no case and nothing was exported.
            return returnDto;
        }

    }
}
