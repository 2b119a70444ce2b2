/*
 * Works out rates for schedules whose margin is taken against another party's base price, and
 * prepares service-level rate rows. CalcRateScheduleMarginAgainstRateType rewrites the shared
 * request's customer, agent and filter override, then calls GetCustomerAgentPrice again to price
 * the job as the consignment customer, pickup agent or delivery agent would. It stamps the
 * schedule's shadow margin onto those rows and appends them to the caller's result.
 * PrePopulateRateResult copies rate and service-level identifiers into a detail row.
 * CalcRateFromServiceLevel builds a calculator helper, fills zone ratings through a per-request
 * cache, and hands off to its overload. Because the request object is shared, each
 * set-call-restore sequence on it must stay in order.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Exceptions;
using BusinessObjects;
using DortaNix.Common.Dto;
using DataAccess;
using EntitySpaces.DynamicQuery;
using Newtonsoft.Json;


namespace DortaNix.Common.DataAssistance
{
    public partial class RateCalculator
    {
        private static bool CalcRateScheduleMarginAgainstRateType(RateServiceRequestDto input, GetListOfPossibleRateScheduleResult rateSchedule, RateServiceResultDto result)
        {
            // A null margin type maps to NotApplicable, so no branch runs and the method returns
            // true without adding rows. The request flag cleared next stays cleared after return,
            // including during the nested price lookups below.
            RateScheduleMarginAgainstRateType RateScheduleMarginAgainstRateType = ((RateScheduleMarginAgainstRateType)(rateSchedule.RateScheduleToRateFrom.RateScheduleMarginAgainstRateType ?? (int)RateScheduleMarginAgainstRateType.NotApplicable));
            /* made to RateServiceRequestDto via referecen*/
            input.AllowCalcRateScheduleMarginAgainstRateType = false;
            // A null shadow margin becomes 0 and a null margin-calculation flag becomes false.
            decimal RateScheduleShadowDefaultMargin = rateSchedule.RateScheduleToRateFrom.RateScheduleShadowDefaultMargin ?? 0;
            bool RateScheduleMarginCalculation = rateSchedule.RateScheduleToRateFrom.RateScheduleMarginCalculation ?? false;

            if (RateScheduleMarginAgainstRateType == RateScheduleMarginAgainstRateType.CustomerBasePrice) //set by consignment cust
            {
                // The customer comes from the request first; the consignment's stored customer is
                // looked up only when this is 0 or negative.
                long IdCustomer = input.CustomerIdClient;

                if (IdCustomer <= 0)
                {
                    // Query errors are logged and swallowed, leaving IdCustomer at 0 or below, so
                    // the branch returns false at the else below.
                    try
                    {
                        ConsignmentQuery consignmentQ = new ConsignmentQuery();
                        consignmentQ.Where(consignmentQ.IdConsignment.Equal(input.IdConsignment));
                        consignmentQ.Select(consignmentQ.ConsignCustomerIdClient);
                        ConsignmentCollection consignmentColl = new ConsignmentCollection();
                        consignmentColl.Load(consignmentQ);

                        if (consignmentColl.Count > 0)
                        {
                            // A null or non-positive stored customer id is ignored, leaving
                            // IdCustomer unchanged.
                            if ((consignmentColl[0].ConsignCustomerIdClient ?? 0) > 0)
                            {
                                IdCustomer = consignmentColl[0].ConsignCustomerIdClient ?? 0;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.Log();
                    }
                }

                if (IdCustomer > 0)
                {
                    // Both ids are saved because the request object is shared with the caller and
                    // is rewritten for the nested lookup.
                    long origAgent = input.AgentIdClient;
                    long origCust = input.CustomerIdClient;

                    input.CustomerIdClient = IdCustomer;
                    // The agent is zeroed so the nested lookup prices for the customer alone,
                    // filtered by the source schedule's filter.
                    input.AgentIdClient = 0;
                    input.RateScheduleFilterOverride = string.Empty;
                    if (rateSchedule.RateScheduleToRateFrom != null)
                    {
                        input.RateScheduleFilterOverride = rateSchedule.RateScheduleToRateFrom.RateScheduleFilter;
                    }

                    RateServiceResultDto tmpDtoResult = GetCustomerAgentPrice(input);
                    // The override is cleared at once so it does not leak into later calculations;
                    // CalcRateFromServiceLevel gives it top priority.
                    input.RateScheduleFilterOverride = string.Empty;
                    // No base price means either no rows at all, or exactly one row with empty
                    // rated and shadow-rated customer/agent lists. The saved ids are restored
                    // before returning false.
                    if (tmpDtoResult.Results.Count <= 0 || (tmpDtoResult.Results.Count == 1 && tmpDtoResult.Results[0].RatedCustomerAgentIdClient.Count <= 0 && tmpDtoResult.Results[0].ShadowRatedCustomerAgentIdClient.Count <= 0))
                    {
                        input.AgentIdClient = origAgent;
                        input.CustomerIdClient = origCust;
                        return false;
                    }
                    input.AgentIdClient = origAgent;
                    // The customer id stays 0 rather than the original while the rows are merged;
                    // it is restored only after the loop.
                    input.CustomerIdClient = 0;

                    foreach (var tmpRateResult in tmpDtoResult.Results)
                    {
                        // A row counts as a duplicate when the result already holds a row for the
                        // same rate schedule; duplicates are not added.
                        bool alreadySet = false;
                        foreach (RateServiceDetailDto existingRateResult in result.Results)
                        {
                            if (existingRateResult.IdRateSchedule_Used == tmpRateResult.IdRateSchedule_Used)
                            {
                                alreadySet = true;
                                break;
                            }
                        }

                        // Service charges are reopened to margin on every returned row, including
                        // duplicates that are then skipped.
                        foreach (var sChargeRateResult in tmpRateResult.AdditionalServiceList)
                        {
                            sChargeRateResult.IgnorebaseMargin = false; /* allow all service charge pass through rate from csg customer*/
                        }

                        if (!alreadySet)
                        {
                            // The base-price row takes this schedule's shadow margin and margin
                            // flag, for example 0 and false when the schedule left both null.
                            // Levies and taxes are emptied and rebuilt below for the
                            // ServiceSupplier row.
                            tmpRateResult.MarkupMarginRate = RateScheduleShadowDefaultMargin;
                            tmpRateResult.MarginCalc = RateScheduleMarginCalculation;
                            tmpRateResult.RateLevyList = new List<RateServiceLevyRowDto>(); /* reset */
                            tmpRateResult.TaxList = new List<RateServiceTaxDto>();
                            tmpRateResult.ValidateResult();
                            tmpRateResult.RateTypeOfRate = RateType.ServiceSupplier;
                            // Levies use the source schedule's client, falling back to the
                            // request's client when that is null.
                            InsertServiceRateLevy(tmpRateResult, tmpRateResult.RateCalcHelper, rateSchedule.RateScheduleToRateFrom.IdClient ?? input.IdClient);
                            InsertServiceTax(tmpRateResult, tmpRateResult.RateCalcHelper);
                            result.Results.Add(tmpRateResult);
                        }
                    }
                    input.CustomerIdClient = origCust;
                }
                else
                {
                    return false;
                }
            }
            else if (RateScheduleMarginAgainstRateType == RateScheduleMarginAgainstRateType.AgentPickupBasePrice) //set by pickup agent
            {
                // The agent comes from the latest non-cancelled pickup event. With no such event,
                // or a non-positive agent, nothing is added and the method still returns true,
                // unlike the customer branch.
                var evHistory = ConsignmentHelper.GetConsignmentAssignmentHistory(input.IdConsignment, rateSchedule.RateScheduleToRateFrom.IdClient ?? input.IdClient);
                DortaNix.Common.Dto.ConsignmentAssignmentHistoryEvent lastPickupEvent = evHistory.LastPickupEventExclCancelled;

                if (lastPickupEvent != null && lastPickupEvent.AgentIdClient > 0)
                {
                    long origAgent = input.AgentIdClient;
                    input.AgentIdClient = lastPickupEvent.AgentIdClient;
                    input.RateScheduleFilterOverride = string.Empty;
                    if (rateSchedule.RateScheduleToRateFrom != null)
                    {
                        input.RateScheduleFilterOverride = rateSchedule.RateScheduleToRateFrom.RateScheduleFilter;
                    }
                    // Here the agent is restored right after the call, before the empty check, so
                    // a false return leaves the agent as it was.
                    RateServiceResultDto tmpDtoResult = GetCustomerAgentPrice(input);
                    input.RateScheduleFilterOverride = string.Empty;
                    input.AgentIdClient = origAgent;

                    if (tmpDtoResult.Results.Count <= 0 || (tmpDtoResult.Results.Count == 1 && tmpDtoResult.Results[0].RatedCustomerAgentIdClient.Count <= 0 && tmpDtoResult.Results[0].ShadowRatedCustomerAgentIdClient.Count <= 0))
                    {
                        return false;
                    }

                    // Rows are added as returned with only the margin stamped: no duplicate check
                    // and no levy or tax rebuild, unlike the customer branch.
                    foreach (var tmpRateResult in tmpDtoResult.Results)
                    {
                        tmpRateResult.MarkupMarginRate = RateScheduleShadowDefaultMargin;
                        tmpRateResult.MarginCalc = RateScheduleMarginCalculation;
                        tmpRateResult.ValidateResult();
                        result.Results.Add(tmpRateResult);
                    }
                }
            }
            else if (RateScheduleMarginAgainstRateType == RateScheduleMarginAgainstRateType.AgentDeliveryBasePrice) //set by delivery agent
            {
                // Mirrors the pickup branch, using the latest non-cancelled delivery event
                // instead.
                var evHistory = ConsignmentHelper.GetConsignmentAssignmentHistory(input.IdConsignment, rateSchedule.RateScheduleToRateFrom.IdClient ?? input.IdClient);
                DortaNix.Common.Dto.ConsignmentAssignmentHistoryEvent lastDeliveryEvent = evHistory.LastDeliveryEventExclCancelled;

                if (lastDeliveryEvent != null && lastDeliveryEvent.AgentIdClient > 0)
                {
                    long origAgent = input.AgentIdClient;
                    input.AgentIdClient = lastDeliveryEvent.AgentIdClient;
                    input.RateScheduleFilterOverride = string.Empty;
                    if (rateSchedule.RateScheduleToRateFrom != null)
                    {
                        input.RateScheduleFilterOverride = rateSchedule.RateScheduleToRateFrom.RateScheduleFilter;
                    }
                    RateServiceResultDto tmpDtoResult = GetCustomerAgentPrice(input);
                    input.RateScheduleFilterOverride = string.Empty;
                    input.AgentIdClient = origAgent;

                    if (tmpDtoResult.Results.Count <= 0 || (tmpDtoResult.Results.Count == 1 && tmpDtoResult.Results[0].RatedCustomerAgentIdClient.Count <= 0 && tmpDtoResult.Results[0].ShadowRatedCustomerAgentIdClient.Count <= 0))
                    {
                        return false;
                    }

                    foreach (var tmpRateResult in tmpDtoResult.Results)
                    {
                        tmpRateResult.MarkupMarginRate = RateScheduleShadowDefaultMargin;
                        tmpRateResult.MarginCalc = RateScheduleMarginCalculation;
                        tmpRateResult.ValidateResult();
                        result.Results.Add(tmpRateResult);
                    }
                }
            }
            
            // Also reached when the margin type is NotApplicable or no pickup or delivery agent
            // was found.
            return true;
        }

        /// <summary>
        /// Fills the identifying fields of a rate row from a schedule and service level. An
        /// optional original schedule replaces only the rate title and the rated customer/agent
        /// list.
        /// </summary>
        private static void PrePopulateRateResult(RateSchedule rateSchedule, RateServiceLevel serviceLevel, RateServiceDetailDto rateResult, RateSchedule rateScheduleToRateFromOriginal)
        {
            // Locking the schedule instance means concurrent calls on the same schedule object
            // fill rows one at a time.
            lock (rateSchedule)
            {
                rateResult.IdRateServiceLevel_Used = serviceLevel.IdRateServiceLevel;
                rateResult.RateLevelTitle = serviceLevel.RateServiceLevelTitle;
                rateResult.IdConsignmentServiceTypeList = RateHelper.GetRateServiceLevelServiceTypeList(serviceLevel.IdRateServiceLevel);
                rateResult.IdRate_Used = rateSchedule.IdRate.GetValueOrDefault(0);
                // A null fallback flag on the rate is read as false.
                rateResult.IsFallbackRateOnly = rateSchedule.UpToRateByIdRate.RateCalcFallBackDefaultOnly ?? false;
                rateResult.IdRateSchedule_Used = rateSchedule.IdRateSchedule;
                rateResult.RateTypeOfRate = rateSchedule.UpToRateByIdRate.RateType.ToEnum<RateType>();
                rateResult.RatedCustomerAgentIdClient = RateHelper.GetRateCustomerAgentList(rateSchedule.IdRate.GetValueOrDefault(0));
                rateResult.RateTitle = rateSchedule.UpToRateByIdRate.RateTitle;
                // All other fields still come from rateSchedule, so the row pairs the working
                // schedule's ids with the original rate's title and customer list.
                if (rateScheduleToRateFromOriginal != null)
                {
                    rateResult.RateTitle = rateScheduleToRateFromOriginal.UpToRateByIdRate.RateTitle;
                    rateResult.RatedCustomerAgentIdClient = RateHelper.GetRateCustomerAgentList(rateScheduleToRateFromOriginal.IdRate.GetValueOrDefault(0));
                }
            }
        }


        /// <summary>
        /// Sets up a calculator helper for one schedule and service level, then defers to the
        /// overload that takes the helper. Only zone ratings are filled when the schedule has an
        /// API export rule.
        /// </summary>
        private static bool CalcRateFromServiceLevel(RateServiceRequestDto input, Dictionary<long, ItemTypeSummaryRowDto> idItemSummaryData, decimal totalQty, decimal totalWeight, decimal totalCubic, GetListOfPossibleRateScheduleResult rateSchedule, RateServiceLevel serviceLevel, RateCalculatorLogicHelperDto rateCalcLogicHelper, RateServiceDetailDto rateResult)
        {
            RateServiceCalculatorHelper helper = new RateServiceCalculatorHelper(input, rateSchedule, serviceLevel);

            // With no API export rule the helper loads its full rate data; otherwise only the zone
            // lookup below runs, and only for zone filters.
            if (helper.RateScheduleApiPriceIdExportRule <= 0)
            {
                helper.InitRateData();
            }
            else
            {
                // Filter priority is request override, then parent shadow schedule, then the
                // schedule's own filter. For example, an override of "zone" wins over a parent
                // filter of "weight".
                string tmpRateScheduleFilter = rateSchedule.RateScheduleToRateFrom.RateScheduleFilter;
                if (rateSchedule.ParentShadowSchedule != null)
                {
                    tmpRateScheduleFilter = rateSchedule.ParentShadowSchedule.RateScheduleFilter;
                }

                if (input.RateScheduleFilterOverride != null && input.RateScheduleFilterOverride != string.Empty)
                {
                    tmpRateScheduleFilter = input.RateScheduleFilterOverride;
                }

                // The match is a case-insensitive substring test, so any filter containing "zone"
                // or "Zone" qualifies.
                if (tmpRateScheduleFilter.ToLower().Contains("zone"))
                {
                    // The request is locked because AdhocLookupForLong is a cache shared by every
                    // calculation on this request.
                    lock (input)
                    {
                        // Keys join rate id and suburb; rate 12 with sender suburb 345 gives
                        // "12_345". The cache is used only when both sender and receiver keys are
                        // present.
                        string index = serviceLevel.IdRate.GetValueOrDefault(0).ToString() + "_" + input.SenderIdSuburb.ToString();
                        string index2 = serviceLevel.IdRate.GetValueOrDefault(0).ToString() + "_" + input.ReceiverIdSuburb.ToString();

                        if (input.AdhocLookupForLong.ContainsKey(index) && input.AdhocLookupForLong.ContainsKey(index2))
                        {
                            helper.FromIdZoneRating = input.AdhocLookupForLong[index];
                            helper.ToIdZoneRating = input.AdhocLookupForLong[index2];
                        }
                        else
                        {
                            // Route checks are skipped so InitRateData can resolve both zone
                            // ratings. Only missing keys are then added, which avoids a
                            // duplicate-key exception when one of the two was already cached.
                            helper.IgnoreRateRoute = true;
                            helper.InitRateData();


                            if (!input.AdhocLookupForLong.ContainsKey(index))
                            {
                                input.AdhocLookupForLong.Add(index, helper.FromIdZoneRating);
                            }

                            if (!input.AdhocLookupForLong.ContainsKey(index2))
                            {
                                input.AdhocLookupForLong.Add(index2, helper.ToIdZoneRating);
                            }
                        }
                    }
                }
            }

            // The overload receives the prepared helper, so any zone ratings resolved here carry
            // into the actual rate calculation.
            return CalcRateFromServiceLevel(input, idItemSummaryData, totalQty, totalWeight, totalCubic, rateSchedule, serviceLevel, rateCalcLogicHelper, rateResult, helper);
        }
    }
}
