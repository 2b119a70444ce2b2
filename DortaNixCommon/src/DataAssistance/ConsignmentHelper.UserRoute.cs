/*
 * Keeps the ETAs on a driver's route up to date. UpdateUserRoute writes TSP results onto the
 * user's device rows and their consignments. For each stop it stores the minutes from the start
 * and the base time those minutes count from. UpdateUserRouteExpectedArrivalTimes reads those
 * stored values back and shifts them by how early or late the driver reached an anchor stop. It
 * then refreshes ETAs and the pending notification checks. When the stored order no longer matches
 * rising arrival minutes, it asks TspProxy for new distances and hands the points to
 * UpdateUserRoute, with a per-day counter in user settings limiting how often.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.TravelSalesAlgorithm;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// Recomputes ETAs for the user's active device rows that come after the anchor stop
        /// idConsignment; an idConsignment of 0 makes the first timed row the anchor. Any exception
        /// is logged and swallowed, so callers get no signal that the update failed.
        /// </summary>
        public static void UpdateUserRouteExpectedArrivalTimes(long idClient, long idUser, long idConsignment)
        {
            try
            {
                // Not initiated, bypass
                if (!GeneralHelper.OptimalRouteModuleEnabled(idClient))
                {
                    return;
                }

                var cq = new ConsignmentOnDeviceQuery("q");
                cq.Where(cq.IdClient.Equal(idClient),
                    cq.IdUser.Equal(idUser),
                    cq.Status.Equal(ConsignmentOnDeviceStatus.Active.ToInt()),
                    cq.DateCreated.GreaterThan(DateTime.UtcNow.AddDays(-3))
                );

                // Route order matters here because the loop compares each row's arrival minutes
                // with those of the previous processed row.
                cq.OrderBy(cq.SortIndex.Ascending);

                var cc = new ConsignmentOnDeviceCollection();
                cc.Load(cq);

                var idConsignments = new List<long>();
                var consigns = new List<Consignment>();
                foreach (var c in cc)
                {
                    // A consignment can have more than one device row, such as a pickup and a
                    // delivery, so each id is collected once; a null id becomes 0.
                    if (!idConsignments.Contains(c.IdConsignment ?? 0))
                    {
                        idConsignments.Add(c.IdConsignment ?? 0);
                    }
                }

                if (idConsignments.Count > 0)
                {
                    // Narrows idConsignments to the consignments of this client that are still
                    // OnDelivery; only those get ETAs recalculated below.
                    var cq1 = new ConsignmentQuery("q1");
                    cq1.Where(cq1.IdConsignment.In(idConsignments.ToArray()),
                        cq1.IdClient.Equal(idClient),
                        cq1.ConsignmentStatus.Equal(ConsignmentStatus.OnDelivery.ToString()));

                    var cc1 = new ConsignmentCollection();
                    cc1.Load(cq1);

                    idConsignments = new List<long>();
                    var cDict = new Dictionary<long, Consignment>();
                    foreach (Consignment c in cc1)
                    {
                        if (!idConsignments.Contains(c.IdConsignment))
                        {
                            idConsignments.Add(c.IdConsignment);
                            cDict.Add(c.IdConsignment, c);
                        }
                    }

                    // Builds consigns in route order with one entry per matching device row, so a
                    // consignment with both a pickup and a delivery row appears twice. This list
                    // is what gets sent to TspProxy.
                    foreach (ConsignmentOnDevice c in cc)
                    {
                        if (cDict.ContainsKey(c.IdConsignment ?? 0))
                        {
                            consigns.Add(cDict[c.IdConsignment ?? 0]);
                        }
                    }
                }

                // baseArrivalTime and secDiff come from the anchor row. lastMins holds the arrival
                // minutes of the previous processed row, used to spot rows out of order. The id
                // lists and ETA dictionaries feed the saves after the loop.
                var appliedDepotTime = false;
                var baseArrivalTime = DateTime.MinValue;
                var minsDiff = 0;
                var secDiff = (double)0;
                var conIds = new List<long>();
                var deliveryEtaDict = new Dictionary<long, DateTime>();
                var pickupEtaDict = new Dictionary<long, DateTime>();
                var conIds1 = new List<long>();
                var lastMins = 0;
                var doNotModify = false;
                foreach (var c in cc)
                {
                    // Rows without stored timings cannot be shifted, so they are skipped and can
                    // never become the anchor. UpdateUserRoute clears these timings when TSP gives
                    // no arrival time.
                    if (c.ConsignmentOnDeviceBaseArrivalMins == null || c.ConsignmentOnDeviceArrivalMins == null)
                    {
                        continue;
                    }

                    // Only OnDelivery rows after the anchor are processed. The anchor itself is
                    // set in the else branch, and rows before it are ignored.
                    if (appliedDepotTime && idConsignments.Contains(c.IdConsignment ?? 0))
                    {
                        if (!doNotModify)
                        {
                            // Arrival minutes lower than the previous row's mean the stored order
                            // and the timings disagree, so a fresh distance calculation is
                            // considered.
                            if (c.ConsignmentOnDeviceArrivalMins < lastMins)
                            {
                                var tSettings = UserSettingsHelper.GetString(idUser, UserSettingsNames.RouteTravelDistRecalibrateCount)
                                    .Deserialize<DriverSortOptimisePeriodDto>();
                                if (tSettings == null)
                                {
                                    tSettings = new DriverSortOptimisePeriodDto();
                                }

                                // Works as a daily cap per user. The counter resets to 1 on a new
                                // UTC date and rises by one on each attempt; once it exceeds 5 on
                                // the same date, doNotModify stays set for the rest of this call
                                // and ETAs are only shifted.
                                if (tSettings.LastPerformedDate == DateTime.UtcNow.Date && tSettings.LastPerformedCountOnDate > 5)
                                {
                                    doNotModify = true;
                                }
                                else
                                {
                                    tSettings.LastPerformedCountOnDate++;
                                    if (tSettings.LastPerformedDate != DateTime.UtcNow.Date)
                                    {
                                        tSettings.LastPerformedDate = DateTime.UtcNow.Date;
                                        tSettings.LastPerformedCountOnDate = 1;
                                    }

                                    // The counter is saved before consigns is checked, so an
                                    // attempt is counted even when no recalculation follows.
                                    UserSettingsHelper.SetString(idUser, UserSettingsNames.RouteTravelDistRecalibrateCount,
                                        tSettings.Serialize());

                                    if (consigns.Count > 0)
                                    {
                                        // UpdateUserRoute runs with its defaults, so SortIndex is
                                        // kept and the new arrival minutes count from now.
                                        // Returning here skips every save below, and the next run
                                        // of this method reads the freshly stored timings.
                                        var newList = TspProxy.GetDistancesBetweenPoints(idClient, idUser, consigns).Points;
                                        UpdateUserRoute(idClient, idUser, newList);
                                        return;
                                    }
                                }
                            }
                        }

                        conIds.Add(c.IdConsignment ?? 0);
                        // Example: the anchor has base 08:00 and 30 arrival minutes, and it is now
                        // 08:40, so secDiff is 10. A later row with 50 arrival minutes gets 08:00
                        // + 10 + 50 = 09:00. The anchor's delay carries over to every later stop.
                        var eta = baseArrivalTime.AddMinutes(secDiff).AddMinutes(c.ConsignmentOnDeviceArrivalMins ?? 0);
                        // ETAs already in the past are left unchanged. They also do not update
                        // lastMins or the ETA dictionaries.
                        if (eta >= DateTime.UtcNow)
                        {
                            c.ConsignmentOnDeviceApproxArrivalTime = eta;
                            // A null service status counts as DriverLeavingDepot, so only rows
                            // explicitly Waiting move to a pending check.
                            if ((c.ConsignmentOnDeviceServiceStatus ?? ConsignmentOnDeviceServiceStatus.DriverLeavingDepot.ToInt()) ==
                                ConsignmentOnDeviceServiceStatus.Waiting.ToInt())
                            {
                                // Pickups and deliveries are checked against different consignment
                                // status markers. A pending check is set only when the matching
                                // 15- or 30-minute status is not yet recorded for the consignment.
                                if (c.ConsignmentOnDevicePickupReq ?? false)
                                {
                                    // An ETA up to 15 minutes from now picks the 15-minute check;
                                    // any later ETA picks the 30-minute check.
                                    if (eta <= DateTime.UtcNow.AddMinutes(15))
                                    {
                                        if (!ConsignmentHelper.DoesConsignmentStatusAlreadyExist(c.IdClient ?? 0, c.IdConsignment ?? 0,
                                            ConsignmentStatus.MobilePickupIn15Mins))
                                        {
                                            c.ConsignmentOnDeviceServiceStatus = ConsignmentOnDeviceServiceStatus.Pending15MinCheck.ToInt();
                                        }
                                    }
                                    else
                                    {
                                        if (!ConsignmentHelper.DoesConsignmentStatusAlreadyExist(c.IdClient ?? 0, c.IdConsignment ?? 0,
                                                ConsignmentStatus.MobilePickupIn30Mins))
                                        {
                                            c.ConsignmentOnDeviceServiceStatus = ConsignmentOnDeviceServiceStatus.Pending30MinCheck.ToInt();
                                        }
                                    }
                                }
                                else
                                {
                                    if (eta <= DateTime.UtcNow.AddMinutes(15))
                                    {
                                        if (!ConsignmentHelper.DoesConsignmentStatusAlreadyExist(c.IdClient ?? 0, c.IdConsignment ?? 0,
                                            ConsignmentStatus.MobileDeliveryIn15Mins))
                                        {
                                            c.ConsignmentOnDeviceServiceStatus = ConsignmentOnDeviceServiceStatus.Pending15MinCheck.ToInt();
                                        }
                                    }
                                    else
                                    {
                                        if (!ConsignmentHelper.DoesConsignmentStatusAlreadyExist(c.IdClient ?? 0, c.IdConsignment ?? 0,
                                                ConsignmentStatus.MobileDeliveryIn30Mins))
                                        {
                                            c.ConsignmentOnDeviceServiceStatus = ConsignmentOnDeviceServiceStatus.Pending30MinCheck.ToInt();
                                        }
                                    }
                                }
                            }

                            // Only the first ETA for each consignment is kept, separately for
                            // pickups and deliveries. These values are copied onto the
                            // consignments after the loop.
                            conIds1.Add(c.IdConsignment ?? 0);
                            if (c.ConsignmentOnDevicePickupReq ?? false)
                            {
                                if (!pickupEtaDict.ContainsKey(c.IdConsignment ?? 0))
                                {
                                    pickupEtaDict.Add(c.IdConsignment ?? 0, c.ConsignmentOnDeviceApproxArrivalTime.Value);
                                }
                            }
                            else
                            {
                                // In this branch PickupReq is null or false, so the condition
                                // holds and such rows are recorded as deliveries.
                                if (!c.ConsignmentOnDevicePickupReq ?? true)
                                {
                                    if (!deliveryEtaDict.ContainsKey(c.IdConsignment ?? 0))
                                    {
                                        deliveryEtaDict.Add(c.IdConsignment ?? 0, c.ConsignmentOnDeviceApproxArrivalTime.Value);
                                    }
                                }
                            }

                            lastMins = c.ConsignmentOnDeviceArrivalMins ?? 0;
                        }
                    }
                    else if (!appliedDepotTime && (idConsignment == c.IdConsignment || idConsignment == 0))
                    {
                        // The first timed row matching idConsignment becomes the anchor; it does
                        // not need to be OnDelivery. secDiff is the minutes from the anchor's
                        // stored ETA to now, positive when the driver is late.
                        appliedDepotTime = true;
                        lastMins = c.ConsignmentOnDeviceArrivalMins ?? 0;
                        minsDiff = lastMins;
                        baseArrivalTime = c.ConsignmentOnDeviceBaseArrivalMins ?? DateTime.MinValue;
                        secDiff = DateTime.UtcNow.Subtract(baseArrivalTime.AddMinutes(minsDiff)).TotalMinutes;
                    }
                }

                if (conIds.Count > 0)
                {
                    // Check POD is not done already, if it is then there isn't a need for change
                    var pq = new ConsignmentPodQuery();
                    // If this user recorded a proof of delivery in the last 16 hours for any
                    // recalculated consignment, both saves below are skipped and the whole update
                    // is discarded.
                    pq.Where(pq.IdConsignment.In(conIds), pq.IdUser.Equal(idUser), pq.ConsignmentPodDate.GreaterThanOrEqual(DateTime.UtcNow.AddHours(-16)));

                    if (pq.GetRecordCount() > 0)
                    {
                        appliedDepotTime = false;
                    }
                }

                // Nothing is saved unless an anchor was found and no recent proof of delivery
                // cleared the flag.
                if (appliedDepotTime)
                {
                    cc.Save();
                    if (conIds1.Count > 0)
                    {
                        // This reload has no client filter, and the loop below checks OnDelivery
                        // again on the freshly loaded rows.
                        var cq1 = new ConsignmentQuery();
                        cq1.Where(cq1.IdConsignment.In(conIds1.ToArray()));

                        var cc1 = new ConsignmentCollection();
                        cc1.Load(cq1);

                        foreach (var c in cc1)
                        {
                            if (c.ConsignmentStatus == ConsignmentStatus.OnDelivery.ToString())
                            {
                                // A consignment with both a pickup and a delivery ETA gets only
                                // the pickup ETA written.
                                if (pickupEtaDict.ContainsKey(c.IdConsignment))
                                {
                                    c.ConsignLatestPickupEta = pickupEtaDict[c.IdConsignment];
                                }
                                else if (deliveryEtaDict.ContainsKey(c.IdConsignment))
                                {
                                    c.ConsignLatestDeliveryEta = deliveryEtaDict[c.IdConsignment];
                                }
                            }
                        }

                        cc1.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any save already completed before the exception stays in place.
                ex.Log();
            }
        }

        /// <summary>
        /// Applies a TSP result list to the user's device rows and their consignments, then saves
        /// both collections once at the end. Each point is matched to a device row by consignment
        /// id plus pickup flag. leavingDepot starts the timings 15 minutes from now and marks unset
        /// service statuses as leaving the depot; updateSort copies the TSP order into SortIndex.
        /// </summary>
        public static void UpdateUserRoute(long idClient, long idUser, List<TspProxyResultPointDto> list, bool leavingDepot = false,
            bool updateSort = false)
        {
            var ids = new List<long>();
            foreach (var point in list)
            {
                // Points without a positive consignment id are never matched to a row, and
                // duplicate ids are collected once.
                if (point.IdConsignment > 0 && !ids.Contains(point.IdConsignment))
                {
                    ids.Add(point.IdConsignment);
                }
            }

            // An empty id list ends the call before any query or save.
            if (ids.Count <= 0)
            {
                return;
            }

            var q = new ConsignmentOnDeviceQuery();
            // Rows in the PendingActionDate status are included here as well as Active ones,
            // unlike in the ETA refresh.
            q.Where(q.IdClient.Equal(idClient),
                q.IdUser.Equal(idUser),
                q.Or(q.Status.Equal(ConsignmentOnDeviceStatus.Active.ToInt()),
                    q.Status.Equal(ConsignmentOnDeviceStatus.PendingActionDate.ToInt())),
                q.IdConsignment.In(ids.ToArray())
            );

            var cc = new ConsignmentOnDeviceCollection();
            cc.Load(q);

            var dict = new Dictionary<string, ConsignmentOnDevice>();
            var conDict = new Dictionary<long, Consignment>();
            foreach (var c in cc)
            {
                // The key joins the id to the pickup flag text; for example, id 42 with flag false
                // gives "42False", and a null flag counts as false. Only the first row per key is
                // kept, and the key must match the one built from each tspPoint below.
                if (!dict.ContainsKey((c.IdConsignment ?? 0) + c.ConsignmentOnDevicePickupReq.GetValueOrDefault(false).ToString()))
                {
                    dict.Add((c.IdConsignment ?? 0) + c.ConsignmentOnDevicePickupReq.GetValueOrDefault(false).ToString(), c);
                }

                // Rows with a null or 0 service status are marked DriverLeavingDepot only when
                // leavingDepot is true.
                if (leavingDepot && (c.ConsignmentOnDeviceServiceStatus ?? 0) == 0)
                {
                    c.ConsignmentOnDeviceServiceStatus = ConsignmentOnDeviceServiceStatus.DriverLeavingDepot.ToInt();
                }
            }

            var cc1 = new ConsignmentCollection();
            // ids is never empty at this point, so the consignments are always loaded.
            if (ids.Count > 0)
            {
                var cq = new ConsignmentQuery();
                cq.Where(cq.IdConsignment.In(ids.ToArray()));
                cc1.Load(cq);

                foreach (var c in cc1)
                {
                    if (!conDict.ContainsKey(c.IdConsignment))
                    {
                        conDict.Add(c.IdConsignment, c);
                    }
                }
            }

            // The base time is stored next to the arrival minutes, and
            // UpdateUserRouteExpectedArrivalTimes adds the two back together.
            var baseTime = DateTime.UtcNow;
            if (leavingDepot)
            {
                baseTime = DateTime.UtcNow.AddMinutes(15d);
            }

            foreach (var tspPoint in list)
            {
                // Points that match no device row are skipped. If a key appears twice in the list,
                // the later point overwrites the row again.
                if (dict.ContainsKey(tspPoint.IdConsignment + tspPoint.IsPickup.ToString()))
                {
                    var c = dict[tspPoint.IdConsignment + tspPoint.IsPickup.ToString()];
                    if (updateSort)
                    {
                        c.SortIndex = tspPoint.SortIndex;
                    }

                    // Only a non-empty comment replaces the existing temporary comment.
                    if (tspPoint.Comment != string.Empty)
                    {
                        c.RunsheetTempComment = tspPoint.Comment;
                    }

                    // Example: with leavingDepot at 09:00 the base time is 09:15, so 40 minutes
                    // from start gives an approximate arrival and consignment ETA of 09:55.
                    if (tspPoint.ApproxArrivalTimeFromStart > 0)
                    {
                        c.ConsignmentOnDeviceApproxArrivalTime =
                            baseTime.AddMinutes(tspPoint.ApproxArrivalTimeFromStart);
                        c.ConsignmentOnDeviceArrivalMins = tspPoint.ApproxArrivalTimeFromStart;
                        c.ConsignmentOnDeviceBaseArrivalMins = baseTime;

                        if (conDict.ContainsKey(tspPoint.IdConsignment))
                        {
                            var con = conDict[tspPoint.IdConsignment];

                            // Consignment ETAs change only while the consignment is OnDelivery or
                            // PendingOnDelivery, with the pickup flag choosing which ETA is set.
                            if (StringExtensions.IsEqual(con.ConsignmentStatus,
                                ConsignmentStatus.OnDelivery.ToString(), ConsignmentStatus.PendingOnDelivery.ToString()))
                            {
                                if (tspPoint.IsPickup)
                                {
                                    con.ConsignLatestPickupEta = baseTime.AddMinutes(tspPoint.ApproxArrivalTimeFromStart);
                                }
                                else
                                {
                                    con.ConsignLatestDeliveryEta = baseTime.AddMinutes(tspPoint.ApproxArrivalTimeFromStart);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With all three timing fields cleared, the ETA refresh skips this row
                        // from now on.
                        c.ConsignmentOnDeviceApproxArrivalTime = null;
                        c.ConsignmentOnDeviceArrivalMins = null;
                        c.ConsignmentOnDeviceBaseArrivalMins = null;

                        if (conDict.ContainsKey(tspPoint.IdConsignment))
                        {
                            var con = conDict[tspPoint.IdConsignment];

                            if (StringExtensions.IsEqual(con.ConsignmentStatus,
                                ConsignmentStatus.OnDelivery.ToString(), ConsignmentStatus.PendingOnDelivery.ToString()))
                            {
                                if (tspPoint.IsPickup)
                                {
                                    con.ConsignLatestPickupEta = null;
                                }
                                else
                                {
                                    con.ConsignLatestDeliveryEta = null;
                                }
                            }
                        }
                    }

                    // A distance of zero or less clears the stored distance.
                    if (tspPoint.DistanceFromStart > 0)
                    {
                        c.ConsignmentOnDeviceApproxDistance = tspPoint.DistanceFromStart;
                    }
                    else
                    {
                        c.ConsignmentOnDeviceApproxDistance = null;
                    }
                }
            }

            // Both collections are saved even when no point matched a row, which keeps any
            // leavingDepot status changes.
            cc.Save();
            cc1.Save();
        }
    }
}
