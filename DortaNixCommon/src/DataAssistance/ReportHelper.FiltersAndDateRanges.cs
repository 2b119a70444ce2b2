using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ReportHelper
    {
        /// <summary>
        /// A report filter list (customers or agents) as client ids in text, the form the report
        /// templates take. A token that is a number is taken as the id; any other token is looked up
        /// as a customer name, then an agent name, and dropped when neither matches.
        /// </summary>
        public static List<string> ConvertToIdClient(long idClient, string list)
        {
            return ConvertToIds(list, name =>
            {
                Client client = ClientHelper.GetCustomerClientFromName(idClient, name) ?? AgentHelper.GetAgentClientFromName(idClient, name);
                return client == null ? 0 : client.IdClient;
            });
        }

        /// <summary>
        /// A zone filter list as zone ids in text; names are looked up among the headport zones,
        /// then the linehaul zones.
        /// </summary>
        public static List<string> ConvertToIdZone(long idClient, string list)
        {
            return ConvertToIds(list, name =>
            {
                long idZone = ZoneHelper.GetIdZoneFromZoneNameHeadport(idClient, name);
                return idZone > 0 ? idZone : ZoneHelper.GetIdZoneFromZoneNameLinehaul(idClient, name);
            });
        }

        /// <summary>
        /// A freight item filter list as item type ids in text; names match an item type's name or
        /// short name, among the client's own item types and the shared ones.
        /// </summary>
        public static List<string> ConvertToIdItemType(long idClient, string list)
        {
            return ConvertToIds(list, name =>
            {
                ItemTypeQuery query = new ItemTypeQuery();
                query.Where(query.Or(query.ItemTypeLimitIdClient == idClient, query.ItemTypeLimitIdClient.IsNull()),
                    query.Or(query.ItemTypeName == name, query.ItemTypeShortName == name));
                ItemTypeCollection collection = new ItemTypeCollection();
                collection.Load(query);
                return collection.Count > 0 ? collection[0].IdItemType : 0;
            });
        }

        private static List<string> ConvertToIds(string list, Func<string, long> lookupName)
        {
            List<string> result = new List<string>();
            if (string.IsNullOrEmpty(list))
            {
                return result;
            }
            foreach (string token in list.Tokenize())
            {
                string name = token.Trim();
                long id;
                if (!long.TryParse(name, out id) && name != string.Empty)
                {
                    id = lookupName(name);
                }
                if (id > 0 && !result.Contains(id.ToString()))
                {
                    result.Add(id.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// The period of a saved report range in the client's local dates. From is the first day,
        /// To the last day (the end is inclusive). Weeks run Monday to Sunday.
        /// </summary>
        public static DateRangeDto GetDateRange(ReportFixedTemplateDataRange range, long idClient)
        {
            DateTime today = DateTime.UtcNow.ConvertTimeFromUtc(new ClientHelper().GetClientTimeZone(idClient)).Date;
            DateTime firstOfMonth = today.AddDays(1 - today.Day);
            Func<DateTime, DateTime> weekStart = d => d.AddDays(-(((int)d.DayOfWeek + 6) % 7));
            DateTime from;
            DateTime to;
            switch (range)
            {
                case ReportFixedTemplateDataRange.Yesterday:
                    from = today.AddDays(-1);
                    to = today;
                    break;
                case ReportFixedTemplateDataRange.LastWeek:
                    from = weekStart(today).AddDays(-7);
                    to = from.AddDays(7);
                    break;
                case ReportFixedTemplateDataRange.MonthToDate:
                    from = firstOfMonth;
                    to = today.AddDays(1);
                    break;
                case ReportFixedTemplateDataRange.LastMonth:
                    from = firstOfMonth.AddMonths(-1);
                    to = firstOfMonth;
                    break;
                case ReportFixedTemplateDataRange.LastWeekOfLastMonth:
                    from = weekStart(firstOfMonth.AddDays(-1));
                    to = from.AddDays(7);
                    break;
                case ReportFixedTemplateDataRange.CurrentWeek:
                    from = weekStart(today);
                    to = from.AddDays(7);
                    break;
                case ReportFixedTemplateDataRange.CurrentWeekLastYear:
                    from = weekStart(today.AddYears(-1));
                    to = from.AddDays(7);
                    break;
                case ReportFixedTemplateDataRange.LastWeekOfLastYear:
                    from = weekStart(new DateTime(today.Year - 1, 12, 31));
                    to = from.AddDays(7);
                    break;
                case ReportFixedTemplateDataRange.CurrentWeekTwoYears:
                    from = weekStart(today.AddYears(-2));
                    to = from.AddDays(7);
                    break;
                case ReportFixedTemplateDataRange.LastWeekOfTwoYears:
                    from = weekStart(new DateTime(today.Year - 2, 12, 31));
                    to = from.AddDays(7);
                    break;
                case ReportFixedTemplateDataRange.Last4Weeks:
                    to = weekStart(today);
                    from = to.AddDays(-28);
                    break;
                case ReportFixedTemplateDataRange.Last3MonthsEndYesterday:
                    from = today.AddMonths(-3);
                    to = today;
                    break;
                default:
                    from = today;
                    to = today.AddDays(1);
                    break;
            }
            // to is the day after the last here, so the range handed back ends a day earlier.
            return new DateRangeDto { From = from, To = to.AddDays(-1) };
        }

        /// <summary>
        /// The label of a summary period starting on date: the date for a day, "Week of" the date
        /// for a week, month and year for a month, the year for a year.
        /// </summary>
        public static string DateDisplayString(TimeCultureDto timeCulture, ReportSummaryPeriodType period, DateTime date)
        {
            switch (period)
            {
                case ReportSummaryPeriodType.Weekly:
                    return "Week of " + date.ToString_SimpleDate(timeCulture);
                case ReportSummaryPeriodType.Monthly:
                    return date.ToString("MMM yyyy", timeCulture.Culture);
                case ReportSummaryPeriodType.Yearly:
                    return date.ToString("yyyy", timeCulture.Culture);
                default:
                    return date.ToString_SimpleDate(timeCulture);
            }
        }
    }
}
