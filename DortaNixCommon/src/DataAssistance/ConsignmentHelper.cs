/*
 * Keeps pickup-consolidation jobs in step, meaning a combined parent pickup job and the hidden
 * child jobs that ConsignmentOnDevice rows link to it by parent pickup id. Every public entry
 * point first asks PossiblePickupConsolidationClient, a cached per-client test, so clients without
 * the consolidate setting run none of the other queries. Children are found as distinct
 * consignment ids whose device rows point at the parent, are Active or Inactive and have the
 * pickup flag set. Proofs of delivery, statuses and some mobile statuses are then copied onto each
 * child. When a pickup completes, the related jobs lose their pickup flag, an open parent is
 * marked Delivered and Active device rows are made Inactive. Status copying reads the private
 * fields of the ConsignmentHelper passed in, so that helper must already hold the values of the
 * status change being copied.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BusinessObjects;
using DortaNix.Common.Enumerator;
using EntitySpaces.Core;
using Newtonsoft.Json;
using StackExchange.Redis;
using System.Runtime.Caching;
using Newtonsoft.Json.Serialization;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// UpdateRelatedStatusPickupConsolidated reads these fields from the helper passed to it
        /// and uses them as the status change to repeat on each child job.
        /// </summary>
        private long idConsignment_SetStatusThreaded;
        private ConsignmentStatus newStatus_SetStatusThreaded;
        private bool? result_SetStatusThread;
        private long statusIdTimeZone = 0;
        public bool forceStatusChange = false;
        private long idImportRuleThreaded;
        private long statusAgentIdClient = 0;
        private long statusIdClient;
        private long overrideIdUser;
        /// <summary>
        /// Set to true here only on the helpers that update child jobs.
        /// </summary>
        private bool skipConsolidationLookup;

        /// <summary>
        /// Returns whether any client mobile settings row or any user-client row for this client
        /// has ConsolidatePickups set to true. The result is cached under the client id as text, so
        /// client 42 uses key "42". Both true and false are stored, so a client with no setting is
        /// not queried again while the entry lives.
        /// </summary>
        public static bool PossiblePickupConsolidationClient(long idClient)
        {
            string keyItem = $"{idClient}";
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.PossiblePickupConsolidationClient, keyItem);

            // The is-bool test also rejects null, and it rejects any cached value of another type.
            if (cachedItem != null && cachedItem is bool)
                return (bool)cachedItem;

            ClientMobileSettingsQuery cmsQ = new ClientMobileSettingsQuery();
            // LIKE matches the stored JSON text itself, so it finds only the exact form with the
            // quote, colon and true side by side. A value written with a space after the colon, or
            // as false, does not match.
            cmsQ.Where(cmsQ.IdClient == idClient, cmsQ.ClientModuleOtherSettingsDto.Like("%ConsolidatePickups\":true%"));

            UserClientQuery uqQ = new UserClientQuery();
            uqQ.Where(uqQ.IdClient == idClient, uqQ.UserClientSettingsDto.Like("%ConsolidatePickups\":true%"));

            // The || short-circuits, so the user-client count runs only when no client mobile
            // settings row matched.
            bool retValue = cmsQ.GetRecordCount() > 0 || uqQ.GetRecordCount() > 0;
            // The lifetime is passed as 6 * 60, which is 360, in whatever unit AddToCache takes.
            CacheGlobal.Instance.AddToCache(CacheKeys.PossiblePickupConsolidationClient, retValue, 6 * 60, keyItem);
            return retValue;
        }

        /// <summary>
        /// A job qualifies as a child to consolidate when all of these hold: it is a pickup
        /// request, it is not itself a consolidation parent, it has no taxi stops, it has no parent
        /// consignment, it has no linked manifest and it is not point-to-point. Null fields count
        /// as their defaults, so a null IsPickupRequest disqualifies the job and a null manifest id
        /// passes. For example, a pickup request with LinkedIdManifest 7 fails the first test.
        /// </summary>
        public static bool ValidPickupJobToBeConsolidated(Consignment con, bool incParentConsolidationJobs)
        {
            if (con.IsPickupRequest.GetValueOrDefault(false)
                && con.ConsignmentCreatedType.GetValueOrDefault((int)ConsignmentCreatedType.Unknown) != (int)ConsignmentCreatedType.PickupConsolidation
                && con.ConsignmentTaxiStopCount.GetValueOrDefault(0) <= 0
                && con.ConsignmentParentIdConsignment.GetValueOrDefault(0) <= 0
                && con.LinkedIdManifest.GetValueOrDefault(0) <= 0
                && !con.ConsignmentIsPointToPoint.GetValueOrDefault(false))
            {
                return true;
            }

            // A consolidation parent passes only when the caller asks for parents. Without that
            // flag it returns false even though it may be a pickup request.
            if (con.ConsignmentCreatedType.GetValueOrDefault((int)ConsignmentCreatedType.Unknown) == (int)ConsignmentCreatedType.PickupConsolidation && incParentConsolidationJobs)
                return true;

            return false;
        }

        /// <summary>
        /// Copies a proof of delivery from the combined parent to each of its hidden child jobs.
        /// Pod types in podTypeIgoreList, currently just RejectedReassign, are not copied. An
        /// empty pod type or a missing consignment id returns at once.
        /// </summary>
        public static void CopyPodPickupConsolidated(long idClient, ConsignmentPod pod)
        {
            if (pod.ConsignmentPodType == string.Empty || pod.IdConsignment.GetValueOrDefault(0) <= 0)
                return;

            List<PodTypes> podTypeIgoreList = new List<PodTypes>();
            podTypeIgoreList.Add(PodTypes.RejectedReassign);

            PodTypes podType = pod.ConsignmentPodType.ToEnum<PodTypes>();
            // The list check comes first, so the cached client lookup is skipped for ignored pod
            // types.
            if (!podTypeIgoreList.Contains(podType) && PossiblePickupConsolidationClient(idClient))
            {
                // The list holds distinct child ids for this parent. An empty list leaves the
                // method with nothing saved.
                List<long> mobileConsolidatedList = GetListOfMobileHiddenConsildationJobsForParent(idClient, pod.IdConsignment.GetValueOrDefault(0));
                foreach (long idconReceived in mobileConsolidatedList)
                {
                    //the consolidated list comes from the database, so skip jobs that already hold this pod
                    if (!ConsignmentPodHelper.ConsignmentPodExists(idconReceived, pod.ConsignmentPodDate, pod.IdUser.GetValueOrDefault(0), pod.ConsignmentPodSignatureCoords, pod.ConsignmentPodPickupRelated.GetValueOrDefault(false)))
                    {
                        // The copy takes the child's id and the caller's client id, and every
                        // other pod field comes from the parent. Replicate status and pod status
                        // are set to Pending and PendingExportCheck, so each copy starts the
                        // replication and export steps afresh instead of taking on the parent's
                        // progress.
                        ConsignmentPod savePod = new ConsignmentPod();
                        savePod.IdConsignment = idconReceived;
                        savePod.IdClient = idClient;
                        savePod.IdConsignmentImage = pod.IdConsignmentImage;
                        savePod.ConsignmentPodDate = pod.ConsignmentPodDate;
                        savePod.ConsignmentPodDriver = pod.ConsignmentPodDriver;
                        savePod.IdUser = pod.IdUser;
                        savePod.ConsignmentPodReceivedByFirst = pod.ConsignmentPodReceivedByFirst;
                        savePod.ConsignmentPodReceivedByLast = pod.ConsignmentPodReceivedByLast;
                        savePod.ConsignmentPodRejectedNotes = pod.ConsignmentPodRejectedNotes;
                        savePod.ConsignmentPodDriverNotes = pod.ConsignmentPodDriverNotes;
                        savePod.ConsignmentPodType = pod.ConsignmentPodType;
                        savePod.ConsignmentPodReplicateStatus = (int)ReplicateStatus.Pending;
                        savePod.ConsignmentPodPickupRelated = pod.ConsignmentPodPickupRelated;
                        savePod.ConsignmentPodQtySignedFor = pod.ConsignmentPodQtySignedFor;
                        savePod.ConsignmentPodSignatureCoords = pod.ConsignmentPodSignatureCoords;
                        savePod.IdDevice = pod.IdDevice;
                        savePod.ConsignmentPodLat = pod.ConsignmentPodLat;
                        savePod.ConsignmentPodLong = pod.ConsignmentPodLong;
                        savePod.ConsignmentPodLatLongReadTime = pod.ConsignmentPodLatLongReadTime;
                        savePod.ConsignmentPodDeliveryGroupTag = pod.ConsignmentPodDeliveryGroupTag;
                        savePod.ConsignmentPodDateIdTimeZone = pod.ConsignmentPodDateIdTimeZone;
                        savePod.ConsignmentPodInternalImport = pod.ConsignmentPodInternalImport;
                        savePod.ConsignmentPodArrivalTime = pod.ConsignmentPodArrivalTime;
                        savePod.ConsignmentPodIdImportRule = pod.ConsignmentPodIdImportRule;
                        savePod.ConsignmentPodApiImportTag = pod.ConsignmentPodApiImportTag;
                        savePod.ConsignmentPodAgentIdClient = pod.ConsignmentPodAgentIdClient;
                        savePod.IdVehicle = pod.IdVehicle;
                        savePod.ConsignmentPodMinutesOnSite = pod.ConsignmentPodMinutesOnSite;
                        savePod.ConsignmentPodTag = pod.ConsignmentPodTag;
                        savePod.ConsignmentPodStatus = ConsignmentPodStatus.PendingExportCheck.ToString();

                        // The pre-save check runs on each copy before its first Save, in the same
                        // order a new pod would take.
                        ConsignmentPodHelper.CheckConsignmentPodPreFirstSave(savePod);
                        savePod.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the status held in conHelper onto every hidden child of the given parent. Each
        /// child gets a fresh helper that receives the same client, date, time zone, replicate
        /// status, import tag and rule, agent, override user and tag.
        /// </summary>
        public static void UpdateRelatedStatusPickupConsolidated(long idClient, long idConsignmentParent, ConsignmentHelper conHelper)
        {
            // Statuses in this list are never copied to children. The list is built again on each
            // call.
            List<ConsignmentStatus> statusIgnoreList = new List<ConsignmentStatus>()
            {
               ConsignmentStatus.MobileRejected,
               ConsignmentStatus.Created,
               ConsignmentStatus.MobileFutilePickup,
               ConsignmentStatus.MobileDeclinedReattempt,
               ConsignmentStatus.MobilePickupComplete,
               ConsignmentStatus.PendingOnDelivery,
               ConsignmentStatus.OnDelivery,
               ConsignmentStatus.InTransit
            };
            if (!statusIgnoreList.Contains(conHelper.newStatus_SetStatusThreaded) && PossiblePickupConsolidationClient(idClient))
            {
                if (conHelper.newStatus_SetStatusThreaded == ConsignmentStatus.InTransit)
                {
                    if (idConsignmentParent > 0)
                    {
                        ConsignmentQuery cq = new ConsignmentQuery();
                        cq.Where(cq.IdConsignment == idConsignmentParent,
                            cq.ConsignmentCreatedType == (int)ConsignmentCreatedType.PickupConsolidation,
                            cq.ConsignmentStatus != ConsignmentStatus.Delivered.ToString(),
                            cq.ConsignmentStatus != ConsignmentStatus.Completed.ToString(),
                            cq.ConsignmentStatus != ConsignmentStatus.AdministrationComplete.ToString(),
                            cq.ConsignmentStatus != ConsignmentStatus.CompleteReturnToSender.ToString());

                        if (cq.GetRecordCount() > 0)
                        {
                            ConsignmentHelper helper = new ConsignmentHelper();
                            if (helper.SetStatus(idConsignmentParent, idClient, ConsignmentStatus.Delivered))
                                ConsignmentCommentHelper.AddComment(idConsignmentParent, idClient, ConsignmentCommentType.System, "Consolidation Pickup job, auto marked complete.", Consts.SystemIdUser, DateTime.UtcNow, 0);
                        }
                    }
                }
                else
                {
                    // Each child gets its own helper, so one child's SetStatus fields never carry
                    // into the next.
                    List<long> mobileConsolidatedList = GetListOfMobileHiddenConsildationJobsForParent(idClient, idConsignmentParent);
                    foreach (long idconReceived in mobileConsolidatedList)
                    {
                        ConsignmentHelper helper = new ConsignmentHelper();
                        helper.skipConsolidationLookup = true;
                        helper.SetStatus(idconReceived,
                                            conHelper.statusIdClient,
                                            conHelper.newStatus_SetStatusThreaded,
                                            conHelper.statusChangeDateThreaded,
                                            conHelper.statusIdTimeZone,
                                            conHelper.statusReplicateStatus,
                                            conHelper.apiImportTagThreaded,
                                            conHelper.idImportRuleThreaded,
                                            conHelper.statusAgentIdClient,
                                            conHelper.overrideIdUser,
                                            conHelper.statusTag);

                        if (conHelper.newStatus_SetStatusThreaded == ConsignmentStatus.MobilePickupComplete)
                            helper.SetStatus(idconReceived,
                                            conHelper.statusIdClient,
                                            ConsignmentStatus.InTransit,
                                            conHelper.statusChangeDateThreaded,
                                            conHelper.statusIdTimeZone,
                                            conHelper.statusReplicateStatus,
                                            conHelper.apiImportTagThreaded,
                                            conHelper.idImportRuleThreaded,
                                            conHelper.statusAgentIdClient,
                                            conHelper.overrideIdUser,
                                            conHelper.statusTag);
                    }
                }
            }
        }

        /// <summary>
        /// Only the four mobile location or timing problems listed below are repeated on the
        /// children. They must also be pickup-related events, for a client that can consolidate.
        /// For example, MobileOutOfTime with isPickupRelated false changes nothing.
        /// </summary>
        public static void UpdateRelatedMobileStatusPickupConsolidated(long idClient, long idConsignmentParent, long idUser, DateTime eventTime, ConsignmentStatus status, bool isPickupRelated, string notes, string notes2, ReplicateStatus statusReplicateStatus, string podTag)
        {
            List<ConsignmentStatus> idStatusList = new List<ConsignmentStatus>()
            {
                ConsignmentStatus.MobileCheckAddress,
                ConsignmentStatus.MobileOutOfTime,
                ConsignmentStatus.MobileLocationClosed,
                ConsignmentStatus.MobileLocationNoParking
            };
            if (idStatusList.Contains(status) && isPickupRelated && PossiblePickupConsolidationClient(idClient))
            {
                List<long> mobileConsolidatedList = GetListOfMobileHiddenConsildationJobsForParent(idClient, idConsignmentParent);
                foreach (long idconReceived in mobileConsolidatedList)
                    SetMobileStatus(idClient, idconReceived, idUser, eventTime, status, isPickupRelated, notes, notes2, statusReplicateStatus, podTag, true);
            }
        }

        /// <summary>
        /// Loads the device rows for the parent and keeps each consignment id once, in first-seen
        /// order, because one job can hold several device rows. For example, rows for ids 5, 5 and
        /// 9 give [5, 9]. A row with a null id adds 0.
        /// </summary>
        private static List<long> GetListOfMobileHiddenConsildationJobsForParent(long idClient, long idConsignmentParent)
        {
            List<long> retVal = new List<long>();
            ConsignmentOnDeviceQuery q = GetListOfMobileHiddenConsildationJobsForParentQuery(idClient, idConsignmentParent);
            ConsignmentOnDeviceCollection coll = new ConsignmentOnDeviceCollection();
            coll.Load(q);

            foreach (ConsignmentOnDevice coD in coll)
            {
                if (!retVal.Contains(coD.IdConsignment.GetValueOrDefault(0)))
                    retVal.Add(coD.IdConsignment.GetValueOrDefault(0));
            }

            return retVal;
        }

        /// <summary>
        /// Selects only IdConsignment, so the query can also serve as an IN subquery.
        /// UpdateRelatedPickupCompleteConsolidated uses it that way. Both Active and Inactive rows
        /// count, but only rows marked pickup-required.
        /// </summary>
        private static ConsignmentOnDeviceQuery GetListOfMobileHiddenConsildationJobsForParentQuery(long idClient, long idConsignmentParent)
        {
            ConsignmentOnDeviceQuery q = new ConsignmentOnDeviceQuery("qq");
            q.Where(q.IdClient == idClient, q.ConsignmentOnDeviceParentPickupIdCon == idConsignmentParent, q.Or(q.Status == (int)ConsignmentOnDeviceStatus.Active, q.Status == (int)ConsignmentOnDeviceStatus.Inactive), q.ConsignmentOnDevicePickupReq == true);
            q.Select(q.IdConsignment);
            return q;
        }

        /// <summary>
        /// Runs in one of two modes. When consignmentIsConsolidatedPickup is true, idConsignment is
        /// the parent and the targets are its hidden children. Otherwise idConsignment is treated
        /// as a child, and the targets are the job itself plus every sibling under the same parent
        /// or parents. Targets still flagged as pickup requests become normal jobs awaiting auto
        /// assignment, and then the parent is completed and device rows are deactivated.
        /// </summary>
        public static void UpdateRelatedPickupCompleteConsolidated(long idClient, long idConsignment, bool consignmentIsConsolidatedPickup)
        {
            if (PossiblePickupConsolidationClient(idClient))
            {
                // The parent id starts as the given job, so in both modes the completion check
                // further down also tests that job itself.
                long consIdParent = idConsignment;
                ConsignmentQuery cQq = new ConsignmentQuery("q2");
                ConsignmentCollection cColl = new ConsignmentCollection();

                if (consignmentIsConsolidatedPickup)
                {
                    ConsignmentOnDeviceQuery q2 = GetListOfMobileHiddenConsildationJobsForParentQuery(idClient, idConsignment);
                    cQq.Where(cQq.IdConsignment.In(q2), cQq.IsPickupRequest == true);
                }
                else
                {
                    ConsignmentOnDeviceQuery q = new ConsignmentOnDeviceQuery("q");
                    q.Where(q.IdConsignment == idConsignment, q.IdClient == idClient, q.Or(q.Status == (int)ConsignmentOnDeviceStatus.Active, q.Status == (int)ConsignmentOnDeviceStatus.Inactive));
                    q.Select(q.ConsignmentOnDeviceParentPickupIdCon);

                    ConsignmentOnDeviceCollection cODcoll = new ConsignmentOnDeviceCollection();
                    cODcoll.Load(q);

                    // With no device row the parent id stays as idConsignment. A row with a null
                    // parent gives 0, and only that case reaches the else-if branch below. For
                    // example, child 100 with parent 0 skips the parent block and deactivates its
                    // own rows.
                    if (cODcoll.Count > 0)
                        consIdParent = cODcoll[0].ConsignmentOnDeviceParentPickupIdCon.GetValueOrDefault(0);

                    ConsignmentOnDeviceQuery qq = new ConsignmentOnDeviceQuery("qq");
                    // q is used here as a subquery of parent ids, so the siblings come from every
                    // parent that any Active or Inactive device row of this job points to. The
                    // parent id chosen above comes from the first such row only.
                    qq.Where(qq.IdClient == idClient, qq.ConsignmentOnDeviceParentPickupIdCon.In(q), qq.Or(qq.Status == (int)ConsignmentOnDeviceStatus.Active, qq.Status == (int)ConsignmentOnDeviceStatus.Inactive), qq.ConsignmentOnDevicePickupReq == true);
                    qq.Select(qq.IdConsignment);

                    // The job itself is included through the OR even when it has no device row.
                    // Both sides still require IsPickupRequest true, so jobs already converted are
                    // not loaded again.
                    cQq.Where(cQq.Or(cQq.IdConsignment == idConsignment, cQq.IdConsignment.In(qq)), cQq.IsPickupRequest == true);
                }

                cColl.Load(cQq);
                foreach (Consignment con in cColl)
                {
                    // The pickup flag is cleared before BookingRequired runs, so that call sees
                    // the job as a normal job. Each consignment is saved on its own.
                    con.IsPickupRequest = false;
                    con.ConsignmentServiceStatus = (int)ConsignmentServiceStatus.PendingAutoAssignment;
                    con.ConsignmentBookingRequiredReportableOnly = BookingRequired(con);
                    con.Save();
                }

                // The parent is marked Delivered only if it is a PickupConsolidation job and is
                // not already in one of the four finished statuses. The system comment is added
                // only when SetStatus reports success.
                if (consIdParent > 0)
                {
                    ConsignmentQuery cq = new ConsignmentQuery();
                    cq.Where(cq.IdConsignment == consIdParent,
                        cq.ConsignmentCreatedType == (int)ConsignmentCreatedType.PickupConsolidation,
                        cq.ConsignmentStatus != ConsignmentStatus.Delivered.ToString(),
                        cq.ConsignmentStatus != ConsignmentStatus.Completed.ToString(),
                        cq.ConsignmentStatus != ConsignmentStatus.AdministrationComplete.ToString(),
                        cq.ConsignmentStatus != ConsignmentStatus.CompleteReturnToSender.ToString());

                    if (cq.GetRecordCount() > 0)
                    {
                        ConsignmentHelper helper = new ConsignmentHelper();
                        if (helper.SetStatus(consIdParent, idClient, ConsignmentStatus.Delivered))
                            ConsignmentCommentHelper.AddComment(consIdParent, idClient, ConsignmentCommentType.System, "Consolidation Pickup job, auto marked complete.", Consts.SystemIdUser, DateTime.UtcNow, 0);
                    }


                    // Only Active pickup rows under the parent are switched to Inactive, and rows
                    // already Inactive are left alone. Because the child lookup also accepts
                    // Inactive rows, these children can still be found afterwards.
                    ConsignmentOnDeviceQuery qq = new ConsignmentOnDeviceQuery();
                    qq.Where(qq.IdClient == idClient,
                        qq.ConsignmentOnDeviceParentPickupIdCon == consIdParent,
                        qq.Status == (int)ConsignmentOnDeviceStatus.Active,
                        qq.ConsignmentOnDevicePickupReq == true);

                    ConsignmentOnDeviceCollection qqColl = new ConsignmentOnDeviceCollection();
                    qqColl.Load(qq);
                    foreach (ConsignmentOnDevice cod in qqColl)
                    {
                        cod.Status = (int)ConsignmentOnDeviceStatus.Inactive;
                        cod.Save();
                    }
                }
                else if (!consignmentIsConsolidatedPickup)
                {
                    // With no parent, only this job's own Active pickup device rows are
                    // deactivated.
                    ConsignmentOnDeviceQuery cOnDQq = new ConsignmentOnDeviceQuery();
                    cOnDQq.Where(cOnDQq.IdClient == idClient,
                                cOnDQq.IdConsignment == idConsignment,
                                cOnDQq.Status == (int)ConsignmentOnDeviceStatus.Active,
                                cOnDQq.ConsignmentOnDevicePickupReq == true);
                    ConsignmentOnDeviceCollection cOnDColl = new ConsignmentOnDeviceCollection();
                    cOnDColl.Load(cOnDQq);

                    foreach (ConsignmentOnDevice cod in cOnDColl)
                    {
                        cod.Status = (int)ConsignmentOnDeviceStatus.Inactive;
                        cod.Save();
                    }
                }
            }
        }
    }
}
