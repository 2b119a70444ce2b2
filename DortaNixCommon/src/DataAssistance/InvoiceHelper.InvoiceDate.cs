using System;
using System.Text.RegularExpressions;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class InvoiceHelper
    {
        /// <summary>
        /// The invoice date and due date a price dated date falls on under the group rule. The date
        /// rule names the weekday or month point the invoice is dated (NextFri: the Friday on or
        /// after date; LastFriOfMonth: the month's last Friday; FortnightFri: every second Friday;
        /// BiMonthly: the 15th or the month's last day). The additional rule keeps the date within
        /// date's month, and with "within N days" moves it to the month end when that close. The due
        /// date counts from the invoice date: N days, a month end plus N days, or the given weekday
        /// a fortnight on. Business days skip weekends and the client's public holidays.
        /// </summary>
        public static GetInvoiceDateResultDto GetInvoiceDate(InvoiceGroupRuleDto rule, long idClient, DateTime date)
        {
            date = date.Date;
            string created = rule.InvoiceGroupRuleDateCreatedTypeVal.ToString();
            DateTime invoiceDate = date;
            DayOfWeek day;
            if (TryDay(created, "Next", out day))
            {
                invoiceDate = date.GetNextDayOfWeek(day);
            }
            else if (TryDay(created, "Last", out day))
            {
                invoiceDate = LastDayOfWeekInMonth(date, day);
                if (invoiceDate < date)
                {
                    invoiceDate = LastDayOfWeekInMonth(date.GetFirstDayNextMonth(), day);
                }
            }
            else if (TryDay(created, "Fortnight", out day))
            {
                invoiceDate = date.GetNextDayOfWeek(day);
                if ((invoiceDate - new DateTime(2001, 1, 1)).Days / 7 % 2 == 1)
                {
                    invoiceDate = invoiceDate.AddDays(7);
                }
            }
            else if (rule.InvoiceGroupRuleDateCreatedTypeVal == InvoiceGroupRuleDateCreatedType.NextBizDay)
            {
                invoiceDate = NextBusinessDay(date, idClient);
            }
            else if (rule.InvoiceGroupRuleDateCreatedTypeVal == InvoiceGroupRuleDateCreatedType.EndOfMonth)
            {
                invoiceDate = date.GetLastDayMonth();
            }
            else if (rule.InvoiceGroupRuleDateCreatedTypeVal == InvoiceGroupRuleDateCreatedType.BiMonthly)
            {
                invoiceDate = date.Day <= 15 ? date.AddDays(15 - date.Day) : date.GetLastDayMonth();
            }

            if (rule.InvoiceGroupRuleDateCreatedTypeAdditionalVal != InvoiceGroupRuleDateCreatedTypeAdditional.Ignore)
            {
                DateTime monthEnd = date.GetLastDayMonth();
                Match within = Regex.Match(rule.InvoiceGroupRuleDateCreatedTypeAdditionalVal.ToString(), @"^Eom(\d+)Day$");
                if (invoiceDate > monthEnd || (within.Success && (monthEnd - invoiceDate).Days <= int.Parse(within.Groups[1].Value)))
                {
                    invoiceDate = monthEnd;
                }
            }

            GetInvoiceDateResultDto result = new GetInvoiceDateResultDto();
            result.InvoiceDate = invoiceDate;
            result.InvoiceDueType = rule.InvoiceGroupRuleDueDateTypeVal;
            string due = rule.InvoiceGroupRuleDueDateTypeVal.ToString();
            Match days = Regex.Match(due, @"^(InvoiceDate|EndOfMonth)(\d*)$");
            if (rule.InvoiceGroupRuleDueDateTypeVal == InvoiceDueDateType.EndOfNextMonth)
            {
                result.InvoiceDueDate = invoiceDate.GetFirstDayNextMonth().GetLastDayMonth();
            }
            else if (TryDay(due, "Fortnight", out day))
            {
                result.InvoiceDueDate = invoiceDate.AddDays(14).GetNextDayOfWeek(day);
            }
            else if (days.Success)
            {
                DateTime from = days.Groups[1].Value == "EndOfMonth" ? invoiceDate.GetLastDayMonth() : invoiceDate;
                result.InvoiceDueDate = from.AddDays(days.Groups[2].Value == string.Empty ? 0 : int.Parse(days.Groups[2].Value));
            }
            return result;
        }

        /// <summary>The weekday a rule name gives by three letters after its prefix, e.g. "LastFriOfMonth".</summary>
        private static bool TryDay(string ruleName, string prefix, out DayOfWeek day)
        {
            foreach (DayOfWeek candidate in Enum.GetValues(typeof(DayOfWeek)))
            {
                if (ruleName.StartsWith(prefix + candidate.ToString().Substring(0, 3)))
                {
                    day = candidate;
                    return true;
                }
            }
            day = DayOfWeek.Sunday;
            return false;
        }

        private static DateTime LastDayOfWeekInMonth(DateTime date, DayOfWeek day)
        {
            DateTime last = date.GetLastDayMonth();
            return last.AddDays(-(((int)last.DayOfWeek - (int)day + 7) % 7));
        }

        private static DateTime NextBusinessDay(DateTime date, long idClient)
        {
            DateTime next = date.AddDays(1);
            while (next.DayOfWeek == DayOfWeek.Saturday || next.DayOfWeek == DayOfWeek.Sunday || PublicHolidayHelper.IsPublicHoliday(next, idClient))
            {
                next = next.AddDays(1);
            }
            return next;
        }
    }
}
