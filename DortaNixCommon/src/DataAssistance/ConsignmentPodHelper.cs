/*
 * Works out how a consignment pod record affects its consignment, using the data-access query and
 * collection types. CheckConsignmentPodPreFirstSave sets a pod's status and minutes on site in
 * memory without saving. UpdateStatusAfterPodSaved then adds any driver comment, sets consignment
 * statuses from the pod type and pickup flag, reassigns taxi-stop child consignments, may stop
 * early while a short consignment is still with another driver, and finally records a mobile
 * status. UpdateTotalConsigmentPodWaitTime fills in missing minutes on site and sums them onto the
 * consignment. The two existence checks share one query builder, and pod type names can be mapped
 * to a client's system name through a cached alias lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Enumerator;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DataAccess;
using Newtonsoft.Json;
using System.Collections;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Holds no state of its own; every member is static and reads or writes the database through
    /// query and collection objects.
    /// </summary>
    public class ConsignmentPodHelper
    {
        /// <summary>
        /// Runs the shared match as a count query, so no rows are loaded; any count above zero
        /// means a matching pod already exists.
        /// </summary>
        public static bool ConsignmentPodExists(long idConsignment, DateTime podDate, long idUser, string sigCordsTemp, Boolean isPickupRelated)
        {
            return ConsignmentPodExistsQuery(idConsignment, podDate, idUser, sigCordsTemp, isPickupRelated).GetRecordCount() > 0;
        }

        /// <summary>
        /// Loads the rows from the shared match and returns the first one loaded, or null when
        /// nothing matches.
        /// </summary>
        public static ConsignmentPod ConsignmentPodExistsRow(long idConsignment, DateTime podDate, long idUser, string sigCordsTemp, Boolean isPickupRelated)
        {
            ConsignmentPodQuery consignmentPod = ConsignmentPodExistsQuery(idConsignment, podDate, idUser, sigCordsTemp, isPickupRelated);
            ConsignmentPodCollection consignmentPodCollection = new ConsignmentPodCollection();
            consignmentPodCollection.Load(consignmentPod);
            if (consignmentPodCollection.Count > 0)
            {
                return consignmentPodCollection[0];
            }
            return null;
        }

        /// <summary>
        /// Returns the match without running it, so each caller can either count or load. Example:
        /// for consignment 10 and user 5, a pod with a different date but the same signature coords
        /// still matches, and so does one with the same date but different coords.
        /// </summary>
        private static ConsignmentPodQuery ConsignmentPodExistsQuery(long idConsignment, DateTime podDate, long idUser, string sigCordsTemp, Boolean isPickupRelated)
        {
            
            ConsignmentPodQuery consignmentPod = new ConsignmentPodQuery();
            // The query goes to the read-write database, as it also does in
            // UpdateTotalConsigmentPodWaitTime.
            consignmentPod.ReadWriteDb();
            // An empty coordinate string is replaced with a fixed placeholder before the OR match
            // below, so the coords branch compares against that placeholder and not against an
            // empty value.
            if (sigCordsTemp == string.Empty)
            {
                sigCordsTemp = "XXX";//dummy coords
            }

            // The separate Where arguments are ANDed: same consignment and same user, plus either
            // the same pod date or the same signature coords.
            consignmentPod.Where(consignmentPod.IdConsignment == idConsignment,
                consignmentPod.Or(consignmentPod.ConsignmentPodDate == podDate, consignmentPod.ConsignmentPodSignatureCoords == sigCordsTemp),
                consignmentPod.IdUser == idUser);

            // A second Where call adds its condition to the earlier ones. A null pickup flag
            // counts as the delivery side, which matches the "?? false" checks used elsewhere in
            // this class.
            if (isPickupRelated)
                consignmentPod.Where(consignmentPod.ConsignmentPodPickupRelated == true);
            else
                consignmentPod.Where(
                    consignmentPod.Or(consignmentPod.ConsignmentPodPickupRelated.IsNull(),
                    consignmentPod.ConsignmentPodPickupRelated == false));

            return consignmentPod;
        }

        /// <summary>
        /// Recalculates the consignment's four on-site totals from its pods and saves it. Any
        /// exception is logged and swallowed, so pods already saved inside the loop stay saved even
        /// if the final consignment save fails.
        /// </summary>
        public static void UpdateTotalConsigmentPodWaitTime(Consignment con)
        {
            try
            {
                ConsignmentPodQuery podQuery = new ConsignmentPodQuery();
                // Pods with status Deleted are left out. The status column stores the enum name as
                // a string, so the comparison uses ToString.
                podQuery.Where(podQuery.IdConsignment == con.IdConsignment,
                    podQuery.ConsignmentPodStatus != Enumerator.ConsignmentPodStatus.Deleted.ToString());
                podQuery.ReadWriteDb();
                ConsignmentPodCollection pods = new ConsignmentPodCollection();
                pods.Load(podQuery);

                // Separate running totals for delivery and pickup pods, for both plain and
                // geofence minutes.
                decimal minutesOnSiteDel = 0, minutesOnSitePickup = 0;
                decimal minutesOnSiteDelGeofence = 0, minutesOnSitePickupGeofence = 0;
                foreach (ConsignmentPod pod in pods)
                {
                    // Minutes are worked out only when they are missing or zero. A non-zero stored
                    // value is kept as it is.
                    if ((pod.ConsignmentPodMinutesOnSite ?? 0) == 0)
                    {
                        if (pod.ConsignmentPodArrivalTime.HasValue)
                        {
                            // Arrival must be more than 3 minutes and less than 8 hours before the
                            // pod date. Example: with a pod at 10:00, an arrival at 09:20 gives 40
                            // minutes. An arrival at 09:58 is too close and an arrival at 01:00 is
                            // too early, so in both cases the value stays zero.
                            if (pod.ConsignmentPodArrivalTime.Value < pod.ConsignmentPodDate.AddMinutes(-3) && pod.ConsignmentPodArrivalTime.Value > pod.ConsignmentPodDate.AddHours(-8))
                            {
                                pod.ConsignmentPodMinutesOnSite = (decimal)(pod.ConsignmentPodDate).Subtract(pod.ConsignmentPodArrivalTime.Value).TotalMinutes;
                                // Each pod that gets new minutes is saved right away, one at a
                                // time, before the totals are written.
                                pod.Save();
                            }
                        }
                    }

                    // A null pickup flag puts the pod in the delivery totals.
                    if (pod.ConsignmentPodPickupRelated ?? false)
                    {
                        minutesOnSitePickup += pod.ConsignmentPodMinutesOnSite ?? 0;
                        // Geofence minutes are only summed as stored; this method never works them
                        // out.
                        minutesOnSitePickupGeofence += pod.ConsignmentPodMinutesOnSiteGeofence ?? 0;
                    }
                    else
                    {
                        minutesOnSiteDel += pod.ConsignmentPodMinutesOnSite ?? 0;
                        minutesOnSiteDelGeofence += pod.ConsignmentPodMinutesOnSiteGeofence ?? 0;
                    }
                }
                // The totals replace the old values instead of adding to them, so running this
                // again gives the same result. Example: delivery pods with 40 and 25 minutes and
                // one pickup pod with 10 give 65 for delivery and 10 for pickup.
                con.ConsignmentTotalPodMinutesOnSite = minutesOnSiteDel;
                con.ConsignmentTotalPodMinutesOnSitePickup = minutesOnSitePickup;

                con.ConsignmentTotalPodMinutesOnSiteDelGeofence = minutesOnSiteDelGeofence;
                con.ConsignmentTotalPodMinutesOnSitePuGeofence = minutesOnSitePickupGeofence;
                con.Save();
            }
            catch (Exception ce)
            {
                // Errors are logged and not rethrown, so callers never see a failure from this
                // method.
                ce.Log();
            }
        }

        /// <summary>
        /// Changes only the pod object in memory; the caller must save it. The type list is checked
        /// first, so a listed type always gets NotRequiredPendingExportCheck even when it has a
        /// receiver name.
        /// </summary>
        public static void CheckConsignmentPodPreFirstSave(ConsignmentPod pod)
        {

            //check if consingment status is necessary to update and apply to pod status
            if (pod.ConsignmentPodType
                    .IsEqual(true, "Card Left", "Closed", "Unsafe to Leave", "No Parking", "Check Address", "Booking Required", "Signed on Paper", "Out of Time", "Rejected Reassign", "Unable to Access (Traffic/Queue)", "Declined Reattempt", "Attempted Delivery Admin"))
            {
                //set status to 'NotRequiredPendingExportCheck', it's only needed for checking at export level, forget about the update of the consignment for now...
                pod.ConsignmentPodStatus = Enumerator.ConsignmentPodStatus.NotRequiredPendingExportCheck.ToString();
            }
            else
            {
                // A non-empty receiver first name or the type "Left as Instructed" moves the pod
                // to PendingMergeDoc. If neither holds, the status is left as it was.
                if (
                    (
                        pod.ConsignmentPodReceivedByFirst != string.Empty ||
                        pod.ConsignmentPodType.Equals("Left as Instructed")
                    )
                )
                {
                    pod.ConsignmentPodStatus = Enumerator.ConsignmentPodStatus.PendingMergeDoc.ToString();

                    if (pod.ConsignmentPodType == "Card Left")
                    {
                        pod.ConsignmentPodType = "Complete";
                    }
                }
            }

            // Uses the same 3-minute to 8-hour window as the wait-time update. Unlike there, any
            // existing minutes are overwritten. Example: a pod at 14:00 with arrival at 13:30
            // gives 30.
            if (pod.ConsignmentPodArrivalTime.HasValue)
            {
                if (pod.ConsignmentPodArrivalTime.Value < pod.ConsignmentPodDate.AddMinutes(-3) && pod.ConsignmentPodArrivalTime.Value > pod.ConsignmentPodDate.AddHours(-8))
                {
                    pod.ConsignmentPodMinutesOnSite = (decimal)(pod.ConsignmentPodDate).Subtract(pod.ConsignmentPodArrivalTime.Value).TotalMinutes;
                }
            }
        }

        /// <summary>
        /// Steps run in this order: driver comment, statuses by type and pickup flag, taxi-stop
        /// child reassignment, a short-delivery hold check, and then the mobile status. The hold
        /// check can return early, which skips the mobile status but keeps every status already
        /// set.
        /// </summary>
        public static void UpdateStatusAfterPodSaved(ConsignmentPod pod, long idClient, long iduser, string apiImportTag, long idImportRule)
        {

            // The comment is added when either note is non-empty. Rejected notes come first, then
            // driver notes, with no separator. Example: rejected "Damaged" and driver "" give
            // "Driver Comment: Damaged".
            if (pod.ConsignmentPodDriverNotes != string.Empty || pod.ConsignmentPodRejectedNotes != string.Empty)
            {
                string comment = "Driver Comment: " + pod.ConsignmentPodRejectedNotes + pod.ConsignmentPodDriverNotes;

                ConsignmentCommentHelper.AddComment(pod.IdConsignment ?? 0, idClient,
                    ConsignmentCommentType.DriverAndStockPilePod, comment,
                        pod.IdUser ?? 0,
                        pod.ConsignmentPodDate, pod.ConsignmentPodDateIdTimeZone ?? 0);
            }

            // This instance is used for most of the SetStatus calls below.
            ConsignmentHelper helper = new ConsignmentHelper();

            // These types count as a finished visit. These comparisons ignore case, but the checks
            // at the taxi-stop step and in the mobile-status switch do not. "Declined Reattempt"
            // belongs here only for pickups; a delivery-side decline goes to the else branch.
            if (pod.ConsignmentPodType == String.Empty
                    || pod.ConsignmentPodType.Equals("Complete", StringComparison.InvariantCultureIgnoreCase)
                    || pod.ConsignmentPodType.Equals("Rejected", StringComparison.InvariantCultureIgnoreCase)
                    || pod.ConsignmentPodType.Equals("Left as Instructed", StringComparison.InvariantCultureIgnoreCase)
                    || pod.ConsignmentPodType.Equals("Rejected Reassign", StringComparison.InvariantCultureIgnoreCase)
                    || pod.ConsignmentPodType.Equals("Futile Pickup", StringComparison.InvariantCultureIgnoreCase)
                    || pod.ConsignmentPodType.Equals("Signed on Paper", StringComparison.InvariantCultureIgnoreCase)
                    || pod.ConsignmentPodType.Equals("Location Drop", StringComparison.InvariantCultureIgnoreCase)
                    || (pod.ConsignmentPodType.Equals("Declined Reattempt", StringComparison.InvariantCultureIgnoreCase) && pod.ConsignmentPodPickupRelated.GetValueOrDefault(false)))
            {
                if (pod.ConsignmentPodPickupRelated ?? false)//pickup related
                {
                    // If the client setting lookup throws, the error is logged and review is
                    // treated as off, so ReAttempted is used instead of ReattemptedPending.
                    bool isPickupFutileReqReviewActive = false;
                    try
                    {
                        if (GeneralHelper.PickupFutileReqReviewActive(idClient))
                        {
                            isPickupFutileReqReviewActive = true;
                        }
                    }
                    catch (Exception exe) { exe.Log(); }

                    ConsignmentHelper consignmentHelper = new ConsignmentHelper();

                    // Both rejection types set two statuses in order: MobileRejected first, then
                    // the reattempt status chosen by the review setting.
                    if (pod.ConsignmentPodType.Equals("Rejected", StringComparison.InvariantCultureIgnoreCase) || pod.ConsignmentPodType.Equals("Rejected Reassign", StringComparison.InvariantCultureIgnoreCase))
                    {
                        helper.SetStatus(pod.IdConsignment ?? 0, idClient, ConsignmentStatus.MobileRejected, pod.ConsignmentPodDate,
                                pod.ConsignmentPodDateIdTimeZone ?? 0, Enumerator.ReplicateStatus.Pending, apiImportTag, idImportRule, pod.ConsignmentPodAgentIdClient ?? 0, pod.IdUser ?? 0, pod.ConsignmentPodTag);

                        helper.SetStatus(pod.IdConsignment ?? 0, idClient, (isPickupFutileReqReviewActive ? ConsignmentStatus.ReattemptedPending : ConsignmentStatus.ReAttempted), pod.ConsignmentPodDate,
                                pod.ConsignmentPodDateIdTimeZone ?? 0, Enumerator.ReplicateStatus.Pending, apiImportTag, idImportRule, pod.ConsignmentPodAgentIdClient ?? 0, pod.IdUser ?? 0, pod.ConsignmentPodTag);
                    }
                    else if (pod.ConsignmentPodType.Equals("Futile Pickup", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // A futile pickup follows the same two-step pattern: MobileFutilePickup
                        // first, then the reattempt status.
                        helper.SetStatus(pod.IdConsignment ?? 0, idClient, ConsignmentStatus.MobileFutilePickup, pod.ConsignmentPodDate,
                                pod.ConsignmentPodDateIdTimeZone ?? 0, Enumerator.ReplicateStatus.Pending, apiImportTag, idImportRule, pod.ConsignmentPodAgentIdClient ?? 0, pod.IdUser ?? 0, pod.ConsignmentPodTag);

                        helper.SetStatus(pod.IdConsignment ?? 0, idClient, (isPickupFutileReqReviewActive ? ConsignmentStatus.ReattemptedPending : ConsignmentStatus.ReAttempted), pod.ConsignmentPodDate,
                                pod.ConsignmentPodDateIdTimeZone ?? 0, Enumerator.ReplicateStatus.Pending, apiImportTag, idImportRule, pod.ConsignmentPodAgentIdClient ?? 0, pod.IdUser ?? 0, pod.ConsignmentPodTag);

                    }
                    else if (pod.ConsignmentPodType.Equals("Declined Reattempt", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // A pickup-side decline records MobileDeclinedReattempt and then the
                        // reattempt status.
                        helper.SetStatus(pod.IdConsignment ?? 0, idClient, ConsignmentStatus.MobileDeclinedReattempt, pod.ConsignmentPodDate,
                                pod.ConsignmentPodDateIdTimeZone ?? 0, Enumerator.ReplicateStatus.Pending, apiImportTag, idImportRule, pod.ConsignmentPodAgentIdClient ?? 0, pod.IdUser ?? 0, pod.ConsignmentPodTag);

                        helper.SetStatus(pod.IdConsignment ?? 0, idClient, (isPickupFutileReqReviewActive ? ConsignmentStatus.ReattemptedPending : ConsignmentStatus.ReAttempted), pod.ConsignmentPodDate,
                                pod.ConsignmentPodDateIdTimeZone ?? 0, Enumerator.ReplicateStatus.Pending, apiImportTag, idImportRule, pod.ConsignmentPodAgentIdClient ?? 0, pod.IdUser ?? 0, pod.ConsignmentPodTag);
                    }
                    else
                    {
                        // Any other finished pickup type, including an empty type, first gets
                        // Delivered. A follow-up status is then chosen. It defaults to InTransit
                        // and changes only for point-to-point consignments.
                        helper.SetStatus(pod.IdConsignment ?? 0, idClient, ConsignmentStatus.Delivered, pod.ConsignmentPodDate,
                                pod.ConsignmentPodDateIdTimeZone ?? 0, Enumerator.ReplicateStatus.Pending, apiImportTag, idImportRule, pod.ConsignmentPodAgentIdClient ?? 0, pod.IdUser ?? 0, pod.ConsignmentPodTag);

                        ConsignmentStatus status = ConsignmentStatus.InTransit;

                        //point to point consignments go to On Delivery, or Completed when linked to a manifest
                        ConsignmentQuery q = new ConsignmentQuery();
                        q.Where(q.IdConsignment == pod.IdConsignment,
                            q.ConsignmentIsPointToPoint == true);
                        q.Select(q.IdConsignment, q.ConsignmentNumber, q.LinkedIdManifest);
                        // The count runs first, and the same query is then loaded to read
                        // LinkedIdManifest. That is two round trips for a single consignment.
                        if (q.GetRecordCount() > 0)
                        {
                            status = ConsignmentStatus.OnDelivery;
                            ConsignmentCollection consignments = new ConsignmentCollection();
                            consignments.Load(q);
                            if (consignments.Count > 0)
                            {
                                // A point-to-point consignment linked to a manifest becomes
                                // Completed, and that manifest's consignments are passed to
                                // ManifestHelper for the acting user.
                                if ((consignments[0].LinkedIdManifest ?? 0) > 0)
                                {
                                    status = ConsignmentStatus.Completed;
                                    ManifestHelper.AssignConsingmentsInManifestToDriverRemovePickups(consignments[0].LinkedIdManifest ?? 0, idClient, iduser);
                                }
                            }

                            ConsignmentStatusChangeQuery q2 = new ConsignmentStatusChangeQuery();
                            // Status-change rows store the status as its int value. Cancelled
                            // changes are ignored.
                            q2.Where(q2.IdConsignment == pod.IdConsignment,
                                q2.Or(q2.ConsignmentCurrentStatus == (int)ConsignmentStatus.Delivered,
                                q2.ConsignmentCurrentStatus == (int)ConsignmentStatus.Completed),
                                q2.ConsignmentStatusChangeStatus != (int)ConsignmentStatusChangeStatus.Cancelled);

                            // If an earlier, not cancelled Delivered or Completed change exists,
                            // Completed is set instead of On Delivery.
                            if (q2.GetRecordCount() > 0)
                            {
                                status = ConsignmentStatus.Completed;
                                ConsignmentCommentHelper.AddComment(pod.IdConsignment ?? 0, idClient,
                                        Enumerator.ConsignmentCommentType.DriverAndStockPilePod, "Previous Delivered status exists, move directly to completed status",
                                        iduser,
                                        pod.ConsignmentPodDate, pod.ConsignmentPodDateIdTimeZone ?? 0);
                            }
                        }

                        // The follow-up status is InTransit for ordinary consignments. For
                        // point-to-point ones it is OnDelivery, or Completed when a manifest is
                        // linked or an earlier Delivered or Completed change exists.
                        helper.SetStatus(pod.IdConsignment ?? 0, idClient, status, pod.ConsignmentPodDate,
                                pod.ConsignmentPodDateIdTimeZone ?? 0, Enumerator.ReplicateStatus.Pending, apiImportTag, idImportRule, pod.ConsignmentPodAgentIdClient ?? 0, pod.IdUser ?? 0, pod.ConsignmentPodTag);
                    }

                    // Runs after every pickup-side branch, whichever statuses were set.
                    ConsignmentHelper.CopyPodPickupConsolidated(idClient, pod);
                }
                else
                {
                    // For delivery-side finished pods, the only status set here is
                    // MobileDelivered.
                    helper.SetStatus(pod.IdConsignment ?? 0, idClient, ConsignmentStatus.MobileDelivered, pod.ConsignmentPodDate,
                            pod.ConsignmentPodDateIdTimeZone ?? 0, Enumerator.ReplicateStatus.Pending, apiImportTag, idImportRule, pod.ConsignmentPodAgentIdClient ?? 0, pod.IdUser ?? 0, pod.ConsignmentPodTag);
                }

                // This exact-case check leaves out rejected and futile pods. Every other finished
                // pod may pull forward the child consignments of a parent that has taxi stops.
                if ((!pod.ConsignmentPodType.Equals("Rejected")) && (!pod.ConsignmentPodType.Equals("Rejected Reassign")) && (!pod.ConsignmentPodType.Equals("Futile Pickup")))
                {
                    ConsignmentQuery q = new ConsignmentQuery();
                    q.Where(q.IdConsignment == pod.IdConsignment,
                        q.ConsignmentTaxiStopCount.GreaterThan(0));
                    // The child search runs only when the parent itself has a taxi stop count
                    // above zero.
                    if (q.GetRecordCount() > 0)
                    {
                        // Children that are already completed, cancelled or delivered are skipped.
                        // Status is stored as the enum name, hence ToString.
                        List<string> forbiddenStatus = new List<string>()
                        {
                            ConsignmentStatus.Completed.ToString(),
                            ConsignmentStatus.Cancelled.ToString(),                            
                            ConsignmentStatus.Delivered.ToString()
                        };

                        q = new ConsignmentQuery();
                        // Children are handled in ascending consignment number order. Each one is
                        // force-assigned to the acting user by blocking on the async result.
                        q.Where(q.ConsignmentParentIdConsignment == pod.IdConsignment,
                            q.ConsignmentStatus.NotIn(forbiddenStatus.ToArray()));
                        q.OrderBy(q.ConsignmentNumber.Ascending);
                        ConsignmentCollection con = new ConsignmentCollection();
                        con.Load(q);
                        foreach (Consignment c in con)
                        {
                            ConsignmentOnDeviceHelper consOnDevHelper = new ConsignmentOnDeviceHelper();
                            // Only a successful assignment moves that child to OnDelivery. A
                            // failed assignment leaves the child unchanged and the loop goes on to
                            // the next child.
                            if (consOnDevHelper.AssignConsignmentToUser((c.IdConsignment), iduser, DortaNix.Common.Consts.SystemIdUser, idClient, Enumerator.AssignConsignmentToUserAction.PodForcedAssignment, true).Result == Enumerator.AssignConsignmentToUserResult.Success)
                            {
                                //set move to onDev status
                                ConsignmentHelper chelper = new ConsignmentHelper();
                                chelper.SetStatusThreaded(c.IdConsignment, c.IdClient ?? 0, Enumerator.ConsignmentStatus.OnDelivery);
                            }
                        }
                    }
                }

            }
            else
            {
                // This branch handles types that are not finished visits. On the delivery side the
                // code loads the consignment and may set its flags and its first-attempt date; if
                // the consignment is not found, nothing is saved.
                if (!pod.ConsignmentPodPickupRelated.GetValueOrDefault(false))
                {
                    Consignment con = new Consignment();
                    if (con.LoadByPrimaryKey(pod.IdConsignment ?? 0))
                    {
                        if (pod.ConsignmentPodType.Equals("Short", StringComparison.InvariantCultureIgnoreCase) || pod.ConsignmentPodType.Equals("Left as Instructed & Short", StringComparison.InvariantCultureIgnoreCase))
                        {
                            con.ConsignmentHasHadShortDel = true;
                        }

                        if (pod.ConsignmentPodType.Equals("Card Left", StringComparison.InvariantCultureIgnoreCase))
                        {
                            con.ConsignmentHasHadCardLeft = true;
                        }


                        // The first-attempt date is set when it is empty. It is also replaced when
                        // this pod is earlier than the stored date but later than the
                        // consignment's creation. Example: with a stored value of 12:00, a pod at
                        // 11:00 and creation at 08:00, the value becomes 11:00 and its type is
                        // taken from this pod.
                        if (!con.ConsignmentDeliveryFirstCompleteDate.HasValue || ((con.ConsignmentDeliveryFirstCompleteDate.Value) > pod.ConsignmentPodDate && pod.ConsignmentPodDate > con.ConsignmentCreatedDate))
                        {
                            con.ConsignmentDeliveryFirstCompleteDate = pod.ConsignmentPodDate;
                            con.ConsignmentDeliveryFirstCompleteType = pod.ConsignmentPodType;
                        }

                        // The consignment is saved even when none of its fields changed.
                        con.Save();
                    }
                }
                else
                {
                    // A pickup-side pod of a type that is not a finished visit only sets the
                    // reattempt status. A failed setting lookup falls back to ReAttempted.
                    bool isPickupFutileReqReviewActive = false;
                    try
                    {
                        if (GeneralHelper.PickupFutileReqReviewActive(idClient))
                        {
                            isPickupFutileReqReviewActive = true;
                        }
                    }
                    catch (Exception exe) { exe.Log(); }

                    ConsignmentHelper consignmentHelper = new ConsignmentHelper();
                    // Unlike the other SetStatus calls, this one passes an empty tag instead of
                    // the pod tag.
                    consignmentHelper.SetStatus(pod.IdConsignment ?? 0, idClient, (isPickupFutileReqReviewActive ? ConsignmentStatus.ReattemptedPending : ConsignmentStatus.ReAttempted), pod.ConsignmentPodDate,
                            pod.ConsignmentPodDateIdTimeZone ?? 0, Enumerator.ReplicateStatus.Pending, apiImportTag, idImportRule, pod.ConsignmentPodAgentIdClient ?? 0, pod.IdUser ?? 0, string.Empty);
                }
            }





            // An exact-case check for short deliveries. It decides whether the mobile status step
            // below should be skipped while the goods are still with another driver.
            if (pod.ConsignmentPodType == "Short" || pod.ConsignmentPodType == "Left as Instructed & Short")
            {
                //get client settings to get days count, -7 days is ample
                ClientMobileSettingsHelper.GetClientMobileSettings(idClient);

                // Looks for active on-device records for this consignment and client, created in
                // the last 7 days (UTC), that belong to a user other than the acting one.
                ConsignmentOnDeviceQuery q = new ConsignmentOnDeviceQuery();
                q.Where(q.IdConsignment == pod.IdConsignment,
                    q.IdClient == idClient,
                    q.Status == (int)ConsignmentOnDeviceStatus.Active,
                    q.DateCreated > DateTime.UtcNow.AddDays(-7),
                    q.IdUser.IsNotNull(),
                    q.IdUser != iduser);
                ConsignmentOnDeviceCollection cod = new ConsignmentOnDeviceCollection();
                cod.Load(q);
                if (cod.Count > 0)
                {
                    foreach (ConsignmentOnDevice c in cod)
                    {
                        //if last pod was created before the creation of the OnDev record... then conmsing is still on Driver now so status update never SHOULD happen
                        ConsignmentPodQuery q1 = new ConsignmentPodQuery();
                        // Finds pods by that device's user dated after the device record was
                        // created. If there are none, that user has not handled the consignment
                        // since it was assigned.
                        q1.Where(q1.IdConsignment == pod.IdConsignment,
                            q1.IdUser == c.IdUser,
                            q1.ConsignmentPodDate > c.DateCreated);
                        // Example: if a device record was created at 09:00 and that driver has no
                        // pod after 09:00, a system comment is added and the method returns.
                        if (q1.GetRecordCount() <= 0)
                        {
                            ConsignmentCommentHelper.AddComment(pod.IdConsignment ?? 0, idClient, ConsignmentCommentType.System, string.Format("Consignment short and still with user(Driver): {0}, 'Delivered' status ignored.", new UserHelper().GetDisplayName(c.IdUser ?? 0)), iduser, DateTime.UtcNow, 0);
                            // Returning here skips the mobile status and NotDelivered steps.
                            // Statuses set earlier in this method stay in place.
                            return;
                        }
                    }
                }
            }




            // A mobile status is recorded only for a real acting user, never for 0 or the system
            // user.
            if ((iduser > 0) && (iduser != Consts.SystemIdUser))
            {
                // Types outside this list get no mobile status. The switch below needs an
                // exact-case match.
                if (StringExtensions.IsEqual(pod.ConsignmentPodType, true, "Declined Reattempt", "Unsafe to Leave", "Short", "Card Left", "Closed", "No Parking", "Check Address", "Booking Required", "Left as Instructed", "Location Drop", "Rejected", "Signed on Paper", "Unable to Access (Traffic/Queue)", "Rejected Reassign", "Futile Pickup", "Left as Instructed & Short", "Out of Time", "Attempted Delivery Admin"))
                {
                    // This starting value is kept if no case below matches the type exactly.
                    ConsignmentStatus consStat = ConsignmentStatus.MobileCardLeft;
                    switch (pod.ConsignmentPodType)
                    {
                        case "Card Left":
                            consStat = ConsignmentStatus.MobileCardLeft;
                            break;
                        case "Closed":
                            consStat = ConsignmentStatus.MobileLocationClosed;
                            break;
                        case "No Parking":
                            consStat = ConsignmentStatus.MobileLocationNoParking;
                            break;
                        case "Out of Time":
                            consStat = ConsignmentStatus.MobileOutOfTime;
                            break;
                        case "Unsafe to Leave":
                            consStat = ConsignmentStatus.MobileUnsafeToLeave;
                            break;
                        case "Check Address":
                            consStat = ConsignmentStatus.MobileCheckAddress;
                            break;
                        case "Booking Required":
                            consStat = ConsignmentStatus.MobileBookingRequired;
                            break;
                        case "Left as Instructed":
                            consStat = ConsignmentStatus.MobileLeftAsInstructed;
                            break;
                        case "Location Drop":
                            consStat = ConsignmentStatus.MobileLocationDrop;
                            break;
                        case "Rejected":
                        case "Rejected Reassign":
                            consStat = ConsignmentStatus.MobileRejected;
                            break;
                        case "Short":
                            consStat = ConsignmentStatus.MobileShortDelivered;
                            break;
                        case "Left as Instructed & Short":
                            consStat = ConsignmentStatus.MobileLeftAsInstructedShort;
                            break;
                        case "Signed on Paper":
                            consStat = ConsignmentStatus.MobileSignedOnPaper;
                            break;
                        case "Declined Reattempt":
                            consStat = ConsignmentStatus.MobileDeclinedReattempt;
                            break;
                        case "Unable to Access (Traffic/Queue)":
                            consStat = ConsignmentStatus.MobileUnableToAccessTrafficQueue;
                            break;
                        case "Futile Pickup":
                            consStat = ConsignmentStatus.MobileFutilePickup;
                            break;
                        case "Attempted Delivery Admin":
                            consStat = ConsignmentStatus.MobileAttemptedDeliveryAdmin;
                            break;

                    }

                    // Records the mobile status together with the pickup flag, both note fields
                    // and the pod tag.
                    ConsignmentHelper.SetMobileStatus(idClient, pod.IdConsignment ?? 0, iduser, pod.ConsignmentPodDate, consStat,
                            pod.ConsignmentPodPickupRelated ?? false, pod.ConsignmentPodRejectedNotes, pod.ConsignmentPodDriverNotes,
                            Enumerator.ReplicateStatus.Pending, pod.ConsignmentPodTag);

                    // Left as instructed, signed on paper and futile pickup stop here. Every other
                    // mobile status on the delivery side also sets NotDelivered. Example: a
                    // delivery-side "Closed" gives MobileLocationClosed and then NotDelivered,
                    // while a pickup-side "Closed" gives only the mobile status.
                    switch (consStat)
                    {
                        case ConsignmentStatus.MobileLeftAsInstructed:
                        case ConsignmentStatus.MobileSignedOnPaper:
                        case ConsignmentStatus.MobileFutilePickup:
                            break;
                        default:
                            if (!(pod.ConsignmentPodPickupRelated ?? false))
                            {
                                helper.SetStatus(pod.IdConsignment ?? 0, idClient, ConsignmentStatus.NotDelivered, pod.ConsignmentPodDate,
                                    pod.ConsignmentPodDateIdTimeZone ?? 0, Enumerator.ReplicateStatus.Pending, apiImportTag, idImportRule, pod.ConsignmentPodAgentIdClient ?? 0, pod.IdUser ?? 0, pod.ConsignmentPodTag);
                            }
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Maps a pod type to the client's system type name. It matches either the name itself or
        /// an alias in a pipe-delimited alias column. Example: with an alias value of
        /// "|Porch|Door|", the input "Porch" matches through LIKE "%|Porch|%" and the row's system
        /// type is returned. A null input returns an empty string.
        /// </summary>
        public static string ConfirmSystemConsignmentPodTypeName(Int64 idClient, string podType)
        {
            if (podType == null)
            {
                return string.Empty;
            }
            
            // Cache entries are keyed by client id and type text, so the same alias can resolve
            // differently for each client.
            string cacheItemName = idClient.ToString() + "_" + podType;
            
            object value = CacheGlobal.Instance.GetCachedItem(CacheKeys.ConfirmSystemConsignmentPodTypeName, cacheItemName);
            // A cached value is used only when it is a string; any other cached object falls
            // through to the database lookup.
            if (value != null && value is string)
            {
                return (string) value;
            }
            
            ConsignmentPodTypeAkaListQuery cptq = new ConsignmentPodTypeAkaListQuery();
            cptq.Where(cptq.IdClient == idClient,
                cptq.Or(cptq.ConsignmentPodType == podType, cptq.ConsignmentPodTypeAka.Like("%|" + podType + "|%")));
            ConsignmentPodTypeAkaListCollection cptc = new ConsignmentPodTypeAkaListCollection();
            cptc.Load(cptq);
            if (cptc.Count > 0)
            {
                // Only found names are cached. A name with no match is looked up in the database
                // again on every call.
                CacheGlobal.Instance.AddToCache(CacheKeys.ConfirmSystemConsignmentPodTypeName, cptc[0].ConsignmentPodType, 60, cacheItemName);
                return cptc[0].ConsignmentPodType;
            }

            // When no row matches, the input is returned unchanged.
            return podType;
        }
    }


}
