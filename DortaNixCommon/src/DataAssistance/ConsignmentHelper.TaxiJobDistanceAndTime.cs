/*
 * Computes and stores a taxi job's travel distance and time, plus some smaller consignment
 * queries. UpdateConsignmentDistanceAndTimeForTaxiJobs resolves a consignment to its parent and
 * fills in the pre-start and post-end legs if they are missing. It then walks the stops produced
 * by GetOrderedListTaxiJobsPodBasedOnPodsDate, summing distance and time leg by leg, and writes
 * the totals back to the parent. The ordered stop list puts delivered stops first, by
 * proof-of-delivery date, followed by stops still outstanding. The other methods compute
 * extra-charge approval state, rebuild a consignment's dangerous-goods id list, mark on-device
 * jobs completed and check for recent status changes.
 */
using BusinessObjects;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        public static void UpdateConsignmentDistanceAndTimeForTaxiJobs(long idConsignment)
        {
            // The calculation runs only after a fixed 300 ms pause, and the consignment is loaded
            // only after that pause.
            Thread.Sleep(300);
            Consignment consignment = new Consignment();
            // Nothing is done when the id does not load or the client lacks the optimal route
            // module.
            if (consignment.LoadByPrimaryKey(idConsignment) && GeneralHelper.OptimalRouteModuleEnabled(consignment.IdClient ?? 0))
            {
                var parentIdConsignment = idConsignment;
                // A child job is swapped for its parent, so every total below is computed and
                // saved on the parent, whichever stop triggered the call.
                if ((consignment.ConsignmentParentIdConsignment ?? 0) > 0)
                {
                    parentIdConsignment = consignment.ConsignmentParentIdConsignment ?? 0;
                    consignment = new Consignment();
                    consignment.LoadByPrimaryKey((parentIdConsignment));
                }

                // With one stop or none there is no leg between stops, so the stored figures are
                // left untouched.
                if ((consignment.ConsignmentTaxiStopCount ?? 0) <= 1)
                {
                    return;
                }


                // When the client prices consignments and the system-generated customer price row
                // is locked, the stored distance and time are not changed.
                if (GeneralHelper.PriceModuleModuleEnabled(consignment.IdClient ?? 0))
                {
                    var priceEntityForConsignment =
                        PriceHelper.GetSystemGeneratedPriceRow(parentIdConsignment,
                            PriceType.ConsignmentServiceCustomer, 0);

                    if (priceEntityForConsignment.PriceIsLocked ?? false)
                    {
                        return;
                    }
                }

                // The pre-start and post-end legs are fetched only while one of them is still
                // null, and this block then saves the consignment once.
                if (consignment.ConsignmentTaxiPreStartDistance == null ||
                    consignment.ConsignmentTaxiPostEndDistance == null)
                {
                    long idClient = consignment.IdClient ?? 0;
                    // Both extra legs are measured against the address point of the consignment's
                    // headport-from zone.
                    long zoneIdAddressPoint = ZoneHelper.GetZoneIdAddressPoint(idClient, consignment.HeadportFromIdZone ?? 0);
                    var senderIdAddressPoint = consignment.SenderIdAddressPoint ?? 0;
                    long acIdAddressPoint = 0;
                    var consignmentSenderIdSuburb = consignment.SenderIdSuburb ?? 0;
                    // A pre-start distance of -1 is treated like null and fetched again; a result
                    // is stored only when its distance is above zero.
                    if (consignment.ConsignmentTaxiPreStartDistance == null || consignment
                            .ConsignmentTaxiPreStartDistance == -1)
                    {
                        var distanceTimeRow = DistanceMatrixHelper.GetDistanceTime(consignment.IdClient ?? 0,
                            zoneIdAddressPoint, senderIdAddressPoint, acIdAddressPoint, consignmentSenderIdSuburb);

                        if (distanceTimeRow != null && distanceTimeRow.Distance > 0)
                        {
                            consignment.ConsignmentTaxiPreStartDistance = distanceTimeRow.Distance;
                            consignment.ConsignmentTaxiPreStartTime = distanceTimeRow.Time;
                        }
                    }

                    if (consignment.ConsignmentTaxiPostEndDistance == null)
                    {
                        // The post-end leg is known only once every stop is delivered; until then
                        // this returns null and the field stays null, so a later call tries again.
                        var lastPodDateAllCompleted =
                            GetLastTaxiJobsBasedOnPodsDateAllCompleted(consignment.IdClient ?? 0, parentIdConsignment);

                        if (lastPodDateAllCompleted != null)
                        {
                            var consignmentReceiverIdSuburb = lastPodDateAllCompleted.ConsignmentData.ReceiverIdSuburb ?? 0;
                            var consignmentReceiverIdAddressPoint = lastPodDateAllCompleted.ConsignmentData.ReceiverIdAddressPoint ?? 0;

                            var distanceTimeRow = DistanceMatrixHelper.GetDistanceTime(consignment.IdClient ?? 0,
                                zoneIdAddressPoint, consignmentReceiverIdAddressPoint, acIdAddressPoint,
                                consignmentReceiverIdSuburb);
                            // Unlike the pre-start leg, any returned row is stored here, even one
                            // with zero distance.
                            if (distanceTimeRow != null)
                            {
                                consignment.ConsignmentTaxiPostEndDistance = distanceTimeRow.Distance;
                                consignment.ConsignmentTaxiPostEndTime = distanceTimeRow.Time;
                            }
                        }
                    }
                    consignment.Save();
                }

                // Each adjacent pair in this list is one leg. For stops A, B, C the legs are A to
                // B and B to C, and the first stop adds nothing on its own.
                var getOrderedListTaxiJobsPodBasedOnPodsDate =
                    GetOrderedListTaxiJobsPodBasedOnPodsDate(consignment.IdClient ?? 0, parentIdConsignment);

                decimal distance = 0;
                decimal time = 0;
                TaxiTruckJobListOrderedDto previousTaxiTruckJobListOrderedDto = null;
                foreach (var taxiTruckJobListOrderedDto in getOrderedListTaxiJobsPodBasedOnPodsDate)
                {
                    if (previousTaxiTruckJobListOrderedDto != null)
                    {
                        long originIdAddressPoint;

                        // A pickup stop sits at the sender's location and a delivery stop at the
                        // receiver's. The same rule picks the destination's address point and
                        // suburb below.
                        if (!previousTaxiTruckJobListOrderedDto.IsPickup)
                        {
                            originIdAddressPoint = (previousTaxiTruckJobListOrderedDto.ConsignmentData.ReceiverIdAddressPoint ?? 0);
                        }
                        else
                        {
                            originIdAddressPoint = (previousTaxiTruckJobListOrderedDto.ConsignmentData.SenderIdAddressPoint ?? 0);
                        }

                        long originIdSuburb;

                        if (!previousTaxiTruckJobListOrderedDto.IsPickup)
                        {
                            originIdSuburb = (previousTaxiTruckJobListOrderedDto.ConsignmentData.ReceiverIdSuburb ?? 0);
                        }
                        else
                        {
                            originIdSuburb = (previousTaxiTruckJobListOrderedDto.ConsignmentData.SenderIdSuburb ?? 0);
                        }


                        long destinationIdAddressPoint;
                        if (!taxiTruckJobListOrderedDto.IsPickup)
                        {
                            destinationIdAddressPoint = (taxiTruckJobListOrderedDto.ConsignmentData.ReceiverIdAddressPoint ?? 0);
                        }
                        else
                        {
                            destinationIdAddressPoint = (taxiTruckJobListOrderedDto.ConsignmentData.SenderIdAddressPoint ?? 0);
                        }


                        long destinationIdSuburb;
                        if (!taxiTruckJobListOrderedDto.IsPickup)
                        {
                            destinationIdSuburb = (taxiTruckJobListOrderedDto.ConsignmentData.ReceiverIdSuburb ?? 0);
                        }
                        else
                        {
                            destinationIdSuburb = (taxiTruckJobListOrderedDto.ConsignmentData.SenderIdSuburb ?? 0);
                        }

                        var distanceTimeRow = DistanceMatrixHelper.GetDistanceTime(consignment.IdClient ?? 0,
                            originIdAddressPoint, destinationIdAddressPoint, originIdSuburb,
                            destinationIdSuburb);
                        // A leg with no distance row adds neither distance nor time.
                        if (distanceTimeRow != null)
                        {
                            distance += distanceTimeRow.Distance;
                            // Measured time is used only when both stops have a proof-of-delivery
                            // row. For example, PODs at 10:00 and 10:45 add 45 minutes. A
                            // 540-minute gap is at least 500, so the leg's matrix time is added
                            // instead.
                            if (previousTaxiTruckJobListOrderedDto.IsComplete && taxiTruckJobListOrderedDto.IsComplete && previousTaxiTruckJobListOrderedDto.ConsignmentPodData != null && taxiTruckJobListOrderedDto.ConsignmentPodData != null)
                            {
                                var timeSpend = taxiTruckJobListOrderedDto.ConsignmentPodData.ConsignmentPodDate
                                    .Subtract(previousTaxiTruckJobListOrderedDto.ConsignmentPodData.ConsignmentPodDate);
                                if (timeSpend.TotalMinutes < 500)
                                {
                                    //500 min period to make sure the incomplete or arrival pods dont affect it. Else keep it using the time from google
                                    time += (decimal)taxiTruckJobListOrderedDto.ConsignmentPodData.ConsignmentPodDate
                                        .Subtract(previousTaxiTruckJobListOrderedDto.ConsignmentPodData.ConsignmentPodDate)
                                        .TotalMinutes;
                                }
                                else
                                {
                                    time += distanceTimeRow.Time;
                                }
                            }
                            else
                            {
                                time += distanceTimeRow.Time;
                            }
                        }
                    }

                    previousTaxiTruckJobListOrderedDto = taxiTruckJobListOrderedDto;
                }

                // The first-to-last fields cover only the legs between stops. The optional
                // pre-start and post-end legs are added after they are stored.
                consignment.ConsignmentTaxiFirstToLastTime = time;
                consignment.ConsignmentTaxiFirstToLastDistance = distance;

                // Example: stop legs total 12.5 and the post-end leg is 3, so with the post-end
                // flag set the rating distance is 15.5.
                if (consignment.ConsignmentTaxiIncPostEnd ?? false)
                {
                    distance = distance + (consignment.ConsignmentTaxiPostEndDistance ?? 0);
                    time = time + (consignment.ConsignmentTaxiPostEndTime ?? 0);
                }

                if (consignment.ConsignmentTaxiIncPreStart ?? false)
                {
                    distance = distance + (consignment.ConsignmentTaxiPreStartDistance ?? 0);
                    time = time + (consignment.ConsignmentTaxiPreStartTime ?? 0);
                }
                consignment.ConsignmentAgentDeliveryTimeForRating = time;
                consignment.ConsignmentTimeForRating = time;

                // For the client id held in Consts.AllaRoIdClient, only the rating time fields are
                // written, and the rating distance fields keep their stored values.
                if (consignment.IdClient != Consts.AllaRoIdClient)
                {
                    consignment.ConsignmentAgentDeliveryDistanceForRating = distance;
                    consignment.ConsignmentDistanceForRating = distance;
                }

                consignment.Save();
            }
        }

        /// <summary>
        /// Returns the last stop only when every expected stop has a proof of delivery. Outstanding
        /// stops are appended after the delivered ones, so a complete final entry means none is
        /// outstanding.
        /// </summary>
        private static TaxiTruckJobListOrderedDto GetLastTaxiJobsBasedOnPodsDateAllCompleted(long idClient, long parentIdConsignment)
        {
            var getOrderedListTaxiJobsPodBasedOnPodsDate = GetOrderedListTaxiJobsPodBasedOnPodsDate(idClient, parentIdConsignment);

            // A parent with no matching, non-cancelled consignments gives an empty list, and null
            // is returned.
            if (getOrderedListTaxiJobsPodBasedOnPodsDate.Count <= 0)
            {
                return null;
            }

            if (getOrderedListTaxiJobsPodBasedOnPodsDate.Last().IsComplete)
            {
                return getOrderedListTaxiJobsPodBasedOnPodsDate.Last();
            }

            return null;
        }

        /// <summary>
        /// Builds one entry per stop for the parent and its non-cancelled children of the given
        /// client. First come entries for each qualifying POD row in POD date order, marked
        /// complete. Then come entries for expected stops that have no such row, in
        /// consignment-number order, marked incomplete. Entries are numbered from 1 in the order
        /// they are added.
        /// </summary>
        private static List<TaxiTruckJobListOrderedDto> GetOrderedListTaxiJobsPodBasedOnPodsDate(long idClient, long parentIdConsignment)
        {
            var orderedListTaxiJobsPodBasedOnPodsDate = new List<TaxiTruckJobListOrderedDto>();

            var consignmentPodQuery = new ConsignmentPodQuery("q");

            var consignmentQuery2 = new ConsignmentQuery("q2");
            consignmentQuery2.Where(consignmentQuery2.Or(consignmentQuery2.IdConsignment.Equal(parentIdConsignment),
                    consignmentQuery2.ConsignmentParentIdConsignment.Equal(parentIdConsignment)),
                consignmentQuery2.IdClient.Equal(idClient), consignmentQuery2.ConsignmentStatus.NotEqual(ConsignmentStatus.Cancelled.ToString()));
            consignmentQuery2.OrderBy(consignmentQuery2.ConsignmentNumber.Ascending);

            var con1 = new ConsignmentCollection();
            con1.Load(consignmentQuery2);
            // Consignments are keyed by id, so POD rows and expected-stop keys can be joined back
            // to their consignment data.
            Dictionary<long, Consignment> d1 = new Dictionary<long, Consignment>();
            var expectedPods = new List<string>();
            foreach (var consignment in con1)
            {
                if (!d1.ContainsKey(consignment.IdConsignment))
                {
                    d1.Add(consignment.IdConsignment, consignment);
                }

                // A stop key is the consignment id followed by P for a pickup or D for a delivery.
                // For example, a parent 100 with a pickup request and children 101 and 102 gives
                // keys 100P, 101D and 102D.
                if (consignment.IsPickupRequest ?? false)
                {
                    if (!expectedPods.Contains(consignment.IdConsignment + "P"))
                    {
                        expectedPods.Add(consignment.IdConsignment + "P");
                    }
                }

                // The parent itself never gets a delivery stop; only its children do.
                if (!expectedPods.Contains(consignment.IdConsignment + "D") && parentIdConsignment != consignment.IdConsignment)
                {
                    expectedPods.Add(consignment.IdConsignment + "D");
                }
            }

            // A new query for the same consignment set, selecting only ids, is used as the
            // sub-select for the POD filter.
            consignmentQuery2 = new ConsignmentQuery("q2");
            consignmentQuery2.Select(consignmentQuery2.IdConsignment);
            consignmentQuery2.Where(consignmentQuery2.Or(consignmentQuery2.IdConsignment.Equal(parentIdConsignment),
                    consignmentQuery2.ConsignmentParentIdConsignment.Equal(parentIdConsignment)),
                consignmentQuery2.IdClient.Equal(idClient), consignmentQuery2.ConsignmentStatus.NotEqual(ConsignmentStatus.Cancelled.ToString()));

            // Only PODs of type Complete, Signed on Paper or Short count as a stop being done.
            consignmentPodQuery.Where(consignmentPodQuery.IdConsignment.In(consignmentQuery2),
                consignmentPodQuery.Or(consignmentPodQuery.ConsignmentPodType.Equal("Complete"), consignmentPodQuery.ConsignmentPodType.Equal("Signed on Paper"), consignmentPodQuery.ConsignmentPodType.Equal("Short")));
            consignmentPodQuery.OrderBy(consignmentPodQuery.ConsignmentPodDate.Ascending);

            var cpodc = new ConsignmentPodCollection();
            cpodc.Load(consignmentPodQuery);

            var index = 1;
            foreach (var consignmentPod in cpodc)
            {
                // A POD for a consignment that is not in the loaded set is skipped.
                if (d1.ContainsKey(consignmentPod.IdConsignment ?? 0))
                {
                    // Several qualifying PODs for the same stop each add an entry, but the stop's
                    // key is removed from the expected list only once.
                    var key = (consignmentPod.IdConsignment ?? 0) + ((consignmentPod.ConsignmentPodPickupRelated ?? false) ? "P" : "D");
                    var conn = d1[consignmentPod.IdConsignment ?? 0];
                    var taxiTruckJobListOrderedDto = new TaxiTruckJobListOrderedDto
                    {
                        Index = index++,
                        ConsignmentData = conn,
                        ConsignmentPodData = consignmentPod,
                        IsComplete = true,
                        IsPickup = consignmentPod.ConsignmentPodPickupRelated ?? false
                    };
                    if (expectedPods.Contains(key))
                    {
                        expectedPods.Remove(key);
                    }
                    orderedListTaxiJobsPodBasedOnPodsDate.Add(taxiTruckJobListOrderedDto);
                }
            }

            // Whatever keys remain have no qualifying POD. From the example above, if only 100P
            // and 101D were delivered, 102D is appended here as an incomplete delivery.
            foreach (var s in expectedPods)
            {
                var consignmentIdRaw = 0L;
                var isPickup = false;
                // The letter decides the stop type, and the id is read from what remains after
                // that letter is removed.
                if (s.Contains("P"))
                {
                    consignmentIdRaw = s.Replace("P", "").ToLong();
                    isPickup = true;
                }
                else if (s.Contains("D"))
                {
                    consignmentIdRaw = s.Replace("D", "").ToLong();
                }

                if (d1.ContainsKey(consignmentIdRaw))
                {
                    var taxiTruckJobListOrderedDto = new TaxiTruckJobListOrderedDto
                    {
                        Index = index++,
                        ConsignmentData = d1[consignmentIdRaw],
                        IsComplete = false,
                        IsPickup = isPickup
                    };
                    orderedListTaxiJobsPodBasedOnPodsDate.Add(taxiTruckJobListOrderedDto);
                }
            }

            return orderedListTaxiJobsPodBasedOnPodsDate;
        }

        /// <summary>
        /// Derives an approval state from the first extra-charge row loaded whose agent or customer
        /// price detail id equals the argument. No matching row means Unapproved.
        /// </summary>
        public static ConsignmentExtraChargeApprovalState GetConsignmentExtraChargeApprovalState(long idPriceDetail)
        {
            var consignmentExtraChargeQuery = new ConsignmentExtraChargeQuery();

            consignmentExtraChargeQuery.Where(consignmentExtraChargeQuery.Or(consignmentExtraChargeQuery.AgentIdPriceDetail.Equal(idPriceDetail),
                consignmentExtraChargeQuery.CustomerIdPriceDetail.Equal(idPriceDetail)));

            consignmentExtraChargeQuery.Select(consignmentExtraChargeQuery.ConsignmentExtraChargeStatus,
                consignmentExtraChargeQuery.ConsignmentExtraChargeApprovalRequired);



            var cecCollection = new ConsignmentExtraChargeCollection();
            cecCollection.Load(consignmentExtraChargeQuery);

            if (cecCollection.Count > 0)
            {
                var consignmentExtraCharge = cecCollection[0];

                // A not-approved status, including one pending an export check, means Rejected no
                // matter what the approval-required flag holds.
                if (consignmentExtraCharge.ConsignmentExtraChargeStatus ==
                    ConsignmentExtraChargeStatus.NotApproved.ToString() ||
                    consignmentExtraCharge.ConsignmentExtraChargeStatus ==
                    ConsignmentExtraChargeStatus.NotApprovedPendingExportCheck.ToString())
                {
                    return ConsignmentExtraChargeApprovalState.Rejected;
                }

                // A null approval-required flag counts as required, so only an explicit false
                // gives Approved.
                if (consignmentExtraCharge.ConsignmentExtraChargeApprovalRequired ?? true)
                {
                    return ConsignmentExtraChargeApprovalState.Unapproved;
                }

                return ConsignmentExtraChargeApprovalState.Approved;
            }

            return ConsignmentExtraChargeApprovalState.Unapproved;
        }

        /// <summary>
        /// Collects the distinct dangerous-goods ids from the consignment's active row summaries
        /// and passes them on as a comma-separated list. When there are none it passes "--".
        /// </summary>
        public static void CheckDgFromItems(long idConsignment, long idClient)
        {
            var consignmentRowSummaryQuery = new ConsignmentRowSummaryQuery();
            // The query is flagged with ReadWriteDb before it is filtered and loaded.
            consignmentRowSummaryQuery.ReadWriteDb();
            consignmentRowSummaryQuery.Where(consignmentRowSummaryQuery.IdConsignment.Equal(idConsignment),
                consignmentRowSummaryQuery.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt()),
                consignmentRowSummaryQuery.ConsignmentRowIdDangerousGoods.IsNotNull());
            consignmentRowSummaryQuery.Select(consignmentRowSummaryQuery.ConsignmentRowIdDangerousGoods,
                consignmentRowSummaryQuery.ConsignmentRowIdDangerousGoods2);

            var summaryCollection = new ConsignmentRowSummaryCollection();
            summaryCollection.Load(consignmentRowSummaryQuery);
            var idDgList = string.Empty;

            // A null second id is added as 0. For example, rows (5, null) and (7, 5) give "5,0,7".
            foreach (var summary in summaryCollection)
            {
                // Both columns are checked against the whole ids already in the list, so each id
                // is added only once.
                if (!idDgList.Split(',').Contains((summary.ConsignmentRowIdDangerousGoods ?? 0) + ""))
                {
                    idDgList += (idDgList == string.Empty ? "" : ",") + (summary.ConsignmentRowIdDangerousGoods ?? 0);
                }
                if (!idDgList.Split(',').Contains((summary.ConsignmentRowIdDangerousGoods2 ?? 0) + ""))
                {
                    idDgList += (idDgList == string.Empty ? "" : ",") + (summary.ConsignmentRowIdDangerousGoods2 ?? 0);
                }
            }

            if (idDgList == string.Empty)
            {
                idDgList = "--";
            }

            DangerousGoodsHelper.UpdateDangerousGoodsIdList(idConsignment, idClient, idDgList);
        }

        /// <summary>
        /// Sets driver-completed on the user's active on-device records for this consignment whose
        /// pickup flag matches the argument, with null read as false. Each record is saved one at a
        /// time.
        /// </summary>
        public static void MarkConsignmentOnDeviceComplete(long idClient, long idUser, long idConsignment, bool isPickupRequest)
        {
            var consignmentOnDeviceQuery = new ConsignmentOnDeviceQuery();

            consignmentOnDeviceQuery.Where(consignmentOnDeviceQuery.IdConsignment.Equal(idConsignment),
                consignmentOnDeviceQuery.IdClient.Equal(idClient), consignmentOnDeviceQuery.IdUser.Equal(idUser),
                consignmentOnDeviceQuery.Status.Equal(ConsignmentOnDeviceStatus.Active.ToInt()));

            var cecCollection = new ConsignmentOnDeviceCollection();
            cecCollection.Load(consignmentOnDeviceQuery);


            foreach (var consignmentExtraCharge in cecCollection)
            {
                if ((consignmentExtraCharge.ConsignmentOnDevicePickupReq ?? false) == isPickupRequest)
                {
                    consignmentExtraCharge.ConsignmentOnDeviceDriverCompleted = true;
                    consignmentExtraCharge.Save();
                }
            }
        }

        /// <summary>
        /// Uses a default window that starts 12 hours before the current UTC time.
        /// </summary>
        public static bool DoesConsignmentStatusAlreadyExist(long idClient, long idConsignment, ConsignmentStatus status)
        {
            return DoesConsignmentStatusAlreadyExist(idClient, idConsignment, status, DateTime.UtcNow.AddHours(-12));
        }

        /// <summary>
        /// True when at least one status change to the given status was recorded strictly after the
        /// given UTC time for this consignment and client.
        /// </summary>
        public static bool DoesConsignmentStatusAlreadyExist(long idClient, long idConsignment, ConsignmentStatus status, DateTime checkFromDateTimeUtc)
        {
            var consignmentStatusChangeQuery = new ConsignmentStatusChangeQuery();
            consignmentStatusChangeQuery.Where(consignmentStatusChangeQuery.IdConsignment.Equal(idConsignment),
                consignmentStatusChangeQuery.ConsignmentStatusChangeDate.GreaterThan(checkFromDateTimeUtc),
                consignmentStatusChangeQuery.ConsignmentCurrentStatus.Equal(status.ToInt()),
                consignmentStatusChangeQuery.IdClient.Equal(idClient));
            return consignmentStatusChangeQuery.GetRecordCount() > 0;
        }
    }
}
