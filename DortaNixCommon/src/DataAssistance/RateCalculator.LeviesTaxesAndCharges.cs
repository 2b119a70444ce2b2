/*
 * Works out the levies, taxes and extra charges attached to a service rate result, and turns tax-
 * or levy-inclusive prices back into net prices. Rule checks follow one pattern:
 * RateHelper.PopulateLogicKeyValues builds a key-value dictionary from the request and the logic
 * helper, and a LogicTree tests each stored rule string against it. Matching levy and tax records
 * become rows appended to RateLevyList and TaxList, whose rates the inclusive conversions sum to
 * divide prices. Extra charges priced as a percentage are collected in one pass and priced in a
 * second pass from rateResult.TotalBase. An external price lookup is chosen from the webservice
 * URL of an export rule.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.LogicTree;

namespace DortaNix.Common.DataAssistance
{


    public partial class RateCalculator
    {


        /// <summary>
        /// Returns true when the service type's data filter matches the request. The filter sees
        /// the chargeable weight: the greater of total weight and total cubic times the type's
        /// default cubic conversion (0 when unset, so cubic never wins). Example: weight 10, cubic
        /// 0.2 and conversion 250 give a cubic weight of 50, so 50 is used and the weight flag is
        /// "no". A tie keeps the actual weight and "yes".
        /// </summary>
        private static bool OverrideRateServiceType(RateServiceType rateServiceType, RateServiceDetailDto rateResult, RateCalculatorLogicHelperDto rateCalcLogicHelper)
        {
            string logicRuleString = rateServiceType.RateServiceTypeDataFilter;
            Dictionary<string, object> kvs = RateHelper.PopulateLogicKeyValues(RateLogicFilterType.RateServiceTypeOverrideCheck, rateResult.RequestDto, rateCalcLogicHelper);
            decimal totalWeight = rateCalcLogicHelper.TotalWeight;
            decimal cubicWeight = rateCalcLogicHelper.TotalCubic * rateServiceType.RateServiceTypeDefaultCubicConversion.GetValueOrDefault(0);
            bool usedWeight = true;
            if (cubicWeight > totalWeight)
            {
                totalWeight = cubicWeight;
                usedWeight = false;
            }
            kvs.Add(LogicRuleFields.RateServiceType.TotalWeightOrCubicWeight.ToString(), totalWeight);
            kvs.Add(LogicRuleFields.RateServiceType.TotalWeightGreaterTotalCubicWeight.ToString(), (usedWeight ? "yes" : "no"));
            LogicTree.LogicTree bl = new LogicTree.LogicTree();
            if (bl.IsMatch(kvs, logicRuleString))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests ruleStr against price-rule keys. The ServiceLevel key is overwritten only when the
        /// populated dictionary already holds it. The requested service type is used, and the rate
        /// level title is used instead when the request's type is exactly empty. A null type is not
        /// equal to string.Empty, so it takes the else branch.
        /// </summary>
        private static bool UseRateServiceRate(string ruleStr, RateServiceDetailDto rateResult, RateCalculatorLogicHelperDto rateCalcLogicHelper)
        {

            Dictionary<string, object> kvs = RateHelper.PopulateLogicKeyValues(RateLogicFilterType.RateServicePrice, rateResult.RequestDto, rateCalcLogicHelper);

            if (kvs.ContainsKey(LogicRuleFields.RateServicePrice.ServiceLevel.ToString()))
            {
                if (rateResult.RequestDto.ServiceType == string.Empty)
                {
                    kvs[LogicRuleFields.RateServicePrice.ServiceLevel.ToString()] = rateResult.RateLevelTitle;
                }
                else
                {
                    kvs[LogicRuleFields.RateServicePrice.ServiceLevel.ToString()] = rateResult.RequestDto.ServiceType;
                }
            }

            LogicTree.LogicTree bl = new LogicTree.LogicTree();
            if (bl.IsMatch(kvs, ruleStr))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the levies for this rate and appends one RateServiceLevyRowDto per matching levy
        /// to rateResult.RateLevyList. Lookup goes from specific to general: first the levies of
        /// the chosen customer or agent, then the levies with neither id. When a shadow margin
        /// drove the choice and nothing matched, the same two steps run again for the party
        /// actually rated. A matched levy may add the current rate of another active levy.
        /// </summary>
        public static void InsertServiceRateLevy(RateServiceDetailDto rateResult, RateCalculatorLogicHelperDto rateCalcLogicHelper, long idClient)
        {
            List<RateLevy> rv = new List<RateLevy>();

            long customerIdClientToPass = rateResult.RequestDto.CustomerIdClient;
            RateType rateTypeToPass = rateResult.RateTypeOfRate;
            long agentIdClientToPass = rateResult.RequestDto.AgentIdClient;
            bool useShadow = false;

            // A shadow margin schedule with at least one shadow-rated party swaps in that party,
            // and only the first entry counts. A customer is used only when the request asks for a
            // customer price, while an agent is used whenever it is first. If neither branch
            // applies, the request's ids and rate type stay.
            if (rateResult.ShadowMarginIdRateSchedule > 0 && rateResult.ShadowRatedCustomerAgentIdClient.Count > 0)
            {
                useShadow = true;
                if (rateResult.ShadowRatedCustomerAgentIdClient[0].CustomerAgentType == CustomerAgentLimit.Customer && rateResult.RequestDto.RequestCustomerPrice)
                {

                    customerIdClientToPass = rateResult.ShadowRatedCustomerAgentIdClient[0].CustomerAgentIdClient;
                    rateTypeToPass = RateType.ServiceCustomer;
                }
                else if (rateResult.ShadowRatedCustomerAgentIdClient[0].CustomerAgentType == CustomerAgentLimit.Agent)
                {
                    agentIdClientToPass = rateResult.ShadowRatedCustomerAgentIdClient[0].CustomerAgentIdClient;
                    rateTypeToPass = RateType.ServiceSupplier;
                }
            }

            // Levies are looked up by one side only. Customer rate types keep the customer id and
            // clear the agent id; every other type keeps the agent id and clears the customer id.
            if (rateTypeToPass == RateType.ProductCustomer || rateTypeToPass == RateType.ServiceCustomer)
            {
                agentIdClientToPass = 0;
            }
            else
            {
                customerIdClientToPass = 0;
            }


            Dictionary<string, object> kvs = RateHelper.PopulateLogicKeyValues(RateLogicFilterType.RateLevy, rateResult.RequestDto, rateCalcLogicHelper);


            // RateCardTitle is made to exist, blank by default, so rules naming it can be checked.
            // It gets the used rate's title only when IdRate_Used is positive.
            if (!kvs.ContainsKey(LogicRuleFields.RateLevyRules.RateCardTitle.ToString()))
            {
                kvs.Add(LogicRuleFields.RateLevyRules.RateCardTitle.ToString(), "");
            }
            if (rateResult.IdRate_Used > 0)
            {
                kvs[LogicRuleFields.RateLevyRules.RateCardTitle.ToString()] = RateHelper.GetRateTitle(rateResult.IdRate_Used);
            }

            RateLevyCollection col = RateHelper.GetRateLevyList(idClient, rateResult.RequestDto.Date, customerIdClientToPass, agentIdClientToPass, rateTypeToPass);

            LogicTree.LogicTree bl = new LogicTree.LogicTree();

            foreach (var rl in col)
            {

                // The filter is lower-cased only for the substring test below; IsMatch evaluates
                // the original text.
                string lo = rl.RateLevyLogicFilter;
                string locheck = lo.ToLower();

                try
                {
                    if (locheck.Contains(LogicRuleFields.RateLevyRules.LabelRouteZoneFrom.ToString().ToLower()) || locheck.Contains(LogicRuleFields.RateLevyRules.LabelRouteZoneTo.ToString().ToLower()))
                    {

                        // A key value of "X" asks for the label route zone to be resolved from the
                        // suburb through the label route zone master. Because kvs is written in
                        // place, the first successful lookup replaces "X" and later levies in this
                        // loop skip it. The resolved name is also kept on rateCalcLogicHelper.
                        // When no zone is found, the key stays "X".
                        if (kvs.ContainsKey(LogicRuleFields.RateLevyRules.LabelRouteZoneFrom.ToString())
                            && kvs[LogicRuleFields.RateLevyRules.LabelRouteZoneFrom.ToString()].ToString() == "X" && rateCalcLogicHelper.FromIdSuburb > 0)
                        {
                            var label = ZoneHelper.GetZoneSuburbInByZoneMasterName(idClient, rateCalcLogicHelper.FromIdSuburb, ZoneHelper.GetLabelRouteZoneMasterName(idClient));
                            if (label != null && label.IdZone > 0)
                            {
                                rateCalcLogicHelper.LabelRouteZoneFrom = ZoneHelper.GetZoneName(label.IdZone, idClient);
                                kvs[LogicRuleFields.RateLevyRules.LabelRouteZoneFrom.ToString()] = rateCalcLogicHelper.LabelRouteZoneFrom;
                            }
                        }
                        if (kvs.ContainsKey(LogicRuleFields.RateLevyRules.LabelRouteZoneTo.ToString())
                            && kvs[LogicRuleFields.RateLevyRules.LabelRouteZoneTo.ToString()].ToString() == "X" && rateCalcLogicHelper.ToIdSuburb > 0)
                        {
                            var label = ZoneHelper.GetZoneSuburbInByZoneMasterName(idClient, rateCalcLogicHelper.ToIdSuburb, ZoneHelper.GetLabelRouteZoneMasterName(idClient));
                            if (label != null && label.IdZone > 0)
                            {
                                rateCalcLogicHelper.LabelRouteZoneTo = ZoneHelper.GetZoneName(label.IdZone, idClient);
                                kvs[LogicRuleFields.RateLevyRules.LabelRouteZoneTo.ToString()] = rateCalcLogicHelper.LabelRouteZoneTo;
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    // A failed zone lookup is logged and does not drop the levy; the levy is still
                    // matched against whatever kvs holds.
                    ex.Log();
                }


                if (bl.IsMatch(kvs, lo))
                {
                    rv.Add(rl);
                }

            }

            // The general levies (customer and agent both 0) of the same rate type are tried only
            // when no specific levy matched. These fallback passes do no zone resolution and reuse
            // kvs as the loop above left it, so if col was empty any "X" placeholders remain.
            if (rv.Count <= 0)
            {
                var col1 = RateHelper.GetRateLevyList(idClient, rateResult.RequestDto.Date, 0, 0, rateTypeToPass);
                foreach (var rl in col1)
                {
                    string lo1 = rl.RateLevyLogicFilter;
                    if (bl.IsMatch(kvs, lo1))
                    {
                        rv.Add(rl);
                    }
                }
            }

            // If the shadow party produced no levy at all, the real rated party (the first entry
            // of RatedCustomerAgentIdClient) is tried the same way. Ids from the shadow step carry
            // over and are then cleared by rate type. A first entry that is neither customer nor
            // agent keeps the earlier ids and type.
            if (useShadow && rv.Count == 0 && rateResult.RatedCustomerAgentIdClient.Count > 0)
            {

                if (rateResult.RatedCustomerAgentIdClient[0].CustomerAgentType == CustomerAgentLimit.Customer)
                {

                    customerIdClientToPass = rateResult.RatedCustomerAgentIdClient[0].CustomerAgentIdClient;
                    rateTypeToPass = RateType.ServiceCustomer;
                }
                else if (rateResult.RatedCustomerAgentIdClient[0].CustomerAgentType == CustomerAgentLimit.Agent)
                {
                    agentIdClientToPass = rateResult.RatedCustomerAgentIdClient[0].CustomerAgentIdClient;
                    rateTypeToPass = RateType.ServiceSupplier;
                }

                if (rateTypeToPass == RateType.ProductCustomer || rateTypeToPass == RateType.ServiceCustomer)
                {
                    agentIdClientToPass = 0;
                }
                else
                {
                    customerIdClientToPass = 0;
                }

                var collev = RateHelper.GetRateLevyList(idClient, rateResult.RequestDto.Date, customerIdClientToPass, agentIdClientToPass, rateTypeToPass);
                foreach (var rl in collev)
                {

                    string lo = rl.RateLevyLogicFilter;
                    if (bl.IsMatch(kvs, lo))
                    {
                        rv.Add(rl);
                    }

                }

                if (rv.Count <= 0)
                {
                    var col1 = RateHelper.GetRateLevyList(idClient, rateResult.RequestDto.Date, 0, 0, rateTypeToPass);
                    foreach (var rl in col1)
                    {
                        string lo1 = rl.RateLevyLogicFilter;
                        if (bl.IsMatch(kvs, lo1))
                        {
                            rv.Add(rl);
                        }
                    }
                }
            }


            foreach (var rl in rv)
            {
                RateServiceLevyRowDto dLev = new RateServiceLevyRowDto(rateResult);
                dLev.Title = rl.RateLevyName;
                // Rate and type are read by column name with defaults, so a missing rate counts as
                // 0 and a missing type as a percentage. Only the Flat type sets FlatRate, which
                // makes ConvertLevyToInclusive leave the levy out of its sum.
                dLev.Rate = (decimal)rl.GetColumn("RateLevyRate", 0m);
                int myType = (int)rl.GetColumn("RateLevyRateType", (int)RateLevyRateType.Percent);
                if (myType == (int)RateLevyRateType.Flat)
                {
                    dLev.FlatRate = true;
                }

                // AddToBaseIdRateLevey names another levy whose rate is added to this one. That
                // levy must be active, and its rate record must have this levy's rate type, be
                // active and span the request date. Only the first loaded rate is added, so 0.05
                // here plus 0.02 there gives 0.07. When no such record exists, the rate is
                // unchanged.
                if (rl.AddToBaseIdRateLevey.GetValueOrDefault() > 0)
                {
                    RateLevyQuery q = new RateLevyQuery("q");
                    q.Where(q.IdRateLevy.Equal(rl.AddToBaseIdRateLevey.GetValueOrDefault()), q.RateLevyStatus.Equal((int)RateLevyStatus.Active));
                    q.Select(q.IdRateLevy);

                    RateLevyRateQuery qq = new RateLevyRateQuery("q2");
                    qq.Where(qq.IdRateLevy.In(q), qq.RateLevyRateType.Equal(myType), qq.RateLevyRateStartDate.LessThanOrEqual(rateResult.RequestDto.Date), qq.RateLevyRateEndDate.GreaterThanOrEqual(rateResult.RequestDto.Date), qq.RateLevyRateStatus.Equal((int)RateLevyRateStatus.Active));
                    qq.Select(qq.RateLevyRate);

                    RateLevyRateCollection RateLevyRateCol = new RateLevyRateCollection();
                    RateLevyRateCol.Load(qq);
                    if (RateLevyRateCol.Count > 0)
                    {
                        dLev.Rate += RateLevyRateCol[0].RateLevyRate.GetValueOrDefault();
                    }
                }



                rateResult.RateLevyList.Add(dLev);
            }

        }

        /// <summary>
        /// Appends a RateServiceTaxDto for each of the client's taxes that is in date and whose
        /// logic filter matches. Unlike the levy lookup, the client comes from the request itself
        /// and there is no fallback pass.
        /// </summary>
        public static void InsertServiceTax(RateServiceDetailDto rateResult, RateCalculatorLogicHelperDto rateCalcLogicHelper)
        {
            long idClient = rateResult.RequestDto.IdClient;
            List<RateTax> rv = new List<RateTax>();

            Dictionary<string, object> kvs = RateHelper.PopulateLogicKeyValues(RateLogicFilterType.RateTax, rateResult.RequestDto, rateCalcLogicHelper);

            RateTaxCollection col = RateHelper.GetRateTaxList(idClient);

            LogicTree.LogicTree bl = new LogicTree.LogicTree();

            foreach (var rl in col)
            {

                // Dates are compared using the day part of the request date, so the start day and
                // the end day both count as in range.
                if (rl.RateTaxStartDate <= rateResult.RequestDto.Date.Date)
                {
                    if (rl.RateTaxEndDate >= rateResult.RequestDto.Date.Date)
                    {

                        string lo = rl.RateTaxLogicFilter;
                        if (bl.IsMatch(kvs, lo))
                        {
                            rv.Add(rl);
                        }

                    }
                }

            }


            foreach (var rl in rv)
            {
                RateServiceTaxDto d = new RateServiceTaxDto(rateResult);
                d.Title = rl.RateTaxTitle;
                d.Rate = rl.RateTaxValue;
                rateResult.TaxList.Add(d);
            }

        }

        /// <summary>
        /// Turns prices that already include tax into ex-tax prices by dividing by 1 plus the
        /// summed tax rate; with 0.10, a row of 110 becomes 100. Additional service rows keep their
        /// quantity and get a new unit rate. Item rows are re-added as one unit at their divided
        /// total, keeping PriceType.
        /// </summary>
        public static void ConvertTaxToInclusive(RateServiceDetailDto dto)
        {
            decimal taxTotal = 0;
            foreach (var t in dto.TaxList)
            {
                // Every tax rate is summed, as the levy conversion sums its levies. With no taxes
                // it stays 0 and no row is changed.
                taxTotal += t.Rate;
            }

            if (taxTotal > 0)
            {
                foreach (RateServiceAdditionalServiceChargeDto ARow in dto.AdditionalServiceList)
                {
                    // Qty and RateUnit are read before ClearForRecalculate, so the re-added value
                    // is built from the figures the row held before the clear.
                    decimal qty = ARow.Qty;
                    decimal rate = ARow.RateUnit / (1 + taxTotal);
                    ARow.ClearForRecalculate();
                    ARow.AddValue(qty, rate);
                }

                foreach (RateServiceDetailRowDto ARow in dto.ItemRowList)
                {
                    decimal qty = 1;
                    decimal rate = ARow.Value / (1 + taxTotal);
                    ARow.ClearForRecalculate();
                    ARow.AddValue(qty, rate, ARow.PriceType);
                }
            }
        }

        /// <summary>
        /// Does the same division as ConvertTaxToInclusive, but with the summed rates of percentage
        /// levies only. When there are only flat levies, or no levies at all, the rows are left
        /// untouched.
        /// </summary>
        public static void ConvertLevyToInclusive(RateServiceDetailDto dto)
        {
            decimal taxTotal = 0;
            foreach (RateServiceLevyRowDto l in dto.RateLevyList)
            {
                // As in the tax conversion, every percentage levy rate is summed. Levies of 0.05
                // and 0.10 give 0.15, so a price of 115 becomes 100.
                if (!l.FlatRate)
                {
                    taxTotal += l.Rate;
                }

            }

            if (taxTotal > 0)
            {
                foreach (RateServiceAdditionalServiceChargeDto ARow in dto.AdditionalServiceList)
                {
                    decimal qty = ARow.Qty;
                    // Only percentage levies are in this sum; flat levies are left out because
                    // they are fixed amounts, not fractions.
                    decimal rate = ARow.RateUnit / (1 + taxTotal);
                    ARow.ClearForRecalculate();
                    ARow.AddValue(qty, rate);
                }

                foreach (RateServiceDetailRowDto ARow in dto.ItemRowList)
                {
                    // Item rows collapse to a quantity of 1 at the divided Value, as in the tax
                    // conversion.
                    decimal qty = 1;
                    decimal rate = ARow.Value / (1 + taxTotal);
                    ARow.ClearForRecalculate();
                    ARow.AddValue(qty, rate, ARow.PriceType);
                }


            }
        }

        /// <summary>
        /// Prices each requested additional service into rateResult.AdditionalServiceList. A row
        /// already in the list with the same consignment extra charge id and extra charge type is
        /// reused and cleared; otherwise a new row is made. Fixed charges are priced here, while
        /// percentage charges are passed to RateRelatedAdditionalServiceCharges for
        /// AddExtraChargePrices to price against the total base.
        /// </summary>
        private static void CalcAdditonalServiceCharges(RateServiceRequestDto input, GetListOfPossibleRateScheduleResult rateSchedule, RateServiceDetailDto rateResult, List<GetExtraChargeRateValueResultDto> RateRelatedAdditionalServiceCharges, Dictionary<long, ItemTypeSummaryRowDto> idItemSummaryData, RateServiceLevel serviceLevel, RateServiceCalculatorHelper helper)
        {
            foreach (RateServiceAdditionalServiceRequestRowDto asa in input.AdditionalServices)
            {


                RateServiceAdditionalServiceChargeDto RateServiceAdditionalServiceChargeDto = new RateServiceAdditionalServiceChargeDto(rateResult);
                foreach (RateServiceAdditionalServiceChargeDto a in rateResult.AdditionalServiceList)
                {
                    if (a.IdConsignmentExtraCharge == asa.IdConsignmentExtraCharge && a.IdExtraChargeType == asa.IdExtraChargeType)
                    {
                        RateServiceAdditionalServiceChargeDto = a;
                        break;
                    }
                }
                RateServiceAdditionalServiceChargeDto.ClearForRecalculate(rateResult);

                var r = ExtraChargeTypeHelper.GetExtraChargeRateHelper(asa.IdExtraChargeType);
                // When no rate helper exists for the charge type, nothing is priced. A reused row
                // stays in the list after being cleared, and a new row is not added.
                if (r != null)
                {
                    decimal qty = 0;
                    long appliedIdItemType = 0;

                    RateServiceAdditionalServiceChargeDto.IdConsignmentExtraCharge = asa.IdConsignmentExtraCharge;
                    RateServiceAdditionalServiceChargeDto.IdExtraChargeType = asa.IdExtraChargeType;

                    // The quantity is the sum of the summary quantities of every related item type
                    // that is present. appliedIdItemType ends as the last type found, and it
                    // selects the rate below.
                    foreach (var xx in r.IdItemTypeRelated)
                    {
                        if (idItemSummaryData.ContainsKey(xx))
                        {
                            qty += idItemSummaryData[xx].Qty;
                            appliedIdItemType = xx;
                        }
                    }

                    // When no related items were found, the requested ChargeUnits are used, or 1
                    // when those are not positive either.
                    if (qty <= 0 && asa.ChargeUnits <= 0)
                    {
                        qty = 1;
                    }
                    else if (qty <= 0 && asa.ChargeUnits > 0)
                    {
                        qty = asa.ChargeUnits;
                    }

                    RateServiceAdditionalServiceChargeDto.Title = r.Title;
                    // A LockPrice other than -1 fixes the charge at one unit of that price and
                    // makes it ignore the base margin; no rate lookup is done.
                    if (asa.LockPrice != -1)
                    {
                        RateServiceAdditionalServiceChargeDto.IgnorebaseMargin = true;
                        RateServiceAdditionalServiceChargeDto.AddValue(1, asa.LockPrice);
                        if (!rateResult.AdditionalServiceList.Contains(RateServiceAdditionalServiceChargeDto))
                        {
                            rateResult.AdditionalServiceList.Add(RateServiceAdditionalServiceChargeDto);
                        }
                    }
                    else
                    {

                        // If no related item type was found, the first requested item's type is
                        // used for the rate lookup; with no items it stays 0.
                        if (appliedIdItemType == 0 && input.List.Count > 0)
                        {
                            appliedIdItemType = input.List[0].IdItemType;
                        }

                        // The rate is looked up for the client of the schedule the rates come
                        // from, or for the request's client when that is null.
                        var x = RateHelper.GetExtraChargeRateValue(asa.IdExtraChargeType, serviceLevel.IdRateServiceLevel, helper.FromIdZoneRating, helper.ToIdZoneRating, appliedIdItemType, rateSchedule.RateScheduleToRateFrom.IdClient.GetValueOrDefault(input.IdClient), rateResult.ShadowMarginIdRateSchedule, rateResult, input);
                        x.IgnoreMargin = r.IgnoreMargin;

                        if (x.RatePercentage != 0)
                        {
                            x.Dto = RateServiceAdditionalServiceChargeDto;
                            // A percentage charge is always put off. A reused row that is already
                            // listed is matched again by title when the charge is priced.
                            RateRelatedAdditionalServiceCharges.Add(x);
                        }
                        else
                        {
                            decimal rate = x.Rate;
                            // Units come from the related item quantity only when the charge
                            // requires units; otherwise they come from the requested ChargeUnits
                            // as given. Flat charges and charges forced to a single quantity use
                            // 1.
                            decimal qv = r.UnitsRequired ? qty : asa.ChargeUnits;
                            if (r.FlatRate || x.ForceQtyOne)
                            {
                                qv = 1;
                            }

                            // A minimum charge replaces the line with one unit at the minimum when
                            // the total falls short. For example, 3 units at 5 make 15, so a
                            // minimum of 20 gives 1 unit at 20.
                            if (x.MinCharge > 0)
                            {
                                if (qv * rate < x.MinCharge)
                                {
                                    qv = 1;
                                    rate = x.MinCharge;
                                }
                            }

                            RateServiceAdditionalServiceChargeDto.IgnorebaseMargin = x.IgnoreMargin;
                            RateServiceAdditionalServiceChargeDto.AddValue(qv, rate);
                            if (!rateResult.AdditionalServiceList.Contains(RateServiceAdditionalServiceChargeDto))
                            {
                                rateResult.AdditionalServiceList.Add(RateServiceAdditionalServiceChargeDto);
                            }
                            RateServiceAdditionalServiceChargeDto.AllowZeroRate = x.AllowZeroRate;
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Prices the deferred percentage charges. Each one is merged into the list row with the
        /// same title, or its own row is added when no row has that title, so two charges with one
        /// title land on one row. The rate is RatePercentage times the TotalBase held at call time
        /// plus the flat Rate. Example: 0.02 of 500 plus 5 is 15, and with a minimum of 20 on one
        /// unit, 1 unit at 20 is added.
        /// </summary>
        private static void AddExtraChargePrices(List<GetExtraChargeRateValueResultDto> RateRelatedAdditionalServiceCharges, RateServiceDetailDto rateResult)
        {
            foreach (var a in RateRelatedAdditionalServiceCharges)
            {
                RateServiceAdditionalServiceChargeDto d = null;
                foreach (RateServiceAdditionalServiceChargeDto b in rateResult.AdditionalServiceList)
                {
                    if (a.Dto.Title == b.Title)
                    {
                        d = b;
                        break;
                    }
                }

                if (d == null)
                {
                    d = a.Dto;
                    rateResult.AdditionalServiceList.Add(d);
                }

                // Percentage charges are kept out of the base margin: the margin flag is set and
                // both base values are zeroed before the value is added.
                if (a.RatePercentage != 0)
                {
                    d.IgnorebaseMargin = true;
                    d.BaseValueAddMargin = 0;
                    d.BaseValueNoMargin = 0;
                }

                // Zero charge units are treated as 1, so a row without units still carries one
                // charge.
                if (d.ChargeUnits == 0)
                {
                    d.ChargeUnits = 1;
                }

                decimal qv = d.ChargeUnits;
                decimal rate = a.RatePercentage * rateResult.TotalBase + a.Rate;
                if (a.MinCharge > 0)
                {
                    if (qv * rate < a.MinCharge)
                    {
                        qv = 1;
                        rate = a.MinCharge;
                    }
                }

                d.AddValue(qv, rate);
            }
        }

        /// <summary>
        /// Asks an external price service when the schedule names an export rule. A missing rule
        /// id, rule or webservice settings gives false, as does a URL that matches none of the five
        /// known fragments. The matched fragment picks a carrier-specific method, whose result is
        /// returned. Any exception, including one from a null URL, is logged and gives false.
        /// </summary>
        private static bool LookForApiRate(RateServiceRequestDto input, RateCalculatorLogicHelperDto rateCalcLogicHelper, RateServiceDetailDto rateResult, RateServiceCalculatorHelper helper)
        {
            try
            {

                if (helper.RateScheduleApiPriceIdExportRule <= 0)
                {
                    return false;
                }

                ExportRule exportRule = ExportRuleHelper.GetExportRule(helper.RateScheduleApiPriceIdExportRule);
                if (exportRule == null)
                {
                    return false;
                }

                WebserviceServerSettingsDto webserviceSettings = exportRule.ExportWebserviceSettingsDto.Deserialize<WebserviceServerSettingsDto>();
                if (webserviceSettings == null)
                {
                    return false;
                }

                // The URL is matched on a host fragment, ignoring case, in the order below; the
                // first match wins.
                if (webserviceSettings.Url.ToLower().Contains(".auspost."))
                {
                    return StartrackAustpostPriceApi(input, rateCalcLogicHelper, rateResult, helper, webserviceSettings, exportRule);
                }
                else if (webserviceSettings.Url.ToLower().Contains(".directfreight."))
                {
                    return DirectFreightPriceApi(input, rateCalcLogicHelper, rateResult, helper, webserviceSettings, exportRule);
                }
                else if (webserviceSettings.Url.ToLower().Contains(".couriersplease."))
                {
                    return CouriersPleasePriceApi(input, rateCalcLogicHelper, rateResult, helper, webserviceSettings, exportRule);
                }
                else if (webserviceSettings.Url.ToLower().Contains(".fastway."))
                {
                    return FastwayPriceApi(input, rateCalcLogicHelper, rateResult, helper, webserviceSettings, exportRule);
                }
                else if (webserviceSettings.Url.ToLower().Contains(".capitaltransport."))
                {
                    return CapitalTransportPriceApi(input, rateCalcLogicHelper, rateResult, helper, webserviceSettings, exportRule);
                }

            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return false;
        }

    }
}
