/*
 * Prices a consignment request for one client against each rate schedule that may apply, and
 * returns one priced detail per leg chain or per service level. GetCustomerAgentPrice chooses the
 * customer or the agent, fetches the candidate schedules, and returns a single zero-value default
 * quote when there are none. Otherwise it builds quantity, weight and cubic summaries per item
 * type, rebuilding them whenever the client that owns the schedules changes. Leg-only schedules
 * chain their pickup, delivery and linehaul legs through MergePriceLegCalcResults. Other schedules
 * price each active service level in parallel, with workers sharing the result and a list of
 * claimed shadow schedule ids under locks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class RateCalculator
    {
        /// <summary>
        /// Returns a result that holds any errors plus one RateServiceDetailDto per priced outcome,
        /// and calls ValidateResults on each successful path before returning. Input rows have
        /// their IdItemType overwritten when an item type of the schedule's client matches their
        /// description, so the call changes the caller's request objects.
        /// </summary>
        public static RateServiceResultDto GetCustomerAgentPrice(RateServiceRequestDto input)
        {
            RateServiceResultDto result = new RateServiceResultDto(input);
            #region Error Checks
            // A missing client stops pricing at once, with a single error and no results.
            if (input.IdClient <= 0)
            {
                result.ErrorList.Add(new RateServiceErrorDto("No Client given"));
                return result;
            }

            // Schedules are looked up for the agent when one is given (any id above zero),
            // otherwise for the customer. For example, customer 12 with agent 0 uses 12, and
            // customer 12 with agent 40 uses 40.
            long idCustomerAgent = input.CustomerIdClient;
            if (input.AgentIdClient > 0)
            {
                idCustomerAgent = input.AgentIdClient;
            }

            #endregion

            // Candidates are found from the request client, the resolved customer or agent, the
            // request date and the full request.
            List<GetListOfPossibleRateScheduleResult> listOfPossibleRateSchedules = RateHelper.GetListOfPossibleRateSchedules(input.IdClient, idCustomerAgent, input.Date, input);
            // With no candidate schedule, the request still gets one detail that carries every
            // input item row and additional service.
            if (listOfPossibleRateSchedules.Count == 0)
            {
                var value = new RateServiceDetailDto(input);
                result.Results.Add(value);
                foreach (var rateRowService in input.AdditionalServices)
                {
                    var arsc = new RateServiceAdditionalServiceChargeDto(value);
                    arsc.Title = rateRowService.Description;
                    arsc.IdConsignmentExtraCharge = rateRowService.IdConsignmentExtraCharge;
                    // A LockPrice of -1 means no fixed price, so the service keeps its charge
                    // units. Any other value, zero included, is charged as one unit at that price
                    // and skips the base margin.
                    if (rateRowService.LockPrice != -1)
                    {
                        arsc.IgnorebaseMargin = true;
                        arsc.AddValue(1, rateRowService.LockPrice);
                    }
                    else
                    {
                        arsc.ChargeUnits = rateRowService.ChargeUnits;
                    }
                    value.AdditionalServiceList.Add(arsc);
                }
                foreach (var rateRow in input.List)
                {
                    // Each item row is added as a flat rate of zero, so the default detail lists
                    // the items without charging for them.
                    var value2 = new RateServiceDetailRowDto(rateRow, RateServicePriceType.FlatRate, rateRow.Description, value);
                    value2.AddValue(1, 0, RateServicePriceType.FlatRate);
                    value.ItemRowList.Add(value2);
                }
                // Flags the detail as coming from the default schedule.
                value.IsDefaultRateSchedule = true;
                result.ValidateResults();
                return result;
            }
            // Holds the shadow schedule ids whose base rate a service level has already claimed.
            // Parallel workers share it and only touch it under its own lock.
            var idRateScheduleListUsed = new List<long>();
            Dictionary<long, ItemTypeSummaryRowDto> idItemSummaryData = new Dictionary<long, ItemTypeSummaryRowDto>();
            decimal totalQty = 0, totalWeight = 0, totalCubic = 0;

            // The summaries depend on the client whose item types are used. They are built on the
            // first schedule and rebuilt whenever a schedule rates from a different client, while
            // consecutive schedules of the same client reuse them.
            bool doSummary = true;
            long currentRateScheduleClient = 0;
            foreach (var rateSchedule in listOfPossibleRateSchedules)
            {
                // A null client id on the schedule falls back to the request client, so a null id
                // with request client 7 compares as 7. A schedule with no RateScheduleToRateFrom
                // never forces a rebuild after the first pass.
                if (currentRateScheduleClient == 0 || (rateSchedule.RateScheduleToRateFrom != null && currentRateScheduleClient != rateSchedule.RateScheduleToRateFrom.IdClient.GetValueOrDefault(input.IdClient)))
                {
                    currentRateScheduleClient = input.IdClient;
                    if (rateSchedule.RateScheduleToRateFrom != null)
                    {
                        currentRateScheduleClient = rateSchedule.RateScheduleToRateFrom.IdClient.GetValueOrDefault(input.IdClient);
                    }
                    doSummary = true;
                }
                if (doSummary)
                {
                    doSummary = false;
                    // Both the dictionary and the totals restart, so they reflect only the current
                    // client's item type mapping.
                    idItemSummaryData = new Dictionary<long, ItemTypeSummaryRowDto>();
                    totalQty = totalWeight = totalCubic = 0;
                    foreach (var rateRow in input.List)
                    {
                        // Item types are matched by description within the schedule's client. When
                        // nothing matches, the row keeps the IdItemType it already had, and rows
                        // that share an id are summed into one entry.
                        var itemType = ItemTypeHelper.GetItemName(currentRateScheduleClient, rateRow.Description);
                        if (itemType != null)
                        {
                            rateRow.IdItemType = itemType.IdItemType;
                        }
                        if (!idItemSummaryData.ContainsKey(rateRow.IdItemType))
                        {
                            ItemTypeSummaryRowDto newRow = new ItemTypeSummaryRowDto();
                            newRow.IdItemType = rateRow.IdItemType;
                            idItemSummaryData.Add(rateRow.IdItemType, newRow);
                        }
                        ItemTypeSummaryRowDto current = idItemSummaryData[rateRow.IdItemType];
                        current.Weight += rateRow.Weight;
                        current.Qty += rateRow.Qty;
                        // Cubic volume is length x width x height x CubicQty, for example 2 x 1.5
                        // x 0.5 x 4 = 6. Weight and quantity are taken from the row as they are.
                        current.Cubic += (rateRow.Length * rateRow.Width * rateRow.Height * rateRow.CubicQty);
                        current.DistanceTravelled = input.DistanceTravelled; //Travel Distance
                        current.TimeTravelled = input.TimeTravelled; //Travel Time
                        // The grand totals span all item types and are passed alongside the
                        // per-type summary to every pricing call.
                        totalQty += rateRow.Qty;
                        totalWeight += rateRow.Weight;
                        totalCubic += (rateRow.Length * rateRow.Width * rateRow.Height * rateRow.CubicQty);
                    }
                }

                // A schedule with no schedule to rate from is priced as legs: pickup, then
                // delivery, then each linehaul leg in list order. Every leg merges into the same
                // detail through calcResultLink, so the legs end up as one combined quote.
                if (rateSchedule.RateScheduleToRateFrom == null)
                {
                    // Starts as null, so the first leg that prices successfully creates the
                    // combined detail and adds it. A leg that fails to price leaves the link
                    // unchanged.
                    RateServiceDetailDto calcResultLink = null;
                    if (rateSchedule.PickupLegRateSchedule != null)
                    {
                        var tempRateSchedule = rateSchedule.PickupLegRateSchedule;
                        calcResultLink = MergePriceLegCalcResults(input, result, idItemSummaryData, totalQty, totalWeight, totalCubic, calcResultLink, tempRateSchedule, RateLinkType.Pickup);
                    }
                    if (rateSchedule.DeliveryLegRateSchedule != null)
                    {
                        var tempRateSchedule = rateSchedule.DeliveryLegRateSchedule;
                        calcResultLink = MergePriceLegCalcResults(input, result, idItemSummaryData, totalQty, totalWeight, totalCubic, calcResultLink, tempRateSchedule, RateLinkType.Delivery);
                    }
                    if (rateSchedule.LinehaulLegRateSchedule != null && rateSchedule.LinehaulLegRateSchedule.Count > 0)
                    {
                        foreach (var tempRateSchedule in rateSchedule.LinehaulLegRateSchedule)
                        {
                            calcResultLink = MergePriceLegCalcResults(input, result, idItemSummaryData, totalQty, totalWeight, totalCubic, calcResultLink, tempRateSchedule, RateLinkType.Linehaul);
                        }
                    }

                }
                else
                {
                    long idRateSchedule = rateSchedule.RateScheduleToRateFrom.IdRateSchedule;
                    // A null margin-against-rate-type counts as NotApplicable. When it applies and
                    // the request allows it, a true return from
                    // CalcRateScheduleMarginAgainstRateType skips the rest of this schedule.
                    if (rateSchedule.RateScheduleToRateFrom.RateScheduleMarginAgainstRateType.GetValueOrDefault((int)RateScheduleMarginAgainstRateType.NotApplicable).ToEnum<RateScheduleMarginAgainstRateType>() != RateScheduleMarginAgainstRateType.NotApplicable)
                    {
                        if (input.AllowCalcRateScheduleMarginAgainstRateType && CalcRateScheduleMarginAgainstRateType(input, rateSchedule, result))
                        {
                            input.AllowCalcRateScheduleMarginAgainstRateType = true;
                            continue;
                        }
                    }

                    // Only the active service levels of the schedule are loaded, and each one
                    // becomes a separate candidate quote.
                    RateServiceLevelQuery rateServiceLevelQuery = new RateServiceLevelQuery();
                    rateServiceLevelQuery.Where(rateServiceLevelQuery.IdRateSchedule.Equal(idRateSchedule),
                        rateServiceLevelQuery.RateServiceLevelStatus.Equal(RateServiceLevelStatus.Active.ToInt()));

                    RateServiceLevelCollection rateServiceLevelCollection = new RateServiceLevelCollection();
                    rateServiceLevelCollection.Load(rateServiceLevelQuery);

                    // Up to ten threads price the service levels, so the order of details in
                    // result.Results depends on thread timing. A return inside the lambda skips
                    // only that service level.
                    Parallel.ForEach(rateServiceLevelCollection, new ParallelOptions { MaxDegreeOfParallelism = 10 }, (RateServiceLevel serviceLevel) =>
                    {
                        // The service-type filter only runs for a non-default level whose title
                        // differs from the requested service type, compared trimmed and
                        // lower-cased, and only when a service type was requested. Default levels
                        // and levels whose title matches go straight to pricing.
                        if (!serviceLevel.RateServiceLevelDefault && serviceLevel.RateServiceLevelTitle.ToLower().Trim() != input.ServiceType.ToLower().Trim() && input.ServiceType.ToLower().Trim() != string.Empty)
                        {
                            var serviceType = ConsignmentServiceTypeHelper.GetConsignmentServiceType(input.IdClient, input.ServiceType);
                            bool foundServiceType = false;
                            // First test: the requested type resolves for the client, and this
                            // level has an active row for exactly that type.
                            if (serviceType != null && serviceType.IdConsignmentServiceType > 0)
                            {
                                RateServiceLevelRowQuery rateServiceLevelRowQuery12 = new RateServiceLevelRowQuery("q55A");
                                rateServiceLevelRowQuery12.Where(rateServiceLevelRowQuery12.IdRateServiceLevel.Equal(serviceLevel.IdRateServiceLevel),
                                    rateServiceLevelRowQuery12.RateServiceLevelRowStatus.Equal(RateServiceLevelRowStatus.Active.ToInt()),
                                    rateServiceLevelRowQuery12.IdConsignmentServiceType.Equal(serviceType.IdConsignmentServiceType));
                                if (rateServiceLevelRowQuery12.GetRecordCount() > 0)
                                {
                                    foundServiceType = true;
                                }
                            }

                            // Second test: this level has an active row for some non-deleted
                            // service type of the client that does not need explicit selection to
                            // be priced. A null selection flag counts as not needed.
                            if (!foundServiceType)
                            {
                                ConsignmentServiceTypeQuery consignmentServiceTypeQuery2 = new ConsignmentServiceTypeQuery("q56A");
                                consignmentServiceTypeQuery2.Where(consignmentServiceTypeQuery2.IdClient.Equal(input.IdClient),
                                    consignmentServiceTypeQuery2.ConsignmentServiceTypeStatus.NotEqual(ConsignmentServiceTypeStatus.Deleted.ToInt()),
                                    consignmentServiceTypeQuery2.Or(
                                        consignmentServiceTypeQuery2.ConsignmentServiceSelectionRequiredToPrice.IsNull(),
                                        consignmentServiceTypeQuery2.ConsignmentServiceSelectionRequiredToPrice.Equal(false)
                                        )
                                    );
                                consignmentServiceTypeQuery2.Select(consignmentServiceTypeQuery2.IdConsignmentServiceType);

                                RateServiceLevelRowQuery rateServiceLevelRowQuery2 = new RateServiceLevelRowQuery("q55A");
                                rateServiceLevelRowQuery2.Where(rateServiceLevelRowQuery2.IdRateServiceLevel.Equal(serviceLevel.IdRateServiceLevel),
                                    rateServiceLevelRowQuery2.RateServiceLevelRowStatus.Equal(RateServiceLevelRowStatus.Active.ToInt()),
                                    rateServiceLevelRowQuery2.IdConsignmentServiceType.In(consignmentServiceTypeQuery2));
                                if (rateServiceLevelRowQuery2.GetRecordCount() > 0)
                                {
                                    foundServiceType = true;
                                }
                            }
                            // Last test: a level with no active rows at all accepts any service
                            // type. A level that has rows but fails every test is dropped.
                            if (!foundServiceType)
                            {
                                RateServiceLevelRowQuery rateServiceLevelRowQuery2 = new RateServiceLevelRowQuery("q55A");
                                rateServiceLevelRowQuery2.Where(rateServiceLevelRowQuery2.IdRateServiceLevel.Equal(serviceLevel.IdRateServiceLevel),
                                    rateServiceLevelRowQuery2.RateServiceLevelRowStatus.Equal(RateServiceLevelRowStatus.Active.ToInt()));
                                if (rateServiceLevelRowQuery2.GetRecordCount() <= 0)
                                {
                                    foundServiceType = true;
                                }
                            }
                            if (!foundServiceType)
                            {
                                return;
                            }
                        }

                        RateCalculatorLogicHelperDto helper = new RateCalculatorLogicHelperDto();

                        RateServiceDetailDto rateResult = new RateServiceDetailDto(input);
                        rateResult.IsDefaultRateLevel = serviceLevel.RateServiceLevelDefault;
                        rateResult.IsDefaultRateSchedule = rateSchedule.RateScheduleToRateFrom.RateScheduleIsDefault.GetValueOrDefault(false);
                        PrePopulateRateResult(rateSchedule.RateScheduleToRateFrom, serviceLevel, rateResult, rateSchedule.RateScheduleToRateFromOriginal);
                        // Schedules under a shadow parent take their margin settings from that
                        // parent. They may also start from a base rate priced on the parent's own
                        // schedule.
                        if (rateSchedule.ParentShadowSchedule != null)
                        {
                            if (rateSchedule.ParentShadowSchedule.RateScheduleShadowEnableBaseRate.GetValueOrDefault(false))
                            {
                                // If another level has already claimed this parent's base rate,
                                // this whole level is skipped. As a result, each parent shadow
                                // schedule produces base-rate work at most once per call.
                                lock (idRateScheduleListUsed)
                                {
                                    if (idRateScheduleListUsed.Contains(rateSchedule.ParentShadowSchedule.IdRateSchedule))
                                        return;
                                }

                                // The three queries find the parent's active levels that are
                                // either default or share a service type with this level. They
                                // chain the service types on this level's active rows, then the
                                // levels with active rows of those types, then the parent's levels
                                // among those.
                                RateServiceLevelRowQuery rateServiceLevelRowQuery = new RateServiceLevelRowQuery("q55");
                                rateServiceLevelRowQuery.Select(rateServiceLevelRowQuery.IdConsignmentServiceType);
                                rateServiceLevelRowQuery.Where(rateServiceLevelRowQuery.IdRateServiceLevel.Equal(serviceLevel.IdRateServiceLevel),
                            rateServiceLevelRowQuery.RateServiceLevelRowStatus.Equal(RateServiceLevelRowStatus.Active.ToInt()));

                                RateServiceLevelRowQuery rateServiceLevelRowQuery2 = new RateServiceLevelRowQuery("q56");
                                rateServiceLevelRowQuery2.Select(rateServiceLevelRowQuery2.IdRateServiceLevel);
                                rateServiceLevelRowQuery2.Where(rateServiceLevelRowQuery2.IdConsignmentServiceType.In(rateServiceLevelRowQuery),
                                    rateServiceLevelRowQuery2.RateServiceLevelRowStatus.Equal(RateServiceLevelRowStatus.Active.ToInt()));

                                RateServiceLevelQuery shadowRateServiceLevelQuery = new RateServiceLevelQuery();
                                shadowRateServiceLevelQuery.Where(shadowRateServiceLevelQuery.IdRateSchedule.Equal(rateSchedule.ParentShadowSchedule.IdRateSchedule),
                                    shadowRateServiceLevelQuery.Or(
                                    shadowRateServiceLevelQuery.RateServiceLevelDefault.Equal(true),
                                    shadowRateServiceLevelQuery.IdRateServiceLevel.In(rateServiceLevelRowQuery2)
                                    ),
                                    shadowRateServiceLevelQuery.RateServiceLevelStatus.Equal(RateServiceLevelStatus.Active.ToInt()));

                                RateServiceLevelCollection shadowRateServiceLevelCollection = new RateServiceLevelCollection();
                                shadowRateServiceLevelCollection.Load(shadowRateServiceLevelQuery);
                                if (shadowRateServiceLevelCollection.Count > 0)
                                {
                                    // The claim is checked again under the lock because another
                                    // worker may have claimed the same parent since the first
                                    // check. Only the worker that adds the id continues.
                                    lock (idRateScheduleListUsed)
                                    {
                                        if (idRateScheduleListUsed.Contains(rateSchedule.ParentShadowSchedule.IdRateSchedule))
                                            return;
                                        idRateScheduleListUsed.Add(rateSchedule.ParentShadowSchedule.IdRateSchedule);
                                    }
                                    bool addMarginLast = rateSchedule.ParentShadowSchedule.RateScheduleShadowBaseRateMarginLast.GetValueOrDefault(false);
                                    RateServiceDetailDto rateBaseResult = new RateServiceDetailDto(input);
                                    // Only the first matching parent level prices the base rate.
                                    // The parent is wrapped as a schedule to rate from, so the
                                    // normal calculation path applies.
                                    PrePopulateRateResult(rateSchedule.ParentShadowSchedule, shadowRateServiceLevelCollection[0], rateBaseResult, rateSchedule.RateScheduleToRateFromOriginal);
                                    bool baseRateValid = CalcRateFromServiceLevel(input, idItemSummaryData, totalQty, totalWeight, totalCubic, new GetListOfPossibleRateScheduleResult() { RateScheduleToRateFrom = rateSchedule.ParentShadowSchedule }, shadowRateServiceLevelCollection[0], helper, rateBaseResult);
                                    // If the parent is not in addition mode and produced a
                                    // positive base total, the base quote becomes this level's
                                    // answer and this level's own rate is not calculated. It gets
                                    // the parent's margin when margin goes last, and is then
                                    // added.
                                    if (baseRateValid && rateSchedule.ParentShadowSchedule.RateScheduleShadowBaseRateAddition.GetValueOrDefault(false) == false && rateBaseResult.TotalBase > 0)
                                    {
                                        if (addMarginLast)
                                        {
                                            rateBaseResult.MarkupMarginRate = rateSchedule.ParentShadowSchedule.RateScheduleShadowDefaultMargin.GetValueOrDefault(0);
                                            rateBaseResult.MarginCalc = rateSchedule.ParentShadowSchedule.RateScheduleMarginCalculation.GetValueOrDefault(false);
                                            rateBaseResult.ValidateResult();
                                        }
                                        lock (result)
                                        {
                                            result.Results.Add(rateBaseResult);
                                        }
                                        return;
                                    }
                                    else if (baseRateValid)
                                    {
                                        // In addition mode, or when the base total is zero or
                                        // less, the base rows move into this level's detail as
                                        // starting values. Each value is stored as
                                        // BaseValueAddMargin when margin goes last, otherwise as
                                        // BaseValueNoMargin, and the row is cleared to recalculate
                                        // against rateResult.
                                        foreach (var value in rateBaseResult.ItemRowList)
                                        {
                                            if (addMarginLast)
                                            {
                                                value.BaseValueAddMargin = value.Value;
                                            }
                                            else
                                            {
                                                value.BaseValueNoMargin = value.Value;
                                            }
                                            value.ClearForRecalculate(rateResult);
                                            rateResult.ItemRowList.Add(value);
                                        }
                                        foreach (var v in rateBaseResult.AdditionalServiceList)
                                        {
                                            if (addMarginLast)
                                            {
                                                v.BaseValueAddMargin = v.Value;
                                            }
                                            else
                                            {
                                                v.BaseValueNoMargin = v.Value;
                                            }
                                            v.ClearForRecalculate(rateResult);
                                            rateResult.AdditionalServiceList.Add(v);
                                        }
                                    }
                                }
                            }
                            // Margin, shadow ids, rate type and rated customer agents come from
                            // the parent shadow schedule whenever there is one, whether or not its
                            // base rate was used. For example, a null parent default margin
                            // becomes 0.
                            lock (rateSchedule)
                            {
                                rateResult.MarkupMarginRate = rateSchedule.ParentShadowSchedule.RateScheduleShadowDefaultMargin.GetValueOrDefault(0);
                                rateResult.MarginCalc = rateSchedule.ParentShadowSchedule.RateScheduleMarginCalculation.GetValueOrDefault(false);
                                rateResult.ShadowMarginIdRateSchedule = rateSchedule.ParentShadowSchedule.IdRateSchedule;
                                rateResult.ShadowRateTypeOfRate = rateSchedule.ParentShadowSchedule.UpToRateByIdRate.RateType.ToEnum<RateType>();
                                rateResult.ShadowRatedCustomerAgentIdClient = RateHelper.GetRateCustomerAgentList(rateSchedule.ParentShadowSchedule.IdRate.GetValueOrDefault(0));
                                rateResult.IsDefaultRateSchedule = rateSchedule.ParentShadowSchedule.RateScheduleIsDefault.GetValueOrDefault(false);
                            }
                        }

                        // The level is priced with the shared summaries and totals. Only a
                        // successful calculation is added, under the result lock because other
                        // workers add to the same list.
                        if (CalcRateFromServiceLevel(input, idItemSummaryData, totalQty, totalWeight, totalCubic, rateSchedule, serviceLevel, helper, rateResult))
                        {
                            lock (result)
                            {
                                result.Results.Add(rateResult);
                            }
                        }
                    }
                    );
                }
            }
            // Details from every schedule, leg and level are validated together once the loop
            // finishes.
            result.ValidateResults();
            return result;
        }

        /// <summary>
        /// Prices one leg on its parent shadow schedule and service level, then folds it into
        /// rateResult, the detail built by earlier legs. When the leg fails to price, rateResult is
        /// returned unchanged and may be null. Otherwise the combined detail is returned, which is
        /// the leg's own detail on the first successful leg.
        /// </summary>
        private static RateServiceDetailDto MergePriceLegCalcResults(RateServiceRequestDto input, RateServiceResultDto result, Dictionary<long, ItemTypeSummaryRowDto> idItemSummaryData, decimal totalQty, decimal totalWeight, decimal totalCubic, RateServiceDetailDto rateResult, GetListOfPossibleRateScheduleLegResult tempRateSchedule, RateLinkType rateLinkType)
        {
            RateServiceDetailDto rateResultMargin = new RateServiceDetailDto(input);
            RateCalculatorLogicHelperDto helper = new RateCalculatorLogicHelperDto();
            PrePopulateRateResult(tempRateSchedule.ParentShadowSchedule, tempRateSchedule.RateServiceLvl, rateResultMargin, null);
            if (CalcRateFromServiceLevel(input, idItemSummaryData, totalQty, totalWeight, totalCubic, new GetListOfPossibleRateScheduleResult() { RateScheduleToRateFrom = tempRateSchedule.ParentShadowSchedule }, tempRateSchedule.RateServiceLvl, helper, rateResultMargin, tempRateSchedule.Helper))
            {
                // The leg margin is applied only when the parent has a non-zero default margin. A
                // null margin counts as zero and leaves the values without margin.
                if (tempRateSchedule.ParentShadowSchedule.RateScheduleShadowDefaultMargin.GetValueOrDefault(0) != 0)
                {
                    rateResultMargin.MarkupMarginRate = tempRateSchedule.ParentShadowSchedule.RateScheduleShadowDefaultMargin.GetValueOrDefault(0);
                    rateResultMargin.MarginCalc = tempRateSchedule.ParentShadowSchedule.RateScheduleMarginCalculation.GetValueOrDefault(false);
                    rateResultMargin.ValidateResult();
                }
                // The title placeholder is replaced by the leg name, so "[RateLinkType] Fuel" on a
                // pickup leg becomes "Pickup Fuel". Same-named rows from different legs therefore
                // stay separate when titles are matched below.
                foreach (var item in rateResultMargin.ItemRowList)
                {
                    if (item.Title.Contains("[ratelinktype]") || item.Title.Contains("RateLinkType"))
                    {
                        item.Title = item.Title.Replace("[ratelinktype]", rateLinkType.ToString()).Replace("[RateLinkType]", rateLinkType.ToString());
                    }
                }
                foreach (var item in rateResultMargin.AdditionalServiceList)
                {
                    if (item.Title.Contains("[ratelinktype]") || item.Title.Contains("RateLinkType"))
                    {
                        item.Title = item.Title.Replace("[ratelinktype]", rateLinkType.ToString()).Replace("[RateLinkType]", rateLinkType.ToString());
                    }
                }

                // The first successful leg becomes the combined detail. Each row's current Value
                // is kept as BaseValueNoMargin, item rows keep RateAdded across
                // ClearForRecalculate, and the markup rate is reset to zero. The detail is added
                // to result.Results here without a lock, because leg pricing runs on the calling
                // thread.
                if (rateResult == null)
                {
                    foreach (var item in rateResultMargin.ItemRowList)
                    {
                        decimal base1 = item.Value;
                        bool rateAdded = item.RateAdded;
                        item.ClearForRecalculate(rateResult);
                        item.RateAdded = rateAdded;
                        item.BaseValueNoMargin = base1;
                    }
                    foreach (var item in rateResultMargin.AdditionalServiceList)
                    {
                        decimal base1 = item.Value;
                        item.ClearForRecalculate(rateResult);
                        item.BaseValueNoMargin = base1;
                    }
                    rateResultMargin.MarkupMarginRate = 0;
                    rateResult = rateResultMargin;
                    // The extra summary starts with "LEG:" and the leg name, followed on the next
                    // line by that leg's own summary.
                    rateResult.SummaryOfHowRateCalculatedExtra = string.Format("LEG:{2}{1}{0}", rateResult.SummaryOfHowRateCalculated, Environment.NewLine, rateLinkType.ToString());
                    result.Results.Add(rateResult);
                    return rateResult;
                }

                // Each later leg appends a blank line, its "LEG:" header and its own summary to
                // the extra text built so far.
                rateResult.SummaryOfHowRateCalculatedExtra = string.Format("{3}{1}{1}LEG:{2}{1}{0}", rateResultMargin.SummaryOfHowRateCalculated, Environment.NewLine, rateLinkType.ToString(), rateResult.SummaryOfHowRateCalculatedExtra);

                // Existing rows are indexed by title, and the first row wins when titles repeat.
                // Rows appended further down are not added to these indexes.
                Dictionary<string, RateServiceDetailRowDto> sHashResult = new Dictionary<string, RateServiceDetailRowDto>();
                Dictionary<string, RateServiceAdditionalServiceChargeDto> sHashResult2 = new Dictionary<string, RateServiceAdditionalServiceChargeDto>();

                foreach (var item in rateResult.ItemRowList)
                {
                    if (!sHashResult.ContainsKey(item.Title))
                    {
                        sHashResult.Add(item.Title, item);
                    }
                }
                foreach (var item in rateResult.AdditionalServiceList)
                {
                    if (!sHashResult2.ContainsKey(item.Title))
                    {
                        sHashResult2.Add(item.Title, item);
                    }
                }

                // A leg row whose title already exists adds its value onto that row's base and is
                // then dropped. For example, pickup "Freight" at 40 followed by linehaul "Freight"
                // at 60 gives BaseValueNoMargin 100. A row with a new title is appended with its
                // own value as its base.
                foreach (var item in rateResultMargin.ItemRowList)
                {
                    if (sHashResult.ContainsKey(item.Title))
                    {
                        decimal base1 = item.Value + sHashResult[item.Title].BaseValueNoMargin;
                        bool rateAdded = sHashResult[item.Title].RateAdded;
                        sHashResult[item.Title].ClearForRecalculate(rateResult);
                        sHashResult[item.Title].RateAdded = rateAdded;
                        sHashResult[item.Title].BaseValueNoMargin = base1;
                    }
                    else
                    {
                        decimal base1 = item.Value;
                        item.ClearForRecalculate(rateResult);
                        item.BaseValueNoMargin = base1;
                        rateResult.ItemRowList.Add(item);
                    }
                }
                // Additional services merge the same way, but their RateAdded is not carried
                // across the clear.
                foreach (var item in rateResultMargin.AdditionalServiceList)
                {
                    if (sHashResult2.ContainsKey(item.Title))
                    {
                        decimal base1 = item.Value + sHashResult2[item.Title].BaseValueNoMargin;
                        sHashResult2[item.Title].ClearForRecalculate(rateResult);
                        sHashResult2[item.Title].BaseValueNoMargin = base1;
                    }
                    else
                    {
                        decimal base1 = item.Value;
                        item.ClearForRecalculate(rateResult);
                        item.BaseValueNoMargin = base1;
                        rateResult.AdditionalServiceList.Add(item);
                    }
                }
            }
            return rateResult;
        }

    }
}
