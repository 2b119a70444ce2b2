/*
 * Decides whether an auto-allocation may go ahead now, judged by a daily time window. If it may
 * not, it queues a waiting record that holds the consignment until the window next opens.
 * AllowAssignment works out the window in UTC for the client's time zone. When now falls outside
 * the window, it calls InsertAutoAllocationWaiting with the window's next start as the trigger
 * time. InsertAutoAllocationWaiting cancels live waiting records for the same client and
 * consignment that belong to a different agent or type. It reads and writes on the client's
 * assigned database group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BusinessObjects;
using DortaNix.Common.Enumerator;
using EntitySpaces.Interfaces;

namespace DortaNix.Common.DataAssistance
{
    public class AutoAllocationWaitingHelper
    {
        /// <summary>
        /// Records that a consignment must wait for auto-allocation. If a Waiting entry already
        /// exists for the same agent and type, it is kept and nothing new is written. Every other
        /// Waiting entry for the client and consignment is cancelled, even when a match is found,
        /// because the loop runs to the end before returning.
        /// </summary>
        public static void InsertAutoAllocationWaiting(long idConsignment, long idClient, long agentUserId, AutoAllocationWaitingType waitingType, bool isPickup, DateTime triggerTime, long createdByIdUser)
        {
            AutoAllocationWaitingQuery waitingQuery = new AutoAllocationWaitingQuery();
            waitingQuery.Where(waitingQuery.IdClient.Equal(idClient),
                               waitingQuery.IdConsignment.Equal(idConsignment),
                              waitingQuery.AutoAllocationWaitingStatus.Equal(AutoAllocationWaitingStatus.Waiting.ToInt()));

            // The query and the new entry below are both pinned to the client's database group, so
            // the existing-entry check and the insert work on the same records.
            waitingQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            waitingQuery.ReadWriteDb();

            if (waitingQuery.GetRecordCount() > 0)
            {
                AutoAllocationWaitingCollection existingWaitingAllocationCollection = new AutoAllocationWaitingCollection();
                existingWaitingAllocationCollection.Load(waitingQuery);

                bool isWaitingDone = false;
                foreach (AutoAllocationWaiting z in existingWaitingAllocationCollection)
                {
                    // only allow one entry, remove existing
                    if (z.AutoAllocationAgentUserId.GetValueOrDefault(0) == agentUserId && z.AutoAllocationWaitingType.GetValueOrDefault(0) == waitingType.ToInt())
                    {
                        isWaitingDone = true;
                    }
                    else
                    {
                        z.AutoAllocationWaitingStatus = AutoAllocationWaitingStatus.Cancelled.ToInt();
                        z.Save();
                    }
                }

                if (isWaitingDone)
                {
                    return;
                }
            }

            // Reached when there were no Waiting entries, or none matched both agent and type. The
            // new entry starts as Waiting, with the given trigger time and a UTC creation stamp.
            AutoAllocationWaiting newWaitingEntry = new AutoAllocationWaiting();
            newWaitingEntry.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            newWaitingEntry.IdClient = idClient;
            newWaitingEntry.IdConsignment = idConsignment;
            newWaitingEntry.AutoAllocationWaitingStatus = AutoAllocationWaitingStatus.Waiting.ToInt();
            newWaitingEntry.AutoAllocationWaitingType = waitingType.ToInt();
            newWaitingEntry.AutoAllocationAgentUserId = agentUserId;
            newWaitingEntry.AutoAllocationWaitingTriggerTime = triggerTime;
            newWaitingEntry.AutoAllocationWaitingIsPickup = isPickup;
            newWaitingEntry.AutoAllocationCreatedIdUser = createdByIdUser;
            newWaitingEntry.AutoAllocationCreatedDateTime = DateTime.UtcNow;
            newWaitingEntry.Save();
        }

        /// <summary>
        /// Returns true when the allocation may proceed now. A missing start or end period (null or
        /// MinValue) means there is no window, so assignment is allowed. Otherwise a false result
        /// also writes a waiting entry triggered at the window's next start.
        /// </summary>
        public static bool AllowAssignment(AutoAllocation autoAllocation, long idConsignment, long idClient, long agentUserId, AutoAllocationWaitingType waitingType, bool isPickup, long createdByIdUser)
        {
            DateTime nowUTC = DateTime.UtcNow;

            if (autoAllocation.AutoAllocationStartPeriod.GetValueOrDefault(DateTime.MinValue) == DateTime.MinValue
                || autoAllocation.AutoAllocationEndPeriod.GetValueOrDefault(DateTime.MinValue) == DateTime.MinValue)
            {
                return true;
            }

            // A stored start later than the stored end marks a window that crosses midnight, such
            // as 22:00 to 06:00, so the start is pulled back one day below.
            bool spanDayFlag = false;
            if (autoAllocation.AutoAllocationStartPeriod.GetValueOrDefault(DateTime.MinValue) > autoAllocation.AutoAllocationEndPeriod.GetValueOrDefault(DateTime.MinValue))
            {
                spanDayFlag = true;
            }

            var tzi = new ClientHelper().GetClientTimeZone(idClient);

            var startTime = autoAllocation.AutoAllocationStartPeriod.GetValueOrDefault(DateTime.MinValue);
            var endTime = autoAllocation.AutoAllocationEndPeriod.GetValueOrDefault(DateTime.MinValue);

            // Only the hour and minute of the stored periods are used: they are placed on today's
            // UTC date and passed through ConvertTimeToUtc with the client's time zone.
            startTime = DateTime.UtcNow.Date.AddHours(startTime.Hour).AddMinutes(startTime.Minute).ConvertTimeToUtc(tzi);
            endTime = DateTime.UtcNow.Date.AddHours(endTime.Hour).AddMinutes(endTime.Minute).ConvertTimeToUtc(tzi);

            if (spanDayFlag)
            {
                startTime = startTime.AddDays(-1);
            }

            // Rolls the window forward one day at a time until its end is not before now. Example
            // with a UTC client, a 22:00–06:00 window and today D: the window starts as D-1 22:00
            // to D 06:00. At D 12:00 both bounds are past, so it becomes D 22:00 to D+1 06:00; now
            // is before the start, so a waiting entry triggered at D 22:00 is written. At D 23:00
            // the same shift leaves now inside the window and true is returned.
            while (startTime < nowUTC && (endTime) < nowUTC)
            {
                startTime = startTime.AddDays(1);
                endTime = endTime.AddDays(1);
            }

            if (startTime <= nowUTC && (endTime) >= nowUTC)
            {
                return true;
            }
            else
            {
                InsertAutoAllocationWaiting(idConsignment, idClient, agentUserId, waitingType, isPickup, startTime, createdByIdUser);
                return false;
            }
        }
    }
}
