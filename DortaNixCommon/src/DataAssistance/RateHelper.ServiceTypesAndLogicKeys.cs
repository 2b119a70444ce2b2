/*
 * Static helpers on the partial RateHelper class for rate service types, supplier rates, cached
 * lookups and rule-input maps. CheckLinksForOverrideServiceType moves override links from one
 * collection of rate service types to another by matching a key built from the service level title
 * and the service type title, then saves the destination collection.
 * GetListOfSupplierServiceRatesThatServiceLocation queries active supplier rates and keeps those
 * whose zone master resolves the given location through ZoneHelper.
 * GetRateServiceLevelServiceTypeList and ClearCachedGetCurrentServiceTypeListLookup both work
 * against CacheGlobal, one reading and filling a per-level entry and the other removing per-client
 * entries. PopulateLogicKeyValues turns a request DTO, a consignment or a calculator DTO into a
 * name-to-value dictionary whose keys depend on the filter type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EntitySpaces.Core;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class RateHelper
    {

        /// <summary>
        /// Relinks the override references of the rate service types in collDst to the matching (by service level and service type title)
        /// rate service types that the override references in collSrc point to, then saves collDst.
        /// </summary>
        /// <param name="collSrc">rate service types whose override links are used as the source</param>
        /// <param name="collDst">rate service types whose override links are updated</param>
        public static void CheckLinksForOverrideServiceType(RateServiceTypeCollection collSrc, RateServiceTypeCollection collDst)
        {
            //load dictionary(src)
            Dictionary<long, string> dict = new Dictionary<long, string>();

            // Holds only the non-cancelled source types, keyed by id, so override targets that are
            // cancelled or outside collSrc are never found. Dictionary.Add throws an
            // ArgumentException if two non-cancelled entries in collSrc share an
            // IdRateServiceType.
            Dictionary<long, RateServiceType> lookup = new Dictionary<long, RateServiceType>();
            foreach (RateServiceType rateServiceType in collSrc)
            {
                if (rateServiceType.RateServiceTypeStatus != Enumerator.RateServiceTypeStatus.Cancelled.ToInt())
                {
                    lookup.Add(rateServiceType.IdRateServiceType, rateServiceType);
                }
            }

            // Second pass over collSrc. Every override target named by a non-cancelled source
            // type, either in the direct override column or in the serialized
            // override-value-changes, is mapped from its source id to its "level title_type title"
            // key.
            foreach (RateServiceType rateServiceType in collSrc)
            {
                if (rateServiceType.RateServiceTypeStatus != Enumerator.RateServiceTypeStatus.Cancelled.ToInt())
                {
                    if (rateServiceType.RateServiceOverrideIdRateServiceType.GetValueOrDefault(0) > 0)
                    {
                        if (lookup.ContainsKey(rateServiceType.RateServiceOverrideIdRateServiceType.GetValueOrDefault(0)))
                        {
                            RateServiceType rateServiceTypeX = lookup[rateServiceType.RateServiceOverrideIdRateServiceType.GetValueOrDefault(0)];
                            // The key comes from the target, not from the type that points to it.
                            // Example: a target whose service level title is "Express" and whose
                            // type title is "Pallet" gives "Express_Pallet".
                            string key = string.Format("{0}_{1}", rateServiceTypeX.UpToRateServiceLevelByIdRateServiceLevel.RateServiceLevelTitle, rateServiceTypeX.RateServiceTypeTitle);

                            // Several source types may point to the same target, and each yields
                            // the same key, so only the first insert is needed.
                            if (!dict.ContainsKey(rateServiceTypeX.IdRateServiceType))
                            {
                                dict.Add(rateServiceTypeX.IdRateServiceType, key);
                            }
                        }
                    }

                    //RateServiceOverrideValueChangesDto from OverrideValueChanges
                    RateServiceOverrideValueChangesDto overrideValueChanges = rateServiceType.RateServiceOverrideValueChanges.Deserialize<RateServiceOverrideValueChangesDto>();
                    // A null result from deserializing the stored override changes skips this
                    // part, and only the direct override column is considered.
                    if (overrideValueChanges != null)
                    {
                        if (overrideValueChanges.RateOverrideIdRateServiceType > 0)
                        {
                            if (lookup.ContainsKey(overrideValueChanges.RateOverrideIdRateServiceType))
                            {
                                RateServiceType rateServiceTypeX = lookup[overrideValueChanges.RateOverrideIdRateServiceType];
                                string key = string.Format("{0}_{1}", rateServiceTypeX.UpToRateServiceLevelByIdRateServiceLevel.RateServiceLevelTitle, rateServiceTypeX.RateServiceTypeTitle);

                                if (!dict.ContainsKey(rateServiceTypeX.IdRateServiceType))
                                {
                                    dict.Add(rateServiceTypeX.IdRateServiceType, key);
                                }
                            }
                        }
                    }
                }
            }

            // No override target was found in the source, so there is nothing to relink and
            // collDst is left unsaved.
            if (dict.Count <= 0)
            {
                return;
            }

            //load dictionary(IdParent)(dst)
            Dictionary<string, long> dictionary = new Dictionary<string, long>();
            // Maps each key to the id of a non-cancelled destination type. When two destination
            // types share a level title and a type title, the first one in collection order wins,
            // and every relinked override points to it.
            foreach (RateServiceType rateServiceType in collDst)
            {
                if (rateServiceType.RateServiceTypeStatus != Enumerator.RateServiceTypeStatus.Cancelled.ToInt())
                {
                    string key = string.Format("{0}_{1}", rateServiceType.UpToRateServiceLevelByIdRateServiceLevel.RateServiceLevelTitle, rateServiceType.RateServiceTypeTitle);

                    if (!dictionary.ContainsKey(key))
                    {
                        dictionary.Add(key, rateServiceType.IdRateServiceType);
                    }
                }
            }

            //update data(dst)
            foreach (RateServiceType rateServiceType in collDst)
            {
                // Override ids in collDst are looked up in dict, which is keyed by collSrc ids, so
                // a link changes only while it still holds a source id. Example: a destination
                // type overrides id 17, dict[17] is "Express_Pallet" and
                // dictionary["Express_Pallet"] is 42, so the override becomes 42. Ids with no key,
                // or whose key has no destination match, stay as they are. The whole of collDst is
                // saved once, after this loop.
                if (rateServiceType.RateServiceTypeStatus != Enumerator.RateServiceTypeStatus.Cancelled.ToInt())
                {
                    if (rateServiceType.RateServiceOverrideIdRateServiceType.GetValueOrDefault(0) > 0)
                    {
                        if (dict.ContainsKey(rateServiceType.RateServiceOverrideIdRateServiceType.GetValueOrDefault(0)))
                        {
                            string key = dict[rateServiceType.RateServiceOverrideIdRateServiceType.GetValueOrDefault(0)];

                            if (dictionary.ContainsKey(key))
                            {
                                rateServiceType.RateServiceOverrideIdRateServiceType = dictionary[key];
                            }
                        }
                    }

                    //RateServiceOverrideValueChangesDto from OverrideValueChanges
                    RateServiceOverrideValueChangesDto overrideValueChanges = rateServiceType.RateServiceOverrideValueChanges.Deserialize<RateServiceOverrideValueChangesDto>();
                    if (overrideValueChanges != null)
                    {
                        if (overrideValueChanges.RateOverrideIdRateServiceType > 0)
                        {
                            // Same source-id to key to destination-id translation as for the
                            // direct column, applied to the id held inside the deserialized DTO.
                            if (dict.ContainsKey(overrideValueChanges.RateOverrideIdRateServiceType))
                            {
                                string key = dict[overrideValueChanges.RateOverrideIdRateServiceType];

                                if (dictionary.ContainsKey(key))
                                {
                                    //I need to update my RateOverrideIdRateServiceType with what I am linked to
                                    overrideValueChanges.RateOverrideIdRateServiceType = dictionary[key];
                                    //and then as well it is from lol so I need to re-serialize it back up
                                    rateServiceType.RateServiceOverrideValueChanges = overrideValueChanges.Serialize();
                                }
                            }
                        }
                    }
                }
            }

            ((esEntityCollectionBase)collDst).Save();
        }

        /// <summary>
        /// This will pull a list of active service supplier rates whose zone master services the location AND, when limitToAgentList is given, are linked to an agent in it
        /// </summary>
        /// <param name="idClient">This is the current logged in trucker</param>
        /// <param name="idAddressPoint"></param>
        /// <param name="idSuburb"></param>
        /// <param name="limitToAgentList"></param>
        public static List<Rate> GetListOfSupplierServiceRatesThatServiceLocation(
            long idClient,
            long idAddressPoint,
            long idSuburb,
            List<long> limitToAgentList
        )
        {
            // The result starts empty and is returned empty when neither location id is positive,
            // without running any query.
            List<Rate> collRate = new List<Rate>();
            if (idAddressPoint <= 0 && idSuburb <= 0) return collRate; //We have no reference to a location


            // Populate Rates
            RateQuery rateQuery = new RateQuery();
            // Limits the rates to the client's active rates of type ServiceSupplier.
            rateQuery.Where(
                rateQuery.IdClient == idClient,
                rateQuery.RateStatus == Enumerator.RateStatus.Active.ToInt(),
                rateQuery.RateType == Enumerator.RateType.ServiceSupplier.ToInt(),
                rateQuery.IdZoneMaster.IsNotNull() //<== this is a must for the Zone.DiscoverZone() to work
            );

            // limitToAgentList must not be null because Count is read. An empty list means no
            // agent restriction.
            if (limitToAgentList.Count > 0)
            {
                //we need to qualify that it is indeed linked to thus agent that I have chosen?
                //CARE, since this is a query of only AGENT linked rate....
                RateCustomerAgentQuery customerAgentQuery = new RateCustomerAgentQuery();
                // The subquery takes the rate ids of customer/agent rows for this client that are
                // limited to Agent and belong to one of the listed agent clients. The outer query
                // then keeps only rates whose IdRate is in that set.
                customerAgentQuery.Where(
                    customerAgentQuery.IdClient == idClient,
                    customerAgentQuery.CustomerAgentLimit == Enumerator.CustomerAgentLimit.Agent.ToInt(),
                    customerAgentQuery.CustomerAgentIdClient.In(limitToAgentList.ToArray())
                );
                customerAgentQuery.Select(customerAgentQuery.IdRate);

                //inner join where exists
                rateQuery.Where(rateQuery.IdRate.In(customerAgentQuery));
            }

            // Only these four columns are selected, so the returned Rate objects carry just these
            // values.
            rateQuery.Select(
                rateQuery.IdRate,
                rateQuery.IdZoneMaster,
                rateQuery.RateTitle,
                rateQuery.RateDefaultFromIdZone); //<-- needed to render the back button in showrates.aspx
            RateCollection rateCollection = new RateCollection();
            rateCollection.Load(rateQuery);

            //Retain rates where we have a match.
            foreach (Rate rate in rateCollection)
            {
                // Makes one zone lookup per loaded rate against that rate's zone master. A
                // positive zone id means the zone master covers the location, and the rate is
                // kept. The IdZoneMaster filter above means the default of 0 is not reached for
                // loaded rows.
                if (ZoneHelper.DiscoverIdZoneForLocation(
                    idClient, //need for headport matching
                    idAddressPoint,
                    idSuburb,
                    rate.IdZoneMaster.GetValueOrDefault(0)
                ) > 0)
                {
                    collRate.Add(rate);
                }
            }

            // Rates come back in the order the collection loaded them, and the list holds only the
            // matched ones.
            return collRate;
        }

        /// <summary>
        /// Used by DortaNix.Common.Logic.RateLogic.LoadService(params object[] passObj)
        /// Idea is to pull service items in a more sophisticated manner than the null = an actual rate pulled for this ServiceType. This is to provide rate level default services.
        /// </summary>
        /// <returns>sorted list of RateServicePriceType in the place on service to be added first</returns>
        public static List<Enumerator.RateServicePriceType> GetListOfSortedRateServicePriceTypes()
        {
            //CARE - sequence is important for LoadServices to build BASE_CHARGE, SURCHARGE AND TOTAL - CARE
            return new List<Enumerator.RateServicePriceType> { Enumerator.RateServicePriceType.FlatRate, Enumerator.RateServicePriceType.QtyRate, Enumerator.RateServicePriceType.WeightRate, Enumerator.RateServicePriceType.DistanceRate, Enumerator.RateServicePriceType.TimeRate, Enumerator.RateServicePriceType.MinCharge, Enumerator.RateServicePriceType.MaxCharge
            };
        }

        /// <summary>
        /// This needs to be called everytime a super user inserts / deletes / changes in AgentCustomerChangeLimit screen.
        /// </summary>
        /// <param name="idRate"></param>
        public static void ClearCachedGetCurrentServiceTypeListLookup(long idRate)
        {
            //get relevant IdClient(s) for this idRate
            RateCustomerAgentQuery query = new RateCustomerAgentQuery();
            // Only active rows that name a customer/agent client are loaded, so every removal
            // below has a real client id.
            query.Where
            (
                query.IdRate == idRate,
                query.RateCustomerAgentStatus == Enumerator.RateCustomerAgentStatus.Active.ToInt(),
                query.CustomerAgentIdClient.IsNotNull() //this prevent insert of an empty rowset
            );
            RateCustomerAgentCollection coll = new RateCustomerAgentCollection();
            coll.Load(query);

            //load cache and remove it
            foreach (RateCustomerAgent obj in coll)
            {
                // Removes the GetCurrentServiceTypeListLookup entry keyed by each linked client's
                // id as a string. A client listed on several rows is removed more than once, and
                // clients not linked to this rate keep their entries.
                CacheGlobal.Instance.RemoveCachedItem(Enumerator.CacheKeys.GetCurrentServiceTypeListLookup, obj.CustomerAgentIdClient.GetValueOrDefault(0).ToString());
            }
        }

        /// <summary>
        /// Returns the consignment service type ids of a service level's active rows. It tries the
        /// cache first, under the level id as a string, and on a miss queries the database and
        /// caches the result with a value of 120.
        /// </summary>
        public static List<long> GetRateServiceLevelServiceTypeList(long idRateServiceLevel)
        {
            //first try the cache
            string key = string.Format("{0}", idRateServiceLevel);
            object objFromCache = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetRateServiceLevelServiceTypeList, key);
            if (objFromCache != null)
            {
                // A cached value of any other type is ignored, and control falls through to a
                // fresh query.
                if (objFromCache is List<long>)
                {
                    return objFromCache as List<long>;
                }
            }

            //no cache found, query data...
            List<long> list = new List<long>();
            // An empty result, when the level has no active rows, is still added to the cache, so
            // later calls return the empty list from the cache.
            RateServiceLevelRowCollection coll = new RateServiceLevelRowCollection();
            RateServiceLevelRowQuery query = new RateServiceLevelRowQuery();
            query.Where
                (
                query.IdRateServiceLevel == idRateServiceLevel,
                query.RateServiceLevelRowStatus == Enumerator.RateServiceLevelRowStatus.Active.ToInt()
                );
            coll.Load(query);
            foreach (RateServiceLevelRow item in coll)
            {
                // A row with a null IdConsignmentServiceType adds 0 to the list rather than being
                // skipped.
                list.Add(item.IdConsignmentServiceType.GetValueOrDefault(0));
            }

            //finally add to cache
            CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetRateServiceLevelServiceTypeList, list, 120, key);


            return list;
        }

        /// <summary>
        /// Builds the values that logic rules are checked against. data must hold at least one
        /// element because data[0] is read unconditionally. Common request fields are added first
        /// when data[0] is a RateServiceRequestDto, and the switch then adds keys specific to the
        /// filter type. Dictionary.Add throws if a key is added twice.
        /// </summary>
        public static Dictionary<string, Object> PopulateLogicKeyValues(Enumerator.RateLogicFilterType rateLogicFilterType, params object[] data)
        {
            Dictionary<string, Object> returnVal = new Dictionary<string, object>();

            // customer, agent, sender and receiver put inside this method.
            if (data[0] is RateServiceRequestDto)
            {
                RateServiceRequestDto input = data[0] as RateServiceRequestDto;
                // Plain string keys copied straight from the request DTO.
                returnVal.Add("CustomerIdentifier", input.CustomerIdentifier);
                returnVal.Add("CustomerNameClient", input.CustomerName);
                returnVal.Add("CustomerCode", input.CustomerCode);
                returnVal.Add("CustomerDataFilterTag", input.CustomerDataFilterTag);
                returnVal.Add("AgentCode", input.AgentCode);
                returnVal.Add("AgentNameClient", input.AgentName);
                returnVal.Add("AgentDataFilterTag", input.AgentDataFilterTag);
                returnVal.Add("ReceiverState", input.ReceiverState);
                returnVal.Add("SenderState", input.SenderState);
                returnVal.Add("Number", input.ConsignmentNumber);
                returnVal.Add("Distance", input.DistanceTravelled);
                returnVal.Add("ReceiverPostcode", input.ReceiverPostcode);
                returnVal.Add("SenderPostcode", input.SenderPostcode);
                returnVal.Add("SenderName", input.SenderName);
                returnVal.Add("ReceiverName", input.ReceiverName);
                returnVal.Add("SenderAddress", input.SenderAddress);
                returnVal.Add("ReceiverAddress", input.ReceiverAddress);
                returnVal.Add("ReceiverHeadport", input.HeadportTo);
                returnVal.Add("SenderHeadport", input.HeadportFrom);
                returnVal.Add("TaxiChildReceiverSuburbList", input.TaxiChildReceiverSuburbList);
                returnVal.Add("TaxiChildSenderSuburbList", input.TaxiChildSenderSuburbList);

                // Combines receiver and sender suburbs, receiver first. Example: receiver "Alpha"
                // and sender "Beta" give "Alpha,Beta", which becomes "[[Alpha,Beta]]". Receiver
                // "Alpha" with an empty sender stays "Alpha" without brackets. Any comma in the
                // combined text, including one inside a single suburb name, triggers the wrapping.
                string locationList = input.ReceiverSuburb;
                if (input.SenderSuburb != string.Empty)
                {
                    locationList = locationList + (locationList == string.Empty ? "" : ",") + input.SenderSuburb;
                }
                if (locationList.Contains(","))
                {
                    locationList = string.Format("[[{0}]]", locationList);
                }

                // These three keys use the names of the RateServicePrice logic-rule field enum
                // rather than literal strings.
                returnVal.Add(Enumerator.LogicRuleFields.RateServicePrice.SenderSuburb.ToString(), input.SenderSuburb);
                returnVal.Add(Enumerator.LogicRuleFields.RateServicePrice.ReceiverSuburb.ToString(), input.ReceiverSuburb);
                returnVal.Add(Enumerator.LogicRuleFields.RateServicePrice.SenderOrReceiverSuburb.ToString(), locationList);
            }

            //switch, if the type is something that extend the theme as gets checked in the switch below, then appropriately add to the above dict
            switch (rateLogicFilterType)
            {
                // Adds keys only when data[0] is a Consignment. For a RateServiceRequestDto, the
                // result then holds just the common block.
                case Enumerator.RateLogicFilterType.InvoiceGroupRule: //most simplistic invocation

                    if (data[0] is Consignment)
                    {
                        //i havent changed logic to accommodate freightitemname, cbm or qty...., so resolved by empty strings
                        Price priceX = null;
                        // The Price in data[1] is optional. Without it, the price base total and
                        // the agent fields below stay empty strings.
                        if (data.Length > 1 && data[1] is Price)
                        {
                            priceX = data[1] as Price;
                        }

                        Consignment obj = data[0] as Consignment;
                        Suburbs sSuburb = SuburbHelper.GetSuburb(obj.SenderIdSuburb.GetValueOrDefault(0));
                        Suburbs rSuburb = SuburbHelper.GetSuburb(obj.ReceiverIdSuburb.GetValueOrDefault(0));
                        Client client = (new ClientHelper()).GetClient(obj.ConsignCustomerIdClient.GetValueOrDefault(0));
                        string priceBaseTotal = string.Empty;
                        string agentNameClient = string.Empty;
                        string agentCode = string.Empty;
                        string agentDataFilterTag = string.Empty;

                        if (priceX != null)
                        {
                            priceBaseTotal = priceX.PriceBaseTotal.ToString();
                            // Agent values are filled only when the price is limited to an Agent
                            // and that agent client is found. Otherwise they stay empty.
                            if (priceX.CustomerAgentLimit == Enumerator.CustomerAgentLimit.Agent.ToInt())
                            {
                                Client agent = (new ClientHelper()).GetClient(priceX.CustomerAgentIdClient.GetValueOrDefault(0));
                                if (agent != null)
                                {
                                    agentNameClient = agent.ClientName;
                                    agentCode = agent.ClientCustomerCode;
                                    agentDataFilterTag = agent.ClientAdhocDataFilterTag;
                                }
                            }
                        }


                        //we need to go perform a SITE inherited feilds dict.Add here eg. ready prepackaged label route zone, headport etc
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.CustomerIdentifier.ToString(), obj.CustomerName);
                        // A missing customer client or suburb gives empty strings for its fields
                        // rather than throwing.
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.CustomerNameClient.ToString(), client == null ? "" : client.ClientName);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.AgentCode.ToString(), agentCode);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.AgentNameClient.ToString(), agentNameClient);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.CustomerCode.ToString(), client == null ? "" : client.ClientCustomerCode);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.ReceiverState.ToString(), rSuburb == null ? "" : rSuburb.State);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.SenderState.ToString(), sSuburb == null ? "" : sSuburb.State);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.ReceiverSuburb.ToString(), rSuburb == null ? "" : rSuburb.Suburb);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.SenderSuburb.ToString(), sSuburb == null ? "" : sSuburb.Suburb);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.ReceiverName.ToString(), obj.ReceiverName);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.SenderName.ToString(), obj.SenderName);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.Number.ToString(), obj.ConsignmentNumber);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.PriceBaseTotal.ToString(), priceBaseTotal);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.AgentDataFilterTag.ToString(), agentDataFilterTag);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.CustomerDataFilterTag.ToString(), client == null ? "" : client.ClientAdhocDataFilterTag);
                        // Headport names are resolved from the consignment's headport zone ids,
                        // together with the consignment's IdClient.
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.SenderHeadport.ToString(), ZoneHelper.GetZoneName(obj.HeadportFromIdZone.GetValueOrDefault(0), obj.IdClient.GetValueOrDefault(0)));
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.ReceiverHeadport.ToString(), ZoneHelper.GetZoneName(obj.HeadportToIdZone.GetValueOrDefault(0), obj.IdClient.GetValueOrDefault(0)));
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.LabelRouteZone.ToString(), obj.ConsignmentLabelRouteZone);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.ScanLinehaulZone.ToString(), obj.ConsignmentRouteScanZone);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.ServiceLevel.ToString(), obj.ConsignmentServiceType);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.SenderReference.ToString(), obj.SenderReference);
                        returnVal.Add(Enumerator.LogicRuleFields.InvoiceGroupRuleRules.ReceiverReference.ToString(), obj.ReceiverReference);
                    }

                    break;
                // RateTax adds no keys of its own, so the result holds only what the common block
                // added.
                case Enumerator.RateLogicFilterType.RateTax:

                    if (data.Length > 1)
                    {
                        RateCalculatorLogicHelperDto input = data[1] as RateCalculatorLogicHelperDto;
                        // nothing to add
                    }

                    break;
                case Enumerator.RateLogicFilterType.RateLevy:

                    // data[1] must be a RateCalculatorLogicHelperDto. The as-cast yields null for
                    // any other object, and the first property read then throws a
                    // NullReferenceException.
                    if (data.Length > 1)
                    {
                        RateCalculatorLogicHelperDto input = data[1] as RateCalculatorLogicHelperDto;
                        // Empty zone strings become "X", so rules never see an empty zone; for
                        // example, a ReceiverZone of "" is stored as "X". A null zone is not equal
                        // to string.Empty and passes through as null.
                        returnVal.Add("PriceZoneTo", input.ReceiverZone == string.Empty ? "X" : input.ReceiverZone);
                        returnVal.Add("PriceZoneFrom", input.SenderZone == string.Empty ? "X" : input.SenderZone);
                        returnVal.Add("LabelRouteZoneFrom", input.LabelRouteZoneFrom == string.Empty ? "X" : input.LabelRouteZoneFrom);
                        returnVal.Add("LabelRouteZoneTo", input.LabelRouteZoneTo == string.Empty ? "X" : input.LabelRouteZoneTo);
                        returnVal.Add("ServiceLevel", input.ServiceLevel);

                        //also used by Economy Tier Check
                        returnVal.Add("TotalQty", input.TotalQty);
                        returnVal.Add("TotalWeight", input.TotalWeight);
                        returnVal.Add("TotalCubic", input.TotalCubic);
                    }

                    break;
                // Both filter types fall into this block and produce the same set of keys.
                case Enumerator.RateLogicFilterType.RateServicePrice:
                case Enumerator.RateLogicFilterType.RateServiceTypeOverrideCheck:

                    //we have some input to play with
                    if (data.Length > 1)
                    {
                        RateCalculatorLogicHelperDto input = data[1] as RateCalculatorLogicHelperDto;

                        string freightItemNameList = string.Empty;
                        // Joins the freight item names with commas and always wraps them, even a
                        // single name. Example: ["Pallet","Carton"] gives "[[Pallet,Carton]]", and
                        // an empty list gives "[[]]". FreightItemNameList must not be null.
                        foreach (var item in input.FreightItemNameList)
                        {
                            freightItemNameList = freightItemNameList + (freightItemNameList == string.Empty ? "" : ",") + item;
                        }
                        freightItemNameList = string.Format("[[{0}]]", freightItemNameList); //needed for this new method

                        //we need to go perform a SITE inherited feilds dict.Add here eg. ready prepackaged label route zone, headport etc
                        returnVal.Add("ZoneDestination", input.ReceiverZone == string.Empty ? "X" : input.ReceiverZone);
                        returnVal.Add("ZoneDepart", input.SenderZone == string.Empty ? "X" : input.SenderZone);
                        returnVal.Add("FreightItemName", input.FreightItemName);
                        returnVal.Add("ItemRowDescription", input.ItemRowDescription);
                        returnVal.Add("ContainsFreightItemName", freightItemNameList);
                        returnVal.Add("QtySingleItemRow", input.QtySingleItemRow);
                        returnVal.Add("WeightSingleItemRow", input.WeightSingleItemRow);
                        returnVal.Add("CubicSingleItemRow", input.CubicSingleItemRow);
                        returnVal.Add("TotalQty", input.TotalQty);
                        returnVal.Add("TotalWeight", input.TotalWeight);
                        returnVal.Add("TotalCubic", input.TotalCubic);
                        returnVal.Add("LengthSingleItemRow", input.LengthSingleItemRow);
                        returnVal.Add("WidthSingleItemRow", input.WidthSingleItemRow);
                        returnVal.Add("HeightSingleItemRow", input.HeightSingleItemRow);
                        returnVal.Add("WeightSingleLineItemRow", input.WeightSingleLineItemRow);
                        returnVal.Add("PointToPoint", input.IsPointToPoint ? "Yes" : "No");
                        // Each average returns 0 when its quantity is 0, which avoids dividing by
                        // zero. Example: TotalWeight 100 with TotalQty 4 gives 25.
                        returnVal.Add("AverageWeightTotalCombined", input.TotalQty > 0 ? input.TotalWeight / input.TotalQty : 0);
                        returnVal.Add("AverageWeightFreightTypeCombined", input.QtySingleItemRow > 0 ? input.WeightSingleItemRow / input.QtySingleItemRow : 0);
                        returnVal.Add("AverageWeightSingleItemRow", input.QtySingleLineItemRow > 0 ? input.WeightSingleLineItemRow / input.QtySingleLineItemRow : 0);
                        returnVal.Add("AverageCubicTotalCombined", input.TotalQty > 0 ? input.TotalCubic / input.TotalQty : 0);
                        returnVal.Add("AverageCubicFreightTypeCombined", input.QtySingleItemRow > 0 ? input.CubicSingleItemRow / input.QtySingleItemRow : 0);
                        returnVal.Add("LengthSingleItemRowXWidthSingleItemRow", (input.LengthSingleItemRow * input.WidthSingleItemRow));
                        // Line volume is length × width × height × CubicQtySingleLineItemRow.
                        // Example: 2 × 3 × 4 × 5 gives 120.
                        var CubicLineItemRow = input.LengthSingleItemRow * input.WidthSingleItemRow * input.HeightSingleItemRow * input.CubicQtySingleLineItemRow;
                        returnVal.Add("CubicLineItemRow", CubicLineItemRow);
                        string CubicAverageLineItemRow = string.Empty;
                        // CubicAverageLineItemRow is stored as a string. It stays empty when
                        // QtySingleLineItemRow is 0; otherwise, for example, 120 with a quantity
                        // of 4 gives "30".
                        if (input.QtySingleLineItemRow > 0)
                        {
                            CubicAverageLineItemRow = (CubicLineItemRow / input.QtySingleLineItemRow).ToString();
                        }
                        returnVal.Add("CubicAverageLineItemRow", CubicAverageLineItemRow);
                        // An empty ServiceLevel falls back to the nested input's ServiceType, but
                        // only when that nested input exists.
                        returnVal.Add("ServiceLevel", (input.ServiceLevel == string.Empty && input.input != null ? input.input.ServiceType : input.ServiceLevel));
                        returnVal.Add("SenderLocationType", (input.LocationTypeSender.ToString()));
                        returnVal.Add("ReceiverLocationType", (input.LocationTypeReceiver.ToString()));
                        // Here a null route zone becomes an empty string and an empty one stays
                        // empty. The RateLevy branch instead turns an empty zone into "X", so
                        // rules see different conventions for the two filter types.
                        returnVal.Add("LabelRouteZoneFrom", (input.LabelRouteZoneFrom == null ? "" : input.LabelRouteZoneFrom.ToString()));
                        returnVal.Add("LabelRouteZoneTo", (input.LabelRouteZoneTo == null ? "" : input.LabelRouteZoneTo.ToString()));

                        //CM_From_SiteInformation_Va_RateServicePrice
                        returnVal.Add("DeliverySpecialInstructions", (input.input == null ? "" : input.input.DeliverySpecialInstructions));
                        returnVal.Add("PickupSpecialInstructions", (input.input == null ? "" : input.input.PickupSpecialInstructions));

                        //Day of week
                        string consignmentDateDay = string.Empty;
                        string firstDeliveryDateDay = string.Empty;
                        // Day names come from DayOfWeek.ToString(), for example "Monday". Both day
                        // keys stay empty without the nested input, and the first-delivery day is
                        // filled only when that date has a value.
                        if (input.input != null)
                        {
                            System.DateTime date = input.input.Date;
                            consignmentDateDay = date.DayOfWeek.ToString();
                            if (input.input.ConsignmentFirstDeliveryDate.HasValue)
                            {
                                date = input.input.ConsignmentFirstDeliveryDate.Value;
                                date = date.Date;
                                firstDeliveryDateDay = date.DayOfWeek.ToString();
                            }
                        }
                        returnVal.Add("ConsignmentDateDay", consignmentDateDay);
                        returnVal.Add("FirstDeliveryDateDay", firstDeliveryDateDay);

                        //Average Kilogram Cubic
                        returnVal.Add("AverageWeightGreatestWeightRow", input.AverageWeightGreatestWeightRow);
                        returnVal.Add("AverageCubicGreatestCubicRow", input.AverageCubicGreatestCubicRow);
                        returnVal.Add("AverageWeightGreatestWeightRowExclPlt", input.AverageWeightGreatestWeightRowExclPlt);
                        returnVal.Add("AverageCubicGreatestCubicRowExclPlt", input.AverageCubicGreatestCubicRowExclPlt);
                    }

                    break;
            }

            // Keys that a filter type or the given data did not produce are absent from the
            // dictionary rather than stored as null.
            return returnVal;
        }

        /// <summary>
        /// Overload that passes FuelLevy as the levy type to the full GetRateLevyList overload.
        /// </summary>
        public static RateLevyCollection GetRateLevyList(long idClient, System.DateTime date, long customerIdClient, long agentIdClient, Enumerator.RateType rateType)
        {
            //Not specified, therefore defaults to the fuel levy
            return GetRateLevyList(idClient, date, customerIdClient, agentIdClient, rateType, Enumerator.RateLevyType.FuelLevy);
        }

    }
}
