/*
 * Handles SMS rules tied to a client's local clock and to provider delivery callbacks. One method
 * allows sending only in business hours, keeping each client's current time in a dictionary the
 * caller owns. The other splits comma-separated ids, statuses and points, finds each sent SMS by
 * provider id, sets its status, charges the client once and logs the callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BusinessObjects;
using DortaNix.Common.Dto;
using static DortaNix.Common.Consts;
using DortaNix.Common.Enumerator;
using DortaNix.Common.DataAssistance;

namespace DortaNix.Common.DataAssistance
{
    public class SmsAccountHelper
    {
        /// <summary>
        /// On first use the client's time comes from ClientHelper and is added to the cache, so
        /// later calls with the same dictionary reuse that stored time rather than a fresh one.
        /// </summary>
        public static bool InBizHoursToSendSms(long idClient, Dictionary<long, DateTime> cachedListOfClientTimes)
        {
            DateTime dtClientNowTime = DateTime.UtcNow;
            if (cachedListOfClientTimes.ContainsKey(idClient))
            {
                dtClientNowTime = cachedListOfClientTimes[idClient];
            }
            else
            {
                dtClientNowTime = new ClientHelper().GetClientDefaultTimeNow(idClient);
                cachedListOfClientTimes.Add(idClient, dtClientNowTime);
            }

            // If before 7am or after 7pm – do not send the text
            if (dtClientNowTime.Hour < 7 || dtClientNowTime.Hour > 19)
            {
                // Hour runs 0 to 23, so sending is allowed from 07:00 through 19:59: 19:45 has
                // Hour 19 and passes, 20:00 has Hour 20 and fails.
                return false;
            }
            else
            {
                return true;
            }
        }

        public static void LodgeSmsApiCallback(SmsApiCallbackDto dto)
        {

            // The three lists pair up by position, so the n-th id takes the n-th status and points
            // value.
            List<string> msgIds = dto.MsgId.Tokenize(',');
            List<string> statuses = dto.status.Tokenize(',');
            List<string> points = dto.points.Tokenize(',');
            int statusIndex = 0;
            foreach (string msgId in msgIds)
            {
                // An id with no status or points entry at its position is skipped.
                if (statuses.Count > statusIndex && points.Count > statusIndex)
                {
                    SmsSentQuery q = new SmsSentQuery();
                    q.Where(q.SmsProviderId == msgId.Trim());
                    SmsSentCollection sc = new SmsSentCollection();
                    sc.Load(q);

                    // Only the first record with that provider id is updated, and an unknown id
                    // gets no status change, charge or log.
                    if (sc.Count > 0)
                    {

                        int intSmsPointCount = points[statusIndex].Trim().ToInt(1);
                        string strSmsStatusCode = statuses[statusIndex].Trim();
                        if (strSmsStatusCode == "403" || strSmsStatusCode == "404" || strSmsStatusCode == "410" || strSmsStatusCode == "SENT" || strSmsStatusCode == "DELIVERED" || strSmsStatusCode == "ACCEPTED")
                        {
                            sc[0].SmsSentStatus = SmsSentStatus.Complete.ToInt();
                            sc[0].Save();
                        }
                        // A code in neither list leaves the status as it was, but charging and
                        // logging below still run.
                        if (strSmsStatusCode == "401" || strSmsStatusCode == "402" || strSmsStatusCode == "405" || strSmsStatusCode == "406" || strSmsStatusCode == "407" || strSmsStatusCode == "NOT_FOUND" || strSmsStatusCode == "EXPIRED" || strSmsStatusCode == "UNDELIVERED" || strSmsStatusCode == "FAILED" || strSmsStatusCode == "REJECTED")
                        {
                            sc[0].SmsSentStatus = SmsSentStatus.Failed.ToInt();
                            sc[0].Save();
                        }

                        if (intSmsPointCount > 0)
                        {
                            // If units not yet charged...
                            if (sc[0].SmsUnitsCharged.GetValueOrDefault(0) <= 0)
                            {
                                // Load client fee data...
                                DortanixRates trvrClientRates = DortaNixRateHelper.GetClientDortanixRates(sc[0].IdClient.GetValueOrDefault(0), DateTime.UtcNow.Date);
                                // Charging runs only while SmsUnitsCharged is zero or unset, so a
                                // repeated callback does not bill twice. Example: 2 points at a
                                // rate of 0.05 gives 0.10 charged and a credit change of -0.10. A
                                // null client rate falls back to the default SMS rate.
                                sc[0].SmsUnitsCharged = intSmsPointCount;
                                sc[0].SmsClientCharged = sc[0].SmsUnitsCharged.GetValueOrDefault(0) * trvrClientRates.DortanixSmsRate.GetValueOrDefault(DortaNixDefaultRates.DortanixSmsRate);
                                DortaNixRateHelper.ApplySmsCredit(sc[0].IdClient.GetValueOrDefault(0), 0 - sc[0].SmsClientCharged.GetValueOrDefault(0));
                                sc[0].Save();
                            }
                        }
                        // Each matched message gets a log row with the raw status code, whatever
                        // that code is.
                        SmsSentLog sl = new SmsSentLog();
                        sl.IdSmsSent = sc[0].IdSmsSent;
                        sl.SmsSentLogCreatedDate = DateTime.UtcNow;
                        sl.SmsSentLogNote = "Callback: " + strSmsStatusCode;
                        sl.Save();
                    }
                }
                // Advanced for skipped ids too, which keeps the positional pairing.
                statusIndex += 1;
            }
        }
    }
}
