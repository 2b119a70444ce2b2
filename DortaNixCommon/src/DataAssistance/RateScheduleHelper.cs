/*
 * Builds display text for rate schedules and quote results. GetRateScheduleServiceTypeTitle reads
 * a service type's title through the global cache, loading it from the database on a miss. The
 * InsertTransiteTimeText pair appends an expected transit time and delivery date, plus any price
 * note, to each quote result's RateLevelTitle as HTML fragments; the list overload does the work
 * and the other only copies the results into a list. For each result it may switch to a linked
 * client's ids found through agent and customer mappings, then asks ConsignmentHelper for the
 * route timing once per service type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Enumerator;
using EntitySpaces.Core;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common;

namespace DortaNix.Common.DataAssistance
{
    public class RateScheduleHelper
    {
        /// <summary>
        /// Returns "" for ids at or below zero and for unknown ids. Only found titles are cached
        /// (for 30 in the cache's own time unit, keyed by the id as text), so unknown ids reach the
        /// database on every call.
        /// </summary>
        public static string GetRateScheduleServiceTypeTitle(long idRateServiceType)
        {
            if (idRateServiceType <= 0)
            {
                return "";
            }

            string userkey = string.Format("{0}", idRateServiceType);
            object r = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetRateScheduleServiceTypeTitle, userkey);
            // The type check ignores a non-string value under the same key, which then gets
            // reloaded from the database.
            if (r != null && r is string)
            {
                return ((string)r);
            }

            RateServiceTypeQuery rstq = new RateServiceTypeQuery();
            rstq.Where(rstq.IdRateServiceType == idRateServiceType);
            RateServiceTypeCollection rstc = new RateServiceTypeCollection();
            rstc.Load(rstq);
            if (rstc.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetRateScheduleServiceTypeTitle, rstc[0].RateServiceTypeTitle, 30, userkey);
                return rstc[0].RateServiceTypeTitle;
            }
            return "";
        }

        public static void InsertTransiteTimeText(
            long idClient,
            long forceAgentIdClient,
            TimeCultureDto userTimeZone,
            RateServiceRequestDto input,
            RateServiceResultDto priceLocalData)
        {
            // Copies Results into a list for the list overload; the items are the same objects, so
            // titles changed there show up in priceLocalData.
            List<RateServiceDetailDto> priceLocalDataList = new List<RateServiceDetailDto>();

            foreach ( var item in priceLocalData.Results)
            {
                priceLocalDataList.Add(item);
            }

            InsertTransiteTimeText(
                idClient,
                forceAgentIdClient,
                userTimeZone,
                input,
                priceLocalDataList);
        }

        /// <summary>
        /// Appends transit text to each item's RateLevelTitle in place. Lookups default to the
        /// request's IdClient and CustomerIdClient; the idClient parameter is used only to find the
        /// agent and customer mappings.
        /// </summary>
        public static void InsertTransiteTimeText(
            long idClient,
            long forceAgentIdClient,
            TimeCultureDto userTimeZone,
            RateServiceRequestDto input,
            List<RateServiceDetailDto> priceLocalDataList)
        {
            Dictionary<long, string> serviceTypePriceExtraText = new Dictionary<long, string>();

            foreach ( var item in priceLocalDataList)
            {
                long idClientForLookup = input.IdClient;
                long customerIdClientForLookup = input.CustomerIdClient;

                long forcedAgentIdClient = forceAgentIdClient;

                // Without a forced agent, the item's first rated party is used when it is an Agent
                // with a positive id.
                if (forcedAgentIdClient <= 0 && item.RatedCustomerAgentIdClient.Count > 0 
                    && item.RatedCustomerAgentIdClient[0].CustomerAgentIdClient > 0
                    && item.RatedCustomerAgentIdClient[0].CustomerAgentType == CustomerAgentLimit.Agent)
                {
                    forcedAgentIdClient = item.RatedCustomerAgentIdClient[0].CustomerAgentIdClient;
                }

                if (forcedAgentIdClient > 0)
                {
                    // Lookup ids switch only when both mappings exist: idClient's map to the agent
                    // must name a linked client with UseTheirTransitTimes set, and that linked
                    // client must map idClient back as a customer with a positive id. Transit
                    // times are then looked up as that linked client for that customer.
                    AgentClientMapQuery acmq = new AgentClientMapQuery();
                    acmq.Where(acmq.IdClient == idClient,
                        acmq.AgentIdClient == forcedAgentIdClient,
                        acmq.AgentLinkDortanixIdClient > 0,
                        acmq.AgentLinkDortanixUseTheirTransitTimes == true);
                    acmq.Select(acmq.AgentLinkDortanixIdClient);
                    AgentClientMapCollection acmc = new AgentClientMapCollection();
                    acmc.Load(acmq);

                    if (acmc.Count > 0)
                    {
                        CustomerClientMapQuery ccm = new CustomerClientMapQuery();
                        ccm.Where(ccm.IdClient == acmc[0].AgentLinkDortanixIdClient.GetValueOrDefault(0),
                            ccm.ClientLinkDortanixIdClient == idClient,
                            ccm.CustomerIdClient > 0);
                        ccm.Select(ccm.CustomerIdClient);
                        CustomerClientMapCollection ccmc = new CustomerClientMapCollection();
                        ccmc.Load(ccm);
                        if (ccmc.Count > 0)
                        {
                            if (ccmc[0].CustomerIdClient.GetValueOrDefault(0) > 0)
                            {
                                customerIdClientForLookup = ccmc[0].CustomerIdClient.GetValueOrDefault(0);
                                idClientForLookup = acmc[0].AgentLinkDortanixIdClient.GetValueOrDefault(0);
                            }
                        }
                    }
                }

                // Text is computed once per first service type id per call and reused; items with
                // no service type share key 0. The key ignores the per-item lookup ids, so later
                // items with the same service type reuse text built with the first such item's
                // ids.
                if (item.IdConsignmentServiceTypeList.Count > 0)
                {
                    if (serviceTypePriceExtraText.ContainsKey(item.IdConsignmentServiceTypeList[0]))
                    {
                        var itemInDict = serviceTypePriceExtraText[item.IdConsignmentServiceTypeList[0]];
                        if (itemInDict != string.Empty)
                        {
                            item.RateLevelTitle += "<br/><small>" + itemInDict + "</small>";
                        }
                    }
                    else
                    {
                        ConsignmentServiceTypeInfoDto serviceTypeInfo = ConsignmentServiceTypeHelper.GetConsginmentServiceTypeInfo(item.IdConsignmentServiceTypeList[0]);
                        string serviceTypeTitle = serviceTypeInfo.Title;

                        string priceInfo = serviceTypeInfo.PriceExtraText;

                        // Passes the current UTC time and today's date in the user's time zone,
                        // with the service type title as the lookup's name argument.
                        RouteTableResultDto serviceELAU = ConsignmentHelper.GetExpectedTransitTimeDisplayText(
                           idClientForLookup,
                           input.SenderIdSuburb,
                           input.ReceiverIdSuburb,
                           DateTime.UtcNow,
                           DateTime.UtcNow.ConvertTimeFromUtc(userTimeZone.UserTimeZone).Date,
                            input.CustomerIdentifier, "Number", serviceTypeTitle, customerIdClientForLookup);

                        string TransitTimeDisplayText = string.Empty;

                        if (serviceELAU != null)
                        {
                            // With no transit text only the eta is shown, as "eta:<date>" instead
                            // of "<text>, eta:<date>".
                            if (serviceELAU.TransitTimeDisplayText != null
                                && serviceELAU.TransitTimeDisplayText != string.Empty)
                            {
                                TransitTimeDisplayText = string.Format(
                                "{0}, eta:{1}",
                                serviceELAU.TransitTimeDisplayText,
                                serviceELAU.ExpectedDeliveryDateTime.ToString_SimpleDate(userTimeZone));
                            }
                            else
                            {
                                TransitTimeDisplayText = string.Format(
                                "eta:{0}",
                                serviceELAU.ExpectedDeliveryDateTime.ToString_SimpleDate(userTimeZone));
                            }

                            if (priceInfo != string.Empty)
                            {
                                TransitTimeDisplayText += "<br/><b>" + priceInfo + "</b>";
                            }

                        }

                        // Stored even when empty (no route result), so a service type with no
                        // timing is not looked up again and adds nothing to later titles.
                        serviceTypePriceExtraText.Add(item.IdConsignmentServiceTypeList[0], TransitTimeDisplayText);

                        if (TransitTimeDisplayText != string.Empty)
                        {
                            item.RateLevelTitle += "<br/><small>" + TransitTimeDisplayText + "</small>";
                        }
                    }
                }
                else
                {
                    // A stored value for key 0 is appended here without an empty check, while the
                    // first item for key 0 appends only non-empty text.
                    if (serviceTypePriceExtraText.ContainsKey(0))
                    {
                        var itemInDict = serviceTypePriceExtraText[0];
                        item.RateLevelTitle += "<br/><small>" + itemInDict + "</small>";
                    }
                    else
                    {
                        // Items without a service type are looked up with "ServiceLevel" as the
                        // name argument. Unlike the service-type branch, the "<text>, eta:<date>"
                        // format is used even when the transit text is empty, and a null result
                        // stores an empty string.
                        RouteTableResultDto serviceELAU = ConsignmentHelper.GetExpectedTransitTimeDisplayText(
                           idClientForLookup,
                           input.SenderIdSuburb,
                           input.ReceiverIdSuburb,
                           DateTime.UtcNow,
                           DateTime.UtcNow.ConvertTimeFromUtc(userTimeZone.UserTimeZone).Date,
                            input.CustomerIdentifier, "Number", "ServiceLevel", customerIdClientForLookup);

                        string TransitTimeDisplayText = string.Empty;
                        if (serviceELAU != null)
                        {
                            TransitTimeDisplayText = string.Format(
                            "{0}, eta:{1}",
                            serviceELAU.TransitTimeDisplayText,
                            serviceELAU.ExpectedDeliveryDateTime.ToString_SimpleDate(userTimeZone));
                        }

                        serviceTypePriceExtraText.Add(0, TransitTimeDisplayText);

                        if (TransitTimeDisplayText != string.Empty)
                        {
                            item.RateLevelTitle += "<br/><small>" + TransitTimeDisplayText + "</small>";
                        }
                    }
                }
            }
        }
    }

}
