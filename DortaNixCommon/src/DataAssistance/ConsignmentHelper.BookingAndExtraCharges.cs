/*
 * Decides booking requirements, finds and notes duplicate pickups, manages extra charges, unlinks
 * deleted consignments from manifests, and builds driver and agent assignment history for a
 * consignment. BookingRequired checks in order: the consignment's address point (or a parent
 * point), then the client's setup settings, then the client's active logic-tree booking rules.
 * Duplicate pickups are handled in two calls: PickupExists finds an earlier pickup and
 * PickupExistsNote records the skip. Web extra charges first mirror the charge title into the
 * special instructions and save it, then save the charge row. The single-consignment history
 * method loads rows and hands them to the list-based overload.
 */
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.LogicTree;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// Returns true as soon as any source says a booking is needed, checked in a fixed order:
        /// the address point, then the client settings, then the booking rules. The cheap checks
        /// come first and the rule evaluation, which needs several lookups, comes last. Any
        /// exception is logged and gives false, so a failure counts as "no booking required".
        /// </summary>
        public static bool BookingRequired(Consignment con)
        {
            try
            {
                // Consolidated pickup consignments never require a booking, whatever the settings
                // or rules say.
                if (con.ConsignmentCreatedType == (int)ConsignmentCreatedType.PickupConsolidation)
                {
                    return false;
                }
                var idClient = con.IdClient ?? 0;
                var idCustomerClient = con.ConsignCustomerIdClient ?? 0;
                // A pickup request is judged by its sender address point; any other consignment is
                // judged by its receiver address point. A missing id becomes 0, which skips the
                // address point check.
                var idAddressPoint = con.IsPickupRequest ?? false ? (con.SenderIdAddressPoint ?? 0) : (con.ReceiverIdAddressPoint ?? 0);
                var autoAllocationType = (con.IsPickupRequest ?? false ? AutoAllocationType.PickupOnly : AutoAllocationType.DeliveryOnly);
                var clientSetting = ClientHelper.GetClientSetupSettings(idClient, idCustomerClient);
                if (idAddressPoint > 0)
                {
                    var q = new AddressPointQuery("q1");
                    var q1 = new AddressPointLinkQuery("q2");
                    q.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));
                    q1.Select(q1.ParentIdAddressPoint);
                    q1.Where(q1.IdAddressPoint == idAddressPoint);
                    // Matches the point itself or any parent point linked to it, so a flag set on
                    // a parent point also applies to its linked children.
                    q.Where(q.Or(q.IdAddressPoint == idAddressPoint, q.IdAddressPoint.In(q1)));
                    if (autoAllocationType == AutoAllocationType.DeliveryOnly || autoAllocationType == AutoAllocationType.DeliveryPickup)
                    {
                        q.Where(q.AddressPointDeliveryRequireBooking == true);
                    }
                    else if (autoAllocationType == AutoAllocationType.PickupOnly)
                    {
                        q.Where(q.AddressPointPickupRequireBooking == true);
                    }
                    if (q.GetRecordCount() > 0) { return true; }
                }
                if (clientSetting != null)
                {
                    if (autoAllocationType == AutoAllocationType.DeliveryOnly || autoAllocationType == AutoAllocationType.DeliveryPickup)
                    {
                        if (clientSetting.DeliveryRequireBooking ?? false)
                        {
                            return true;
                        }
                    }
                    else if (autoAllocationType == AutoAllocationType.PickupOnly)
                    {
                        if (clientSetting.PickupRequireBooking ?? false)
                        {
                            return true;
                        }
                    }
                }
                var coll = new ClientBookingRuleCollection();
                var query = new ClientBookingRuleQuery();
                query.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));
                // Only the client's active rules are loaded, and only those that apply to this
                // consignment's direction, pickup or delivery.
                query.Where(query.IdClient == idClient, query.ClientBookingRuleStatus == (int)DortaNix.Common.Enumerator.ClientBookingRuleStatus.Active);
                if (con.IsPickupRequest ?? false)
                {
                    query.Where(query.ClientBookingRuleApplyPickup == true);
                }
                else
                {
                    query.Where(query.ClientBookingRuleApplyDelivery == true);
                }
                coll.Load(query);
                if (coll.Count > 0)
                {
                    // The values below are gathered only when at least one rule exists, because
                    // several of them need extra lookups by client, import rule and item name.
                    var customerIdentifier = con.CustomerName;
                    var consignmentNumber = con.ConsignmentNumber;
                    var importName = ImportRuleHelper.GetImportNameFromImportRule(con.IdClient ?? 0, con.ConsignmentIdImportRule ?? 0);
                    var customerName = new ClientHelper().GetClientName(con.IdClient ?? 0);
                    var itemType = new List<string>();
                    foreach (var row in con.ConsignmentRowSummaryCollectionByIdConsignment)
                    {
                        // A row with no status counts as active; only rows marked deleted are left
                        // out of the freight item types.
                        if ((row.ConsignmentRowSummaryStatus ?? (int)ConsignmentItemStatus.Active) != (int)ConsignmentItemStatus.Deleted)
                        {
                            // Each distinct item type name is kept once. A row whose description
                            // gives no item type adds nothing.
                            var i = ItemTypeHelper.GetItemName(con.IdClient ?? 0, row.Description);
                            if (i != null && !itemType.Contains(i.ItemTypeName))
                            {
                                itemType.Add(i.ItemTypeName);
                            }
                        }
                    }
                    var itemTypeValue = string.Empty;
                    // One type is used as it is. Several types are joined with commas and wrapped
                    // in double brackets, so "pallet" and "carton" become "[[pallet,carton]]".
                    // With no types the value stays empty.
                    if (itemType.Count == 1)
                    {
                        itemTypeValue = itemType[0];
                    }
                    else if (itemType.Count > 1)
                    {
                        foreach (var t in itemType)
                        {
                            itemTypeValue += (itemTypeValue == string.Empty ? "" : ",") + t;
                        }
                        itemTypeValue = string.Format("[[{0}]]", itemTypeValue);
                    }

                    // Keys and values are all lowercased so rule field names and data compare on
                    // the same case. Each address is the first and second address lines joined by
                    // a space.
                    Dictionary<string, object> replaceDictionary = new Dictionary<string, object>();
                    replaceDictionary.Add(LogicRuleFields.BookingRules.CustomerIdentifier.ToString().ToLower(), customerIdentifier.ToLower());
                    replaceDictionary.Add(LogicRuleFields.BookingRules.ConsignmentNumber.ToString().ToLower(), consignmentNumber.ToLower());
                    replaceDictionary.Add(LogicRuleFields.BookingRules.CustomerNameClient.ToString().ToLower(), customerName.ToLower());
                    replaceDictionary.Add(LogicRuleFields.BookingRules.ImportRuleName.ToString().ToLower(), importName.ToLower());
                    replaceDictionary.Add(LogicRuleFields.BookingRules.SenderName.ToString().ToLower(), con.SenderName.ToLower());
                    replaceDictionary.Add(LogicRuleFields.BookingRules.SenderSuburb.ToString().ToLower(), SuburbHelper.GetSuburbNameOnly(con.SenderIdSuburb.GetValueOrDefault(0)).ToLower());
                    replaceDictionary.Add(LogicRuleFields.BookingRules.ReceiverName.ToString().ToLower(), con.ReceiverName.ToLower());
                    replaceDictionary.Add(LogicRuleFields.BookingRules.ReceiverSuburb.ToString().ToLower(), SuburbHelper.GetSuburbNameOnly(con.ReceiverIdSuburb.GetValueOrDefault(0)).ToLower());
                    replaceDictionary.Add(LogicRuleFields.BookingRules.PickupSpecialInstructions.ToString().ToLower(), con.PickupSpecialInstructions.ToLower());
                    replaceDictionary.Add(LogicRuleFields.BookingRules.DeliverySpecialInstructions.ToString().ToLower(), con.SpecialInstructions.ToLower());
                    replaceDictionary.Add(LogicRuleFields.BookingRules.SenderAddress.ToString().ToLower(), con.SenderAddress.ToLower() + " " + con.SenderAddress2.ToLower());
                    replaceDictionary.Add(LogicRuleFields.BookingRules.ReceiverAddress.ToString().ToLower(), con.ReceiverAddress.ToLower() + " " + con.ReceiverAddress2.ToLower());
                    replaceDictionary.Add(LogicRuleFields.BookingRules.FreightItem.ToString().ToLower(), itemTypeValue.Trim().ToLower());
                    // A single tree evaluates every rule in turn, and the first rule that matches
                    // returns true.
                    var logicTree = new LogicTree.LogicTree();
                    foreach (var cbr in coll)
                    {
                        var logicRule = cbr.ClientBookingRuleLogic;
                        // The combined sender name and suburb field cannot be looked up in the
                        // dictionary, so it is resolved here against the consignment's data and
                        // rewritten before the tree sees the rule.
                        if (logicRule.Contains(LogicRuleFields.BookingRules.SenderNameSenderSuburb.ToString()))
                        {
                            var senderSuburb = SuburbHelper.GetSuburbNameOnly(con.SenderIdSuburb.GetValueOrDefault(0)).ToLower();
                            var startIndex = logicRule.IndexOf(LogicRuleFields.BookingRules.SenderNameSenderSuburb.ToString());
                            // The fragment runs from the field name to the first "]'" after it,
                            // and the +2 below keeps those two closing characters. If no "]'"
                            // follows, endIndex is -1 and the rule is left unchanged.
                            var endIndex = logicRule.IndexOf("]'", startIndex + 1);
                            if (endIndex > startIndex)
                            {
                                var logic = logicRule.Substring(startIndex, ((endIndex - startIndex) + 2));
                                // By default the fragment becomes an equality test against a fixed
                                // literal. If a listed pair matches, the fragment is removed
                                // instead.
                                var logicNew = LogicRuleFields.BookingRules.SenderNameSenderSuburb.ToString() + " = 'NEVER A MATCH'";
                                var logicFormat = logic.Trim().Replace("\n", "");
                                startIndex = logicFormat.IndexOf('[');
                                if (startIndex > 0)
                                {
                                    // The text between '[' and the final "]'" is tokenised, and
                                    // each token should be "name|suburb". For
                                    // "SenderNameSenderSuburb = '[abc|north,xyz|south]'" the
                                    // tokens are "abc|north" and "xyz|south". A pair matches when
                                    // the sender name contains the first part and the sender
                                    // suburb contains the second.
                                    foreach (var row in logicFormat.Substring(startIndex + 1, logicFormat.Length - startIndex - 3).TokeniseCsvString())
                                    {
                                        var tt = row.Trim().Split('|');
                                        // The name and the suburb are lowered on both sides, so
                                        // the pair matches without regard to case.
                                        if (tt.Length == 2 && con.SenderName.ToLower().Contains(tt[0].ToLower()) && senderSuburb.Contains(tt[1].ToLower()))
                                        {
                                            logicNew = string.Empty;
                                            break;
                                        }
                                    }
                                }
                                logicRule = logicRule.Replace(logic, logicNew);
                            }
                        }
                        // Same rewrite as the sender pair above, but using the receiver name and
                        // receiver suburb.
                        if (logicRule.Contains(LogicRuleFields.BookingRules.ReceiverNameReceiverSuburb.ToString()))
                        {
                            var receiverSuburb = SuburbHelper.GetSuburbNameOnly(con.ReceiverIdSuburb.GetValueOrDefault(0)).ToLower();
                            var startIndex = logicRule.IndexOf(LogicRuleFields.BookingRules.ReceiverNameReceiverSuburb.ToString());
                            var endIndex = logicRule.IndexOf("]'", startIndex + 1);
                            if (endIndex > startIndex)
                            {
                                var logic = logicRule.Substring(startIndex, ((endIndex - startIndex) + 2));
                                var logicNew = LogicRuleFields.BookingRules.ReceiverNameReceiverSuburb.ToString() + " = 'NEVER A MATCH'";
                                var logicFormat = logic.Trim().Replace("\n", "");
                                startIndex = logicFormat.IndexOf('[');
                                if (startIndex > 0)
                                {
                                    foreach (var row in logicFormat.Substring(startIndex + 1, logicFormat.Length - startIndex - 3).TokeniseCsvString())
                                    {
                                        var tt = row.Trim().Split('|');
                                        // Both sides are lowercased, so the name and suburb
                                        // comparisons ignore case.
                                        if (tt.Length == 2 && con.ReceiverName.ToLower().Contains(tt[0].ToLower()) && receiverSuburb.Contains(tt[1].ToLower()))
                                        {
                                            logicNew = string.Empty;
                                            break;
                                        }
                                    }
                                }
                                logicRule = logicRule.Replace(logic, logicNew);
                            }
                        }
                        // The tree is given the rule after both rewrites, never the stored text.
                        // The stored rule on the collection row is not changed.
                        if (logicTree.IsMatch(replaceDictionary, logicRule))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return false;
        }

        /// <summary>
        /// Returns the id of an existing non-cancelled pickup for the same client, sender address
        /// point and day, or 0 if there is none. When a customer client id greater than 0 is given,
        /// the match is also narrowed to that customer.
        /// </summary>
        public static long PickupExists(long idClient, long idAddressPoint, long customerIdClient, DateTime date, DateTime? pickupDateTime)
        {
            var targetDate = date;
            if (pickupDateTime.HasValue)
            {
                // A pickup time is taken as UTC. It is shifted into the client's time zone before
                // its date is used, so a late UTC time can fall on the client's next or previous
                // calendar day.
                targetDate = pickupDateTime.Value.ConvertTimeFromUtc(new ClientHelper().GetClientTimeZone(idClient)).Date;
            }
            var query = new ConsignmentQuery();
            query.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));
            query.Where(query.IdClient == idClient, query.IsPickupRequest == true, query.SenderIdAddressPoint == idAddressPoint, query.ConsignmentDate == targetDate, query.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString());
            if (customerIdClient > 0)
            {
                query.Where(query.ConsignCustomerIdClient == customerIdClient);
            }
            // The count query runs first, so the collection is loaded only when a match exists.
            // With several matches, the first loaded row is returned, and no ordering is applied.
            if (query.GetRecordCount() > 0)
            {
                var coll = new ConsignmentCollection();
                coll.Load(query);
                if (coll.Count > 0)
                {
                    return coll[0].IdConsignment;
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes a system comment on idConsignment, the consignment whose pickup was skipped,
        /// under the current user and the current UTC time. When the existing consignment can be
        /// loaded, its number is named in the comment; otherwise a generic message is used.
        /// </summary>
        public static void PickupExistsNote(long idConsignment, long alreadyExistsIdConsignment, long idClient)
        {
            var con = new Consignment();
            con.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));
            if (con.LoadByPrimaryKey(alreadyExistsIdConsignment))
            {
                var coms = string.Format("Pickup already exists on consignment: {0}, so skipped on this consignment", con.ConsignmentNumber);
                ConsignmentCommentHelper.AddComment(idConsignment, con.IdClient ?? 0, Enumerator.ConsignmentCommentType.System, coms, UserSecurityDto.GetCurrentUser().IdUser, DateTime.UtcNow, 0);
            }
            else
            {
                var coms = string.Format("Pickup already exists today, so skipped on this consignment");
                ConsignmentCommentHelper.AddComment(idConsignment, con.IdClient ?? 0, Enumerator.ConsignmentCommentType.System, coms, UserSecurityDto.GetCurrentUser().IdUser, DateTime.UtcNow, 0);
            }
        }

        /// <summary>
        /// Loads the consignment and applies the change to it, then saves. An id of 0 or below, or
        /// an id that does not load, does nothing.
        /// </summary>
        public static void AddRemoveExtraChargeFromSpecIns(long idConsignment, string title, bool add)
        {
            if (idConsignment > 0)
            {
                var con = new Consignment();
                if (!con.LoadByPrimaryKey(idConsignment))
                {
                    return;
                }
                AddRemoveExtraChargeFromSpecIns(con, title, add);
                con.Save();
            }
        }

        /// <summary>
        /// Only titles found in the client's list for special instructions, compared lowercased and
        /// trimmed, are written or removed. Any other title returns without a change. The caller is
        /// responsible for saving.
        /// </summary>
        public static void AddRemoveExtraChargeFromSpecIns(Consignment con, string title, bool add)
        {
            if (!ExtraChargeTypeHelper.GetExtraChargeToSpecialIns(con.IdClient ?? 0).Contains(title.ToLower().Trim())) { return; }
            if (add)
            {
                // The presence check is a case-sensitive substring test. The title is appended
                // with a '|' separator unless the instructions are empty, so "fragile" plus "tail
                // lift" gives "fragile|tail lift".
                if (!con.SpecialInstructions.Contains(title))
                {
                    con.SpecialInstructions = con.SpecialInstructions + (con.SpecialInstructions == string.Empty ? "" : "|") + title;
                }
            }
            else
            {
                if (con.SpecialInstructions.Contains(title))
                {
                    // Every occurrence of the title is removed. Only the leading and trailing '|'
                    // characters, and then whitespace, are trimmed, so removing "b" from "a|b|c"
                    // leaves "a||c".
                    con.SpecialInstructions = con.SpecialInstructions.Replace(title, "").Trim(new char[] { '|' }).Trim();
                }
            }
        }

        /// <summary>
        /// Passes -1 as the fixed price, meaning no fixed price, so the charge is left for a price
        /// check.
        /// </summary>
        public static void AddWebExtraChargers(long idConsignment, long idUser, bool isPickupRelated, string title, long idClient)
        {
            AddWebExtraChargers(idConsignment, idUser, isPickupRelated, title, idClient, -1);
        }

        /// <summary>
        /// Does nothing unless the charge is allowed for this consignment and user. Otherwise it
        /// updates and saves the special instructions first, then saves a new charge row. The row
        /// has value 0 and 1 unit, is pending export check, and is marked as created in the web
        /// with no approval required.
        /// </summary>
        public static void AddWebExtraChargers(long idConsignment, long idUser, bool isPickupRelated, string title, long idClient, decimal fixedPrice)
        {
            //check to see if this actually allowed
            if (!ExtraChargeTypeHelper.AllowAddExtraCharge(title, idConsignment, idUser)) { return; }
            AddRemoveExtraChargeFromSpecIns(idConsignment, title, true);
            var cec = new ConsignmentExtraCharge();
            cec.ConsignmentExtraChargeCreatedTime = DateTime.UtcNow;
            cec.IdConsignment = idConsignment;
            cec.IdUser = idUser;
            cec.ConsignmentExtraChargeStatus = Enumerator.ConsignmentExtraChargeStatus.PendingExportCheck.ToString();
            cec.ConsignmentExtraChargeDriverNotes = "";
            cec.ConsignmentExtraChargeTitle = title;
            cec.ConsignmentExtraChargeValue = 0;
            cec.ConsignmentExtraChargeUnits = 1;
            cec.ConsignmentExtraChargeCreatedBy = new UserHelper().GetDisplayName(idUser);
            cec.ConsignmentExtraPickupRelated = isPickupRelated;
            cec.ConsignmentExtraChargeCreatedInWeb = true;
            cec.IdClient = idClient;
            cec.ConsignmentExtraChargeApprovalRequired = false;
            cec.ConsignmentExtraChargePriceCheck = true;
            // Any price of 0 or more, including exactly 0, locks the customer price at that value
            // and turns off the price check.
            if (fixedPrice >= 0)
            {
                cec.ConsignmentExtraChargePriceCheck = false;
                cec.ConsignmentExtraChargeLockCustomerPrice = true;
                cec.ConsignmentExtraChargeValue = fixedPrice;
            }
            cec.Save();
        }

        /// <summary>
        /// Returns false and changes nothing when the consignment is on a locked invoice. Otherwise
        /// it marks each active manifest link deleted and returns true, even when there were no
        /// links.
        /// </summary>
        public static bool RemoveAllLinksForDeletedConsignnment(long idConsignment, long idClient, long idUser)
        {
            if (PriceHelper.IsConsignmentOnLockedInvoice(idConsignment))
            {
                return false;
            }
            var mcQuery = new ManifestConsignmentQuery("q2");
            mcQuery.Where(mcQuery.IdConsignment == idConsignment, mcQuery.ManifestConsignmentStatus == (int)ManifestConsignmentStatus.Active);
            var mcColl = new ManifestConsignmentCollection();
            mcColl.Load(mcQuery);
            foreach (var mc in mcColl)
            {
                mc.ManifestConsignmentStatus = (int)ManifestConsignmentStatus.Deleted;
                mc.Save();
                // Each link is saved before its manifest is updated, so the update sees the link
                // as deleted. A manifest with several links is updated once for each link.
                UpdateManifestConsignmentLink(mc.IdManifest ?? 0, idClient);
            }
            return true;
        }

        /// <summary>
        /// Gathers driver assignments that have a user and agent mappings where this consignment is
        /// the parent, each newest first. It then builds the history from them and stamps the
        /// consignment id on it, because the list-based overload does not set that id.
        /// </summary>
        public static ConsignmentAssignmentHistoryDto GetConsignmentAssignmentHistory(long idConsignment, long idClient)
        {
            var _queryDriverList = new ConsignmentOnDeviceQuery();
            _queryDriverList.Where(
                _queryDriverList.IdConsignment == idConsignment,
                _queryDriverList.IdClient == idClient,
                _queryDriverList.IdUser.IsNotNull());
            var _driverList = new ConsignmentOnDeviceCollection();
            // Each query is loaded only when its count is above zero. Otherwise the collection
            // stays empty and contributes no events.
            if (_queryDriverList.GetRecordCount() > 0)
            {
                _queryDriverList.OrderBy(_queryDriverList.DateCreated.Descending);
                _driverList.Load(_queryDriverList);
            }
            var _queryAgentList = new ConsignmentAgentMapQuery();
            _queryAgentList.Where(
                _queryAgentList.ParentIdConsignment == idConsignment,
                _queryAgentList.IdClientParent == idClient);

            // Turns off the no-lock read hint for this query, so the agent map read uses normal
            // locking.
            _queryAgentList.es.WithNoLock = false;
            var _agentList = new ConsignmentAgentMapCollection();
            if (_queryAgentList.GetRecordCount() > 0)
            {
                _queryAgentList.OrderBy(_queryAgentList.ConsignmentAgentMapCreated.Descending);
                _agentList.Load(_queryAgentList);
            }
            // The collections are copied into plain lists because the list-based overload takes
            // lists.
            var _driverListDynamic = new List<ConsignmentOnDevice>();
            var _agentListDynamic = new List<ConsignmentAgentMap>();
            foreach (var d in _driverList)
            {
                _driverListDynamic.Add(d);
            }
            foreach (var a in _agentList)
            {
                _agentListDynamic.Add(a);
            }
            var _history = GetConsignmentAssignmentHistory(idClient,_driverListDynamic, _agentListDynamic);
            _history.IdConsignment = idConsignment;
            return _history;
        }

        /// <summary>
        /// Builds one event per driver row and then one per agent row. All driver events come
        /// before all agent events, so Events is in date order only within each group. Driver
        /// events get their agent client from the user's link; agent events carry no user id.
        /// </summary>
        public static ConsignmentAssignmentHistoryDto GetConsignmentAssignmentHistory(long idClient,
            List<ConsignmentOnDevice> driverList, List<ConsignmentAgentMap> agentList)
        {
            var _assignmentHistory = new ConsignmentAssignmentHistoryDto();
            foreach (var d in driverList)
            {
                // The status text is parsed into the enum. StatusCurrent stores its name, and only
                // a cancelled status sets CancelledEvent.
                var _enumStatus = d.Status.ToEnum<ConsignmentOnDeviceStatus>();
                var _assignmentEvent = new ConsignmentAssignmentHistoryEvent();
                _assignmentEvent.IdUser = d.IdUser ?? 0;
                _assignmentEvent.IsPickup = d.ConsignmentOnDevicePickupReq ?? false;
                _assignmentEvent.AssignmentDate = d.DateCreated;
                if (_enumStatus == ConsignmentOnDeviceStatus.Cancelled)
                {
                    _assignmentEvent.CancelledEvent = true;
                }
                _assignmentEvent.StatusCurrent = _enumStatus.ToString();
                // A driver who works for an agent is reported under that agent's client, as
                // resolved from the parent client and the user id.
                var _agentIdClient = UserHelper.GetAgentIdClientUserLinkedTo(idClient, d.IdUser ?? 0);
                _assignmentEvent.AgentIdClient = _agentIdClient;
                _assignmentHistory.Events.Add(_assignmentEvent);
            }
            foreach (var a in agentList)
            {
                // Agent status is handled the same way as driver status: only a cancelled mapping
                // is flagged as a cancelled event.
                var _enumStatus = a.ConsignmentAgentMapStatus.ToEnum<ConsignmentAgentMapStatus>();
                var _assignmentEvent = new ConsignmentAssignmentHistoryEvent();
                _assignmentEvent.AgentIdClient = a.AgentIdClient ?? 0;
                _assignmentEvent.IsPickup = a.ConsignmentAgentMapPickupReq ?? false;
                _assignmentEvent.AssignmentDate = a.ConsignmentAgentMapCreated;
                if (_enumStatus == ConsignmentAgentMapStatus.Cancelled)
                {
                    _assignmentEvent.CancelledEvent = true;
                }
                _assignmentEvent.StatusCurrent = _enumStatus.ToString();
                _assignmentHistory.Events.Add(_assignmentEvent);
            }
            return _assignmentHistory;
        }
    }

}
