/*
 * The constructor captures the client, the user, the optional customer and the event time. Run
 * turns the event time into the client's local day and that day's UTC bounds, and fetches the
 * summary row for that day. It loads a superset of tickets with one query and splits them in
 * memory into raised, solved, open and on-hold sets. It then writes counts, first and last raise
 * times and averages to the summary and saves it. A missing summary ends the run without change,
 * and exceptions are logged and swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Recounts one day's customer service ticket summary for a user (the tickets assigned to them)
    /// or, when customerIdClient is positive, for a customer (the tickets raised for it). Run is
    /// meant for its own thread.
    /// </summary>
    public class CustomerServiceTicketHelperWorker
    {
        /// <summary>
        /// OnHold is left out of this list, so the open and on-hold counts never include the same
        /// ticket. The query also uses this list, so it loads every currently open ticket whatever
        /// its dates.
        /// </summary>
        private static readonly int[] OpenStatuses =
        {
            CustomerServiceTicketStatus.Active.ToInt(), CustomerServiceTicketStatus.EscalatedInternal.ToInt(),
            CustomerServiceTicketStatus.WaitingCustomer.ToInt(), CustomerServiceTicketStatus.Waiting3rdParty.ToInt(),
            CustomerServiceTicketStatus.Assigned.ToInt(), CustomerServiceTicketStatus.InProgress.ToInt(),
            CustomerServiceTicketStatus.Created.ToInt()
        };

        /// <summary>
        /// Only these two statuses count as solved. A ticket closed today but reopened since then
        /// has another status and is not counted.
        /// </summary>
        private static readonly int[] SolvedStatuses =
        {
            CustomerServiceTicketStatus.Closed.ToInt(), CustomerServiceTicketStatus.ClosedAuto.ToInt()
        };

        private long idClient;
        private long idUser;
        private long customerIdClient;
        /// <summary>
        /// This value is read as UTC: Run converts it with ConvertTimeFromUtc.
        /// </summary>
        private DateTime eventDateTime;

        public CustomerServiceTicketHelperWorker(long idClient, long idUser, long customerIdClient, DateTime eventDateTime)
        {
            this.idClient = idClient;
            this.idUser = idUser;
            this.customerIdClient = customerIdClient;
            this.eventDateTime = eventDateTime;
        }

        /// <summary>
        /// The day is the client's calendar day of the event. Raised counts tickets created that
        /// day, solved those closed that day; open and on-hold are counts as they stand now. The
        /// averages are over the tickets raised (initial response) or solved (open and hold time)
        /// that day, 0 when there are none.
        /// </summary>
        public void Run()
        {
            try
            {
                TimeZoneInfo timeZone = new ClientHelper().GetClientTimeZone(idClient);
                // For example, an event at 15:00 UTC for a client at UTC+10 falls at 01:00 local
                // time, so reportDate is the following local day.
                DateTime reportDate = eventDateTime.ConvertTimeFromUtc(timeZone).Date;
                // In that example, the day starts at 14:00 UTC on the event's own UTC date.
                DateTime dayStartUtc = reportDate.ConvertTimeToUtc(timeZone);
                // The next local midnight is converted separately, so the window spans 23 or 25
                // hours on a daylight-saving change day.
                DateTime dayEndUtc = reportDate.AddDays(1).ConvertTimeToUtc(timeZone);
                // The summary is looked up by client, user, customer and local date.
                CustomerServiceTicketDailySummary summary = CustomerServiceTicketHelper.GetCustomerServiceTicketDailySummary(idClient, idUser, customerIdClient, reportDate);
                if (summary == null)
                {
                    return;
                }

                CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
                // A positive customerIdClient selects the customer's tickets; otherwise the
                // tickets assigned to idUser are selected. The Or sets only a lower date bound, so
                // tickets created or closed after dayEndUtc can load too; the filters below drop
                // them.
                query.Where(query.IdClient == idClient,
                    customerIdClient > 0 ? query.CustomerIdClient == customerIdClient : query.CustomerServiceTicketAssignedIdUser == idUser,
                    query.Or(query.CustomerServiceTicketCreatedDate >= dayStartUtc,
                        query.CustomerServiceTicketClosedDate >= dayStartUtc,
                        query.CustomerServiceTicketStatus.In(OpenStatuses.Cast<object>().ToArray()),
                        query.CustomerServiceTicketStatus == CustomerServiceTicketStatus.OnHold.ToInt()));
                CustomerServiceTicketCollection tickets = new CustomerServiceTicketCollection();
                tickets.Load(query);

                // Both windows are half-open: they include dayStartUtc and exclude dayEndUtc.
                List<CustomerServiceTicket> raised = tickets.Where(t => t.CustomerServiceTicketCreatedDate >= dayStartUtc && t.CustomerServiceTicketCreatedDate < dayEndUtc).ToList();
                List<CustomerServiceTicket> solved = tickets.Where(t => SolvedStatuses.Contains(t.CustomerServiceTicketStatus)
                    && t.CustomerServiceTicketClosedDate >= dayStartUtc && t.CustomerServiceTicketClosedDate < dayEndUtc).ToList();

                summary.CustomerServiceTicketRaisedToday = raised.Count;
                summary.CustomerServiceTicketSolvedToday = solved.Count;
                // The open and on-hold counts run over every loaded ticket, not just the day's
                // tickets, so they show the state at run time rather than on the report day.
                summary.CustomerServiceTicketOpenNow = tickets.Count(t => OpenStatuses.Contains(t.CustomerServiceTicketStatus));
                summary.CustomerServiceTicketOnHoldNow = tickets.Count(t => t.CustomerServiceTicketStatus == CustomerServiceTicketStatus.OnHold.ToInt());
                // When nothing was raised that day, the first and last times are null rather than
                // a default date.
                summary.CustomerServiceFirstTicketTime = raised.Count > 0 ? raised.Min(t => t.CustomerServiceTicketCreatedDate) : (DateTime?)null;
                summary.CustomerServiceLastTicketTime = raised.Count > 0 ? raised.Max(t => t.CustomerServiceTicketCreatedDate) : (DateTime?)null;
                // The initial response time is averaged over tickets raised that day; the open and
                // hold times below are averaged over tickets solved that day.
                summary.CustomerServiceTicketAvgInitialResponseMin = Average(raised.Select(t => t.CustomerServiceTicketTimeUntilInitialResponseMinutes));
                summary.CustomerServiceTicketAvgOpenTimeHours = Average(solved.Select(t => t.CustomerServiceTicketOpenTimeHours));
                summary.CustomerServiceTicketAvgHoldTimeHours = Average(solved.Select(t => t.CustomerServiceTicketTimeOnHoldHours));
                summary.Save();
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }

        /// <summary>
        /// Null values are dropped before averaging. For example, 1.5, null and 2.25 average to
        /// 1.875, and Math.Round on a decimal rounds a midpoint to the even digit, giving 1.88. An
        /// empty or all-null input gives 0, so "no data" looks the same as an average of zero.
        /// </summary>
        private static decimal Average(IEnumerable<decimal?> values)
        {
            List<decimal> known = values.Where(v => v.HasValue).Select(v => v.Value).ToList();
            return known.Count > 0 ? Math.Round(known.Average(), 2) : 0m;
        }
    }
}
