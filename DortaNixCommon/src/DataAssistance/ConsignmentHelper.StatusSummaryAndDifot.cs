/*
 * Recomputes a consignment's one-line status summary and, for delivered consignments, decides
 * whether it was delivered in full on time (DIFOT) and, if not, why.
 * UpdateConsignmentStatusSummary takes one of two paths. Completed or delivered consignments that
 * are not pickup requests get a "Completed" summary and a DIFOT check against an expected delivery
 * deadline. All others get a summary built from the latest proof of delivery, POD image and scan
 * event. When the DIFOT check fails, DiscoverDifotIssue picks a reason from the consignment's edit
 * history and driver status changes, and the results are written onto fields of the passed
 * Consignment.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Dto;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Enumerator;
using CsvHelper;

#endregion

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        #region DIFOT

        /// <summary>
        /// Changes con in place. Unless an exception occurs first, it sets
        /// ConsignmentStatusSummary. On the delivered path it may also fill the first complete
        /// date, the expected delivery dates, the transit time text, the DIFOT flag and the
        /// exception code. On the other path it may clear IsPickupRequest and change the service
        /// status. Exceptions are logged and swallowed, so fields assigned before a failure stay
        /// changed and the summary may be left as it was.
        /// </summary>
        public static void UpdateConsignmentStatusSummary(Consignment con)
        {
            try
            {
                // Later pieces are joined with ", " only once this is non-empty, so the first
                // piece found has no leading comma.
                string conStatus = string.Empty;

                ClientHelper clientHelper = new ClientHelper();
                // Client-specific culture used to format every date written into the summary.
                TimeCultureDto timeCultureDto = clientHelper.GetClientDefaultTimeCultureDto(con.IdClient.GetValueOrDefault());

                // Stays null unless the DIFOT check below runs, so a consignment whose DIFOT flag
                // is already stored keeps that stored result.
                bool? isDifot = null;
                ConsignmentDifotException? difotException = null;

                // Only completed or delivered consignments that are not pickup requests are judged
                // for DIFOT. Pickup requests fall through to the POD and scan summary even when
                // completed.
                if ((con.ConsignmentStatus == ConsignmentStatus.Completed.ToString() ||
                     con.ConsignmentStatus == ConsignmentStatus.Delivered.ToString()) &&
                    !con.IsPickupRequest.GetValueOrDefault())
                {
                    // A completion date recorded in the future is pulled back to the current UTC
                    // time, so the lateness check below cannot see a future completion.
                    if (con.ConsignmentDeliveryFirstCompleteDate.GetValueOrDefault(DateTime.Today) > DateTime.UtcNow)
                    {
                        con.ConsignmentDeliveryFirstCompleteDate = DateTime.UtcNow;
                    }

                    // Gives "Completed" plus the first completion date in the client's simple date
                    // format; a missing date is shown as today.
                    conStatus = String.Format("Completed {0}",
                            con.ConsignmentDeliveryFirstCompleteDate.GetValueOrDefault(DateTime.Today).ToString_SimpleDate(
                                timeCultureDto));

                    // DIFOT is worked out only once; an already-stored value is never recalculated
                    // here.
                    if (!con.ConsignmentDeliveredInFullOnTime.HasValue)
                    {
                        if (!con.ConsignExpectedDeliveryDate.HasValue)
                        {
                            // Default deadline when none was supplied: two calendar days after the
                            // consignment date, moved forward past weekends and the client's
                            // public holidays. Example: consigned Thursday, +2 gives Saturday, and
                            // skipping Saturday and Sunday lands on Monday unless Monday is a
                            // holiday.
                            DateTime calcStartDate = con.ConsignmentDate.AddDays(2).Date;
                            while (PublicHolidayHelper.IsPublicHoliday(calcStartDate,
                                       con.IdClient.GetValueOrDefault()) ||
                                   calcStartDate.DayOfWeek == DayOfWeek.Sunday ||
                                   calcStartDate.DayOfWeek == DayOfWeek.Saturday)
                            {
                                calcStartDate = calcStartDate.AddDays(1);
                            }

                            //5pm close of day
                            calcStartDate = calcStartDate.AddHours(17)
                                .ConvertTimeToUtc(
                                    clientHelper.GetClientTimeZone(con.IdClient.GetValueOrDefault()));

                            // The fallback deadline is stored as 5pm client local time converted
                            // to UTC, and the transit time text is set to the ContactOffice system
                            // issue because no deadline was supplied.
                            con.ConsignExpectedDeliveryDate = calcStartDate;
                            con.ConsignmentTransitTimeText =
                                ConsignmentTransitTimeTextSystemIssues.ContactOffice.ToDisplayName();
                        }

                        // The minimum expected date defaults to the expected date, which may have
                        // just been computed above.
                        if (!con.ConsignExpectedDeliveryDateMin.HasValue)
                        {
                            con.ConsignExpectedDeliveryDateMin = con.ConsignExpectedDeliveryDate;
                        }

                        //Check we have a customer close date/time
                        DateTime deliveryDate = con.ConsignExpectedDeliveryDate.GetValueOrDefault();
                        if (con.ConsignmentDeliveryCloseTime.HasValue)
                        {
                            // A receiver close time later than the deadline's time of day moves
                            // the deadline to that close time on the same date; an earlier close
                            // time leaves it alone. Example: a 07:00 deadline with a 16:30 close
                            // time becomes 16:30.
                            DateTime compareTime = deliveryDate.Date.AddHours(con.ConsignmentDeliveryCloseTime.GetValueOrDefault().Hour).AddMinutes(con.ConsignmentDeliveryCloseTime.GetValueOrDefault().Minute);
                            if (compareTime > deliveryDate)
                            {
                                deliveryDate = compareTime;
                            }
                        }

                        // MinValue means no later appointment was found.
                        DateTime actualDeliveryDate = DateTime.MinValue;
                        // A booking or redelivery date later than the deadline replaces it. When
                        // both are later, the redelivery date wins because it is checked second,
                        // even if it is earlier than the booking.
                        if (con.ConsignmentBookingDateTime.HasValue && con.ConsignmentBookingDateTime.Value > deliveryDate)
                        {
                            actualDeliveryDate = con.ConsignmentBookingDateTime.Value;
                        }

                        if (con.ConsignmentRedeliveryDate.HasValue && con.ConsignmentRedeliveryDate.Value > deliveryDate)
                        {
                            actualDeliveryDate = con.ConsignmentRedeliveryDate.Value;
                        }

                        if (actualDeliveryDate != DateTime.MinValue)
                        {
                            //lets check we are not starting at earliest time on date and set to 5pm if so
                            DateTime midnightClientTime = clientHelper.GetMidnightUtcForClient(con.IdClient.GetValueOrDefault());
                            // A date-only appointment stored as client midnight in UTC has the
                            // same hour as GetMidnightUtcForClient, so 17 hours are added to move
                            // it to 5pm client time. Example: a midnight stored at 14:00 UTC
                            // becomes 07:00 UTC the next day.
                            if (actualDeliveryDate.Hour == midnightClientTime.Hour)
                            {
                                actualDeliveryDate = actualDeliveryDate.AddHours(17);
                            }

                            // The same close-time adjustment as for the original deadline, applied
                            // to the appointment.
                            if (con.ConsignmentDeliveryCloseTime.HasValue)
                            {
                                DateTime compareTime = actualDeliveryDate.Date.AddHours(con.ConsignmentDeliveryCloseTime.GetValueOrDefault().Hour).AddMinutes(con.ConsignmentDeliveryCloseTime.GetValueOrDefault().Minute);
                                if (compareTime > actualDeliveryDate)
                                {
                                    actualDeliveryDate = compareTime;
                                }
                            }

                            deliveryDate = actualDeliveryDate;
                        }

                        // A delivery is late only when its first completion falls more than four
                        // hours after the deadline. Example: a 07:00 UTC deadline allows
                        // completion up to 11:00 UTC, so 11:30 fails. A recorded short delivery
                        // fails whatever the timing, and a missing completion date is compared as
                        // today's date.
                        DateTime allowedMaxDate = deliveryDate.AddHours(4);
                        if (allowedMaxDate < con.ConsignmentDeliveryFirstCompleteDate.GetValueOrDefault(DateTime.Today) ||
                            con.ConsignmentHasHadShortDel.GetValueOrDefault())
                        {
                            // Set only when the ignore-hours rule rescues a late delivery, so the
                            // failure branch below is skipped.
                            bool newDifotResult = false;
                            //Check Ignore hours 
                            if (ClientHelper.ClientCustomerDifotIgnoreHours(con.IdClient.GetValueOrDefault(),
                                    con.ConsignCustomerIdClient.GetValueOrDefault()))
                            {
                                // For client/customer pairs set to ignore hours, a late delivery
                                // that was not short still passes when it was completed on or
                                // before the deadline's calendar day in client local time.
                                // Example: a 5pm deadline met at 10pm the same local day passes.
                                if (!con.ConsignmentHasHadShortDel.GetValueOrDefault())
                                {
                                    //not previously set to false by short del so we are delivered in full
                                    TimeZoneInfo clientTimeZoneInfo =
                                        clientHelper.GetClientTimeZone(con.IdClient.GetValueOrDefault());
                                    DateTime expectedDeliveryDateClientTimeZone =
                                        deliveryDate.ConvertTimeFromUtc(clientTimeZoneInfo);
                                    DateTime firstCompleteDateClientTimeZone = con
                                        .ConsignmentDeliveryFirstCompleteDate.GetValueOrDefault(DateTime.UtcNow)
                                        .ConvertTimeFromUtc(clientTimeZoneInfo);

                                    // Only the calendar dates are compared; the times of day are
                                    // dropped.
                                    if (expectedDeliveryDateClientTimeZone.Date >=
                                        firstCompleteDateClientTimeZone.Date)
                                    {
                                        isDifot = true;
                                        newDifotResult = true;
                                    }
                                }
                            }

                            if (newDifotResult)
                            {
                                //SKIP following calc                                    
                            }
                            else
                            {
                                // Failure path: records not-DIFOT and asks DiscoverDifotIssue for
                                // the reason, passing the adjusted deadline.
                                isDifot = false;
                                difotException = DiscoverDifotIssue(con, deliveryDate);
                            }
                        }
                        else
                        {
                            // Completed within the four-hour grace window and not short-delivered.
                            isDifot = true;
                        }
                    }
                }
                else
                {
                    //Look for POD
                    ConsignmentPodQuery consignmentPODQuery = new ConsignmentPodQuery();
                    // Finds the latest non-deleted POD: ordered by highest IdConsignmentPod, with
                    // a page size of 1 so only that row is loaded.
                    consignmentPODQuery.Where(consignmentPODQuery.IdConsignment == con.IdConsignment,
                        consignmentPODQuery.ConsignmentPodStatus != ConsignmentPodStatus.Deleted.ToString());
                    consignmentPODQuery.OrderBy(consignmentPODQuery.IdConsignmentPod.Descending);
                    consignmentPODQuery.ReadWriteDb();
                    consignmentPODQuery.es.PageNumber = 1;
                    consignmentPODQuery.es.PageSize = 1;
                    ConsignmentPodCollection consignmentPodCollection = new ConsignmentPodCollection();
                    consignmentPodCollection.Load(consignmentPODQuery);

                    // POD types that count as a finished pickup.
                    List<string> completeStatuses = new List<string>() { "Signed on Paper", "Complete", "Futile Pickup" };
                    if (consignmentPodCollection.Count > 0)
                    {
                        // The format order puts the PU/DEL marker between type and date, for
                        // example "Complete DEL" followed by the date.
                        conStatus += (conStatus == string.Empty ? "" : ", ") + String.Format(
                            "{0} {2} {1}", consignmentPodCollection[0].ConsignmentPodType,
                            consignmentPodCollection[0].ConsignmentPodDate.ToString_SimpleDate(timeCultureDto),
                            consignmentPodCollection[0].ConsignmentPodPickupRelated.GetValueOrDefault()
                                ? "PU"
                                : "DEL");
                        
                        //Update related pickup POD/consignments
                        if (con.IsPickupRequest.GetValueOrDefault())
                        {
                            // For pickup requests, any POD triggers an update of the related
                            // pickups, flagged when the consignment was created by pickup
                            // consolidation.
                            UpdateRelatedPickupCompleteConsolidated(con.IdClient.GetValueOrDefault(), con.IdConsignment,
                                    con.ConsignmentCreatedType.GetValueOrDefault(ConsignmentCreatedType.Unknown
                                        .ToInt()) ==
                                    ConsignmentCreatedType.PickupConsolidation.ToInt());

                            //Set pickup request flag to false on client completion
                            if (consignmentPodCollection[0].ConsignmentPodPickupRelated.GetValueOrDefault() &&
                                completeStatuses.Contains(consignmentPodCollection[0].ConsignmentPodType))
                            {
                                // A finished pickup POD ends the pickup request and sets the
                                // service status to pending auto assignment. With IsPickupRequest
                                // false, a later call on this consignment once it is completed or
                                // delivered takes the DIFOT path.
                                con.IsPickupRequest = false;
                                con.ConsignmentServiceStatus =
                                    (int)ConsignmentServiceStatus.PendingAutoAssignment;
                            }
                        }
                    }
                    else
                    {
                        //Look for POD image
                        ConsignmentImageQuery consignmentImageQuery = new ConsignmentImageQuery();
                        // The POD image is consulted only when no POD exists, taking the newest by
                        // IdConsignmentImage.
                        consignmentImageQuery.Where(consignmentImageQuery.IdConsignment == con.IdConsignment,
                            consignmentImageQuery.ConsignmentImageStatus != ConsignmentImageStatus.Deleted.ToString());
                        consignmentImageQuery.OrderBy(consignmentImageQuery.IdConsignmentImage.Descending);
                        consignmentImageQuery.ReadWriteDb();
                        consignmentImageQuery.es.PageNumber = 1;
                        consignmentImageQuery.es.PageSize = 1;
                        ConsignmentImageCollection consignmentImageCollection = new ConsignmentImageCollection();
                        consignmentImageCollection.Load(consignmentImageQuery);

                        if (consignmentImageCollection.Count > 0)
                        {
                            // Gives the image type, "(Image)", the date and then PU/DEL; unlike
                            // the POD text, the marker comes last.
                            conStatus += (conStatus == string.Empty ? "" : ", ") + String.Format("{0}(Image) {1} {2}",
                                consignmentImageCollection[0].ConsignmentImageType,
                                consignmentImageCollection[0].ConsignmentImageCreatedDate
                                    .ToString_SimpleDate(timeCultureDto),
                                consignmentImageCollection[0].ConsignmentImagePickupRelated.GetValueOrDefault()
                                    ? "PU"
                                    : "DEL");
                        }
                    }

                    //scans
                    if (con.ConsignmentUniqueItemScanCount.GetValueOrDefault(0) > 0)
                    {
                        // The scan lookup is skipped when no unique items have been scanned; the
                        // newest event is chosen by ScanDate.
                        ScanEventQuery scanEventQuery = new ScanEventQuery();
                        scanEventQuery.Where(scanEventQuery.IdClient == con.IdClient,
                            scanEventQuery.IdConsignment == con.IdConsignment);
                        scanEventQuery.OrderBy(scanEventQuery.ScanDate.Descending);
                        scanEventQuery.ReadWriteDb();
                        scanEventQuery.es.PageSize = 1;
                        scanEventQuery.es.PageNumber = 1;
                        ScanEventCollection scanEventCollection = new ScanEventCollection();
                        scanEventCollection.Load(scanEventQuery);
                        if (scanEventCollection.Count > 0)
                        {
                            conStatus += (conStatus == string.Empty ? "" : ", ") + String.Format(
                                "Last scan {0} {1} {2}",
                                scanEventCollection[0].ScanType, scanEventCollection[0].ScanLocation,
                                scanEventCollection[0].ScanDate.ToString_SimpleDate(timeCultureDto));
                        }
                    }

                    if (con.ConsignmentUniqueItemScanCount.GetValueOrDefault(0) > 0)
                    {
                        // Reports unscanned items only when at least one item was scanned.
                        // Quantity 5 with 3 unique scans adds "Missing 2 scans"; with 0 scans
                        // nothing is added and the fallback text below applies.
                        if (con.ConsignmentTotalQty.GetValueOrDefault(0) > con.ConsignmentUniqueItemScanCount.GetValueOrDefault())
                        {
                            conStatus += (conStatus == string.Empty ? "" : ", ") + String.Format("Missing {0} scans", con.ConsignmentTotalQty.GetValueOrDefault(0) - con.ConsignmentUniqueItemScanCount.GetValueOrDefault());
                        }
                    }
                }

                // Reached only on the non-delivered path, since the delivered path always writes
                // "Completed ...".
                if (conStatus == string.Empty)
                {
                    conStatus = "No freight scanned";
                }

                con.ConsignmentStatusSummary = conStatus;

                // Written only when the check ran. An exception code is stored only for failures,
                // and a passing result leaves ConsignmentDifotException untouched.
                if (isDifot.HasValue)
                {
                    con.ConsignmentDeliveredInFullOnTime = isDifot.Value;
                    if (isDifot.Value == false && difotException.HasValue)
                    {
                        con.ConsignmentDifotException = difotException.Value.ToInt();
                    }
                }
            }
            catch (Exception er)
            {
                // Errors are logged rather than rethrown, so callers are not told that the update
                // failed.
                er.Log();
            }
        }

        /// <summary>
        /// Picks one DIFOT exception for a failed consignment, in priority order: a short delivery,
        /// then an address or suburb edit in the change history, then the latest driver-reported
        /// problem status. It returns OtherIssue when none of these apply.
        /// </summary>
        private static ConsignmentDifotException DiscoverDifotIssue(Consignment con,DateTime expectedDeliveryDate)
        {
            ConsignmentDifotException difotIssue = ConsignmentDifotException.OtherIssue;
            // A short delivery overrides any other evidence and skips both lookups.
            if (con.ConsignmentHasHadShortDel.GetValueOrDefault(false))
            {
                difotIssue = ConsignmentDifotException.SplitDelivery;
            }
            else
            {
                //1. Check for change address and suburb
                TimeCultureDto timeCultureDto = new ClientHelper().GetClientDefaultTimeCultureDto(con.IdClient.GetValueOrDefault());
                // Loads the change history for this consignment; the first change to a field whose
                // name contains "Suburb" or "Address" decides the reason.
                List<DataChangeListDto> lstDataChangeListDto = DataChangeHistoryHelper.PopulateChanges(con.IdClient.GetValueOrDefault(), "Consignment", new List<long>() { con.IdConsignment }, "Con", timeCultureDto);
                foreach (DataChangeListDto li in lstDataChangeListDto)
                {
                    if (li.Field.Contains("Suburb") || li.Field.Contains("Address"))
                    {
                        // Consignments created through an import rule blame the imported data; the
                        // others blame the address.
                        if (con.ConsignmentIdImportRule.GetValueOrDefault(0) > 0)
                        {
                            difotIssue = ConsignmentDifotException.WrongEdiData;
                        }
                        else
                        {
                            difotIssue = ConsignmentDifotException.IncorrectAddress;
                        }
                        break;
                    }
                }

                //2. Check for bad cust update events
                if (difotIssue == ConsignmentDifotException.OtherIssue)
                {
                    // Runs only when the history gave no answer. Loads non-cancelled status
                    // changes whose status is one of the listed driver-reported problems, oldest
                    // first.
                    ConsignmentStatusChangeCollection difotStatusesColl = new ConsignmentStatusChangeCollection();
                    ConsignmentStatusChangeQuery difotStatusesQry = new ConsignmentStatusChangeQuery("q");
                    difotStatusesQry.Where(difotStatusesQry.IdConsignment == con.IdConsignment,
                        difotStatusesQry.ConsignmentStatusChangeStatus != ConsignmentStatusChangeStatus.Cancelled.ToInt());
                    List<int> badDifotStatusesList = new List<int>()
                    {
                        ConsignmentStatus.MobileCardLeft.ToInt(),
                        ConsignmentStatus.MobileLocationClosed.ToInt(),
                        ConsignmentStatus.MobileOutOfTime.ToInt(),
                        ConsignmentStatus.MobileLocationNoParking.ToInt(),
                        ConsignmentStatus.MobileCheckAddress.ToInt(),
                        ConsignmentStatus.MobileRejected.ToInt(),
                        ConsignmentStatus.MobileUnsafeToLeave.ToInt(),
                        ConsignmentStatus.MobileDeclinedReattempt.ToInt(),
                        ConsignmentStatus.MobileUnableToAccessTrafficQueue.ToInt(),
                        ConsignmentStatus.MobileBookingRequired.ToInt(),
                        ConsignmentStatus.MobileShortDelivered.ToInt(),
                        ConsignmentStatus.MobileLeftAsInstructedShort.ToInt()
                    };
                    difotStatusesQry.Where(
                        difotStatusesQry.ConsignmentCurrentStatus.In(badDifotStatusesList.ToArray()));
                    difotStatusesQry.OrderBy(difotStatusesQry.ConsignmentStatusChangeDate.Ascending);
                    difotStatusesColl.Load(difotStatusesQry);

                    // Each match overwrites the result, so the most recent problem status wins.
                    // Example: a card left followed later by a rejection gives ConsignmentRefused.
                    foreach (ConsignmentStatusChange con1 in difotStatusesColl)
                    {
                        if (con1.ConsignmentCurrentStatus == ConsignmentStatus.MobileCardLeft.ToInt()
												|| con1.ConsignmentCurrentStatus == ConsignmentStatus.MobileLocationClosed.ToInt()
												|| con1.ConsignmentCurrentStatus == ConsignmentStatus.MobileUnsafeToLeave.ToInt())
                        {
                            difotIssue = ConsignmentDifotException.ReceiverNotPresent;
                        }
                        else if (con1.ConsignmentCurrentStatus == ConsignmentStatus.MobileCheckAddress.ToInt())
                        {
                            difotIssue = ConsignmentDifotException.IncorrectAddress;
                        }
                        else if (con1.ConsignmentCurrentStatus == ConsignmentStatus.MobileRejected.ToInt()
                                 || con1.ConsignmentCurrentStatus ==
                                 ConsignmentStatus.MobileDeclinedReattempt.ToInt())
                        {
                            difotIssue = ConsignmentDifotException.ConsignmentRefused;
                        }
                        else if (con1.ConsignmentCurrentStatus ==
                                 ConsignmentStatus.MobileLocationNoParking.ToInt()
                                 || con1.ConsignmentCurrentStatus ==
                                 ConsignmentStatus.MobileUnableToAccessTrafficQueue.ToInt()
                                 || con1.ConsignmentCurrentStatus ==
                                 ConsignmentStatus.MobileBookingRequired.ToInt())
                        {
                            difotIssue = ConsignmentDifotException.WeatherAccidents;
                        }
                        else if (con1.ConsignmentCurrentStatus == ConsignmentStatus.MobileShortDelivered.ToInt()
                                 || con1.ConsignmentCurrentStatus ==
                                 ConsignmentStatus.MobileLeftAsInstructedShort.ToInt())
                        {
                            difotIssue = ConsignmentDifotException.SplitDelivery;
                        }
                        else if (con1.ConsignmentCurrentStatus == ConsignmentStatus.MobileOutOfTime.ToInt())
                        {
                            // An out-of-time status maps back to OtherIssue, so a later
                            // out-of-time event replaces an earlier, more specific reason.
                            difotIssue = ConsignmentDifotException.OtherIssue;
                        }
                    }
                }
            }

            // Never null; it stays OtherIssue when no evidence is found.
            return difotIssue;
        }

        #endregion
    }
}
