/*
 * Static helpers for consignments. They turn a typed list of consignment numbers into a loaded
 * collection, read the newest status-change rows of one consignment to answer questions about its
 * recent history, copy scan state from a child consignment's items onto the matching parent items,
 * build a new consignment from an existing one through the import pipeline, and reload and save a
 * consignment's status summary. The methods share no state: each builds its own EntitySpaces query
 * or entity. The copy path runs in a fixed order: merge the parent into an import DTO, fill
 * suburbs and active rows, clear identity, move the dates onto today, run data checks, validate,
 * then import.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// Tokens are matched only within idClient. Empty tokens are skipped and a repeated token
        /// is kept once, so the input "A1\nB2,A1" queries for {A1, B2}. The comparison is
        /// case-sensitive, so "a1" and "A1" are both kept. Rows come back in database order, not
        /// input order.
        /// </summary>
        public static ConsignmentCollection ConvertConNumberStringToCollection(Int64 idClient, string idConList)
        {
            ConsignmentCollection consignments = new ConsignmentCollection();
            List<string> distinctNumbers = new List<string>();

            // "\r\n" is replaced before "\n" so a Windows line break becomes a single comma. In
            // the other order a stray "\r" would stay attached to the next token.
            foreach (var item in idConList.Replace("\r\n", ",").Replace("\n", ",").TokeniseCsvString())
            {
                if (item != string.Empty)
                {
                    if (!distinctNumbers.Contains(item))
                    {
                        distinctNumbers.Add(item);
                    }
                }
            }

            // With no usable numbers, no query runs and an empty collection is returned.
            if (distinctNumbers.Count > 0)
            {
                ConsignmentQuery q = new ConsignmentQuery();
                q.Where(q.IdClient.Equal(idClient),
                    q.ConsignmentNumber.In(distinctNumbers.ToArray()));
                consignments.Load(q);
            }

            return consignments;
        }

        /// <summary>
        /// Reads up to the five newest status changes, newest first. The first change not triggered
        /// by idUser ends the walk with false. The first AccountHold-to-Assigned change returns
        /// true. So the result is true only if that move is within the latest five and every newer
        /// change was by the same user. A null trigger user reads as 0.
        /// </summary>
        public static bool DidUserMoveFromAccountHold(Int64 idConsignment, Int64 idUser)
        {
            ConsignmentStatusChangeQuery cscq = new ConsignmentStatusChangeQuery();
            cscq.Where(cscq.IdConsignment.Equal(idConsignment));
            cscq.OrderBy(cscq.IdConsignmentStatusChange.Descending);
            // Page 1 of size 5, ordered descending, limits the scan to the five latest changes.
            cscq.es.PageNumber = 1;
            cscq.es.PageSize = 5;
            cscq.Select(
                        cscq.ConsignmentCurrentStatus,
                        cscq.ConsignmentLastStatus,
                        cscq.ConsignmentTriggeredByIdUser
                    );

            ConsignmentStatusChangeCollection cscc = new ConsignmentStatusChangeCollection();
            cscc.Load(cscq);

            foreach (var item in cscc)
            {
                //Check the change was triggered by the user.
                if (item.ConsignmentTriggeredByIdUser.GetValueOrDefault(0) != idUser)
                {
                    return false;
                }

                //check for assigned event.
                if (item.ConsignmentLastStatus == DortaNix.Common.Enumerator.ConsignmentStatus.AccountHold.ToInt()
                    && item.ConsignmentCurrentStatus == DortaNix.Common.Enumerator.ConsignmentStatus.Assigned.ToInt())
                {
                    return true;
                }

            }

            return false;
        }

        /// <summary>
        /// Returns the newest current status among the latest five changes that is neither Assigned
        /// nor PendingOnDelivery. For example, if the history is Created, Booked, Assigned,
        /// PendingOnDelivery (oldest first), Booked comes back. With no history, or when all five
        /// are Assigned or PendingOnDelivery, Created is returned.
        /// </summary>
        public static DortaNix.Common.Enumerator.ConsignmentStatus StatusBeforeLoaded(Int64 idConsignment)
        {
            ConsignmentStatusChangeQuery cscq = new ConsignmentStatusChangeQuery();
            cscq.Where(cscq.IdConsignment.Equal(idConsignment));
            cscq.OrderBy(cscq.IdConsignmentStatusChange.Descending);
            cscq.es.PageNumber = 1;
            cscq.es.PageSize = 5;
            cscq.Select(
                        cscq.ConsignmentCurrentStatus,
                        cscq.ConsignmentLastStatus,
                        cscq.ConsignmentTriggeredByIdUser
                    );

            ConsignmentStatusChangeCollection cscc = new ConsignmentStatusChangeCollection();
            cscc.Load(cscq);

            foreach (var item in cscc)
            {   
                if (item.ConsignmentCurrentStatus != DortaNix.Common.Enumerator.ConsignmentStatus.Assigned.ToInt()
                    && item.ConsignmentCurrentStatus != DortaNix.Common.Enumerator.ConsignmentStatus.PendingOnDelivery.ToInt())
                {
                    // The stored integer status is converted back to the enum.
                    return item.ConsignmentCurrentStatus.ToEnum<DortaNix.Common.Enumerator.ConsignmentStatus> ();
                }
            }

            return DortaNix.Common.Enumerator.ConsignmentStatus.Created;
        }

        /// <summary>
        /// Only parent items are changed and saved; child items are only read. Parent and child may
        /// sit in different database groups, so each query is forced to the group assigned to its
        /// own client. Only items whose status is null or Active take part.
        /// </summary>
        public static void ReplicateScanItemStatus(Int64 idClientParent, Int64 idClientChild, Int64 idConsignmentParent, Int64 idConsignmentChild)
        {
            //check if vlaues exist.
            if (idClientChild <= 0 || idClientParent <= 0
                || idConsignmentChild <= 0 || idConsignmentParent <= 0)
            {
                // Any non-positive id ends the call before any query runs or anything is saved.
                return;
            }

            //Load Items on both.

            //of parent.
            ConsignmentItemQuery parentItems = new ConsignmentItemQuery();
            parentItems.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClientParent).ToInt());
            parentItems.Where(parentItems.IdConsignment.Equal(idConsignmentParent),
                                                                parentItems.Or(
                                                                                parentItems.ConsignmentItemStatus.IsNull(),
                                                                                parentItems.ConsignmentItemStatus.Equal(DortaNix.Common.Enumerator.ConsignmentItemStatus.Active.ToInt())
                                                                               )
                            );
            ConsignmentItemCollection colParentItems = new ConsignmentItemCollection();
            colParentItems.Load(parentItems);

            //of Child.
            ConsignmentItemQuery childItems = new ConsignmentItemQuery();
            childItems.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClientChild).ToInt());
            childItems.Where(childItems.IdConsignment.Equal(idConsignmentChild),
                childItems.Or(
                                childItems.ConsignmentItemStatus.IsNull(),
                                childItems.ConsignmentItemStatus.Equal(DortaNix.Common.Enumerator.ConsignmentItemStatus.Active.ToInt())
                                )
                                );
            ConsignmentItemCollection colChildItems = new ConsignmentItemCollection();
            colChildItems.Load(childItems);

            // Each parent item is compared with every child item until the first match, which is
            // used alone because every path inside the match ends in break.
            foreach (ConsignmentItem item in colParentItems)
            {
                foreach (ConsignmentItem child in colChildItems)
                {
                    //look at the blankets and the alternate code.
                    if (item.ConsignmentScanCode.ToUpper() == child.ConsignmentScanCode.ToUpper()
                        || (item.ConsignmentAlternateScanCode != string.Empty && child.ConsignmentAlternateScanCode != string.Empty
                        && item.ConsignmentAlternateScanCode.ToUpper() == child.ConsignmentAlternateScanCode.ToUpper())
                        || (((item.ConsignmentAlternateScanCode != string.Empty &&
                                item.ConsignmentAlternateScanCode.ToUpper() == child.ConsignmentScanCode.ToUpper()))
                                || (child.ConsignmentAlternateScanCode != string.Empty &&
                                item.ConsignmentScanCode.ToUpper() == child.ConsignmentAlternateScanCode.ToUpper())))
                    {
                        //Check what to replicate.
                        if (item.ConsignmentScanItemStatus == "Unknown" && child.ConsignmentScanItemStatus != "Unknown")
                        {
                            // The status is copied before the scan-time checks, so it sticks even
                            // when a later break skips the time copy. A parent status that is not
                            // "Unknown" is never overwritten.
                            item.ConsignmentScanItemStatus = child.ConsignmentScanItemStatus;
                        }

                        // A child that has never been scanned gives no scan details, and the break
                        // stops other children from being tried for this parent item.
                        if (child.ConsignmentItemLastScanTime == null)
                        {
                            break;
                        }

                        //Only copy when there is a newscan
                        if (item.ConsignmentItemLastScanTime != null
                            && item.ConsignmentItemLastScanTime.HasValue
                            && item.ConsignmentItemLastScanTime.Value >= child.ConsignmentItemLastScanTime.Value)
                        {
                            break;
                        }

                        item.ConsignmentItemLastScanTime = child.ConsignmentItemLastScanTime;
                        item.ConsignmentItemLastScanType = child.ConsignmentItemLastScanType;
                        item.ConsginmentItemLastScanLoc1 = child.ConsginmentItemLastScanLoc1;

                        break;
                    }
                }
            }

            //save and move on.
            colParentItems.Save();
        }

        /// <summary>
        /// Builds an import DTO from the parent and passes it through the same data checks,
        /// validation and import used for imported manifests, all under the parent's client. The
        /// result of the import is returned. Client ids default to 0 when null.
        /// </summary>
        public static DortaNix.Common.Dto.ImportResultDto CopyConsignment(BusinessObjects.Consignment parentConsignment, DortaNix.Common.Enumerator.ConsignmentCreatedType consignmentCreatedType)
        {
            ClientHelper chdto = new ClientHelper();
            // The DTO is created with the client's default time culture, which affects how string
            // values are read during the merges.
            DortaNix.Common.ImportFramework.Consignments.ConsignmentImportDto consignCi = new ImportFramework.Consignments.ConsignmentImportDto(
                chdto.GetClientDefaultTimeCultureDto(parentConsignment.IdClient.GetValueOrDefault(0)));

            //get parent.
            consignCi.Merge(parentConsignment, new Dto.MergeOptionsDto { PreserverDestinationValues = false, ConvertFromStringToPrimitiveIfRequired = true });
            // Merge overwrites the DTO with the parent's values, so the expected delivery and
            // first-scan dates are reset here and do not carry over to the copy.
            consignCi.ConsignExpectedDeliveryDate = DateTime.MinValue;
            consignCi.ConsignExpectedFirstScanDate = DateTime.MinValue;

            //load sender suburb details
            BusinessObjects.Suburbs su = DortaNix.Common.DataAssistance.SuburbHelper.GetSuburb(parentConsignment.SenderIdSuburb.GetValueOrDefault(0));
            // If a suburb is not found, the sender or receiver suburb, postcode and state keep
            // whatever Merge left there.
            if (su != null)
            {
                consignCi.SenderSuburb = su.Suburb;
                consignCi.SenderPostcode = su.Postcode;
                consignCi.SenderState = su.State;
            }

            //load receiver suburb details
            su = DortaNix.Common.DataAssistance.SuburbHelper.GetSuburb(parentConsignment.ReceiverIdSuburb.GetValueOrDefault(0));
            if (su != null)
            {
                consignCi.ReceiverSuburb = su.Suburb;
                consignCi.ReceiverPostcode = su.Postcode;
                consignCi.ReceiverState = su.State;
            }

            //clear rows,. just take the useful bits.
            foreach (BusinessObjects.ConsignmentRowSummary consignmentRowImportDto in parentConsignment.ConsignmentRowSummaryCollectionByIdConsignment)
            {
                // A row with a null status is treated as Active. Rows with any other status are
                // not copied.
                if (consignmentRowImportDto.ConsignmentRowSummaryStatus.GetValueOrDefault(DortaNix.Common.Enumerator.ConsignmentItemStatus.Active.ToInt())
                    == DortaNix.Common.Enumerator.ConsignmentItemStatus.Active.ToInt())
                {
                    DortaNix.Common.ImportFramework.Consignments.ConsignmentRowImportDto consignmentRowImport = new ImportFramework.Consignments.ConsignmentRowImportDto();
                    consignmentRowImport.Merge(consignmentRowImportDto, new Dto.MergeOptionsDto { PreserverDestinationValues = false, ConvertFromStringToPrimitiveIfRequired = true });
                    consignCi.Rows.Add(consignmentRowImport);
                }
            }

            //cleanup the copy, new consignment, so empty out number and unique id. Also id consignment to empty.
            consignCi.Number = string.Empty;
            consignCi.UniqueId = string.Empty;
            consignCi.NewUniqueId = string.Empty;
            consignCi.ForceIdConsignmentMergeTo = 0;
            consignCi.IdConsignment = 0;

            // The new consignment is dated today in the client's time zone, with the time of day
            // dropped.
            consignCi.Date = DateTime.UtcNow.ConvertTimeFromUtc(new ClientHelper().GetClientTimeZone(parentConsignment.IdClient.GetValueOrDefault(0))).Date;

            consignCi.ConsignmentCreatedType = consignmentCreatedType;

            consignCi.CustomerIdentifier = parentConsignment.CustomerName;
            consignCi.CustomerName = new ClientHelper().GetClientName(parentConsignment.ConsignCustomerIdClient.GetValueOrDefault(0));
            // The flags are written as "y" or an empty string.
            consignCi.PickupRequest = parentConsignment.IsPickupRequest.GetValueOrDefault(false) ? "y" : "";
            consignCi.VipConsignment = parentConsignment.ConsignmentVip.GetValueOrDefault(false) ? "y" : "";

            //calc days bet
            double daysBetweenPickUpAndDelivery = 0.0;
            // A year of 2000 or earlier counts as unset. The gap uses whole dates: a pickup on the
            // 3rd at 16:00 and a booking on the 5th at 09:00 give 2 days.
            if (parentConsignment.ConsignmentPickupBookingTime.HasValue
                && parentConsignment.ConsignmentPickupBookingTime.Value.Year > 2000
                && parentConsignment.ConsignmentBookingDateTime.HasValue
                && parentConsignment.ConsignmentBookingDateTime.Value.Year > 2000)
            {
                daysBetweenPickUpAndDelivery = parentConsignment.ConsignmentBookingDateTime.Value.Date.Subtract(parentConsignment.ConsignmentPickupBookingTime.Value.Date).TotalDays;
            }

            //dates
            if (parentConsignment.ConsignmentPickupBookingTime.HasValue && parentConsignment.ConsignmentPickupBookingTime.Value.Year > 2000)
            {
                // Keeps the parent's pickup hour and minute but places them on the new Date. If
                // that moment less one day is still later than DateTime.UtcNow, it is moved back
                // one day.
                consignCi.ConsignmentPickupBookingTime = consignCi.Date.Date.AddHours(parentConsignment.ConsignmentPickupBookingTime.Value.Hour)
                    .AddMinutes(parentConsignment.ConsignmentPickupBookingTime.Value.Minute);

                if (consignCi.ConsignmentPickupBookingTime.AddDays(-1) > DateTime.UtcNow)
                {
                    consignCi.ConsignmentPickupBookingTime = consignCi.ConsignmentPickupBookingTime.AddDays(-1);
                }
            }

            if (parentConsignment.ConsignmentBookingDateTime.HasValue
                && parentConsignment.ConsignmentBookingDateTime.Value.Year > 2000)
            {
                // The booking time is moved onto the new Date the same way as pickup, including
                // the one-day step back.
                consignCi.ConsignmentBookingDateTime = consignCi.Date.Date.AddHours(parentConsignment.ConsignmentBookingDateTime.Value.Hour)
                    .AddMinutes(parentConsignment.ConsignmentBookingDateTime.Value.Minute);

                if (consignCi.ConsignmentBookingDateTime.AddDays(-1) > DateTime.UtcNow)
                {
                    consignCi.ConsignmentBookingDateTime = consignCi.ConsignmentBookingDateTime.AddDays(-1);
                }

                //Add days bet
                if (daysBetweenPickUpAndDelivery > 0)
                {
                    // Restores the parent's gap after the shift. For example, with Date 10 June, a
                    // parent booking at 14:30 and a gap of 2 days, the booking becomes 12 June
                    // 14:30. A zero or negative gap leaves the booking on Date.
                    consignCi.ConsignmentBookingDateTime = consignCi.ConsignmentBookingDateTime.AddDays(daysBetweenPickUpAndDelivery);
                }
            }

            //Run checks.
            new DortaNix.Common.ImportFramework.Consignments.DataLookupConsignmentImport()
                        .DataChecksConsignmentManfiest(parentConsignment.IdClient.GetValueOrDefault(0), consignCi, 0, null);

            //validate the import.
            new DortaNix.Common.ImportFramework.Consignments.ValidateConsignmentImport()
                .ValidateConsignmentManfiest(parentConsignment.IdClient.GetValueOrDefault(0), consignCi);

            //Import
            return new ConsignmentHelper().ImportConsignment(parentConsignment.IdClient.GetValueOrDefault(0), 0, consignCi, 
            false, 0);

        }

        /// <summary>
        /// Loads the consignment by key, hands it to the overload that takes the entity, then saves
        /// it. An unknown id does nothing and saves nothing.
        /// </summary>
        public static void UpdateConsignmentStatusSummary(Int64 idConsignment)
        {
            var consignment = new BusinessObjects.Consignment();
            if (consignment.LoadByPrimaryKey(idConsignment))
            {
                UpdateConsignmentStatusSummary(consignment);
                consignment.Save();
            }
        }
    }
}
