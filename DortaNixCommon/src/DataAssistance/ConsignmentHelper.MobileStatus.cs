/*
 * Records status changes reported for consignments and derives status wording from them.
 * SetMobileStatus is reached through a chain of overloads that fill in defaults. It checks the
 * consignment's status history in the client's database group, inserts a row only when no matching
 * change exists, and for pickups hands the same event on to the consolidated pickup update. The
 * other static helpers work on their own: they relabel statuses for pickups and one client, build
 * a carrier tracking anchor from the client's export rules, and compose a display name. They also
 * evaluate point-to-point and print-flag rule strings against consignment fields, and map the
 * newest failed delivery in the status history to a returning or in-depot status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using BusinessObjects;
using DataAccess;
using EntitySpaces.DynamicQuery;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.LogicTree;
using Consts = DortaNix.Common.Consts;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Summary description for ConsignmentHelper.
    /// </summary>
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// The first of four chained overloads, each adding one parameter and forwarding with a
        /// default: Pending replicate status, then an empty POD tag, then consolidation lookup
        /// enabled. All behaviour lives in the last overload.
        /// </summary>
        public static void SetMobileStatus(long idClient, long idConsignment,
                                           long idUser, DateTime eventTime,
                                           ConsignmentStatus status, bool isPickupRelated,
                                           string notes, string notes2)
        {
            SetMobileStatus(idClient, idConsignment,
                                           idUser, eventTime,
                                           status, isPickupRelated,
                                           notes, notes2, ReplicateStatus.Pending);
        }

        public static void SetMobileStatus(long idClient, long idConsignment,
                                           long idUser, DateTime eventTime,
                                           ConsignmentStatus status, bool isPickupRelated,
                                           string notes, string notes2, ReplicateStatus statusReplicateStatus)
        {
          SetMobileStatus(idClient, idConsignment, idUser, eventTime, status, isPickupRelated, notes, notes2, statusReplicateStatus, string.Empty);
        }
    
        public static void SetMobileStatus(long idClient, long idConsignment,
                                           long idUser, DateTime eventTime,
                                           ConsignmentStatus status, bool isPickupRelated,
                                           string notes, string notes2, ReplicateStatus statusReplicateStatus,
                                           string podTag)
        {
            SetMobileStatus(idClient, idConsignment, idUser, eventTime, status, isPickupRelated, notes, notes2, statusReplicateStatus, podTag, false);
        }

        /// <summary>
        /// Inserts at most one ConsignmentStatusChange row per call, after a duplicate query. When
        /// isPickupRelated is true and skipConsolidationLookup is false, it then calls
        /// UpdateRelatedMobileStatusPickupConsolidated with the same arguments.
        /// </summary>
        public static void SetMobileStatus(long idClient, long idConsignment,
                                           long idUser, DateTime eventTime,
                                           ConsignmentStatus status, bool isPickupRelated,
                                           string notes, string notes2, ReplicateStatus statusReplicateStatus,
                                           string podTag, bool skipConsolidationLookup)
        {
            // check for duplication
            var scsQry = new ConsignmentStatusChangeQuery();
            // The query and the entity saved below are both pinned to the database group assigned
            // to idClient, so the duplicate check and the insert read and write the same store.
            scsQry.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            if (status == ConsignmentStatus.PickupReceived) // can be more points of each consignment
            {
                // For PickupReceived, any earlier PickupReceived row for the consignment counts as
                // a duplicate, whatever its time. For other statuses only an exact eventTime match
                // does. For example, OnDelivery at 10:00 and again at 10:05 gives two rows, but a
                // second PickupReceived at 10:05 gives none.
                scsQry.Where(scsQry.IdConsignment == idConsignment, scsQry.ConsignmentCurrentStatus == status.ToInt());
            }
            else
            {
                scsQry.Where(scsQry.IdConsignment == idConsignment, scsQry.ConsignmentStatusChangeDate == eventTime, scsQry.ConsignmentCurrentStatus == status.ToInt());
            }

            // A new row is written only when the query finds zero matches.
            if (scsQry.GetRecordCount() <= 0)
            {
                var notesToUse = notes;
                // The notes are joined with " : ". Notes "Left at door" and notes2 "Signed" give
                // "Left at door : Signed". An empty notes with notes2 "Signed" gives just
                // "Signed", and an empty notes2 leaves notes as is.
                if (notes2 != string.Empty)
                    notesToUse += (notesToUse == string.Empty ? "" : " : ") + notes2;

                var scs = new ConsignmentStatusChange();
                scs.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                scs.IdClient = idClient;
                scs.IdConsignment = idConsignment;
                scs.ConsignmentStatusChangeDate = eventTime;
                // Each new row starts in the PendingExportCheck change state, with the replicate
                // state the caller chose.
                scs.ConsignmentStatusChangeStatus = ConsignmentStatusChangeStatus.PendingExportCheck.ToInt();
                scs.ConsignmentLastStatus = ConsignmentStatus.OnDelivery.ToInt(); // default until we can store the last status
                scs.ConsignmentCurrentStatus = status.ToInt();
                scs.ConsignmentTriggeredByIdUser = idUser;
                scs.ConsignmentStatusReplicateStatus = statusReplicateStatus.ToInt();
                // The recorded name comes from the current user's DisplayName, separately from the
                // idUser value stored just above.
                scs.ConsignmentStatusByUsername = UserSecurityDto.GetCurrentUser().DisplayName;
                scs.ConsignmentStatusChangePickupRelated = isPickupRelated;
                scs.ConsignmentStatusTag = podTag;
                scs.ConsignmentStatusChangeNotes = notesToUse;
                scs.Save();
            }

            // only pickup types
            if (isPickupRelated && !skipConsolidationLookup)
            {
                // This runs whether or not a row was inserted above, so a duplicate event still
                // reaches the consolidation step. It receives notes and notes2 separately, not the
                // joined text.
                UpdateRelatedMobileStatusPickupConsolidated(idClient, idConsignment, idUser, eventTime, status, isPickupRelated,
                                                                 notes, notes2,
                                                                 statusReplicateStatus,
                                                                 podTag);
            }
        }
        
        public bool checkForStatusExport_SetStatusThread = true;
        /// <summary>
        /// These are per-instance fields. statusChangeDateThreaded takes the UTC time when the
        /// helper object is constructed, not when a status is set.
        /// </summary>
        private DateTime statusChangeDateThreaded = DateTime.UtcNow;
        private ReplicateStatus statusReplicateStatus = ReplicateStatus.Pending;
        private string apiImportTagThreaded = string.Empty;
        private string statusTag = "";

        /// <summary>
        /// Relabels a status for display. For pickups, delivery-stage statuses become their pickup
        /// wording, for example Delivered becomes PickupFutileCompleted. For client
        /// AllaRoIdClient, two statuses become fixed text.
        /// </summary>
        public static string GetOverrideStatus(string status, bool isPickup, long idClient)
        {
            // Any exception, including one from parsing an unrecognised status string, is logged
            // and the input string is returned unchanged.
            try
            {
                // The pickup mapping is checked first. With isPickup true, "OnDelivery" returns
                // "DriverPickupAcknowledge". A pickup status outside the four mapped values, such
                // as Holding, falls through to the client-specific check.
                if (isPickup)
                {
                    var statusEnum = status.ToEnum<ConsignmentStatus>();
                    if (statusEnum == ConsignmentStatus.OnDelivery)
                        return ConsignmentStatus.DriverPickupAcknowledge.ToString();
                    if (statusEnum == ConsignmentStatus.PendingOnDelivery)
                        return ConsignmentStatus.PendingPickupAcknowledge.ToString();
                    if (statusEnum == ConsignmentStatus.Created)
                        return ConsignmentStatus.PickupReceived.ToString();
                    if (statusEnum == ConsignmentStatus.Delivered)
                        return ConsignmentStatus.PickupFutileCompleted.ToString();
                }

                // client specific wording
                if (idClient == Consts.AllaRoIdClient)
                {
                    var statusEnum = status.ToEnum<ConsignmentStatus>();
                    if (statusEnum == ConsignmentStatus.Holding)
                        return "Processing at Facility";
                    if (statusEnum == ConsignmentStatus.RedeliveryRequested)
                        return "Redelivery Requested";
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return status;
        }

        /// <summary>
        /// Undoes three of the four pickup relabels in GetOverrideStatus; for example,
        /// DriverPickupAcknowledge returns OnDelivery. PickupFutileCompleted is not mapped back to
        /// Delivered, and idClient does not affect the result. Any other status is returned as
        /// given.
        /// </summary>
        public static ConsignmentStatus GetOverrideStatusReverse(ConsignmentStatus conStatus, long idClient)
        {
            try
            {
                if (conStatus == ConsignmentStatus.DriverPickupAcknowledge)
                    return ConsignmentStatus.OnDelivery;
                if (conStatus == ConsignmentStatus.PendingPickupAcknowledge)
                    return ConsignmentStatus.PendingOnDelivery;
                if (conStatus == ConsignmentStatus.PickupReceived)
                    return ConsignmentStatus.Created;
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return conStatus;
        }

        /// <summary>
        /// Returns an HTML anchor for the carrier tracking page, or an empty string. agentName must
        /// not be null, since it is lowercased first. con is read only once a matching export rule
        /// is found.
        /// </summary>
        public static string CheckForTrackingUrl(long idClient, string agentName, Consignment con)
        {
            // A name containing one of the carrier keywords, in any case, collapses to just that
            // keyword. Any other name is used lowercased as given. One of the six rule ids in the
            // list below has no keyword here, so that carrier matches only if its lowercased name
            // itself occurs in the rule logic.
            agentName = agentName.ToLower();
            if (agentName.Contains("mainfreight"))
                agentName = "mainfreight";
            if (agentName.Contains("toll"))
                agentName = "toll";
            else if (agentName.Contains("startrack"))
                agentName = "startrack";
            else if (agentName.Contains("direct"))
                agentName = "direct";
            else if (agentName.Contains("fastway"))
                agentName = "fastway";
            var linkText = "Click for Additional Tracking";
            var ruleList = new List<long> { Consts.DirectFreightIdExportRule, Consts.FastwayIdExportRule, Consts.AustPostIdExportRule, Consts.StartrackIdExportRule, Consts.TollIdExportRule, Consts.MainfreightIdExportRule };
            var qry = new ExportRuleQuery();
            // The rule must belong to the client, be of type Consignments and have one of the six
            // master rule ids. Its logic text must also contain the agent name anywhere, through a
            // LIKE pattern with wildcards on both sides.
            qry.Where(qry.IdClient == idClient, qry.ExportRuleType == ExportRuleType.Consignments.ToString(), qry.ExportRuleMasterIdExportRule.In(ruleList.ToArray()),
                qry.ExportRuleLogic.Like("%" + agentName + "%"));
            var col = new ExportRuleCollection();
            col.Load(qry);
            if (col.Count > 0)
            {
                // Only the first loaded rule is used when several match. No ordering is set, so
                // which rule comes first depends on the database.
                var ruleIdMaster = col[0].ExportRuleMasterIdExportRule.GetValueOrDefault(0);
                // The consignment number is HTML-encoded before going into the attributes. Each
                // anchor's href does nothing, the target address sits in href2 and the number in
                // rel. In one template the number goes only into rel, and href2 holds the bare
                // base address.
                var consignmentNumber = System.Net.WebUtility.HtmlEncode(con.ConsignmentNumber);
                if (ruleIdMaster == Consts.DirectFreightIdExportRule)
                    return string.Format("<a class='trackingLink' href='javascript:void(0)' href2='{0}{2}' rel='{2}'>{1}</a>",
                                  "https://www.directfreight.com.au/ConsignmentStatus.aspx?lookuptype=0&consignment_no=", linkText, consignmentNumber);
                if (ruleIdMaster == Consts.FastwayIdExportRule)
                    return string.Format("<a class='trackingLink' href='javascript:void(0)' href2='{0}' rel='{2}'>{1}</a>",
                                  "https://www.fastway.com.au/tools/track/", linkText, consignmentNumber);
                if (ruleIdMaster == Consts.StartrackIdExportRule)
                    return string.Format("<a class='trackingLink' href='javascript:void(0)' href2='{0}{2}' rel='{2}'>{1}</a>",
                                  "https://startrack.com.au/track/details/", linkText, consignmentNumber);
                if (ruleIdMaster == Consts.AustPostIdExportRule)
                    return string.Format("<a class='trackingLink' href='javascript:void(0)' href2='{0}{2}' rel='{2}'>{1}</a>",
                                  "https://auspost.com.au/mypost/track/#/details/", linkText, consignmentNumber);
                if (ruleIdMaster == Consts.TollIdExportRule)
                    return string.Format("<a class='trackingLink' href='javascript:void(0)' href2='{0}{2}' rel='{2}'>{1}</a>",
                                  "https://www.mytoll.com/?externalSearchQuery=", linkText, consignmentNumber);
                if (ruleIdMaster == Consts.MainfreightIdExportRule)
                    return string.Format("<a class='trackingLink' href='javascript:void(0)' href2='{0}{2}' rel='{2}'>{1}</a>",
                                  "https://www.mainfreight.com/en-nz/tracking?trackingnumber=", linkText, consignmentNumber);
            }
            // Reached when no rule matched, or when the first rule's master id has no template
            // above.
            return string.Empty;
        }

        // allow upstream client display Name of consignee when interwaved with a customer
        // note this is a simple hack,  the proper way would probably to use a ClientZone lookup scheme
        public static string GetClientDisplayName(Consignment con)
        {
            // With CustomerName "Bob" and a consign-customer client named "Acme", this returns
            // "Acme (Bob)". With an empty CustomerName it returns "Acme". Without a positive
            // ConsignCustomerIdClient it returns CustomerName unchanged.
            var stringToReturn = con.CustomerName;

            if (con.ConsignCustomerIdClient.HasValue)
            {
                if (con.ConsignCustomerIdClient.Value > 0)
                {
                    var clientName = new ClientHelper().GetClientName(con.ConsignCustomerIdClient.GetValueOrDefault(0));
                    if (stringToReturn == string.Empty)
                        return clientName;
                    stringToReturn = string.Format("{0} ({1})", clientName, stringToReturn);
                }
            }
            return stringToReturn;
        }

        /// <summary>
        /// The rule string is looked up by both the owning client and the consign-customer client.
        /// A missing or zero id is passed as 0. An empty rule returns false without building the
        /// field set.
        /// </summary>
        public static bool ConsignmentIsPointToPointRequired(Consignment con)
        {
            var ruleStr = ClientHelper.ClientPointToPointConsignmentFilter(con.IdClient.GetValueOrDefault(0), con.ConsignCustomerIdClient.GetValueOrDefault(0));
            if (ruleStr == string.Empty)
                return false;
            return ConsignmentIsPointToPointPrintFlagSharedRequired(ruleStr, con);
        }

        /// <summary>
        /// Same as ConsignmentIsPointToPointRequired, but the rule string is looked up by the
        /// owning client only.
        /// </summary>
        public static bool ConsignmentPrintFlagRequired(Consignment con)
        {
            var ruleStr = ClientHelper.ClientPrintFlagConsignmentFilter(con.IdClient.GetValueOrDefault(0));
            if (ruleStr == string.Empty)
                return false;
            return ConsignmentIsPointToPointPrintFlagSharedRequired(ruleStr, con);
        }

        /// <summary>
        /// Builds a dictionary of consignment facts keyed by PointToPointRule field names and asks
        /// LogicTree whether ruleStr matches it. Any exception, including from the lookups, is
        /// logged and gives false.
        /// </summary>
        public static bool ConsignmentIsPointToPointPrintFlagSharedRequired(string ruleStr, Consignment con)
        {
            try
            {

                var customerCode = "";
                var customerName = "";
                var clientAdhocDataFilterTag = "";
                // The customer name, code and data filter tag stay empty unless a positive
                // consign-customer client id resolves to a client.
                if (con.ConsignCustomerIdClient.GetValueOrDefault(0) > 0)
                {
                    var cl = new ClientHelper().GetClient(con.ConsignCustomerIdClient.GetValueOrDefault(0));
                    if (cl != null)
                    {
                        customerName = cl.ClientName;
                        customerCode = cl.ClientCustomerCode;
                        clientAdhocDataFilterTag = cl.ClientAdhocDataFilterTag;
                    }
                }

                // Most values go into the dictionary as strings, with "yes" or "no" for flags such
                // as this one. PickupRelated and IsSubdocket go in as booleans.
                var containsDangerousGoods = (con.ConsignmentDangerousGoodsNote
                                                  != string.Empty || con.ConsignmentIdDangerousGoods.GetValueOrDefault(0) > 0)
                                                 ? "yes"
                                                 : "no";
                var pickupSameDay = "no";
                var pickupDate = con.ConsignmentPickupBookingTime.HasValue
                                          ? con.ConsignmentPickupBookingTime.Value
                                          : DateTime.MinValue;
                var bookedDate = con.ConsignmentBookingDateTime.HasValue
                                       ? con.ConsignmentBookingDateTime.Value
                                       : DateTime.MinValue;
                // Both times are compared as calendar dates in the client's time zone, not in UTC.
                // For a client at UTC+10, a pickup at 23:00 UTC on one day and a booking at 01:00
                // UTC the next day become 09:00 and 11:00 on the same local date, so the result is
                // "yes". A missing time leaves "no".
                if (pickupDate != DateTime.MinValue && bookedDate != DateTime.MinValue)
                {
                    var clientTimeZone = new ClientHelper().GetClientTimeZone(con.IdClient.GetValueOrDefault(0));
                    pickupDate = pickupDate.ConvertTimeFromUtc(clientTimeZone);
                    bookedDate = bookedDate.ConvertTimeFromUtc(clientTimeZone);
                    if (pickupDate.Date == bookedDate.Date)
                        pickupSameDay = "yes";
                }

                // ruleStr refers to these key names, so renaming a PointToPointRule member changes
                // which rule terms can match.
                var elements = new Dictionary<string, object>();
                elements.Add(LogicRuleFields.PointToPointRule.CustomerIdentifier.ToString(), con.CustomerName);
                elements.Add(LogicRuleFields.PointToPointRule.CustomerNameClient.ToString(), customerName);
                elements.Add(LogicRuleFields.PointToPointRule.CustomerCode.ToString(), customerCode);
                elements.Add(LogicRuleFields.PointToPointRule.ReceiverName.ToString(), con.ReceiverName);
                elements.Add(LogicRuleFields.PointToPointRule.SenderName.ToString(), con.SenderName);
                elements.Add(LogicRuleFields.PointToPointRule.Number.ToString(), con.ConsignmentNumber);
                elements.Add(LogicRuleFields.PointToPointRule.CustomerDataFilterTag.ToString(), clientAdhocDataFilterTag);
                elements.Add(LogicRuleFields.PointToPointRule.ServiceLevel.ToString(), con.ConsignmentServiceType);
                elements.Add(LogicRuleFields.PointToPointRule.SenderHeadport.ToString(),
                             ZoneHelper.GetZoneName(con.HeadportFromIdZone.GetValueOrDefault(0),
                                                    con.IdClient.GetValueOrDefault(0)));
                elements.Add(LogicRuleFields.PointToPointRule.ReceiverHeadport.ToString(),
                             ZoneHelper.GetZoneName(con.HeadportToIdZone.GetValueOrDefault(0),
                                                    con.IdClient.GetValueOrDefault(0)));
                elements.Add(LogicRuleFields.PointToPointRule.LabelRouteZone.ToString(),
                             con.ConsignmentLabelRouteZone);
                elements.Add(LogicRuleFields.PointToPointRule.ScanLinehaulZone.ToString(),
                             con.ConsignmentRouteScanZone);
                elements.Add(LogicRuleFields.PointToPointRule.ContainsDangerousGoods.ToString(),
                             containsDangerousGoods);
                elements.Add(LogicRuleFields.PointToPointRule.PickupRelated.ToString(),
                             con.IsPickupRequest.GetValueOrDefault(false));
                elements.Add(LogicRuleFields.PointToPointRule.IsSubdocket.ToString(),
                             con.ConsignmentIsSubconsignment.GetValueOrDefault(false));
                elements.Add(LogicRuleFields.PointToPointRule.PickupDateEqualDeliveryDate.ToString(),
                             pickupSameDay);

                var logicRule = new LogicTree.LogicTree();
                if (logicRule.IsMatch(elements, ruleStr))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            return false;
        }

        /// <summary>
        /// Reads the status rows recorded at exactly statusChangeDateEvent and returns the
        /// ReturningDepot counterpart of the first one in a recognised mobile failure status. For
        /// example, MobileCardLeft gives "ReturningDepotCardLeft". It returns an empty string when
        /// no row at that time matches.
        /// </summary>
        public static string LookForAlternateInTransitStatus(long idConsignment, DateTime statusChangeDateEvent)
        {
            var qry = new ConsignmentStatusChangeQuery();
            qry.Where(qry.IdConsignment == idConsignment, qry.ConsignmentStatusChangeDate == statusChangeDateEvent);
            qry.OrderBy(qry.ConsignmentStatusChangeDate.Descending);
            qry.Select(qry.ConsignmentCurrentStatus);
            // The read is sent to the read-write database.
            qry.ReadWriteDb();
            var col = new ConsignmentStatusChangeCollection();
            col.Load(qry);
            foreach (var statusChange in col)
            {
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileCardLeft.ToInt())
                {
                    return ConsignmentStatus.ReturningDepotCardLeft.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileLocationClosed.ToInt())
                {
                    return ConsignmentStatus.ReturningDepotLocationClosed.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileOutOfTime.ToInt())
                {
                    return ConsignmentStatus.ReturningDepotOutOfTime.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileLocationNoParking.ToInt())
                {
                    return ConsignmentStatus.ReturningDepotNoParking.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileUnsafeToLeave.ToInt())
                {
                    return ConsignmentStatus.ReturningDepotUnsafeToLeave.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileCheckAddress.ToInt())
                {
                    return ConsignmentStatus.ReturningDepotCheckAddress.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileBookingRequired.ToInt())
                {
                    return ConsignmentStatus.ReturningDepotBookingRequired.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileRejected.ToInt())
                {
                    return ConsignmentStatus.ReturningDepotRejected.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileDeclinedReattempt.ToInt())
                {
                    return ConsignmentStatus.ReturningDepotDeclinedReattempt.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileUnableToAccessTrafficQueue.ToInt())
                {
                    return ConsignmentStatus.ReturningDepotUnableToAccess.ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Walks the consignment's status rows newest first and returns the InDepot counterpart of
        /// the first recognised mobile failure. Non-matching rows are skipped, so an older failure
        /// is still found behind newer unrelated statuses. It returns an empty string when none is
        /// found.
        /// </summary>
        public static string LookForAlternateDepotInStatus(long idConsignment)
        {
            var qry = new ConsignmentStatusChangeQuery();
            // Rows whose change state is Cancelled are left out, so a cancelled mobile failure
            // never produces an InDepot status.
            qry.Where(qry.IdConsignment == idConsignment, qry.ConsignmentStatusChangeStatus != ConsignmentStatusChangeStatus.Cancelled.ToInt());
            qry.OrderBy(qry.ConsignmentStatusChangeDate.Descending);
            qry.Select(qry.ConsignmentCurrentStatus);
            qry.ReadWriteDb();
            var col = new ConsignmentStatusChangeCollection();
            col.Load(qry);
            // loopCount is 1 only while the newest row is examined. Rows newest first
            // [RedeliveryRequested, MobileCardLeft] give "RedeliveryRequested". Rows [Delivered,
            // RedeliveryRequested, MobileCardLeft] give "InDepotCardLeft", because the redelivery
            // request is not the newest row.
            var loopCount = 0;
            foreach (var statusChange in col)
            {
                loopCount++;
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileCardLeft.ToInt())
                {
                    return ConsignmentStatus.InDepotCardLeft.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileLocationClosed.ToInt())
                {
                    return ConsignmentStatus.InDepotLocationClosed.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileOutOfTime.ToInt())
                {
                    return ConsignmentStatus.InDepotOutOfTime.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileLocationNoParking.ToInt())
                {
                    return ConsignmentStatus.InDepotNoParking.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileUnsafeToLeave.ToInt())
                {
                    return ConsignmentStatus.InDepotUnsafeToLeave.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileCheckAddress.ToInt())
                {
                    return ConsignmentStatus.InDepotCheckAddress.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileBookingRequired.ToInt())
                {
                    return ConsignmentStatus.InDepotBookingRequired.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileRejected.ToInt())
                {
                    return ConsignmentStatus.InDepotRejected.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileDeclinedReattempt.ToInt())
                {
                    return ConsignmentStatus.InDepotDeclinedReattempt.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.MobileUnableToAccessTrafficQueue.ToInt())
                {
                    return ConsignmentStatus.InDepotUnableToAccess.ToString();
                }
                if (statusChange.ConsignmentCurrentStatus == ConsignmentStatus.RedeliveryRequested.ToInt() && loopCount == 1)
                {
                    return ConsignmentStatus.RedeliveryRequested.ToString();
                }
            }
            return string.Empty;
        }
    }
}
