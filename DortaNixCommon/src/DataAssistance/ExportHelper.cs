/*
 * Builds export-rule values and the inputs for logic-rule evaluation. CheckForExportNextRuntTime
 * reads a rule's serialized file-type settings and, for timetable-triggered rules, asks
 * GetNextRunTime for the next run. That method computes the run in the client's local time and
 * converts it to UTC. The two name lookups load an export rule by key and cache the resulting
 * string under the rule id. PopulateLogicKeyValues flattens a consignment, plus optional extra
 * parameters, into a dictionary of named values; it fills it only for the ConsignmentAutoAssign
 * template type and returns an empty dictionary for any other.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.DataAssistance;
using BusinessObjects;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance
{
    public partial class ExportHelper
    {
       
        /// <summary>
        /// Sets ExportRuleNextRunTime only when the settings deserialize, the trigger is not period
        /// based, a timetable is present and a next run exists. In every other case the rule's
        /// current value is left as it was.
        /// </summary>
        public static void CheckForExportNextRuntTime(ExportRule er)
        {
            var exportFileTypeDto =
                StringExtensions.Deserialize<ExportFileTypeDto>(er.ExportFileTypeDto);
            if (exportFileTypeDto != null && !exportFileTypeDto.TriggerIsPeriodBased &&
                exportFileTypeDto.TriggerTimetable != null)
            {
                // A null IdClient is passed as 0, and the timetable object is cast to
                // ReportExportTimetableDto before use.
                DateTime? nextRun =
                    GetNextRunTime(er.IdClient ?? 0, (ReportExportTimetableDto)exportFileTypeDto.TriggerTimetable);
                if (nextRun.HasValue)
                {
                    er.ExportRuleNextRunTime = nextRun.Value;
                }
            }
        }

        /// <summary>
        /// Starts from the client's current default time and lets the timetable pick the next run
        /// from there. DateTime.MinValue coming back from the timetable means there is no next run,
        /// and this method turns it into null. Any other result is treated as client-local and
        /// converted to UTC with the client's time zone.
        /// </summary>
        public static DateTime? GetNextRunTime(long idClient, ReportExportTimetableDto dto)
        {
            var clientHelper = new ClientHelper();
            var dayNow = clientHelper.GetClientDefaultTimeNow(idClient);
            var nextRun = dto.GetNextRunTime(dayNow, idClient);
            // The MinValue test must stay before the conversion, so that "no run" never reaches
            // ConvertTimeToUtc.
            if (nextRun != DateTime.MinValue)
            {
                TimeZoneInfo clientTimeZone = clientHelper.GetClientTimeZone(idClient);
                return nextRun.ConvertTimeToUtc(clientTimeZone);
            }
            return null;
        }

        /// <summary>
        /// Gets the export rule name prefixed with the first three letters of the client name.
        /// </summary>
        /// <param name="idExportRule">ID of the export rule we what to get the name from</param>
        /// <returns></returns>
        public static string GetExportRuleNameClientName(long idExportRule)
        {
            // The cache key is the id as text, so id 42 gives "42". The separate CacheKeys value
            // keeps these entries apart from GetExportRuleName entries for the same id.
            var keyParameter = $"{idExportRule}";
            var cachedValue =
                CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetExportRuleNameClientName, keyParameter);
            // A cached entry is returned only if it is a string; anything else falls through to a
            // fresh database load.
            if (cachedValue != null && cachedValue is string castCachedValue)
            {
                return (castCachedValue);
            }

            //BusinessObject Existing and Valid
            ExportRule currExportRuleBo = new ExportRule();
            // When the rule cannot be loaded, the method returns an empty string and caches
            // nothing, so the next call tries the database again.
            if (currExportRuleBo.LoadByPrimaryKey(idExportRule))
            {
                ClientHelper ch = new ClientHelper();
                var clientName = ch.GetClientName(currExportRuleBo.IdClient ?? 0);
                // Names of three characters or fewer are kept whole. For example, a client
                // "Northside" with rule "Daily" gives "NOR (Daily)", and a client "AB" gives "AB
                // (Daily)".
                if (clientName.Length > 3)
                {
                    clientName = clientName.Substring(0, 3);
                }

                clientName = clientName.ToUpper();
                clientName = clientName + $" ({currExportRuleBo.ExportRuleName})";
                // The composed string is cached with the 360 lifetime argument. Later renames of
                // the client or the rule are not seen until the cache no longer holds this entry.
                CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetExportRuleNameClientName, clientName, 360,
                    keyParameter);

                return clientName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Same cache-then-load pattern as GetExportRuleNameClientName, but it returns the rule's
        /// own name with no client prefix.
        /// </summary>
        public static string GetExportRuleName(long idExportRule)
        {
            var keyParameter = $"{idExportRule}";
            var cachedValue = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetExportRuleName, keyParameter);
            if (cachedValue != null && cachedValue is string castCachedValue)
            {
                return (castCachedValue);
            }


            ExportRule currExportRuleBo = new ExportRule();
            if (currExportRuleBo.LoadByPrimaryKey(idExportRule))
            {
                // Only a successful load is cached; a failed load falls through to the
                // empty-string return.
                CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetExportRuleName, currExportRuleBo.ExportRuleName,
                    360, keyParameter);
                return currExportRuleBo.ExportRuleName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the keys/values used when evaluating logic rules.
        /// </summary>
        /// <param name="templateType">The Template file type being used for the evaluation</param>
        /// <param name="data">Any other parameter values need for evaluation.</param>
        /// <returns>Dictionary of the Keys/Values that are able to be used in the logic</returns>
        public static Dictionary<string, object> PopulateLogicKeyValues(
            Enumerator.LogicRuleFields.PopulateLogicRuleHelper templateType, params object[] data)
        {
            // Holds the result. It stays empty unless the template type is ConsignmentAutoAssign.
            var returnKvp = new Dictionary<string, object>();
            if (templateType == Enumerator.LogicRuleFields.PopulateLogicRuleHelper.ConsignmentAutoAssign)
            {
                //data[0] should be the consignment along with other details
                var cBo = data[0] as Consignment;
                // data[0] is read as the Consignment. An optional second element is read as a
                // Dictionary<string, object> of extra parameters, and without it an empty
                // dictionary is used.
                var otherParams = new Dictionary<string, object>();
                if (data.Length > 1)
                {
                    otherParams = data[1] as Dictionary<string, object>;
                }
                
                // previouslyAssigned becomes true when an agent-map or on-device record exists for
                // the consignment. Any exception in this lookup is swallowed and leaves it false,
                // and a consignment id of zero or less skips the lookup.
                var previouslyAssigned = false;
                try
                {
                    // check for previously assigned
                    if(cBo is not null && cBo.IdConsignment > 0){
                        ConsignmentAgentMapQuery agentQry = new ConsignmentAgentMapQuery();
                        // Both queries are pointed at the database group assigned to the
                        // consignment's client before they run.
                        agentQry.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(cBo.IdClient ?? 0));
                        agentQry.Where(agentQry.ParentIdConsignment == cBo.IdConsignment);

                        ConsignmentOnDeviceQuery deviceQry = new ConsignmentOnDeviceQuery();
                        deviceQry.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(cBo.IdClient ?? 0));
                        deviceQry.Where(deviceQry.IdConsignment == cBo.IdConsignment);

                        previouslyAssigned = (deviceQry.GetRecordCount() > 0 || agentQry.GetRecordCount() > 0);
                    }
                }
                catch {}

                // The primary zone set is named by a client setting. An empty setting falls back
                // to the master zone "AutoAssignment".
                var masterZoneId = ClientSettingsHelper.GetString(cBo.IdClient ?? 0,
                    Enumerator.ClientSettingsNames.ConsignmentAutoAllocationZones);
                if (masterZoneId == String.Empty) masterZoneId = "AutoAssignment";
                var idZoneMaster = ZoneHelper.GetIdMasterZone(cBo.IdClient ?? 0, masterZoneId);
                long idClientZoneSender = 0;
                long idClientZoneReceiver = 0;
                // If no master zone is found, the sender and receiver zone ids stay 0, which later
                // produces empty zone names.
                if (idZoneMaster > 0)
                {
                    // Each side's zone is found from its address point and suburb within the
                    // chosen master zone, with nulls passed as 0.
                    idClientZoneSender = ZoneHelper.DiscoverIdZoneForLocation(cBo.IdClient ?? 0, cBo.SenderIdAddressPoint ?? 0,
                        cBo.SenderIdSuburb ?? 0, idZoneMaster);
                    idClientZoneReceiver = ZoneHelper.DiscoverIdZoneForLocation(cBo.IdClient ?? 0, cBo.ReceiverIdAddressPoint ?? 0,
                        cBo.ReceiverIdSuburb ?? 0, idZoneMaster);
                }

                // The second ("bulk") zone set has no fallback name. An empty setting leaves both
                // bulk zone ids at 0.
                masterZoneId = ClientSettingsHelper.GetString(cBo.IdClient ?? 0,
                    Enumerator.ClientSettingsNames.ConsignmentAutoAllocationZones2);
                long idClientZoneBulkSender = 0;
                long idClientZoneBulkReceiver = 0;
                if (masterZoneId != String.Empty)
                {
                    idZoneMaster = ZoneHelper.GetIdMasterZone(cBo.IdClient ?? 0, masterZoneId);
                    if (idZoneMaster > 0)
                    {
                        idClientZoneBulkSender = ZoneHelper.DiscoverIdZoneForLocation(cBo.IdClient ?? 0,
                            cBo.SenderIdAddressPoint ?? 0,
                            cBo.SenderIdSuburb ?? 0, idZoneMaster);
                        idClientZoneBulkReceiver = ZoneHelper.DiscoverIdZoneForLocation(cBo.IdClient ?? 0,
                            cBo.ReceiverIdAddressPoint ?? 0,
                            cBo.ReceiverIdSuburb ?? 0, idZoneMaster);
                    }
                }

                var receiverName = cBo.ReceiverName;
                // A missing receiver suburb yields empty suburb, state and postcode strings, not
                // nulls.
                var sub = SuburbHelper.GetSuburb(cBo.ReceiverIdSuburb ?? 0);
                var receiverSuburb = sub == null ? "" : sub.Suburb;
                var receiverState = sub == null ? "" : sub.State;
                var receiverPostcode = sub == null ? "" : sub.Postcode;

                var receiverZone = string.Empty;
                var receiverZoneBulk = string.Empty;
                List<string> itemList = new List<string>();

                // Zone names are looked up only for positive zone ids; otherwise they stay empty.
                if (idClientZoneReceiver > 0) receiverZone = ZoneHelper.GetZoneName(idClientZoneReceiver, cBo.IdClient ?? 0);
                if (idClientZoneBulkReceiver > 0)
                    receiverZoneBulk = ZoneHelper.GetZoneName(idClientZoneBulkReceiver, cBo.IdClient ?? 0);

                var senderName = cBo.SenderName;
                sub = SuburbHelper.GetSuburb(cBo.SenderIdSuburb ?? 0);
                var senderSuburb = sub == null ? "" : sub.Suburb;
                var senderState = sub == null ? "" : sub.State;
                var senderPostcode = sub == null ? "" : sub.Postcode;
                var senderZone = string.Empty;
                var senderZoneBulk = string.Empty;
                if (idClientZoneSender > 0) senderZone = ZoneHelper.GetZoneName(idClientZoneSender, cBo.IdClient ?? 0);
                if (idClientZoneBulkSender > 0)
                    senderZoneBulk = ZoneHelper.GetZoneName(idClientZoneBulkSender, cBo.IdClient ?? 0);

                // Headport names are looked up directly from the consignment's zone ids, with null
                // ids passed as 0.
                var senderHeadport = ZoneHelper.GetZoneName(cBo.HeadportFromIdZone ?? 0, cBo.IdClient ?? 0);
                var receiverHeadport = ZoneHelper.GetZoneName(cBo.HeadportToIdZone ?? 0, cBo.IdClient ?? 0);
                // The target fields mirror the sender side for pickup requests and the receiver
                // side otherwise, and a null IsPickupRequest counts as not a pickup. For example,
                // with a pickup to "Suburb A" from "Suburb B", targetSuburb is "Suburb B".
                var targetHeadport = (cBo.IsPickupRequest ?? false) ? senderHeadport : receiverHeadport;
                var targetZone = (cBo.IsPickupRequest ?? false) ? senderZone : receiverZone;
                var targetSuburb = (cBo.IsPickupRequest ?? false) ? senderSuburb : receiverSuburb;
                var targetState = (cBo.IsPickupRequest ?? false) ? senderState : receiverState;
                var targetPostcode = (cBo.IsPickupRequest ?? false) ? senderPostcode : receiverPostcode;
                var targetName = (cBo.IsPickupRequest ?? false) ? senderName : receiverName;

                var targetZoneBulk = (cBo.IsPickupRequest ?? false) ? senderZoneBulk : receiverZoneBulk;

                // customerName starts as the consignment's own customer name. It is replaced by
                // the linked client's name, and the data filter tag is filled, only when
                // ConsignCustomerIdClient is positive.
                var customerName = cBo.CustomerName;
                var customerDataFilterTag = string.Empty;
                if ((cBo.ConsignCustomerIdClient ?? 0) > 0)
                {
                    customerName = new ClientHelper().GetClientName(cBo.ConsignCustomerIdClient ?? 0);
                    customerDataFilterTag = new ClientHelper().GetClientDataFilterTag(cBo.ConsignCustomerIdClient ?? 0);
                }

                // customerIdentifier always keeps the consignment's customer name, even when
                // customerName was replaced above.
                var customerIdentifier = cBo.CustomerName;

                // totalWeight and totalQty are integers and totalCubic is a decimal. The two
                // "largest" values start at zero.
                var totalWeight = 0;
                var totalCubic = decimal.Zero;
                var totalQty = 0;
                decimal? largestDim = decimal.Zero;
                decimal? largestWeight = decimal.Zero;
                var summaryKvp = new Dictionary<string, WeightQtyCubicDto>();
                // There are two ways to get the item figures. Either the caller passes a
                // precomputed per-service summary under "ConsignmentRowSummary", or the summary is
                // built from the consignment's rows. In the precomputed path the three totals stay
                // 0 unless the caller also supplies those total keys, which the guarded adds
                // further down keep. Each consumed key is removed from otherParams so it is not
                // copied into the result.
                if (otherParams.ContainsKey("ConsignmentRowSummary"))
                {
                    //shortened from large item list
                    summaryKvp = otherParams["ConsignmentRowSummary"] as Dictionary<string, WeightQtyCubicDto>;
                    otherParams.Remove("ConsignmentRowSummary");
                    if(otherParams.ContainsKey("freightItemList")){
                        itemList = otherParams["freightItemList"] as List<string>;
                        otherParams.Remove("freightItemList");
                    }
                    if(otherParams.ContainsKey("largestDim")){
                        // The "as Decimal?" conversions give null for values of any other type,
                        // and those nulls are passed through to the result.
                        largestDim = otherParams["largestDim"] as Decimal?;
                        otherParams.Remove("largestDim");
                    }
                    if(otherParams.ContainsKey("largestWeight")){
                        largestWeight = otherParams["largestWeight"] as Decimal?;
                        otherParams.Remove("largestWeight");
                    }
                }else{
                    // Only rows whose status is Active count, and a row with a null status is
                    // treated as Active.
                    foreach (var csBo in cBo.ConsignmentRowSummaryCollectionByIdConsignment)
                    {
                        if (csBo.ConsignmentRowSummaryStatus.GetValueOrDefault(
                            (int)Enumerator.ConsignmentItemStatus.Active) ==
                            (int)Enumerator.ConsignmentItemStatus.Active)
                        {
                            // largestDim is the single largest length, width or height across all
                            // counted rows. For example, rows of 120x80x60 and 100x100x200 give
                            // 200.
                            if (csBo.Length > largestDim) largestDim = csBo.Length;
                            if (csBo.Width > largestDim) largestDim = csBo.Width;
                            if (csBo.Height > largestDim) largestDim = csBo.Height;

                            // This is the heaviest weight per unit, not per row. For example, a
                            // row with Weight 100 and Quantity 4 gives 25. The Quantity check
                            // skips rows with zero units, which avoids dividing by zero.
                            if (csBo.Quantity > 0 && ((decimal)csBo.Weight / csBo.Quantity > largestWeight))
                            {
                                largestWeight = (decimal)csBo.Weight / csBo.Quantity;
                            }

                            // A null cubic adds zero. Weight and quantity are summed as stored on
                            // the row.
                            totalCubic += csBo.Cubic ?? decimal.Zero;
                            totalQty += csBo.Quantity;
                            totalWeight += csBo.Weight;

                            // Rows are grouped by the service name derived from their description.
                            // Each group accumulates its own cubic, quantity and weight, and these
                            // become the per-service keys at the end.
                            var serviceNameKey = ProductServiceHelper.GetServiceName(cBo.IdClient ?? 0, csBo.Description);
                            if (!summaryKvp.ContainsKey(serviceNameKey))
                            {
                                summaryKvp.Add(serviceNameKey, new WeightQtyCubicDto(serviceNameKey));
                            }

                            summaryKvp[serviceNameKey].Cubic += csBo.Cubic ?? decimal.Zero;
                            summaryKvp[serviceNameKey].Qty += csBo.Quantity;
                            summaryKvp[serviceNameKey].Weight += csBo.Weight;

                            // Item type names are collected once each, in the order they are first
                            // seen. Descriptions with no matching item type are skipped.
                            var sBoItemType = ItemTypeHelper.GetItemName(cBo.IdClient ?? 0, csBo.Description);
                            if (sBoItemType != null && !itemList.Contains(sBoItemType.ItemTypeName))
                            {
                                itemList.Add(sBoItemType.ItemTypeName);
                            }
                        }
                    }
                }

                // No item types gives an empty string, one gives the bare name, and several give a
                // bracketed list. For example, ["Pallet", "Carton"] becomes "[[Pallet,Carton]]".
                var freightItemList = string.Empty;
                if (itemList.Count == 1)
                {
                    freightItemList = itemList[0];
                }
                else if (itemList.Count > 1)
                {
                    foreach (var itemText in itemList)
                    {
                        // A comma is added only before the second and later items, so the list has
                        // no leading comma.
                        freightItemList = $"{freightItemList}{((freightItemList == string.Empty) ? "" : ",")}{itemText}";
                    }

                    freightItemList = $"[[{freightItemList}]]";
                }

                //Re -add all the other parameters
                foreach (var keyStr in otherParams.Keys)
                {
                    // The caller's remaining parameters are added first. Dictionary.Add throws on
                    // a duplicate key, so among the keys added below only the three guarded totals
                    // may also come from the caller.
                    returnKvp.Add(keyStr, otherParams[keyStr]);
                }

                // The weekday of the client's current day, as the DayOfWeek name such as "Monday".
                // This value is not lowercased.
                string dayNow = new ClientHelper().GetClientDayNow(cBo.IdClient ?? 0).DayOfWeek.ToString();

                #region "ToLower Replacement (tVar Requirement)

                //Default Replacement
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ReceiverName.ToString().ToLower(),
                    receiverName.Trim().ToLower());
                // In this group each key is the enum member name in lower case, so ReceiverSuburb
                // becomes "receiversuburb", and each string value is trimmed and lowercased.
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ReceiverSuburb.ToString().ToLower(),
                    receiverSuburb.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ReceiverState.ToString().ToLower(),
                    receiverState.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ReceiverPostcode.ToString().ToLower(),
                    receiverPostcode.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ReceiverZone.ToString().ToLower(),
                    receiverZone.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ReceiverZoneBulk.ToString().ToLower(),
                    receiverZoneBulk.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.SenderName.ToString().ToLower(),
                    senderName.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.SenderSuburb.ToString().ToLower(),
                    senderSuburb.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.SenderState.ToString().ToLower(),
                    senderState.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.SenderPostcode.ToString().ToLower(),
                    senderPostcode.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.SenderZone.ToString().ToLower(),
                    senderZone.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.SenderZoneBulk.ToString().ToLower(),
                    senderZoneBulk.Trim().ToLower());

                // This is the possibly replaced customer name from above, while CustomerIdentifier
                // below carries the consignment's own name.
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.CustomerNameClient.ToString()
                        .ToLower(),
                    customerName.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.CustomerIdentifier.ToString().ToLower(),
                    customerIdentifier.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ConsignmentNumber.ToString().ToLower(),
                    cBo.ConsignmentNumber.Trim().ToLower());

                // The ContainsKey guards let totals supplied by the caller in otherParams take
                // precedence over the computed ones, which matters in the precomputed-summary
                // path, where the computed totals are 0.
                if (!returnKvp.ContainsKey(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TotalWeight.ToString().ToLower()))
                    returnKvp.Add(
                        Enumerator.LogicRuleFields.ConsignmentAutoAssign.TotalWeight.ToString().ToLower(),
                        totalWeight);
                if (!returnKvp.ContainsKey(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TotalCubic.ToString().ToLower()))
                    returnKvp.Add(
                        Enumerator.LogicRuleFields.ConsignmentAutoAssign.TotalCubic.ToString().ToLower(),
                        totalCubic);
                if (!returnKvp.ContainsKey(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TotalQty.ToString().ToLower()))
                    returnKvp.Add(
                        Enumerator.LogicRuleFields.ConsignmentAutoAssign.TotalQty.ToString().ToLower(),
                        totalQty);

                // Headport names go through the same trim and lowercase step as the other text
                // values.
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.SenderHeadport.ToString().ToLower(),
                    senderHeadport.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ReceiverHeadport.ToString().ToLower(),
                    receiverHeadport.Trim().ToLower());

                // The target values follow the pickup choice made above, so a rule can test one
                // side without knowing the direction.
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TargetName.ToString().ToLower(),
                    targetName.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TargetSuburb.ToString().ToLower(),
                    targetSuburb.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TargetPostcode.ToString().ToLower(),
                    targetPostcode.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TargetState.ToString().ToLower(),
                    targetState.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TargetHeadport.ToString().ToLower(),
                    targetHeadport.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TargetZone.ToString().ToLower(),
                    targetZone.Trim().ToLower());
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TargetZoneBulk.ToString().ToLower(),
                    targetZoneBulk.Trim().ToLower());

                // The formatted item list is lowercased too, so "[[Pallet,Carton]]" is stored as
                // "[[pallet,carton]]".
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.FreightItem.ToString().ToLower(),
                    freightItemList.Trim().ToLower());

                // From here on, keys use the enum member name as written, without lowercasing. The
                // data filter tag value is neither trimmed nor lowercased.
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.CustomerDataFilterTag.ToString(),
                    customerDataFilterTag
                );

                // The service level and the two references are lowercased but not trimmed.
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ServiceLevel.ToString(),
                    cBo.ConsignmentServiceType.ToLower()
                );

                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.SenderReference.ToString(),
                    cBo.SenderReference.ToLower()
                );
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ReceiverReference.ToString(),
                    cBo.ReceiverReference.ToLower()
                );
                // Boolean facts are stored as "yes" or "no" strings, with a null flag treated as
                // false.
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.PickupRelated.ToString(),
                    (cBo.IsPickupRequest.GetValueOrDefault(false) ? "yes" : "no")
                );
                // A consignment counts as a taxi-truck job when it has taxi stops (parent) or a
                // parent consignment id (child). For example, a stop count of 0 and parent id of 0
                // give "no", and a stop count of 3 gives "yes".
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TaxiTruckJob.ToString(),
                    (((cBo.ConsignmentTaxiStopCount.GetValueOrDefault(0) <= 0) && cBo.ConsignmentParentIdConsignment.GetValueOrDefault(0L) <= 0) ? "no" : "yes")
                );
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TaxiTruckJobParent.ToString(),
                    (cBo.ConsignmentTaxiStopCount.GetValueOrDefault(0) > 0 ? "yes" : "no")
                );
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.TaxiTruckJobChild.ToString(),
                    (cBo.ConsignmentParentIdConsignment.GetValueOrDefault(0L) > 0L ? "yes" : "no")
                );
                // The other-reference values are stored exactly as held on the consignment, with
                // no case change.
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ConsignmentReferenceOther.ToString(),
                    cBo.ConsignmentOtherReferences
                );
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ConsignmentReferenceOther2.ToString(),
                    cBo.ConsignmentOtherReferences2
                );
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.PreviouslyAssigned.ToString(),
                    (previouslyAssigned ? "yes" : "no")
                );
                // The largest dimension and per-unit weight are stored as nullable decimals, not
                // strings.
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.LargestItemDimension.ToString(),
                    largestDim
                );
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.LargestItemWeight.ToString(),
                    largestWeight
                );
                // A null ContainsLarge flag gives "no".
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.ContainsLargeItem.ToString(),
                    (cBo.ConsignmentContainsLarge.GetValueOrDefault(false) ? "yes" : "no")
                );
                returnKvp.Add(
                    Enumerator.LogicRuleFields.ConsignmentAutoAssign.DayOfWeekForAssignment.ToString(),
                    dayNow
                );

                // Each service adds "{service}_qty", "{service}_cubic" and "{service}_weight",
                // with the service name kept in its original case. For example, "Express" with
                // quantity 3 adds "Express_qty" = 3. Keys already present, including any copied
                // from otherParams, are left unchanged.
                foreach (var sum in summaryKvp.Keys){
                    var keyBase = $"{sum}_qty";
                    if (!returnKvp.ContainsKey(keyBase)){
                        returnKvp.Add(keyBase, summaryKvp[sum].Qty);
                    }
                    keyBase = $"{sum}_cubic";
                    if (!returnKvp.ContainsKey(keyBase)){
                        returnKvp.Add(keyBase, summaryKvp[sum].Cubic);
                    }
                    keyBase = $"{sum}_weight";
                    if (!returnKvp.ContainsKey(keyBase)){
                        returnKvp.Add(keyBase, summaryKvp[sum].Weight);
                    }
                }
                #endregion //ToLower Replacement (tVar Requirement)
            }


            // For any template type other than ConsignmentAutoAssign, this is the empty dictionary
            // created at the start.
            return returnKvp;
        }
    }
}
