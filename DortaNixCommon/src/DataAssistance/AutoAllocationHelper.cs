/*
 * Reads a client's auto-allocation rules and uses them to choose an agent for a consignment.
 * GenerateExtraFromConsignmentImportDto turns import rows into totals and lists.
 * GetAgentAutoAllocationOnly passes those, with the consignment, to
 * ExportHelper.PopulateLogicKeyValues. It then walks the client's rules in descending priority,
 * filtering each by pickup or delivery type and trigger event, checking user or agent links, and
 * evaluating the rule text with LogicTree. Matching agents go to GetBestAgentRate, which takes the
 * first agent when pricing is off, or prices each one through RateCalculator and keeps the
 * cheapest. GetDriverNameToRuleNames separately caches user-to-rule-title lists.
 */
using BusinessObjects;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.LogicTree;

namespace DortaNix.Common.DataAssistance
{
    public class AutoAllocationHelper
    {
        /// <summary>
        /// Builds a picker list in which key 0 maps to an empty string, followed by each enabled
        /// PickupOnly rule's id and title in title order.
        /// </summary>
        public static Dictionary<object, string> GetAutoAllocationPickupRules(long idClient)
        {
            var q = new AutoAllocationQuery();
            q.Where(q.IdClient == idClient,
                q.AutoAllocationType==AutoAllocationType.PickupOnly.ToString(),
                q.AutoAllocationStatus == AutoAllocationStatus.Enabled.ToInt());
            q.OrderBy(q.AutoAllocationTitle.Ascending);
            var col = new AutoAllocationCollection();
            col.Load(q);
            var dic = new Dictionary<object, string>();
            dic.Add(0, string.Empty);
            foreach (var con in col)
            {
                dic.Add(con.IdAutoAllocation, con.AutoAllocationTitle);
            }

            return dic;
        }

        public static Dictionary<long, List<string>> GetDriverNameToRuleNames(long idClient)
        {
            // The cache key is just the client id as text, within the GetDriverNameToRuleNames
            // cache key group.
            var cacheKey = string.Format("{0}", idClient);
            object cachedItem =
                CacheGlobal.Instance.GetCachedItem(DortaNix.Common.Enumerator.CacheKeys.GetDriverNameToRuleNames,
                    cacheKey);
            // A cached entry is used only if it has the expected dictionary type; anything else
            // falls through to a rebuild.
            if (cachedItem != null && cachedItem is Dictionary<long, List<string>>)
            {
                return (Dictionary<long, List<string>>)cachedItem;
            }

            var dic = new Dictionary<long, List<string>>();

            var autoAllocationCollection = GetClientsAutoAllocation(idClient);

            foreach (var con in autoAllocationCollection)
            {
                // Only rules with a positive user id and a non-empty title are counted.
                if (con.IdUser.GetValueOrDefault() > 0 && con.AutoAllocationTitle != string.Empty)
                {
                    if (!dic.ContainsKey(con.IdUser.GetValueOrDefault()))
                    {
                        dic.Add(con.IdUser.GetValueOrDefault(), new List<string>());
                    }

                    // Titles are de-duplicated per user. For example, two rules titled "North" for
                    // user 5 yield {5: ["North"]}.
                    if (!dic[con.IdUser.GetValueOrDefault()].Contains(con.AutoAllocationTitle))
                    {
                        dic[con.IdUser.GetValueOrDefault()].Add(con.AutoAllocationTitle);
                    }
                }
            }

            // The result is cached even when empty, with a lifetime argument of 360.0, so rule
            // changes may not show until the entry expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetDriverNameToRuleNames, dic, 360.0, cacheKey);

            return dic;
        }

        public static AutoAllocationCollection GetClientsAutoAllocation(long idClient)
        {
            var col = new AutoAllocationCollection();
            var q = new AutoAllocationQuery();
            // The query is forced onto the database group assigned to the client before filtering.
            q.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            q.Where(q.IdClient == idClient,
                q.Or(q.AutoAllocationStatus.IsNull(), q.AutoAllocationStatus == AutoAllocationStatus.Enabled.ToInt()));

            // GetAgentAutoAllocationOnly depends on this descending order, because its first match
            // fixes the priority level it accepts.
            q.OrderBy(q.AutoAllocationPriority.Descending); //Priority high to low

            col.Load(q);
            return col;
        }

        public static Dictionary<string, object> GenerateExtraFromConsignmentImportDto(long idClient, ImportFramework.Consignments.ConsignmentImportDto dto)
        {
            //Group Cons Items by product service
            Dictionary<string, WeightQtyCubicDto> itemNameToExtra = new Dictionary<string, WeightQtyCubicDto>(); //Item based Name
            decimal totalWeight = 0, totalQty = 0, totalCubic = 0;
            List<string> freightItemTypes = new List<string>();
            decimal largestDim = 0;
            decimal largestWeight=0;
            // Single pass over the rows that gathers totals, maxima, per-item-name sums and
            // distinct item types together.
            foreach (ImportFramework.Consignments.ConsignmentRowImportDto cr in dto.Rows)
            {
                // largestDim is the largest single dimension on any row, across length, width and
                // height. For example, rows 120x40x30 and 50x60x10 give 120.
                if (cr.Length > largestDim)
                {
                    largestDim = cr.Length;
                }
                if (cr.Width > largestDim)
                {
                    largestDim = cr.Width;
                }
                if (cr.Height > largestDim)
                {
                    largestDim = cr.Height;
                }

                // Per-unit weight is Weight divided by Qty, and rows with Qty 0 are skipped to
                // avoid dividing by zero. For example, weight 30 with qty 3 gives 10.
                if (cr.Qty > 0)
                {
                    if (cr.Weight / cr.Qty> largestWeight)
                    {
                        largestWeight = cr.Weight / cr.Qty;
                    }
                }

                // Row cubic is length times width times height times CubicQty, for example 2 x 1 x
                // 0.5 x 4 = 4, in whatever units the rows carry. It is summed both overall and per
                // item name.
                var totalCubicCr = cr.Length * cr.Width * cr.Height * cr.CubicQty;
                totalCubic += totalCubicCr;
                var qty = (decimal)cr.Qty;
                // A positive QtyDecimal replaces the whole-number Qty in the totals. For example,
                // Qty 2 with QtyDecimal 1.5 counts as 1.5. The per-unit weight above still uses
                // Qty.
                if (cr.QtyDecimal > 0)
                {
                    qty = cr.QtyDecimal;
                }
                totalQty += qty;
                totalWeight += cr.Weight;
                // Rows are grouped by the service name resolved from their description, so rows
                // whose descriptions resolve to the same name are summed into one
                // WeightQtyCubicDto.
                var itemName =  ProductServiceHelper.GetServiceName(idClient, cr.Description);
                if (!itemNameToExtra.ContainsKey(itemName))
                {
                    itemNameToExtra.Add(itemName, new WeightQtyCubicDto(itemName));
                }
                itemNameToExtra[itemName].Cubic += totalCubicCr;
                itemNameToExtra[itemName].Qty += qty;
                itemNameToExtra[itemName].Weight += cr.Weight;
                var itemType=  ItemTypeHelper.GetItemName(idClient, cr.Description);
                // Descriptions with no resolved item type add nothing to freightItemList, and each
                // type name appears once.
                if (itemType is not null)
                {
                    if (!freightItemTypes.Contains(itemType.ItemTypeName))
                    {
                        freightItemTypes.Add(itemType.ItemTypeName);
                    }
                }
            }

            //Logic Checker
            var namesToValuesExtras = new Dictionary<string, object>
            {
                {LogicRuleFields.ConsignmentAutoAssign.TotalWeight.ToString().ToLower(), totalWeight},
                {LogicRuleFields.ConsignmentAutoAssign.TotalCubic.ToString().ToLower(), totalCubic},
                {LogicRuleFields.ConsignmentAutoAssign.TotalQty.ToString().ToLower(), totalQty},
                {"ConsignmentRowSummary", itemNameToExtra },
                {"freightItemList",  freightItemTypes },
                {"largestDim",  largestDim },
                {"largestWeight",  largestWeight }
            };
            // The three totals are keyed by their lower-cased field names, matching the
            // lower-casing applied to rule text at evaluation. The other four keys keep their
            // mixed-case names.
            return namesToValuesExtras;
        }

        public static AutoAssignmentCheckResultDto GetAgentAutoAllocationOnly(BusinessObjects.Consignment con, AutoAllocationDeliveryTriggerEvent triggerEvent, Dictionary<string, object> namesToValuesExtras, List<ImportFramework.Consignments.ConsignmentRowImportDto> newConItemRows)
        {
            // This overload does not ask for Creation-triggered delivery rules to bypass the
            // trigger check.
            return GetAgentAutoAllocationOnly(con, triggerEvent, namesToValuesExtras, false, newConItemRows);
        }
        
        public static AutoAssignmentCheckResultDto GetAgentAutoAllocationOnly(BusinessObjects.Consignment con, AutoAllocationDeliveryTriggerEvent triggerEvent, Dictionary<string, object> namesToValuesExtras, bool checkPickupForDelivery, List<ImportFramework.Consignments.ConsignmentRowImportDto> newConItemRows)
        {
            // Logic key values are built once from the consignment and the extras, then reused for
            // every rule.
            var kvps = ExportHelper.PopulateLogicKeyValues(LogicRuleFields.PopulateLogicRuleHelper.ConsignmentAutoAssign, con,
                namesToValuesExtras);
            var logicTree = new LogicTree.LogicTree();

            
            var returnAgentCheckResultDto= new AutoAssignmentCheckResultDto();

            var autoAllocationCollection = GetClientsAutoAllocation(con.IdClient.GetValueOrDefault(0));
            var allocatingUpdate = new UserHelper();
            Dictionary<long, BusinessObjects.AutoAllocation> idAgentMatchFound =
                new Dictionary<long, BusinessObjects.AutoAllocation>();
            Dictionary<long, BusinessObjects.AutoAllocation> idDriverMatchFound =
                new Dictionary<long, BusinessObjects.AutoAllocation>();

            // 0 means no rule has matched yet. After the first match, only later rules with that
            // same priority are accepted. For example, matching rules at priorities 10, 10 and 5
            // keep only the two at 10.
            var firstRuleMatchPriority = 0;
            foreach (var ra in autoAllocationCollection)
            {
                // A rule with no trigger event set is treated as ExpectedDeliveryDate.
                var deliveryTriggerEvent = ra.DeliveryTriggerEvent.GetValueOrDefault(AutoAllocationDeliveryTriggerEvent.ExpectedDeliveryDate
                    .ToInt()).ToEnum<AutoAllocationDeliveryTriggerEvent>();
                // Pickup requests skip DeliveryOnly and ExpectedDeliveryOnly rules and accept only
                // Creation-triggered rules. The triggerEvent argument is not compared on this
                // path.
                if (con.IsPickupRequest.GetValueOrDefault(false))
                {
                    if (ra.AutoAllocationType == AutoAllocationType.DeliveryOnly.ToString())
                    {
                        continue;
                    }

                    if (ra.AutoAllocationType == AutoAllocationType.ExpectedDeliveryOnly.ToString())
                    {
                        continue;
                    }

                    if (deliveryTriggerEvent != AutoAllocationDeliveryTriggerEvent.Creation) continue;
                }
                else //is a delivery
                {
                    // For deliveries with checkPickupForDelivery set, Creation-triggered
                    // DeliveryPickup or DeliveryOnly rules are evaluated whatever triggerEvent is.
                    // All other rules must match triggerEvent and must not be PickupOnly.
                    if ((deliveryTriggerEvent == AutoAllocationDeliveryTriggerEvent.Creation &&
                         (ra.AutoAllocationType == AutoAllocationType.DeliveryPickup.ToString() ||
                          ra.AutoAllocationType == AutoAllocationType.DeliveryOnly.ToString())) && checkPickupForDelivery)
                    {
                        //falls through to rule evaluation
                    }
                    else if (triggerEvent != deliveryTriggerEvent)
                    {
                        continue;
                    }
                    else if (ra.AutoAllocationType == AutoAllocationType.PickupOnly.ToString())
                    {
                        continue;
                    }
                }

                // Rule text is lower-cased and line breaks are flattened to spaces. The second
                // replace catches bare "\n" breaks that Environment.NewLine may not cover.
                var rule = ra.AutoAllocationRule.ToLower().Replace(Environment.NewLine, " ").Replace("\n", " ");


                var idUser = ra.IdUser.GetValueOrDefault(0);
                var idClient = ra.AgentIdClient.GetValueOrDefault(0); //If Zero, its a driver

                // Rules with neither a user nor an agent client, or with empty rule text, are
                // never evaluated.
                if (idClient > 0 || idUser > 0)
                {
                    if (!rule.Equals(string.Empty))
                    {
                        if (idUser > 0)
                        {
                            // A user-targeted rule applies only if that user is linked to the
                            // consignment's client.
                            if (!allocatingUpdate.IsUserLinkedToIdClient(idUser, con.IdClient.GetValueOrDefault(0)))
                            {
                                continue;
                            }
                        }

                        if (idClient > 0)
                        {
                            var agentHelper =new AgentHelper();
                            // An agent-targeted rule applies only if the consignment's client is
                            // linked to that agent client.
                            if (!agentHelper.IsClientLinkedToAgentIdClient(con.IdClient.GetValueOrDefault(0),
                                    idClient))
                            {
                                continue;
                            }
                        }

                        if (logicTree.IsMatch(kvps, rule))
                        {
                            if (firstRuleMatchPriority == 0 || firstRuleMatchPriority ==
                                ra.AutoAllocationPriority) //Only take matches with the same priority as the first match
                            {
                                // Each user or agent keeps the first matching rule only. A rule
                                // carrying both ids is recorded as a driver match, unless that
                                // user is already recorded, in which case it is recorded under the
                                // agent.
                                if (idUser > 0 && !idDriverMatchFound.ContainsKey(idUser))
                                {
                                    idDriverMatchFound.Add(idUser, ra);
                                }
                                else if (idClient > 0 && !idAgentMatchFound.ContainsKey(idClient))
                                {
                                    idAgentMatchFound.Add(idClient, ra);
                                }

                                // The priority is set on every accepted match, even if neither
                                // dictionary changed.
                                firstRuleMatchPriority = ra.AutoAllocationPriority;
                            }
                        }
                    }
                }
            }

            // The result is filled only from agent matches. With none, the empty DTO created at
            // the start is returned.
            if (idAgentMatchFound.Count > 0 || idDriverMatchFound.Count > 0)
            {

                if (idAgentMatchFound.Count > 0)
                {
                    returnAgentCheckResultDto = GetBestAgentRate(idAgentMatchFound, con, true,
                        newConItemRows);
                }

      
            }

            return returnAgentCheckResultDto;
        }
        
        
        /// <summary>
        /// Chooses one agent from the matched candidates and returns it with its rule, name and a
        /// comment describing how it was picked.
        /// </summary>
        public static AutoAssignmentCheckResultDto GetBestAgentRate(Dictionary<long, BusinessObjects.AutoAllocation> IdAgentMatchFound, BusinessObjects.Consignment con, bool newCon, List<ImportFramework.Consignments.ConsignmentRowImportDto> newConItemRows)
        {
            var aACRD = new AutoAssignmentCheckResultDto();
            // With no candidates, an empty result is returned with no agent set.
            if (IdAgentMatchFound.Count <= 0) return aACRD; //Defensive
            
            long bestIdAgent = 0;
            string bestRule=string.Empty;
            // Without the price module, the first candidate enumerated is taken and no rates are
            // requested.
            if (!GeneralHelper.PriceModuleModuleEnabled(con.IdClient.GetValueOrDefault(0)) )
            {
                bestIdAgent = IdAgentMatchFound.FirstOrDefault().Key;
                var ra = IdAgentMatchFound[bestIdAgent];
                var clientName = new ClientHelper().GetClientName(bestIdAgent);
                bestRule= ra.AutoAllocationRule.ToLower().Replace(Environment.NewLine, " ").Replace("\n", " ");
                aACRD.Comment = string.Format("Assigned(agent-1st Found):{0}, Rule:{1}", clientName, bestRule);
                aACRD.AgentIdClient = bestIdAgent;
                aACRD.AgentName = clientName;
                aACRD.AutoAllocationData = ra;
                return aACRD;
            }
            else
            {
                var rateProblemsForCaseOfNoRates = string.Empty;
                BusinessObjects.AutoAllocation gotAa = null;
                // A single candidate is taken without pricing, so its comment carries no price
                // notes.
                if (IdAgentMatchFound.Count == 1)
                {
                    bestIdAgent = IdAgentMatchFound.FirstOrDefault().Key;
                       var ra = IdAgentMatchFound[bestIdAgent];
                    bestRule = ra.AutoAllocationRule.ToLower().Replace(Environment.NewLine, " ").Replace("\n", " ");
                    gotAa = ra;
                }
                else
                {
                    
       
                    decimal lowestCost = 0;
                    long clientWithLowestCost = 0;
                    foreach (var idClient in IdAgentMatchFound.Keys)
                    {
                        var ra = IdAgentMatchFound[idClient];

                        var rsrdReq = GetRateServiceRequestDto(con, newCon, idClient, newConItemRows);
                        // Each candidate is priced separately, with reverse route lookup turned
                        // off.
                        rsrdReq.AllowReverseRouteLookup = false;
                        var rateServiceResultDto =
                            RateCalculator.GetCustomerAgentPrice(rsrdReq);

                        // A rate counts only when the response has no errors, has at least one
                        // result, its first result has no errors, and that result has a positive
                        // grand total.
                        if (rateServiceResultDto.ErrorList.Count <= 0 &&
                            rateServiceResultDto.Results.Count > 0 &&
                            rateServiceResultDto.Results[0].ErrorList.Count <= 0 &&
                            rateServiceResultDto.Results[0].GrandTotal > 0)
                        {
                            // Notes collect every candidate's outcome, joined by " | ", for
                            // example "AgentA rate(12.50) | AgentB incomplete rate". They are
                            // appended to the comment whether or not an agent wins.
                            rateProblemsForCaseOfNoRates =
                                rateProblemsForCaseOfNoRates +
                                (rateProblemsForCaseOfNoRates == string.Empty ? "" : " | ") +
                                new ClientHelper().GetClientName(idClient) + " rate(" +
                                rateServiceResultDto.Results[0].GrandTotal.ToString("n2") + ")";

                            // A cost of 0 means no valid rate seen yet. The strict less-than keeps
                            // the earlier agent on a tie, so costs 40, 35, 35 select the first 35.
                            if (lowestCost == 0 || rateServiceResultDto.Results[0].GrandTotal < lowestCost)
                            {
                                lowestCost = rateServiceResultDto.Results[0].GrandTotal;
                                clientWithLowestCost = idClient;
                                gotAa = ra;
                                bestRule = ra.AutoAllocationRule.ToLower().Replace(Environment.NewLine, " ")
                                    .Replace("\n", " "); 
                            }
                            

                        }
                        else
                        {
                            rateProblemsForCaseOfNoRates =
                                rateProblemsForCaseOfNoRates +
                                (rateProblemsForCaseOfNoRates == string.Empty ? "" : " | ") +
                                new ClientHelper().GetClientName(idClient) + " incomplete rate";
                        }
                    }

                    // If no candidate returned a valid rate, bestIdAgent stays 0, no agent is set,
                    // and only the failure comment is returned.
                    if (clientWithLowestCost > 0)
                    {
                        bestIdAgent = clientWithLowestCost;
                    }
                    else
                    {
                        var comment2 = string.Format("Assigned(agent):Failed due to invalid rates");

                        if (rateProblemsForCaseOfNoRates != string.Empty)
                        {
                            comment2 += string.Format(", PriceNotes:{0}", rateProblemsForCaseOfNoRates);
                        }

                        aACRD.Comment = comment2;
                        gotAa = null;
                    }
                }
                // Reached on the single-candidate path and on a successful price comparison.
                if (bestIdAgent > 0)
                {
                    var clientName = new ClientHelper().GetClientName(bestIdAgent);
                    var comment = string.Format("Assigned(agent):{0}, Rule:{1}", clientName, bestRule);

                    if (rateProblemsForCaseOfNoRates != string.Empty)
                    {
                        comment += string.Format(", PriceNotes:{0}", rateProblemsForCaseOfNoRates);
                    }

                    aACRD.AgentIdClient = bestIdAgent;
                    aACRD.AgentName = clientName;
                    aACRD.Comment = comment;
                    if (gotAa is not null)
                    {
                        aACRD.AutoAllocationData = gotAa;
                    }
                }
            }

            return aACRD;
        }

        /// <summary>
        /// Builds the pricing request for one agent. A saved consignment is priced from its own
        /// record. A new one is assembled from its header fields and the imported item rows.
        /// </summary>
        private static RateServiceRequestDto GetRateServiceRequestDto(BusinessObjects.Consignment con, bool newCon, long idAgent, List<ImportFramework.Consignments.ConsignmentRowImportDto> newConItemRows)
        {
            if (!newCon)
            {
                return new RateServiceRequestDto(con, PriceType.ConsignmentServicePickupDelivery,idAgent);
            }
            else
            {
                var rsrdReq = new RateServiceRequestDto();
                rsrdReq.SenderIdSuburb = con.SenderIdSuburb.GetValueOrDefault(0);
                rsrdReq.ReceiverIdSuburb = con.ReceiverIdSuburb.GetValueOrDefault(0);
                // A suburb id that does not resolve leaves the suburb, state and postcode as empty
                // strings.
                var suburb = SuburbHelper.GetSuburb(rsrdReq.ReceiverIdSuburb);

                rsrdReq.ReceiverSuburb = suburb == null ? "" : suburb.Suburb;
                rsrdReq.ReceiverState = suburb == null ? "" : suburb.State;
                rsrdReq.ReceiverPostcode = suburb == null ? "" : suburb.Postcode;
                suburb = SuburbHelper.GetSuburb(rsrdReq.SenderIdSuburb);
                rsrdReq.SenderSuburb = suburb == null ? "" : suburb.Suburb;
                rsrdReq.SenderState = suburb == null ? "" : suburb.State;
                rsrdReq.SenderPostcode = suburb == null ? "" : suburb.Postcode;
                rsrdReq.ReceiverName = con.ReceiverName;
                rsrdReq.SenderName = con.SenderName;
                rsrdReq.ServiceType = con.ConsignmentServiceType;
                rsrdReq.CustomerIdClient = con.ConsignCustomerIdClient.GetValueOrDefault(0);
                rsrdReq.AgentIdClient = idAgent;
                rsrdReq.IdClient = con.IdClient.GetValueOrDefault(0);
                rsrdReq.Date = con.ConsignmentDate;
                // Any dangerous goods note other than an empty string marks the request as having
                // dangerous goods.
                rsrdReq.HasDangerousGoods = (con.ConsignmentDangerousGoodsNote == string.Empty ? 0 : 1) != 0;
                foreach (var conItem in newConItemRows)
                {
                    // Rows with a null or empty description are left out of the priced item list.
                    if (conItem.Description is null or "") continue;
                    rsrdReq.List.Add(new RateServiceRequestRowDto()
                    {
                        Qty = conItem.Qty,
                        Description = conItem.Description,
                        Weight = conItem.Weight,
                        Width = conItem.Width,
                        Height = conItem.Height,
                        Length = conItem.Length,
                        CubicQty = conItem.CubicQty
                    });
                }

                // Init runs only after every field and row is filled in.
                rsrdReq.Init();
                return rsrdReq;
            }
        }
    }

    /// <summary>
    /// Running totals for one item name, starting at zero and accumulated row by row in
    /// GenerateExtraFromConsignmentImportDto.
    /// </summary>
    public class WeightQtyCubicDto
    {
        public WeightQtyCubicDto(string itemName)
        {
            ItemName = itemName;
            Weight = 0;
            Qty = 0;
            Cubic = 0;
        }
        public string ItemName { get; set; }
        public decimal Weight { get; set; }
        public decimal Qty { get; set; }
        public decimal Cubic { get; set; }
    }
}
