/*
 * Applies one requested status change to a single consignment, taking every input from instance
 * fields set before the call (the id, new status, change date, client, force and skip flags) and
 * reporting through result_SetStatusThread. A run first waits briefly while another run holds the
 * same id in the shared idConRunning set, then claims the id and loads the consignment from its
 * client's database group. It then passes a chain of guards that can reject the change with a
 * system comment. Next it adjusts dates, service status and device assignments, may swap in a
 * depot or transit status, and saves. Last, it writes a ConsignmentStatusChange history row, and
 * the finally block always releases the id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Used for accessing data for database table / view CONSIGNMENT.
    /// </summary>
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// Takes no parameters because every input is a field. result_SetStatusThread ends true
        /// whenever the consignment loads, including rejected and unchanged cases, and false only
        /// when the load fails. The runsheet early return and the exception path leave it at
        /// whatever value it already had.
        /// </summary>
        private void SetStatus()
        {
            // The id is copied once so that the wait loop, the lock, every query and the finally
            // cleanup all use the same value.
            long idConsignment = idConsignment_SetStatusThreaded;

            try
            {
                // GetCurrentUser is called twice, once for the display name and once for the id;
                // both values go into the history row and the device-record filters.
                string userName = UserSecurityDto.GetCurrentUser().DisplayName;
                long userId = UserSecurityDto.GetCurrentUser().IdUser;

                // A positive overrideIdUser replaces both the id and the name, so history rows and
                // device filters credit that user instead of the caller.
                if (overrideIdUser > 0)
                {
                    userId = overrideIdUser;
                    UserHelper uh = new UserHelper();
                    userName = uh.GetDisplayName(userId);
                }

                // Both the consignment and the history row get newStatus. Only the history row and
                // the alternate-status lookups use newStatusOverride.
                var newStatus = newStatus_SetStatusThreaded;
                DateTime waitTime = DateTime.UtcNow;
                // Polls every 200 ms while another run holds this id, for at most about two
                // seconds. For example, with waitTime at 0 s, the check at 2.2 s compares 0 with
                // 0.2 and stops. After the timeout the run goes on anyway, and the set is read
                // outside the lock here.
                while (idConRunning.Contains(idConsignment) && waitTime > DateTime.UtcNow.AddSeconds(-2))
                {
                    System.Threading.Thread.Sleep(200);
                }

                // The Contains check keeps the id from being added twice, so the set holds at most
                // one entry per consignment.
                lock (idConRunning)
                {
                    if (!idConRunning.Contains(idConsignment))
                        idConRunning.Add(idConsignment);
                }

                Consignment c = new Consignment();


                // The consignment is read from the database group assigned to statusIdClient. The
                // later queries use the same group where they force one.
                c.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(statusIdClient).ToInt());
                // When no row matches, control goes to the else branch and the result is false;
                // the finally still releases the id.
                if (c.LoadByPrimaryKey(idConsignment))
                {

                    //Runsheet consignments ignore assignment statuses
                    if (c.CustomerName == Consts.RunsheetCustomerName)
                    {
                        // For runsheet consignments, PendingOnDelivery and Assigned requests end
                        // here with no save, no history row and no result update.
                        if (newStatus == ConsignmentStatus.PendingOnDelivery || newStatus == ConsignmentStatus.Assigned)
                        {
                            return;
                        }
                    }

                    // Starts as the requested status so that a failed override lookup falls back
                    // to it.
                    ConsignmentStatus newStatusOverride = newStatus;

                    // GetOverrideStatus gets the status name, the pickup flag (null counts as
                    // false) and the client id (null counts as 0), and its string answer is parsed
                    // back to the enum. Any exception is logged and swallowed, leaving
                    // newStatusOverride equal to newStatus.
                    try
                    {
                        //Check Override
                        newStatusOverride = GetOverrideStatus(newStatus_SetStatusThreaded.ToString(), c.IsPickupRequest ?? false, c.IdClient ?? 0).ToEnum<ConsignmentStatus>();
                    }
                    catch (Exception ex1)
                    {
                        ex1.Log();
                    }

                    // The stored status string is parsed to the enum, and Holding is used when the
                    // stored value cannot be parsed.
                    ConsignmentStatus oldStatus = c.ConsignmentStatus.ToEnum(ConsignmentStatus.Holding);

                    // The comparison is against the requested status, not the override. A repeat
                    // request counts as success but saves nothing and writes no history row.
                    if (oldStatus == newStatus)
                    {
                        result_SetStatusThread = true;
                        return;
                    }

                    //CONSOLIDATION PART
                    if ((c.ConsignmentCreatedType ?? ConsignmentCreatedType.Unknown.ToInt()) == ConsignmentCreatedType.PickupConsolidation.ToInt())
                    {
                        if (!skipConsolidationLookup)
                        {
                            UpdateRelatedStatusPickupConsolidated(statusIdClient, c.IdConsignment, this);
                        }
                    }
                    //END CONSOLIDATION


                    bool msgStatus = false;
                    // A false value sends control to the failure comment below. It also turns off
                    // the device re-sync for InDepot, though the history row is still written.
                    bool allowed = true;

                    //For Mobile
                    List<int> mobileSkip = new List<int>
                    {
                        ConsignmentStatus.MobileBookingRequired.ToInt(),
                        ConsignmentStatus.MobileOutOfTime.ToInt(),
                        ConsignmentStatus.MobileCardLeft.ToInt(),
                        ConsignmentStatus.MobileCheckAddress.ToInt(),
                        ConsignmentStatus.MobileDeclinedReattempt.ToInt(),
                        ConsignmentStatus.MobileDeliveryIn15Mins.ToInt(),
                        ConsignmentStatus.MobileDeliveryIn30Mins.ToInt(),
                        ConsignmentStatus.MobileLeftAsInstructed.ToInt(),
                        ConsignmentStatus.MobileLocationClosed.ToInt(),
                        ConsignmentStatus.MobileUnableToAccessTrafficQueue.ToInt(),
                        ConsignmentStatus.MobileLocationNoParking.ToInt(),
                        ConsignmentStatus.MobilePickupComplete.ToInt(),
                        ConsignmentStatus.MobilePickupIn15Mins.ToInt(),
                        ConsignmentStatus.MobilePickupIn30Mins.ToInt(),
                        ConsignmentStatus.MobileRejected.ToInt(),
                        ConsignmentStatus.MobileReturnDepot.ToInt(),
                        ConsignmentStatus.MobileSignedOnPaper.ToInt(),
                        ConsignmentStatus.MobileShortDelivered.ToInt(),
                        ConsignmentStatus.MobileUnsafeToLeave.ToInt(),
                        ConsignmentStatus.InDepotSilient.ToInt(),
                        ConsignmentStatus.MobileLeftAsInstructedShort.ToInt()
                    };

                    // Counts this consignment's history rows dated strictly after the requested
                    // change date whose status is not in the mobile list; a nonzero count means a
                    // later main status already exists.
                    ConsignmentStatusChangeQuery csq = new ConsignmentStatusChangeQuery();
                    csq.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(statusIdClient).ToInt());
                    csq.ReadWriteDb();
                    csq.Where(
                                        csq.IdConsignment.Equal(c.IdConsignment),
                                        csq.ConsignmentStatusChangeDate.GreaterThan(statusChangeDateThreaded),
                                        csq.ConsignmentCurrentStatus.NotIn(mobileSkip.ToArray())
                                    );

                    //only look for too late if not complete and not completerts
                    if (!forceStatusChange
                        && (oldStatus == ConsignmentStatus.Completed || oldStatus == ConsignmentStatus.AdministrationComplete || oldStatus == ConsignmentStatus.CompleteReturnToSender || csq.GetRecordCount() > 0)
                        && (oldStatus == ConsignmentStatus.Completed || newStatus != ConsignmentStatus.Completed && newStatus != ConsignmentStatus.Delivered)
                        && newStatus != ConsignmentStatus.Cancelled && oldStatus != ConsignmentStatus.Created && oldStatus != ConsignmentStatus.PickupReceived)
                    {
                        allowed = false;
                    }

                    //IF allowed
                    if (allowed)
                    {
                        //UPDATE the pickup date as needed
                        if (newStatus == ConsignmentStatus.MobilePickupComplete)
                        {
                            if (c.ConsignmentPickupCompleteDate == null)
                                c.ConsignmentPickupCompleteDate = statusChangeDateThreaded;

                            //IMPORTANT as not done on pickup update
                            c.IsPickupRequest = false;

                            UpdateRelatedPickupCompleteConsolidated(c.IdClient ?? 0, c.IdConsignment, (c.ConsignmentCreatedType ?? ConsignmentCreatedType.Unknown.ToInt()) == ConsignmentCreatedType.PickupConsolidation.ToInt());

                            c.ConsignmentServiceStatus = ConsignmentServiceStatus.PendingAutoAssignment.ToInt();
                            //REMOVE FROM REPORTS
                            c.ConsignmentBookingRequiredReportableOnly = BookingRequired(c);

                            msgStatus = true;
                        }
                        //UPDATE complete notification

                        if (newStatus == ConsignmentStatus.Delivered || newStatus == ConsignmentStatus.Completed)
                        {
                            // The first-complete date is set when it is empty or when the new date
                            // is earlier but after creation. For example, with creation at 08:00
                            // and a stored 10:00, a change dated 09:00 replaces it and one dated
                            // 07:00 does not. The `!= true` test means pickup requests are
                            // skipped, while null or false is updated.
                            if (c.ConsignmentDeliveryFirstCompleteDate == null || (statusChangeDateThreaded < c.ConsignmentDeliveryFirstCompleteDate && statusChangeDateThreaded > c.ConsignmentCreatedDate))
                            {
                                if (c.IsPickupRequest != true)
                                {
                                    c.ConsignmentDeliveryFirstCompleteDate = statusChangeDateThreaded;
                                    c.ConsignmentDeliveryFirstCompleteType = "Complete";
                                }
                            }

                            // For a child consignment, its siblings under the same parent are
                            // counted, leaving out this one because its stored status is still the
                            // old value.
                            if (c.ConsignmentParentIdConsignment > 0)
                            {
                                ConsignmentQuery cconsignmentQuery = new ConsignmentQuery();
                                cconsignmentQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(statusIdClient).ToInt());
                                cconsignmentQuery.ReadWriteDb();
                                cconsignmentQuery.Where(
                                                        cconsignmentQuery.IdConsignment.NotEqual(idConsignment),
                                                        cconsignmentQuery.ConsignmentParentIdConsignment.Equal(c.ConsignmentParentIdConsignment ?? 0),
                                                        cconsignmentQuery.ConsignmentStatus.NotEqual(ConsignmentStatus.Cancelled.ToString()),
                                                        cconsignmentQuery.ConsignmentStatus.NotEqual(ConsignmentStatus.Delivered.ToString()),
                                                        cconsignmentQuery.ConsignmentStatus.NotEqual(ConsignmentStatus.Completed.ToString())
                                                    );
                                // When no sibling is still open (every one is Cancelled, Delivered
                                // or Completed), the parent is set to Delivered on a new
                                // ConsignmentHelper. That call gets this change's date, time zone,
                                // tags, agent and user override, and it runs before this
                                // consignment is saved.
                                if (cconsignmentQuery.GetRecordCount() <= 0)
                                {
                                    new ConsignmentHelper().SetStatus(c.ConsignmentParentIdConsignment ?? 0, statusIdClient, ConsignmentStatus.Delivered,
                                         statusChangeDateThreaded, statusIdTimeZone, statusReplicateStatus, apiImportTagThreaded, idImportRuleThreaded, statusAgentIdClient, overrideIdUser, statusTag);
                                }
                            }
                        }

                        // Each guard below can be bypassed with forceStatusChange. A rejection
                        // writes a system comment, sets the result to true and returns before
                        // saving, so no history row is written.
                        if (!forceStatusChange)
                        {
                            //if new status is holding
                            if (newStatus == ConsignmentStatus.Holding && c.ConsignmentStatus != ConsignmentStatus.InDepot.ToString() && c.ConsignmentStatus != ConsignmentStatus.Created.ToString()
                                && c.ConsignmentStatus != ConsignmentStatus.InTransit.ToString() && c.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString())
                            {
                                //string error
                                var error = "Unable to change status to " + newStatus.ToDisplayName() + " due to current state";
                                // The rejection comment is credited to the system user but stamped
                                // with the current user's time zone.
                                ConsignmentCommentHelper.AddComment(idConsignment, statusIdClient, ConsignmentCommentType.System, error, Consts.SystemIdUser, DateTime.UtcNow,
                                        TimeZoneHelper.GetIdTimeZone(UserSecurityDto.GetCurrentUser().TimeCulture.UserTimeZone.Id), ConsignmentSystemCommentTags.StatusChange.ToString());
                                result_SetStatusThread = true;
                                return;
                            }

                            if (newStatus == ConsignmentStatus.InDepotDamaged || newStatus == ConsignmentStatus.InDepotShort)
                            {
                                // Damaged and short depot statuses are refused for pickup
                                // requests, and for any old status other than InDepot, Created,
                                // Holding or InTransit.
                                if ((c.IsPickupRequest ?? false) || (oldStatus != ConsignmentStatus.InDepot && oldStatus != ConsignmentStatus.Created && oldStatus != ConsignmentStatus.Holding && oldStatus != ConsignmentStatus.InTransit))
                                {
                                    //string error
                                    var error = "Unable to change status to " + newStatus.ToDisplayName() + " due to current state (or pickup)";
                                    ConsignmentCommentHelper.AddComment(idConsignment, statusIdClient, ConsignmentCommentType.System, error, Consts.SystemIdUser, DateTime.UtcNow,
                                            TimeZoneHelper.GetIdTimeZone(UserSecurityDto.GetCurrentUser().TimeCulture.UserTimeZone.Id), ConsignmentSystemCommentTags.StatusChange.ToString());
                                    result_SetStatusThread = true;
                                    return;
                                }
                            }

                            //if previous status is completed
                            if (oldStatus == ConsignmentStatus.Completed || oldStatus == ConsignmentStatus.Delivered || oldStatus == ConsignmentStatus.Cancelled)
                            {
                                // Once a consignment is Completed, Delivered or Cancelled, it
                                // cannot go back to a depot or transit state. Any status whose
                                // enum name contains "mobile" in any case is refused too, for
                                // example MobileCardLeft.
                                if (newStatus == ConsignmentStatus.Holding || newStatus == ConsignmentStatus.InDepot || newStatus == ConsignmentStatus.InDepotSilient
                                    || newStatus == ConsignmentStatus.InTransit || newStatus.ToString().ToLower().Contains("mobile"))
                                {
                                    //string error
                                    var error = "Unable to change status to " + newStatus.ToDisplayName() + " due to current state";
                                    ConsignmentCommentHelper.AddComment(idConsignment, statusIdClient, ConsignmentCommentType.System, error, Consts.SystemIdUser, DateTime.UtcNow,
                                            TimeZoneHelper.GetIdTimeZone(UserSecurityDto.GetCurrentUser().TimeCulture.UserTimeZone.Id), ConsignmentSystemCommentTags.StatusChange.ToString());
                                    result_SetStatusThread = true;
                                    return;
                                }
                            }

                            if (newStatus == ConsignmentStatus.InTransit)
                            {
                                // Moving to InTransit from a driver-assigned state is refused
                                // while another user still has an active device record of the same
                                // kind (pickup or delivery).
                                if (oldStatus == ConsignmentStatus.Assigned || oldStatus == ConsignmentStatus.OnDelivery || oldStatus == ConsignmentStatus.PendingOnDelivery)
                                {
                                    //ADDITIONAL CHECK FOR CONSIGNMENT ON DEVICE
                                    ConsignmentOnDeviceQuery codq = new ConsignmentOnDeviceQuery();
                                    // Records that are Cancelled or Inactive, or that belong to
                                    // the acting user, do not count as conflicts.
                                    codq.Where(codq.IdConsignment.Equal(idConsignment), codq.IdClient.Equal(statusIdClient),
                                        codq.Status.NotEqual(ConsignmentOnDeviceStatus.Cancelled.ToInt()), codq.Status.NotEqual(ConsignmentOnDeviceStatus.Inactive.ToInt()),
                                        codq.IdUser.NotEqual(userId));
                                    if (c.IsPickupRequest ?? false)
                                    {
                                        codq.Where(
                                            codq.ConsignmentOnDevicePickupReq.Equal(true)
                                            );
                                    }
                                    else
                                    {
                                        // For delivery consignments, a null pickup flag on the
                                        // device record counts as a delivery record.
                                        codq.Where(
                                            codq.Or(
                                                codq.ConsignmentOnDevicePickupReq.IsNull(),
                                                codq.ConsignmentOnDevicePickupReq.Equal(false)
                                            )
                                        );
                                    }

                                    if (codq.GetRecordCount() > 0)
                                    {
                                        //CONFLICT
                                        var error2 = "Unable to change status to " + newStatus.ToDisplayName() + " due to current state of driver assignment";
                                        //ADD COMMENT
                                        ConsignmentCommentHelper.AddComment(idConsignment, statusIdClient, ConsignmentCommentType.System, error2, Consts.SystemIdUser, DateTime.UtcNow,
                                                TimeZoneHelper.GetIdTimeZone(UserSecurityDto.GetCurrentUser().TimeCulture.UserTimeZone.Id), ConsignmentSystemCommentTags.StatusChange.ToString());
                                        result_SetStatusThread = true;

                                        return;
                                    }


                                }

                            }

                            // A consignment waiting on a redelivery request cannot be moved to
                            // InDepot or Holding.
                            if (newStatus == ConsignmentStatus.InDepot || newStatus == ConsignmentStatus.Holding)
                            {
                                //IN DEPOT or HOLDING
                                if (oldStatus == ConsignmentStatus.RedeliveryRequested)
                                {
                                    //string error
                                    var error = "Unable to change status to " + newStatus.ToDisplayName() + " due to current status of ReDelivery Requested";
                                    ConsignmentCommentHelper.AddComment(idConsignment, statusIdClient, ConsignmentCommentType.System, error, Consts.SystemIdUser, DateTime.UtcNow,
                                            TimeZoneHelper.GetIdTimeZone(UserSecurityDto.GetCurrentUser().TimeCulture.UserTimeZone.Id), ConsignmentSystemCommentTags.StatusChange.ToString());
                                    result_SetStatusThread = true;

                                    return;
                                }
                            }
                        }

                        //UPDATE status
                        c.ConsignmentStatus = newStatus.ToString();
                        //VITAL that this is updated at this time
                        c.ConsignmentLastMainStatusChange = statusChangeDateThreaded;

                        //UPDATE service status AND agent
                        if ((int)newStatus >= (int)ConsignmentStatus.InTransit && c.ConsignmentServiceStatus == ConsignmentServiceStatus.PendingAutoAssignment.ToInt())
                        {
                            switch (newStatus)
                            {
                                case ConsignmentStatus.InTransit:
                                case ConsignmentStatus.MobilePickupComplete:
                                    break;

                                default:
                                    c.ConsignmentServiceStatus = ConsignmentServiceStatus.Empty.ToInt();
                                    break;
                            }
                        }
                        //end service status

                        //UPDATE device as needed
                        if (newStatus.ToInt() >= ConsignmentStatus.Assigned.ToInt() && newStatus.ToInt() <= ConsignmentStatus.OnDelivery.ToInt() || newStatus.ToInt() < ConsignmentStatus.InTransit.ToInt() || newStatus == ConsignmentStatus.InDepotSilient)
                        {
                            // u holds the acting user after any override.
                            long u = userId;
                            //Will even handle a 0 id
                            ConsignmentOnDeviceCollection codc = new ConsignmentOnDeviceCollection();
                            ConsignmentOnDeviceQuery codq2 = new ConsignmentOnDeviceQuery();
                            codq2.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(statusIdClient).ToInt());
                            // Releases active device records (Active to Inactive) for this consignment.
                            // When a user id is known, only that user's records are released; with
                            // a zero id, all of them are.
                            codq2.Where(codq2.IdConsignment.Equal(idConsignment), codq2.Status.Equal(ConsignmentOnDeviceStatus.Active.ToInt()));
                            if (u > 0)
                            {
                                codq2.Where(
                                        codq2.IdUser.Equal(u)
                                    );
                            }


                            // Each released record is saved at once, so these changes stay even if
                            // a later guard returns before the consignment is saved.
                            codc.Load(codq2);
                            foreach (ConsignmentOnDevice cod in codc)
                            {
                                cod.Status = ConsignmentOnDeviceStatus.Inactive.ToInt();
                                cod.Save();
                            }

                            //New lets handle the conflict of delivery driver
                            if (oldStatus != ConsignmentStatus.Delivered && oldStatus != ConsignmentStatus.Completed)
                            {
                                codq2 = new ConsignmentOnDeviceQuery();
                                codq2.Where(codq2.IdConsignment.Equal(idConsignment), codq2.Status.Equal(ConsignmentOnDeviceStatus.Active.ToInt()));
                                codq2.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(statusIdClient).ToInt());
                                if (u > 0 && u != Consts.SystemIdUser)
                                {
                                    codq2.Where(
                                        codq2.IdUser.NotEqual(u)
                                    );
                                }





                                // Records are loaded even for the system user, but the loop is
                                // skipped, so a system-triggered change neither clears nor is
                                // blocked by other drivers' records.
                                codc = new ConsignmentOnDeviceCollection();
                                codc.Load(codq2);

                                if (u != Consts.SystemIdUser)
                                {
                                    foreach (ConsignmentOnDevice cod in codc)
                                    {
                                        //if depot and record is older than 4 hours or more than 8 hours then just remove
                                        if ((newStatus == ConsignmentStatus.InDepot && cod.DateCreated <= DateTime.UtcNow.AddHours(-4))
                                            || (cod.DateCreated <= DateTime.UtcNow.AddHours(-8)))
                                        {
                                            cod.Status = ConsignmentOnDeviceStatus.Inactive.ToInt();
                                            cod.Save();

                                            //ignore the rest
                                        }
                                        else
                                        {
                                            //STOP CHANGE AS STATUS HAS BEEN UPDATED BY ANOTHER DEVICE
                                            if (newStatus.ToInt() < ConsignmentStatus.InTransit.ToInt()
                                                || newStatus == ConsignmentStatus.InDepotSilient)
                                            {
                                                //Skip
                                                var error = "Exists on another device, event did not trigger status change of " + newStatus.ToDisplayName();
                                                ConsignmentCommentHelper.AddComment(idConsignment, statusIdClient, ConsignmentCommentType.System, error, Consts.SystemIdUser, DateTime.UtcNow,
                                                        TimeZoneHelper.GetIdTimeZone(UserSecurityDto.GetCurrentUser().TimeCulture.UserTimeZone.Id), ConsignmentSystemCommentTags.StatusChange.ToString());

                                                //DONE
                                                result_SetStatusThread = true;

                                                return;
                                            }
                                        }





                                    }
                                }
                            }
                        }

                        //CHECKS FOR PRICING
                        if (newStatus == ConsignmentStatus.Completed || newStatus == ConsignmentStatus.Delivered)
                        {
                            // This pricing check runs for every completion. The check after saving
                            // runs only for pickup completion and only when the client has the
                            // price module enabled.
                            PriceHelper.PriceInvoiceCheckRequired_ConsignmentAction(c.IdConsignment);
                        }

                        //HANDLE InDepotSilient status now, basic CHeck then issue to InDepot afterwards if needed
                        if (newStatus == ConsignmentStatus.InDepotSilient)
                        {
                            if (c.IsPickupRequest ?? false)
                            {
                                c.ConsignmentStatus = ConsignmentStatus.InDepot.ToString();
                            }
                            else
                            {
                                c.ConsignmentStatus = ConsignmentStatus.Created.ToString();
                            }
                            c.ConsignmentLastMainStatusChange = statusChangeDateThreaded;
                        }

                        if (newStatus == ConsignmentStatus.Completed || newStatus == ConsignmentStatus.Delivered)
                        {
                            // The summary is built from the in-memory consignment before it is
                            // saved.
                            UpdateConsignmentStatusSummary(c);
                        }

                        //Lets check whats the latest depot version if any

                        if (c.ConsignmentStatus == ConsignmentStatus.InDepot.ToString() && !forceStatusChange)
                        {
                            //Look for consignment status in depot (orderby status change desc)

                            var newCon = LookForAlternateDepotInStatus(c.IdConsignment);

                            if (newCon != string.Empty)
                            {
                                c.ConsignmentStatus = newCon;
                                newStatusOverride = newCon.ToEnum<ConsignmentStatus>();
                                //UPDATE REPORTING INFO
                                c.ConsignmentLastMainStatusChange = statusChangeDateThreaded;
                            }

                        }

                        else if (c.ConsignmentStatus == ConsignmentStatus.InTransit.ToString() && !forceStatusChange)
                        {
                            //Lookup TransitLink (orderby status change desc), only if not pickup request
                            if (!(c.IsPickupRequest ?? false))
                            {
                                var newCon = LookForAlternateInTransitStatus(c.IdConsignment, statusChangeDateThreaded);

                                if (newCon != string.Empty)
                                {
                                    c.ConsignmentStatus = newCon;
                                    //UPDATE REPORTING INFO
                                    c.ConsignmentLastMainStatusChange = statusChangeDateThreaded;
                                    newStatusOverride = newCon.ToEnum<ConsignmentStatus>();
                                }
                            }
                        }


                        // This one save writes the status, dates, flags and service status set
                        // above. Nothing is written when a guard returns.
                        c.Save();

                    }
                    else
                    {
                        // No return follows the rejection comment, so the price check and
                        // history-row logic below still run for a blocked change.
                        allowed = false;
                        //FAIL GO AFTER
                        var error = "Failed to update status to " + newStatus.ToDisplayName() + " as there is a status that exists after this time or in a complete state";
                        ConsignmentCommentHelper.AddComment(idConsignment, statusIdClient, ConsignmentCommentType.System, error, Consts.SystemIdUser, DateTime.UtcNow,
                                        TimeZoneHelper.GetIdTimeZone(UserSecurityDto.GetCurrentUser().TimeCulture.UserTimeZone.Id), ConsignmentSystemCommentTags.StatusChange.ToString());
                    }

                    // Only pickup completion sets msgStatus. A null client id is passed as 0.
                    if (msgStatus)
                    {
                        if (GeneralHelper.PriceModuleModuleEnabled(c.IdClient ?? 0))
                        {
                            PriceHelper.PriceInvoiceCheckRequired_ConsignmentAction(idConsignment);
                        }
                    }

                    //ONLY ADD RECORD for this online update as not included above
                    ConsignmentStatusChangeQuery csq2 = new ConsignmentStatusChangeQuery();
                    csq2.Where(csq2.IdConsignment.Equal(c.IdConsignment), csq2.ConsignmentStatusChangeDate.Equal(statusChangeDateThreaded), csq2.ConsignmentCurrentStatus.Equal(newStatusOverride.ToInt()));
                    if (csq2.GetRecordCount() <= 0)
                    {
                        // needsChecking picks the row's processing state: PendingExportCheck when
                        // true, Completed otherwise.
                        bool needsChecking = true;

                        //Don't perform a check, under these situations
                        if (newStatus == ConsignmentStatus.PendingOnDelivery && newStatus == newStatusOverride)
                        {
                            needsChecking = false;
                        }

                        //New basic option
                        if (newStatus == ConsignmentStatus.InDepotSilient)
                        {
                            needsChecking = false;
                        }

                        if (!checkForStatusExport_SetStatusThread)
                        {
                            needsChecking = false;
                        }

                        //Ensure the device stays current when updated from the portal
                        if (newStatus == ConsignmentStatus.InDepot && oldStatus == ConsignmentStatus.OnDelivery && allowed == true)
                        {
                            var s = new ConsignmentOnDeviceQuery();
                            s.Where(s.IdConsignment.Equal(c.IdConsignment), s.IdClient.Equal(c.IdClient ?? 0),
                                s.Or(s.ConsignmentOnDevicePickupReq.IsNull(), s.ConsignmentOnDevicePickupReq.Equal(false)),
                                 s.DateCreated.LessThan(statusChangeDateThreaded)
                                );
                            if (s.GetRecordCount() > 0)
                            {
                                SetMobileStatus(c.IdClient ?? 0, c.IdConsignment, userId, statusChangeDateThreaded, ConsignmentStatus.CompleteReturnToSender, c.IsPickupRequest ?? false, string.Empty, string.Empty);
                            }
                        }

                        // The row records the old status as parsed, the final status after
                        // override and alternate lookups, the acting user and name, and the pickup
                        // flag left on the consignment.
                        ConsignmentStatusChange csc = new ConsignmentStatusChange();
                        csc.IdClient = c.IdClient;
                        csc.IdConsignment = c.IdConsignment;
                        csc.ConsignmentStatusChangeDate = statusChangeDateThreaded;
                        csc.ConsignmentStatusChangeStatus = needsChecking ? ConsignmentStatusChangeStatus.PendingExportCheck.ToInt() : ConsignmentStatusChangeStatus.Completed.ToInt();
                        csc.ConsignmentLastStatus = oldStatus.ToInt();
                        csc.ConsignmentCurrentStatus = newStatusOverride.ToInt();
                        csc.ConsignmentTriggeredByIdUser = userId;
                        csc.ConsignmentStatusReplicateStatus = statusReplicateStatus.ToInt();
                        csc.ConsignmentStatusByUsername = userName;
                        csc.ConsignmentStatusChangePickupRelated = c.IsPickupRequest ?? false;
                        csc.ConsignmentStatusTag = statusTag;
                        // Agent, time zone, API tag and import rule are stored only when positive
                        // or non-empty, so other values leave those columns unset.
                        if (statusAgentIdClient > 0)
                        {
                            csc.ConsignmentStatusAgentIdClient = statusAgentIdClient;
                        }
                        if (statusIdTimeZone > 0)
                        {
                            csc.ConsignmentStatusChangeDateIdTimeZone = statusIdTimeZone;
                        }
                        if (apiImportTagThreaded != null && apiImportTagThreaded != string.Empty)
                        {
                            csc.ConsignmentStatusApiImportTag = apiImportTagThreaded;
                        }
                        if (idImportRuleThreaded > 0)
                        {
                            csc.ConsignmentStatusIdImportRule = idImportRuleThreaded;
                        }
                        csc.Save();
                    }

                    // Reached after both allowed and blocked changes; only a failed load gives
                    // false.
                    result_SetStatusThread = true;
                    return;
                }
                else
                {
                    result_SetStatusThread = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed without touching the result; the finally
                // block still releases the id.
                ex.Log();

                return;
            }
            finally
            {
                //done with all issues
                try
                {
                    // The finally runs after every return above, so the id is always taken out of
                    // idConRunning. Any exception during that cleanup is ignored.
                    lock (idConRunning)
                    {
                        if (idConRunning.Contains(idConsignment))
                        {
                            idConRunning.Remove(idConsignment);
                        }
                    }
                }
                catch { }
            }
        }
    }
}
