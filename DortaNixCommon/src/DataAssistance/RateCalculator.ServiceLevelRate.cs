/*
 * Prices one rate service level for a rate request and fills a RateServiceDetailDto with item-row
 * charges, extra charges, levy and tax. The method first copies zone, route and request context
 * into the logic helper. It then applies the schedule's data filter and, when an API price rule is
 * set, may take an API rate and return early. Otherwise a first pass maps each request row to a
 * rate service type, following override chains, collecting per-line multipliers and merging rows
 * into per-type summaries. A second pass finds each row's route prices, raises weights for cubic
 * conversion and minimum weight, and adds charges per price band according to the price type. The
 * request's AdhocLookupForLong dictionary and its distance and time fields are shared state and
 * are written under a lock on the request object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class RateCalculator
    {
        /// <summary>
        /// Returns false when a data filter rejects the request, or when a filter exists but both
        /// zone ratings are 0. Returns true when an API rate is used, or after item-row pricing
        /// finishes, even if no price band matched. Every UseRateServiceRate call is passed
        /// rateCalcLogicHelper, so its context fields must be set before the first filter check.
        /// rateResult is filled in place, and idItemSummaryData is only passed on to the
        /// additional-charge calculation.
        /// </summary>
        private static bool CalcRateFromServiceLevel(RateServiceRequestDto input, Dictionary<long, ItemTypeSummaryRowDto> idItemSummaryData, decimal totalQty, decimal totalWeight, decimal totalCubic, GetListOfPossibleRateScheduleResult rateSchedule, RateServiceLevel serviceLevel, RateCalculatorLogicHelperDto rateCalcLogicHelper, RateServiceDetailDto rateResult, RateServiceCalculatorHelper helper)
        {
            // Records the zones the caller resolved, including whether the default zone was used,
            // so the result shows which zones priced it.
            rateResult.IsDefaultZoneUsed = helper.DefaultZoneUsed;
            rateResult.ToIdZoneUsed = helper.ToIdZone;
            rateResult.FromIdZoneUsed = helper.FromIdZone;
            // The logic helper carries the request context that data filters read. Every field
            // here is set before any filter is evaluated below.
            rateCalcLogicHelper.input = input;
            rateCalcLogicHelper.FromIdSuburb = input.SenderIdSuburb;
            rateCalcLogicHelper.ToIdSuburb = input.ReceiverIdSuburb;
            // Zone names are looked up for the client that owns the schedule being rated from.
            // When that schedule has no client, the request's client is used instead.
            rateCalcLogicHelper.SenderZone = ZoneHelper.GetZoneName(helper.FromIdZoneRating, ((esRateSchedule)rateSchedule.RateScheduleToRateFrom).IdClient ?? input.IdClient);
            rateCalcLogicHelper.ReceiverZone = ZoneHelper.GetZoneName(helper.ToIdZoneRating, ((esRateSchedule)rateSchedule.RateScheduleToRateFrom).IdClient ?? input.IdClient);
            rateCalcLogicHelper.LinkedRouteTitle = helper.LinkedRouteTitle;
            rateCalcLogicHelper.OverrideOrginalFromIdZone = helper.OverrideOrginalFromIdZone;
            rateCalcLogicHelper.OverrideOrginalToIdZone = helper.OverrideOrginalToIdZone;
            rateCalcLogicHelper.LocationTypeReceiver = input.LocationTypeReceiver;
            rateCalcLogicHelper.LocationTypeSender = input.LocationTypeSender;
            rateCalcLogicHelper.LabelRouteZoneFrom = input.ConsignmentLabelRouteFromZone;
            rateCalcLogicHelper.LabelRouteZoneTo = input.ConsignmentLabelRouteZone;
            // Original zone names are only resolved when the caller overrode a zone. An id of 0 or
            // less leaves OrginalSenderZone and OrginalReceiverZone unchanged.
            if (helper.OverrideOrginalFromIdZone > 0)
            {
                rateCalcLogicHelper.OrginalSenderZone = ZoneHelper.GetZoneName(helper.OverrideOrginalFromIdZone, ((esRateSchedule)rateSchedule.RateScheduleToRateFrom).IdClient ?? input.IdClient);
            }
            if (helper.OverrideOrginalToIdZone > 0)
            {
                rateCalcLogicHelper.OrginalReceiverZone = ZoneHelper.GetZoneName(helper.OverrideOrginalToIdZone, ((esRateSchedule)rateSchedule.RateScheduleToRateFrom).IdClient ?? input.IdClient);
            }
            // These totals describe the whole consignment. The per-row fields set later in the
            // loops describe one line or one merged summary.
            rateCalcLogicHelper.TotalQty = totalQty;
            rateCalcLogicHelper.TotalWeight = totalWeight;
            rateCalcLogicHelper.TotalCubic = totalCubic;
            rateCalcLogicHelper.IsPointToPoint = input.IsPointToPoint;
            rateCalcLogicHelper.FromIdZoneRating = helper.FromIdZoneRating;
            rateCalcLogicHelper.ToIdZoneRating = helper.ToIdZoneRating;

            // Attached before any filtering, so the result carries the context it was priced with
            // even when it is rejected.
            rateResult.RateCalcHelper = rateCalcLogicHelper;


            // CalcAdditonalServiceCharges fills this list, but its entries only become result
            // prices through AddExtraChargePrices. That happens straight away on the API path and
            // after all item rows on the table path.
            var extraChargeList = new List<GetExtraChargeRateValueResultDto>();

            //Default the filter to RateSchedule's filter
            string rateScheduleFilter = ((esRateSchedule)rateSchedule.RateScheduleToRateFrom).RateScheduleFilter;

            //if the schedule is a shadow of another, take the filter of the shadow
            if (rateSchedule.ParentShadowSchedule != null)
            {
                rateScheduleFilter = ((esRateSchedule)rateSchedule.ParentShadowSchedule).RateScheduleFilter;
            }

            // Filter precedence, lowest to highest: the schedule filter, then the parent shadow's
            // filter, then a non-empty request override.
            if (input.RateScheduleFilterOverride != null && input.RateScheduleFilterOverride != string.Empty)
            {
                rateScheduleFilter = input.RateScheduleFilterOverride;
            }

            // API pricing is tried only when the caller has a schedule and an export rule id above
            // 0. A failing filter rejects the whole service level here. A missing API rate instead
            // falls through to table pricing below.
            if (helper.RateSchedule != null && helper.RateScheduleApiPriceIdExportRule > 0)
            {
                if (rateScheduleFilter != string.Empty)
                {
                    // The same filter is evaluated again on the table path if no API rate is
                    // found.
                    if (!UseRateServiceRate(rateScheduleFilter, rateResult, rateCalcLogicHelper))
                        return false;

                    rateResult.RateScheduleFilterMatched = true;
                }

                // With an API rate, extra charges are still calculated and added. Item-row
                // pricing, validation, levy and tax are all skipped.
                if (LookForApiRate(input, rateCalcLogicHelper, rateResult, helper))
                {
                    CalcAdditonalServiceCharges(input, rateSchedule, rateResult, extraChargeList, idItemSummaryData, serviceLevel, helper);
                    AddExtraChargePrices(extraChargeList, rateResult);

                    return true;
                }
            }

            if (rateScheduleFilter != string.Empty)
            {
                // With both zone ratings at 0 the service level is rejected before the filter is
                // even evaluated.
                if (rateCalcLogicHelper.FromIdZoneRating == 0 && rateCalcLogicHelper.ToIdZoneRating == 0)
                {
                    return false;
                }

                if (!UseRateServiceRate(rateScheduleFilter, rateResult, rateCalcLogicHelper))
                {
                    return false;
                }

                rateResult.RateScheduleFilterMatched = true;
            }

            // True whenever any filter applied, whether it came from the schedule, its shadow or
            // the request override.
            rateResult.RateScheduleHasDataFilter = rateScheduleFilter != string.Empty;

            // Extra charges are worked out once per service level, before the row loops. Their
            // prices are added at the end.
            CalcAdditonalServiceCharges(input, rateSchedule, rateResult, extraChargeList, idItemSummaryData, serviceLevel, helper);
            // Rows are merged by the final rate service type they map to. Rows of different item
            // types that resolve to the same type therefore share one quantity, weight and cubic
            // total.
            var idServiceTypeItemSummaryData = new Dictionary<long, ItemTypeSummaryRowDto>();
            // Per-line adjustments, keyed by lineKey. The quantity and rate multipliers start at
            // 1. The cubic conversion and minimum weight per item start at 0, and 0 means no
            // override.
            var adHocLookup = new Dictionary<string, decimal>();
            var adHocRateMultiLookup = new Dictionary<string, decimal>();
            var adHocLookupCubicMulti = new Dictionary<string, decimal>();
            var adHocMinBaseQtyLookup = new Dictionary<string, decimal>();
            // First pass: maps each request row to a rate service type and builds the merged
            // summaries that the second pass prices.
            foreach (RateServiceRequestRowDto row in input.List)
            {
                // The key concatenates the original item type, schedule, service level and every
                // measure of the row, with no separators. Rows with identical values share one
                // entry, and only the first adds the defaults. Because row.Qty is part of the key,
                // a later change to the quantity gives a different key.
                string lineKey = row.IdItemTypeOrg.ToString() + helper.IdRateSchedule.ToString() + serviceLevel.IdRateServiceLevel.ToString() + row.Qty.ToString() + row.Description + row.Weight.ToString() + row.Length.ToString() + row.Width.ToString() + row.Height.ToString() + row.CubicQty.ToString();
                if (!adHocLookup.ContainsKey(lineKey))
                {
                    adHocLookup.Add(lineKey, 1);
                    adHocRateMultiLookup.Add(lineKey, 1);
                    adHocLookupCubicMulti.Add(lineKey, 0);
                    adHocMinBaseQtyLookup.Add(lineKey, 0);
                }

                // IdItemType may be replaced below by the item type of a service type row. Each
                // call therefore starts again from the original value sent with the request.
                row.IdItemType = row.IdItemTypeOrg;

                // customer can only send IdItemType - we will test if idservicetype match
                // is specified - this is 1 to 1 with man item type should we have one
                var summaryRow = new ItemTypeSummaryRowDto()
                {
                    Qty = row.Qty,
                    Weight = row.Weight,
                    Cubic = row.Length * row.Width * row.Height * row.CubicQty,
                };

                // These single-row values describe the raw row. They are what any filter sees
                // while the service type is chosen, including inside OverrideRateServiceType, and
                // are replaced with summary values before pricing.
                rateCalcLogicHelper.FreightItemName = ItemTypeHelper.GetItemTypeTitle(row.IdItemType);
                rateCalcLogicHelper.QtySingleItemRow = summaryRow.Qty;
                rateCalcLogicHelper.WeightSingleItemRow = summaryRow.Weight;
                rateCalcLogicHelper.CubicSingleItemRow = summaryRow.Cubic;
                rateCalcLogicHelper.LengthSingleItemRow = row.Length;
                rateCalcLogicHelper.WidthSingleItemRow = row.Width;
                rateCalcLogicHelper.HeightSingleItemRow = row.Height;
                rateCalcLogicHelper.QtySingleLineItemRow = row.Qty;
                rateCalcLogicHelper.WeightSingleLineItemRow = row.Weight;
                rateCalcLogicHelper.ItemRowDescription = row.Description;

                // q1 lists the active service types of this schedule and level. It is only used as
                // a subquery, not run on its own.
                var serviceTypeQuery1 = new RateServiceTypeQuery("q1");
                serviceTypeQuery1.Select(serviceTypeQuery1.IdRateServiceType);
                serviceTypeQuery1.Where(
                                        serviceTypeQuery1.IdRateSchedule == helper.IdRateSchedule,
                                        serviceTypeQuery1.IdRateServiceLevel == serviceLevel.IdRateServiceLevel,
                                        serviceTypeQuery1.RateServiceTypeStatus == (int)RateServiceTypeStatus.Active
                                        );

                // q2 narrows q1 to service types that have an active row for this row's original
                // item type. An item type of 0 or less never matches here.
                var serviceTypeRowQuery2 = new RateServiceTypeRowQuery("q2");
                serviceTypeRowQuery2.Select(serviceTypeRowQuery2.IdRateServiceType);
                serviceTypeRowQuery2.Where(
                                            serviceTypeRowQuery2.IdRateServiceType.In(serviceTypeQuery1),
                                            serviceTypeRowQuery2.IdItemType == row.IdItemTypeOrg,
                                            serviceTypeRowQuery2.IdItemType > 0,
                                            serviceTypeRowQuery2.RateServiceTypeRowStatus == (int)RateServiceTypeRowStatus.Active
                                          );

                // q3 is the query that finally names the row's service type. Its filter may be
                // rebuilt by the fallbacks below before it is loaded.
                var serviceTypeQuery3 = new RateServiceTypeQuery("q3");
                #region check cost item type prior
                // Rows without an item type are matched against service type titles using the
                // description instead.
                if (row.IdItemTypeOrg <= 0)
                {
                    string description = row.Description;
                    // For this one client, a description starting with "Loading Hours" has
                    // "Loading " removed before matching, so "Loading Hours 3" is looked up as
                    // "Hours 3".
                    if (input.IdClient == DortaNix.Common.Consts.MideRioIdClient)
                    {
                        if (description.StartsWith("Loading Hours"))
                        {
                            description = description.Replace("Loading ", "");
                        }
                    }
                    serviceTypeQuery3.Where(serviceTypeQuery3.RateServiceTypeTitle == description, 
                                            serviceTypeQuery3.IdRateSchedule == helper.IdRateSchedule,
                                            serviceTypeQuery3.RateServiceTypeStatus == (int)RateServiceTypeStatus.Active,
                                            serviceTypeQuery3.IdRateServiceLevel == serviceLevel.IdRateServiceLevel);

                    // A title match makes the raw description the freight item name shown to the
                    // rate engine.
                    if (serviceTypeQuery3.GetRecordCount() > 0)
                    {
                        rateCalcLogicHelper.FreightItemName = row.Description;
                    }
                    
                }
                else
                {
                    // With an item type, the service type must be linked through q2. The service
                    // level restriction comes from q1, which sits inside q2.
                    serviceTypeQuery3.Where(
                                            serviceTypeQuery3.IdRateServiceType.In(serviceTypeRowQuery2),
                                            serviceTypeQuery3.IdRateSchedule == helper.IdRateSchedule,
                                            serviceTypeQuery3.RateServiceTypeStatus == (int)RateServiceTypeStatus.Active
                                            );
                }
                #endregion
                
                // Fallback chain when nothing matched: first a title match on the description,
                // then the level's default service type. For rows with no item type, the title
                // query repeats the one above.
                if(serviceTypeQuery3.GetRecordCount() <= 0)
                {
                    string description = row.Description;
                    if (input.IdClient == DortaNix.Common.Consts.MideRioIdClient)
                    {
                        if (description.StartsWith("Loading Hours"))
                        {
                            description = description.Replace("Loading ", "");
                        }
                    }

                    serviceTypeQuery3 = new RateServiceTypeQuery("q3");
                    serviceTypeQuery3.Where(serviceTypeQuery3.RateServiceTypeTitle == description, 
                                        serviceTypeQuery3.IdRateSchedule == helper.IdRateSchedule,
                                        serviceTypeQuery3.RateServiceTypeStatus == (int)RateServiceTypeStatus.Active,
                                        serviceTypeQuery3.IdRateServiceLevel == serviceLevel.IdRateServiceLevel);

                    if (serviceTypeQuery3.GetRecordCount() > 0)
                    {
                        rateCalcLogicHelper.FreightItemName = row.Description;
                    }
                    else
                    {
                        // Last resort: the active default service type of this schedule and level.
                        serviceTypeQuery3 = new RateServiceTypeQuery("q3");
                        serviceTypeQuery3.Where(serviceTypeQuery3.IdRateSchedule == helper.IdRateSchedule,
                                            serviceTypeQuery3.IdRateServiceLevel == serviceLevel.IdRateServiceLevel,
                                            serviceTypeQuery3.RateServiceTypeStatus == (int)RateServiceTypeStatus.Active,
                                            serviceTypeQuery3.RateServiceTypeDefault == true);

                        // Set as soon as the default is tried, even if no default service type
                        // exists.
                        rateResult.IsDefaultFreightType = true;                                            
                    }
                }

                // A row that ends with no service type is left out of the summaries and out of
                // AdhocLookupForLong. In the second pass it falls back to a summary built from the
                // row alone, under service type id 0.
                if (serviceTypeQuery3.GetRecordCount() > 0)
                {
                    // OverrideFreightTypeStart records that an override chain was followed.
                    // OverrideFreightTypeId ends up as the service type the row is priced under.
                    bool OverrideFreightTypeStart = false;
                    long OverrideFreightTypeId = 0;

                    serviceTypeQuery3.Select(serviceTypeQuery3.IdRateServiceType,
                                             serviceTypeQuery3.RateServiceOverrideIdRateServiceType,
                                             serviceTypeQuery3.RateServiceTypeDataFilter,
                                             serviceTypeQuery3.RateServiceOverrideValueChanges,
                                             serviceTypeQuery3.RateServiceTypeDefaultCubicConversion);
                    var serviceType = new BusinessObjects.RateServiceTypeCollection();
                    // Loads only the selected columns, which include the override settings and
                    // override target read below.
                    serviceType.Load(serviceTypeQuery3);

                    if (serviceType.Count > 0)
                    {
                        // RateServiceOverrideValueChanges holds a serialised settings object. A
                        // null result is replaced with defaults, whose zero values apply no
                        // override.
                        var overrideValues = serviceType[0].RateServiceOverrideValueChanges.Deserialize<RateServiceOverrideValueChangesDto>();
                        if (overrideValues == null)
                            overrideValues = new RateServiceOverrideValueChangesDto();

                        // Swaps directly to another service type of the same schedule; the status
                        // of that type is not checked. When it exists, its non-zero multipliers
                        // replace this line's defaults. For example, a RawQtyMultiCalculatedValue
                        // of 2 doubles the quantity this line adds to its summary.
                        if (overrideValues.RateOverrideIdRateServiceType > 0 && overrideValues.RateOverrideIdRateServiceType != serviceType[0].IdRateServiceType)
                        {
                            var swapServiceTypeQuery = new RateServiceTypeQuery();
                            swapServiceTypeQuery.Where(
                                                       swapServiceTypeQuery.IdRateServiceType == overrideValues.RateOverrideIdRateServiceType,
                                                       swapServiceTypeQuery.IdRateSchedule == helper.IdRateSchedule
                                );
                            var swapServiceType = new BusinessObjects.RateServiceTypeCollection();
                            swapServiceType.Load(swapServiceTypeQuery);

                            if (swapServiceType.Count > 0)
                            {
                                serviceType = swapServiceType;
                                if (overrideValues.RateMultiCalculatedValue != 0 && adHocRateMultiLookup.ContainsKey(lineKey))
                                    adHocRateMultiLookup[lineKey] = overrideValues.RateMultiCalculatedValue;
                                if (overrideValues.RawQtyMultiCalculatedValue != 0 && adHocLookup.ContainsKey(lineKey))
                                    adHocLookup[lineKey] = overrideValues.RawQtyMultiCalculatedValue;
                                if (overrideValues.CubicMultiOverrideValue != 0 && adHocLookupCubicMulti.ContainsKey(lineKey))
                                    adHocLookupCubicMulti[lineKey] = overrideValues.CubicMultiOverrideValue;
                                if (overrideValues.MinBaseQtyOverrideValue != 0 && adHocMinBaseQtyLookup.ContainsKey(lineKey))
                                    adHocMinBaseQtyLookup[lineKey] = overrideValues.MinBaseQtyOverrideValue;
                            }
                        }

                        // processedTypes holds every type visited, so the chain below ends even if
                        // overrides point back to an earlier type.
                        OverrideFreightTypeId = serviceType[0].IdRateServiceType;
                        List<long> processedTypes = new List<long> { OverrideFreightTypeId };

                        //there may be more upstream types...
                        while (serviceType.Count > 0 && (serviceType[0].RateServiceOverrideIdRateServiceType ?? 0) > 0 && !processedTypes.Contains(serviceType[0].RateServiceOverrideIdRateServiceType ?? 0))
                        {
                            //store it for further use
                            processedTypes.Add(serviceType[0].RateServiceOverrideIdRateServiceType ?? 0);
                            // The next target is added to processedTypes before each step. The
                            // loop therefore ends when OverrideRateServiceType returns false, when
                            // the target is inactive (the same type is tested again and its target
                            // is already processed), or when the reload finds nothing.
                            if (OverrideRateServiceType(serviceType[0], rateResult, rateCalcLogicHelper))
                            {
                                //track changes
                                var overrideValues1 = serviceType[0].RateServiceOverrideValueChanges.Deserialize<RateServiceOverrideValueChangesDto>();
                                if (overrideValues1 == null)
                                    overrideValues1 = new RateServiceOverrideValueChangesDto();

                                // DivideQtyByValue rescales the row's quantity in place. The
                                // result is rounded as configured and is never below 1; for
                                // example, Qty 10 divided by 4 gives 2.5 before rounding. The
                                // changed quantity also changes this row's later keys.
                                if (overrideValues1.DivideQtyByValue > 0)
                                {
                                    var qty = HelperMethods.RoundDecimal(row.Qty / overrideValues1.DivideQtyByValue, overrideValues1.DivideQtyByValueRound);
                                    if (qty <= 0)
                                        qty = 1;
                                    row.Qty = qty;
                                }

                                // The target must be active, in any schedule, to be followed. It
                                // is then reloaded restricted to this schedule. An empty reload
                                // ends the chain, with OverrideFreightTypeId already moved to the
                                // target.
                                var swapServiceTypeQuery = new RateServiceTypeQuery();
                                swapServiceTypeQuery.Where(
                                                             swapServiceTypeQuery.IdRateServiceType == (serviceType[0].RateServiceOverrideIdRateServiceType ?? 0),
                                                             swapServiceTypeQuery.RateServiceTypeStatus == (int)RateServiceTypeStatus.Active
                                      );
                                if (swapServiceTypeQuery.GetRecordCount() > 0)
                                {
                                    OverrideFreightTypeId = serviceType[0].RateServiceOverrideIdRateServiceType ?? 0;
                                    serviceType = new BusinessObjects.RateServiceTypeCollection();

                                    swapServiceTypeQuery = new RateServiceTypeQuery("q3");
                                    swapServiceTypeQuery.Where(
                                                               swapServiceTypeQuery.IdRateServiceType == OverrideFreightTypeId,
                                                               swapServiceTypeQuery.IdRateSchedule == helper.IdRateSchedule,
                                                               swapServiceTypeQuery.RateServiceTypeStatus == (int)RateServiceTypeStatus.Active
                                        );
                                    serviceType.Load(swapServiceTypeQuery);
                                    // From here on the item type is taken from the final service
                                    // type rather than from the row.
                                    OverrideFreightTypeStart = true;
                                }
                            }
                        }
                        
                        //track upstream changes
                        if (OverrideFreightTypeStart && OverrideFreightTypeId > 0)
                        {
                            BusinessObjects.RateServiceType rst = new BusinessObjects.RateServiceType();
                            rst.LoadByPrimaryKey(OverrideFreightTypeId);
                            var overrideValues1 = rst.RateServiceOverrideValueChanges.Deserialize<RateServiceOverrideValueChangesDto>();
                            if (overrideValues1 == null)
                            {
                                overrideValues1 = new RateServiceOverrideValueChangesDto();
                            }

                            if (overrideValues1.RateOverrideIdRateServiceType > 0 && overrideValues1.RateOverrideIdRateServiceType != OverrideFreightTypeId)
                            {
                                if (overrideValues1.RateMultiCalculatedValue != 0 && adHocRateMultiLookup.ContainsKey(lineKey))
                                    adHocRateMultiLookup[lineKey] = overrideValues1.RateMultiCalculatedValue;
                                if (overrideValues1.RawQtyMultiCalculatedValue != 0 && adHocLookup.ContainsKey(lineKey))
                                    adHocLookup[lineKey] = overrideValues1.RawQtyMultiCalculatedValue;
                                if (overrideValues1.CubicMultiOverrideValue != 0 && adHocLookupCubicMulti.ContainsKey(lineKey))
                                    adHocLookupCubicMulti[lineKey] = overrideValues1.CubicMultiOverrideValue;
                                if (overrideValues1.MinBaseQtyOverrideValue != 0 && adHocMinBaseQtyLookup.ContainsKey(lineKey))
                                    adHocMinBaseQtyLookup[lineKey] = overrideValues1.MinBaseQtyOverrideValue;
                                OverrideFreightTypeId = overrideValues1.RateOverrideIdRateServiceType;
                            }
                        }
                    }


                    // The first row to reach a service type creates its summary and fixes its item
                    // type. Later rows mapped to the same type only add their measures.
                    if (!idServiceTypeItemSummaryData.ContainsKey(OverrideFreightTypeId))
                    {
                        var itemTypeSummary = new ItemTypeSummaryRowDto();

                        //default to the row data
                        if (row.IdItemType <= 0 || OverrideFreightTypeStart)
                        {
                            var serviceTypeItemTypeQuery = new RateServiceTypeRowQuery();
                            serviceTypeItemTypeQuery.Where(
                                serviceTypeItemTypeQuery.IdRateServiceType == OverrideFreightTypeId,
                                serviceTypeItemTypeQuery.RateServiceTypeRowStatus == (int)RateServiceTypeRowStatus.Active,
                                serviceTypeItemTypeQuery.IdItemType.IsNotNull(),
                                serviceTypeItemTypeQuery.IdItemType > 0);
                            var serviceTypeRowItemType = new BusinessObjects.RateServiceTypeRowCollection();
                            serviceTypeRowItemType.Load(serviceTypeItemTypeQuery);
                            if (serviceTypeRowItemType.Count > 0)
                            {
                                row.IdItemType = serviceTypeRowItemType[0].IdItemType ?? 0;
                            }
                        }

                        // If no such row exists, the summary keeps the row's own item type, which
                        // may be 0.
                        itemTypeSummary.IdItemType = row.IdItemType;
                        idServiceTypeItemSummaryData.Add(OverrideFreightTypeId, itemTypeSummary);
                    }
                    // lineKey2 drops the item type and uses the row's current quantity. The second
                    // pass looks rows up with a key built the same way.
                    string lineKey2 = helper.IdRateSchedule.ToString() + serviceLevel.IdRateServiceLevel.ToString() + row.Qty.ToString() + row.Description + row.Weight.ToString() + row.Length.ToString() + row.Width.ToString() + row.Height.ToString() + row.CubicQty.ToString();
                    // input is shared request state. The lock keeps the check and the add
                    // together, so the first row with a given key keeps its service type.
                    lock (input)
                    {
                        if (!input.AdhocLookupForLong.ContainsKey(lineKey2))
                        {
                            input.AdhocLookupForLong.Add(lineKey2, OverrideFreightTypeId);
                        }
                    }
                    // Quantity is scaled by the line's quantity multiplier, so 3 items with a
                    // multiplier of 2 add 6. Weight and cubic (L × W × H × CubicQty) are added
                    // unscaled.
                    var itemSummaryData = idServiceTypeItemSummaryData[OverrideFreightTypeId];
                    itemSummaryData.Weight += row.Weight;
                    if (adHocLookup.ContainsKey(lineKey))
                    {
                        itemSummaryData.Qty += adHocLookup[lineKey] * row.Qty;
                    }
                    else
                    {
                        itemSummaryData.Qty += row.Qty;
                    }
                    itemSummaryData.Cubic += row.Length * row.Width * row.Height * row.CubicQty;
                    // Copied from the request now. A later distance or time lookup writes to the
                    // request, not to these fields.
                    itemSummaryData.DistanceTravelled = input.DistanceTravelled;
                    itemSummaryData.TimeTravelled = input.TimeTravelled;
                    // The multipliers are also kept under the line's current quantity, which the
                    // second pass keys on.
                    string lineKeyQty = row.IdItemTypeOrg.ToString() + lineKey2;
                    // Differs only when DivideQtyByValue rescaled row.Qty; otherwise both keys are
                    // the same string.
                    if (lineKeyQty != lineKey && adHocLookup.ContainsKey(lineKey))
                    {
                        adHocLookup[lineKeyQty] = adHocLookup[lineKey];
                        adHocRateMultiLookup[lineKeyQty] = adHocRateMultiLookup[lineKey];
                        adHocLookupCubicMulti[lineKeyQty] = adHocLookupCubicMulti[lineKey];
                        adHocMinBaseQtyLookup[lineKeyQty] = adHocMinBaseQtyLookup[lineKey];
                    }
                }
            }

            //now see if some of the item rows need merging...
            var newSummaryDictionary = new Dictionary<string, ItemTypeSummaryRowDto>();

            // countRows is the 1-based position of the row being priced. Several steps run only
            // for the first row, so they apply once per service level.
            int countRows = 0;
            // Caches service types by id across both inner loops, so each is loaded at most once
            // per call. Ids that fail to load are not cached and are tried again.
            Dictionary<long, BusinessObjects.RateServiceType> svcTypeCubicDefaults = new Dictionary<long, BusinessObjects.RateServiceType>();
            // Second pass: for each row, finds its summary and route prices, adjusts weights, then
            // adds charges for the matching price bands.
            foreach (RateServiceRequestRowDto row in input.List)
            {
                string lineKey = row.IdItemTypeOrg.ToString() + helper.IdRateSchedule.ToString() + serviceLevel.IdRateServiceLevel.ToString() + row.Qty.ToString() + row.Description + row.Weight.ToString() + row.Length.ToString() + row.Width.ToString() + row.Height.ToString() + row.CubicQty.ToString();

                countRows += 1;
                // Multipliers are read with the key built from the current quantity. This is why
                // the first pass also copied them under that key.
                decimal rateMultiplier = 1;
                decimal qtyMultiplier = 1;
                if (adHocRateMultiLookup.ContainsKey(lineKey))
                {
                    rateMultiplier = adHocRateMultiLookup[lineKey];
                }
                if (adHocLookup.ContainsKey(lineKey))
                {
                    qtyMultiplier = adHocLookup[lineKey];
                }

                // forceIdServiceType is the service type chosen in the first pass, or 0 when the
                // row got none.
                long forceIdServiceType = 0;

                string lineKey2 = helper.IdRateSchedule.ToString() + serviceLevel.IdRateServiceLevel.ToString() + row.Qty.ToString() + row.Description + row.Weight.ToString() + row.Length.ToString() + row.Width.ToString() + row.Height.ToString() + row.CubicQty.ToString();
                if (input.AdhocLookupForLong.ContainsKey(lineKey2))
                {
                    forceIdServiceType = input.AdhocLookupForLong[lineKey2];
                }

                ItemTypeSummaryRowDto itemSummaryData = new ItemTypeSummaryRowDto();
                // Every row mapped to the same type gets the same shared summary. Key is
                // overwritten with this row's lineKey2 and is used later to find which rows belong
                // to that summary.
                if (idServiceTypeItemSummaryData.ContainsKey(forceIdServiceType))
                {
                    itemSummaryData = idServiceTypeItemSummaryData[forceIdServiceType];
                    itemSummaryData.Key = lineKey2;
                }
                else
                {

                    // Rows with no service type are priced from their own scaled quantity and
                    // weight; cubic keeps its default.
                    itemSummaryData = new ItemTypeSummaryRowDto()
                    {
                        Qty = row.Qty * qtyMultiplier,
                        Weight = row.Weight,
                    };
                }

                // Routes are matched on the rating zones, not on the zones reported in the result.
                // With AllowReverseRouteLookup, a route defined in the opposite direction is used
                // when none exists in the given direction.
                var serviceTypeRoute = new RateServiceRouteQuery("q4");
                serviceTypeRoute.Where(serviceTypeRoute.IdRateServiceType == forceIdServiceType,
                    serviceTypeRoute.FromIdZone == helper.FromIdZoneRating,
                    serviceTypeRoute.ToIdZone == helper.ToIdZoneRating,
                    serviceTypeRoute.RateServiceRouteStatus == (int)RateServiceRouteStatus.Active);
                if (serviceTypeRoute.GetRecordCount() <= 0 && input.AllowReverseRouteLookup)
                {
                    serviceTypeRoute = new RateServiceRouteQuery("q4");
                    serviceTypeRoute.Where(serviceTypeRoute.IdRateServiceType == forceIdServiceType,
                        serviceTypeRoute.FromIdZone == helper.ToIdZoneRating,
                        serviceTypeRoute.ToIdZone == helper.FromIdZoneRating,
                        serviceTypeRoute.RateServiceRouteStatus == (int)RateServiceRouteStatus.Active);
                }

                // Narrows the route query to its ids so it can serve as the price subquery.
                serviceTypeRoute.Select(serviceTypeRoute.IdRateServiceRoute);

                var rateServiceRoutesQuery = new RateServicePriceQuery("q5");
                rateServiceRoutesQuery.Where(rateServiceRoutesQuery.IdRateServiceRoute.In(serviceTypeRoute),
                                             rateServiceRoutesQuery.RateServicePriceStatus == (int)RateServicePriceStatus.Active
                                            );
                // Active prices on the matched routes are ordered with the highest cubic
                // conversion first.
                rateServiceRoutesQuery.OrderBy(rateServiceRoutesQuery.RateCubicConversion.Descending);

                var rateServiceRoutesRS = new BusinessObjects.RateServicePriceCollection();
                rateServiceRoutesRS.Load(rateServiceRoutesQuery);

                // The freight name now comes from the summary's item type rather than the row's.
                rateCalcLogicHelper.FreightItemName = ItemTypeHelper.GetItemTypeTitle(itemSummaryData.IdItemType);
                // Each item type is listed once, so FreightItemNameList holds distinct titles
                // across all rows of the request.
                List<long> processedItemTypes = new List<long>();
                rateCalcLogicHelper.FreightItemNameList = new List<string>();

                // This inner loop over every row runs on each outer row. Its weight adjustment
                // only acts on the first outer row.
                foreach (RateServiceRequestRowDto listRow in input.List)
                {
                    // The weight adjustment needs a rate that prices by merged summary rather than
                    // per row, and at least one route price.
                    if (countRows == 1 && helper.Rate != null && helper.Rate.RateCalcPricePerItemRow != true)
                    {
                        if (rateServiceRoutesRS.Count > 0)
                        {
                            // Same format as lineKey, built for the row of the inner loop.
                            string lineKey3 = listRow.IdItemTypeOrg.ToString() + helper.IdRateSchedule.ToString() + serviceLevel.IdRateServiceLevel.ToString() + listRow.Qty.ToString() + listRow.Description + listRow.Weight.ToString() + listRow.Length.ToString() + listRow.Width.ToString() + listRow.Height.ToString() + listRow.CubicQty.ToString();
                            decimal weightUsed = 0;

                            // Across all route prices, this finds the largest price cubic
                            // conversion, the largest service type default conversion and the
                            // largest minimum weight per item.
                            decimal maxRateCubicPerItem = 0;
                            decimal maxDefaultCubicPerItem = 0;
                            decimal minRateMinQtyPerItem = 0;

                            foreach (var item in rateServiceRoutesRS)
                            {
                                if (item.RateCubicConversion.GetValueOrDefault(0) > maxRateCubicPerItem)
                                {
                                    maxRateCubicPerItem = item.RateCubicConversion.GetValueOrDefault(0);
                                }
                                // Minimum weight per item is the largest across the price rows.
                                if (item.RateServicePriceMinWeightQtyPerItem.GetValueOrDefault(0) > minRateMinQtyPerItem)
                                    minRateMinQtyPerItem = item.RateServicePriceMinWeightQtyPerItem.GetValueOrDefault(0);

                                // The service type's default conversion is only a fallback, used
                                // when no price has its own conversion above 0.
                                if (!svcTypeCubicDefaults.ContainsKey(item.IdRateServiceType.GetValueOrDefault(0)))
                                {
                                    var svcType = new BusinessObjects.RateServiceType();
                                    if (svcType.LoadByPrimaryKey(item.IdRateServiceType.GetValueOrDefault(0)))
                                    {
                                        svcTypeCubicDefaults.Add(item.IdRateServiceType.GetValueOrDefault(0), svcType);
                                    }
                                }


                                if (svcTypeCubicDefaults.ContainsKey(item.IdRateServiceType.GetValueOrDefault(0)))
                                {
                                    decimal defCbCm = svcTypeCubicDefaults[item.IdRateServiceType.GetValueOrDefault(0)].RateServiceTypeDefaultCubicConversion.GetValueOrDefault(0);
                                    if (defCbCm > maxDefaultCubicPerItem)
                                        maxDefaultCubicPerItem = defCbCm;
                                }
                            }
                          

                            // A non-zero per-line minimum from the override settings replaces the
                            // largest price minimum.
                            if (adHocMinBaseQtyLookup.ContainsKey(lineKey3) && adHocMinBaseQtyLookup[lineKey3] != 0)
                            {
                                minRateMinQtyPerItem = adHocMinBaseQtyLookup[lineKey3];
                            }

                            if (helper.Rate != null)
                            {
                                // For cubic-per-row rates, the conversion is the price conversion,
                                // else the service type default, and a non-zero line override wins
                                // over both. The value is written back so later weight pricing of
                                // this line uses the same conversion.
                                if (helper.Rate.RateCalcCubicPerItemRow == true)
                                {
                                    if (maxRateCubicPerItem <= 0)
                                    {
                                        maxRateCubicPerItem = maxDefaultCubicPerItem;
                                    }

                                    if (adHocLookupCubicMulti.ContainsKey(lineKey3) && adHocLookupCubicMulti[lineKey3] != 0)
                                    {
                                        maxRateCubicPerItem = adHocLookupCubicMulti[lineKey3];
                                    }
                                    // Only a negative line override can be below 0 here; it is
                                    // treated as 0.
                                    if (maxRateCubicPerItem < 0)
                                        maxRateCubicPerItem = 0;

                                    if (adHocLookupCubicMulti.ContainsKey(lineKey3))
                                        adHocLookupCubicMulti[lineKey3] = maxRateCubicPerItem;

                                }
                            }


                            // Cubic weight is volume times conversion. For example, 1.2 × 0.8 ×
                            // 0.5 with CubicQty 2 gives 0.96, and at a conversion of 250 that
                            // becomes 240.
                            var cubicWeight = listRow.Length * listRow.Width * listRow.Height * listRow.CubicQty *
                                              maxRateCubicPerItem;


                            if (helper.Rate != null)
                            {
                                // Cubic weight only counts when it exceeds the row's dead weight.
                                // With 240 against 100, the row is charged on 240. The conversion
                                // is recorded on the row and appended to the summary's
                                // pipe-separated cubic note.
                                if (helper.Rate.RateCalcCubicPerItemRow == true)
                                {
                                    if (cubicWeight > listRow.Weight)
                                    {
                                        weightUsed = cubicWeight;
                                        listRow.AddCubicMulti(helper.IdRateSchedule, serviceLevel.IdRateServiceLevel,
                                            maxRateCubicPerItem);
                                        if (!itemSummaryData.ForceCubicNote.Contains(maxRateCubicPerItem.TrimZeroWithMinMax(0,0)))
                                            itemSummaryData.ForceCubicNote += (itemSummaryData.ForceCubicNote == string.Empty ? "" : "|") + maxRateCubicPerItem.TrimZeroWithMinMax(0, 0);
                                    }
                                }
                            }

                            // The minimum is checked per item, against the larger of dead and
                            // cubic weight divided by quantity. A quantity of 0 leaves the weight
                            // undivided.
                            decimal newWeight = listRow.Weight;
                            if (weightUsed > newWeight)
                            {
                                newWeight = weightUsed;
                            }
                            if (listRow.Qty != 0)
                                newWeight = newWeight / listRow.Qty;
                            // Example: Qty 4 weighing 20 with a minimum of 10 per item gives 5 per
                            // item, which is below 10. weightUsed becomes 40 and the min-weight
                            // note is set. A cubic weight above 40 would still win.
                            if (minRateMinQtyPerItem > 0 && minRateMinQtyPerItem > newWeight)
                            {
                                newWeight = minRateMinQtyPerItem;
                                weightUsed = newWeight * listRow.Qty;
                                if (weightUsed > listRow.Weight)
                                {
                                    if (helper.Rate != null)
                                    {
                                        if (helper.Rate.RateCalcCubicPerItemRow == true)
                                        {
                                            if (cubicWeight > weightUsed)
                                            {
                                                weightUsed = cubicWeight;
                                                listRow.AddCubicMulti(helper.IdRateSchedule, serviceLevel.IdRateServiceLevel,
                                                    maxRateCubicPerItem);
                                                if (!itemSummaryData.ForceCubicNote.Contains(maxRateCubicPerItem.TrimZeroWithMinMax(0, 0)))
                                                    itemSummaryData.ForceCubicNote += (itemSummaryData.ForceCubicNote == string.Empty ? "" : "|") + maxRateCubicPerItem.TrimZeroWithMinMax(0, 0);
                                            }

                                        }
                                    }

                                    itemSummaryData.ForceMinWeightNote = true;
                                }
                            }

                            // A weightUsed of 0 means neither cubic nor minimum weight raised the
                            // row, so no summary changes.
                            if (weightUsed > 0)
                            {
                                listRow.AddWeightUsed(helper.IdRateSchedule, serviceLevel.IdRateServiceLevel, weightUsed);
                                // The increase goes to the summary the row was mapped to in the
                                // first pass, or, for the current row, to its own summary. A row
                                // with neither is not adjusted. In the example above, 40 − 20 = 20
                                // is added.
                                ItemTypeSummaryRowDto listRowSummary = listRow == row ? itemSummaryData : null;
                                string listRowKey2 = helper.IdRateSchedule.ToString() + serviceLevel.IdRateServiceLevel.ToString() + listRow.Qty.ToString() + listRow.Description + listRow.Weight.ToString() + listRow.Length.ToString() + listRow.Width.ToString() + listRow.Height.ToString() + listRow.CubicQty.ToString();
                                if (input.AdhocLookupForLong.ContainsKey(listRowKey2) && idServiceTypeItemSummaryData.ContainsKey(input.AdhocLookupForLong[listRowKey2]))
                                {
                                    listRowSummary = idServiceTypeItemSummaryData[input.AdhocLookupForLong[listRowKey2]];
                                }
                                // Only the increase over dead weight is added, because the row's
                                // summary already holds the row's dead weight.
                                if (listRowSummary != null)
                                    listRowSummary.Weight += weightUsed - listRow.Weight;
                            }
                        }
                    }
                    // Runs for every row, whether or not its weight was adjusted.
                    if (!processedItemTypes.Contains(listRow.IdItemType))
                    {
                        processedItemTypes.Add(listRow.IdItemType);
                        rateCalcLogicHelper.FreightItemNameList.Add(ItemTypeHelper.GetItemTypeTitle(listRow.IdItemType));
                    }
                }

                // now give the rate engine an itemtype summary 
                // that is based on service level and item type 
                rateCalcLogicHelper.QtySingleItemRow = itemSummaryData.Qty;
                rateCalcLogicHelper.WeightSingleItemRow = itemSummaryData.Weight;
                rateCalcLogicHelper.CubicSingleItemRow = itemSummaryData.Cubic;
                rateCalcLogicHelper.LengthSingleItemRow = row.Length;
                rateCalcLogicHelper.WidthSingleItemRow = row.Width;
                rateCalcLogicHelper.HeightSingleItemRow = row.Height;
                // The line quantity given to filters is scaled by the line's quantity multiplier;
                // the weight stays the raw row weight.
                rateCalcLogicHelper.QtySingleLineItemRow = row.Qty * qtyMultiplier;
                rateCalcLogicHelper.WeightSingleLineItemRow = row.Weight;

                rateCalcLogicHelper.CubicQtySingleLineItemRow = row.CubicQty;
                rateCalcLogicHelper.ServiceLevel = serviceLevel.RateServiceLevelTitle;
                rateCalcLogicHelper.ItemRowDescription = row.Description;



                // this is where we do the rate calc 
                foreach (var serviceRoute in rateServiceRoutesRS)
                {
                    // Each price's logic filter is evaluated against the values just set. A price
                    // that fails is skipped for this row only.
                    if (!UseRateServiceRate(serviceRoute.RateServicePriceLogicFilter, rateResult, rateCalcLogicHelper))
                    {
                        continue;
                    }
                    // Minimum weight per item for per-row pricing: the price's value, unless the
                    // line has a non-zero override.
                    decimal maxRateMinQtyPerItem = serviceRoute.RateServicePriceMinWeightQtyPerItem.GetValueOrDefault(0);
                    if (adHocMinBaseQtyLookup.ContainsKey(lineKey) && adHocMinBaseQtyLookup[lineKey] != 0)
                    {
                        maxRateMinQtyPerItem = adHocMinBaseQtyLookup[lineKey];
                    }

                    // Working summaries are cloned per price and item type, so rows of the same
                    // item type share progressive counters and flags for a price. Per-row rates
                    // key by row position instead, which gives each row its own working summary.
                    string uniqueSummaryKey = Convert.ToString(serviceRoute.IdRateServicePrice) + "|" + itemSummaryData.IdItemType;

                    if (helper.Rate != null)
                    {
                        // Per-row pricing resets the summary to this row's own measures. It then
                        // applies the minimum weight per item, which cubic weight may raise
                        // further.
                        if (helper.Rate.RateCalcPricePerItemRow == true)
                        {
                            uniqueSummaryKey = Convert.ToString(serviceRoute.IdRateServicePrice) + "|" + countRows;
                            itemSummaryData.Qty = row.Qty;
                            itemSummaryData.Weight = row.Weight;
                            itemSummaryData.Cubic = row.CubicQty * row.Length * row.Width * row.Height;

                            // Example: weight 30 for Qty 3 is 10 per item. With a minimum of 15
                            // the row is charged 45, or its cubic weight if that is higher, and
                            // the min-weight note is set.
                            decimal minQty = row.Weight;
                            if (row.Qty != 0)
                                minQty = minQty / row.Qty;
                            if (maxRateMinQtyPerItem > 0 && maxRateMinQtyPerItem > minQty)
                            {
                                minQty = maxRateMinQtyPerItem;
                                var wt = minQty * row.Qty;
                                if (wt > row.Weight)
                                {
                                    // The price conversion falls back to the summary's service
                                    // type conversion when null. A non-zero line override replaces
                                    // both, and negatives are treated as 0.
                                    var defCbCm = serviceRoute.RateCubicConversion.GetValueOrDefault(itemSummaryData.RateServiceTypeCubicMulti);
                                    if (adHocLookupCubicMulti.ContainsKey(lineKey) &&
                                        adHocLookupCubicMulti[lineKey] != 0)
                                    {
                                        defCbCm = adHocLookupCubicMulti[lineKey];

                                    }
                                    if (defCbCm < 0)
                                        defCbCm = 0;
                                    var cubicMax = row.Length * row.Width * row.Height * row.CubicQty * defCbCm;
                                    if (cubicMax > wt)
                                    {
                                        row.AddCubicMulti(helper.IdRateSchedule, serviceLevel.IdRateServiceLevel, defCbCm);
                                        wt = cubicMax;
                                        if (!itemSummaryData.ForceCubicNote.Contains(defCbCm.TrimZeroWithMinMax(0, 0)))
                                            itemSummaryData.ForceCubicNote += (itemSummaryData.ForceCubicNote == string.Empty ? "" : "|") + defCbCm.TrimZeroWithMinMax(0, 0);
                                    }
                                    itemSummaryData.ForceMinWeightNote = true;
                                    itemSummaryData.Weight = wt;
                                }
                            }
                        }
                    }
                    if (!newSummaryDictionary.ContainsKey(uniqueSummaryKey))
                    {
                        // The first row for a price and item type pair stores a clone. Later rows
                        // reuse that clone, so the changes below do not touch the merged summaries
                        // of the first pass.
                        newSummaryDictionary.Add(uniqueSummaryKey, itemSummaryData.Clone());
                    }
                    itemSummaryData = newSummaryDictionary[uniqueSummaryKey];

                    // A price with no type set is treated as a flat rate.
                    RateServicePriceType rateType = (RateServicePriceType)(serviceRoute.RateServicePriceType ?? (int)RateServicePriceType.FlatRate);
                    // A value of -1 marks defaults not yet loaded for this working summary. For a
                    // weight price they are loaded once, because CubicWeightEquilvalent is then
                    // set to 0. For a qty price they are loaded whenever the pro-rata weight is
                    // still -1.
                    if ((rateType == RateServicePriceType.WeightRate && itemSummaryData.CubicWeightEquilvalent == -1)
                        || (rateType == RateServicePriceType.QtyRate && itemSummaryData.ProRataAgainstWeight == -1))
                    {
                        if (!svcTypeCubicDefaults.ContainsKey(serviceRoute.IdRateServiceType.GetValueOrDefault(0)))
                        {
                            var svcType = new BusinessObjects.RateServiceType();
                            if (svcType.LoadByPrimaryKey(serviceRoute.IdRateServiceType.GetValueOrDefault(0)))
                            {
                                svcTypeCubicDefaults.Add(serviceRoute.IdRateServiceType.GetValueOrDefault(0), svcType);
                            }
                        }


                        if (svcTypeCubicDefaults.ContainsKey(serviceRoute.IdRateServiceType.GetValueOrDefault(0)))
                        {
                            var svcType = svcTypeCubicDefaults[serviceRoute.IdRateServiceType.GetValueOrDefault(0)];
                            // The service type supplies the fallback cubic conversion and pro-rata
                            // limits. A null stored value becomes 0, which disables that limit
                            // later.
                            itemSummaryData.RateServiceTypeCubicMulti = svcType.RateServiceTypeDefaultCubicConversion.GetValueOrDefault(0);
                            itemSummaryData.ProRataAgainstWeight = svcType.RateServiceTypeProRataDefault.GetValueOrDefault(0);
                            itemSummaryData.ProRataAgainstHeight = svcType.RateServiceTypeProRataHeightDefault.GetValueOrDefault(0);
                            itemSummaryData.ProRataAgainstXY = svcType.RateServiceTypeProRataXYDefault.GetValueOrDefault(0);

                        }
                        itemSummaryData.CubicWeightEquilvalent = 0;

                        if (helper.Rate != null)
                        {
                            if (helper.Rate.RateCalcCubicPerItemRow == true)
                            {
                                // Applies to merged pricing with cubic per row when no minimum
                                // weight was forced. The summary weight is recomputed from every
                                // row sharing this summary's Key: each row contributes its cubic
                                // weight if that is larger than its dead weight, otherwise its
                                // dead weight.
                                if (helper.Rate.RateCalcPricePerItemRow != true && itemSummaryData.ForceMinWeightNote == false)
                                {
                                    decimal defCbCm = serviceRoute.RateCubicConversion.GetValueOrDefault(itemSummaryData.RateServiceTypeCubicMulti);
                                    if(defCbCm < 0)
                                        defCbCm = 0;
                                    decimal multCubic = defCbCm;
                                    decimal multWeight = 0;
                                    bool doMultCalcValue = false;
                                    // Example at a conversion of 250: a row of volume 0.5 weighing
                                    // 50 adds 125, and a row of volume 0.1 weighing 40 adds 40, so
                                    // the summary weight becomes 165.
                                    foreach (var rowTest in input.List)
                                    {
                                        defCbCm = multCubic;
                                        long forceIdServiceType2 = 0;

                                        var lineKey2TestLong = helper.IdRateSchedule.ToString() + serviceLevel.IdRateServiceLevel.ToString() + rowTest.Qty.ToString() + rowTest.Description + rowTest.Weight.ToString() + rowTest.Length.ToString() + rowTest.Width.ToString() + rowTest.Height.ToString() + rowTest.CubicQty.ToString();
                                        var lineKey2Test = rowTest.IdItemTypeOrg.ToString() + lineKey2TestLong;
                                        // A non-zero per-line conversion replaces the price
                                        // conversion for that row only. defCbCm is reset to the
                                        // price value at the start of each row.
                                        if (adHocLookupCubicMulti.ContainsKey(lineKey2Test) && adHocLookupCubicMulti[lineKey2Test] != 0)
                                        {
                                            defCbCm = adHocLookupCubicMulti[lineKey2Test];
                                        }
                                        if (input.AdhocLookupForLong.ContainsKey(lineKey2TestLong))
                                        {
                                            forceIdServiceType2 = input.AdhocLookupForLong[lineKey2TestLong];
                                        }

                                        // Only rows whose mapped summary carries the same Key as
                                        // the working summary are counted.
                                        if (idServiceTypeItemSummaryData.ContainsKey(forceIdServiceType2) && idServiceTypeItemSummaryData[forceIdServiceType2].Key == itemSummaryData.Key)
                                        {

                                            var cubicRow = rowTest.Length * rowTest.Width * rowTest.Height *
                                                           rowTest.CubicQty;
                                            if ((cubicRow * defCbCm) > rowTest.Weight)
                                            {

                                                doMultCalcValue = true;
                                                multWeight += cubicRow * defCbCm;

                                            }
                                            else
                                            {
                                                multWeight += rowTest.Weight;
                                            }
                                           
                                        }

                                    }

                                    // The weight is replaced, not added to, and only when at least
                                    // one row's cubic weight won.
                                    if (doMultCalcValue && multWeight > 0)
                                    {
                                        row.AddCubicMulti(helper.IdRateSchedule, serviceLevel.IdRateServiceLevel,defCbCm);
                                        itemSummaryData.Weight = multWeight;
                                        if (!itemSummaryData.ForceCubicNote.Contains(defCbCm.TrimZeroWithMinMax(0,0)))
                                            itemSummaryData.ForceCubicNote += (itemSummaryData.ForceCubicNote==string.Empty ?"" : "|") + defCbCm.TrimZeroWithMinMax(0, 0);
                                    }
                                }
                            }
                        }
                    }

                    // Detail rows are shared by price title. A price with the same title on a
                    // later row adds that request row to the existing detail row instead of
                    // creating a new one.
                    RateServiceDetailRowDto rsdr = null;
                    foreach(RateServiceDetailRowDto itemRow in rateResult.ItemRowList)
                    {
                        if(itemRow.Title == serviceRoute.RateServicePriceTitle)
                        {
                            rsdr = itemRow;
                            // A row already attached is not added twice.
                            if(itemRow.RequestDto.Contains(row))
                                break;
                            else
                                itemRow.RequestDto.Add(row);

                            break;
                        }
                    }

                    if(rsdr == null)
                    {
                        // A new detail row takes its title from the price and is labelled with the
                        // service level and, when the row has one, the service type title.
                        rsdr = new RateServiceDetailRowDto(row, rateType, serviceRoute.RateServicePriceTitle, rateResult);
                     
                        rsdr.IdItemType = itemSummaryData.IdItemType;
                        if (serviceLevel != null)
                            rsdr.RateStep1Title = serviceLevel.RateServiceLevelTitle;
                        if (forceIdServiceType > 0)
                            rsdr.RateStep2Title = RateScheduleHelper.GetRateScheduleServiceTypeTitle(forceIdServiceType);
                        rateResult.ItemRowList.Add(rsdr);
                    }

                    var serviceRouteRows = new RateServicePriceRowQuery();

                    serviceRouteRows.Where(serviceRouteRows.IdRateServicePrice == serviceRoute.IdRateServicePrice,
                        serviceRouteRows.RateServicePriceRowStatus == (int)RateServicePriceRowStatus.Active);
                    // Bands are read with the highest RangeFrom first, so progressive pricing
                    // fills the top band before the lower ones.
                    serviceRouteRows.OrderBy(serviceRouteRows.RateServicePriceRowRangeFrom.Descending);

                    var serviceRouteRowsRS = new BusinessObjects.RateServicePriceRowCollection();
                    serviceRouteRowsRS.Load(serviceRouteRows);

                    // A progressive price splits the measure across bands. A non-progressive price
                    // charges the measure at the single band that contains it.
                    bool isProgressive = serviceRoute.RateServicePriceProgressive ?? false;

                    // Per-price working amounts: the row's scaled quantity and volume, plus the
                    // request's time and distance, each reduced as progressive bands consume them.
                    // The remaining amounts start from the working summary.
                    decimal progressiveQtyValue = row.Qty * qtyMultiplier;
                    decimal progressiveVolumeValue = row.Length * row.Width * row.Height * row.CubicQty;
                    decimal progressiveTimeValue = input.TimeTravelled;
                    decimal progressiveDistanceValue = input.DistanceTravelled;
                    decimal progressiveCubicRemainingValue = itemSummaryData.ProgressiveCubicLeft;
                    decimal progressiveQtyRemainingValue = itemSummaryData.ProgressiveQtyLeft;
                    decimal progressiveWeightRemainingValue = itemSummaryData.ProgressiveWeightLeft;

                    // RateServicePriceIgnoreQty is either "from-to" or a single "from". For
                    // example, "2-5" gives 2 and 5, while "3" gives 3 with no upper end.
                    decimal ignoreQtyFrom = 0, ignoreQtyTo = 0;
                    if (serviceRoute.RateServicePriceIgnoreQty != string.Empty)
                    {
                        string ignoreQtyValue = serviceRoute.RateServicePriceIgnoreQty;
                        if (ignoreQtyValue.Contains("-"))
                        {
                            ignoreQtyFrom = ignoreQtyValue.Substring(0, ignoreQtyValue.IndexOf("-")).ToInt();
                            ignoreQtyTo = ignoreQtyValue.Substring(ignoreQtyValue.IndexOf("-")).Trim('-').ToInt();
                        }
                        else
                        {
                            ignoreQtyFrom = ignoreQtyValue.ToInt();
                        }
                    }

                    // Only the quantity between from and to counts. With Qty 8 and "2-5", 3 items
                    // count. Each remaining amount becomes that 3-item share (30 for a weight of
                    // 80) less what earlier prices already consumed. When nothing counts, all
                    // three remaining amounts drop to 0.
                    if (ignoreQtyFrom > 0 || ignoreQtyTo > 0)
                    {
                        decimal ignoreQty = itemSummaryData.Qty - ignoreQtyFrom;
                        if (itemSummaryData.Qty > ignoreQtyTo && ignoreQtyTo > 0)
                        {
                            ignoreQty = ignoreQtyTo - ignoreQtyFrom;
                        }

                        if (ignoreQty > 0)
                        {
                            decimal orgWeight;
                            orgWeight = 0;
                            if (itemSummaryData.Qty != 0)
                            {
                                var newWeight = (itemSummaryData.Weight / itemSummaryData.Qty) * ignoreQty;
                                orgWeight = itemSummaryData.Weight - progressiveWeightRemainingValue;
                                progressiveWeightRemainingValue = newWeight - orgWeight;
                            }

                            if(itemSummaryData.Qty != 0)
                            {
                                var newCubic = (itemSummaryData.Cubic / itemSummaryData.Qty) * ignoreQty;
                                orgWeight = itemSummaryData.Cubic - progressiveCubicRemainingValue;
                                progressiveCubicRemainingValue = newCubic - orgWeight;
                            }

                            var qty = ignoreQty;
                            orgWeight = itemSummaryData.Qty - progressiveQtyRemainingValue;
                            progressiveQtyRemainingValue = qty - orgWeight;
                        }
                        else
                        {
                            progressiveWeightRemainingValue = 0;
                            progressiveQtyRemainingValue = 0;
                            progressiveCubicRemainingValue = 0;
                        }
                    }

                    // Set when any band's RangeFrom has a fractional part, such as 10.5. It turns
                    // off the +1 inclusive adjustment used in progressive quantity pricing.
                    var wasPreviousLineUnrounded = false;

                    // A copy of the bands for the flat weight-versus-cubic comparison, which scans
                    // every band while the outer loop is on a single band.
                    var serviceRouteRowsRowList = new List<BusinessObjects.RateServicePriceRow>();
                    foreach (var rsrr in serviceRouteRowsRS)
                    {
                        if ( rsrr.RateServicePriceRowRangeFrom.GetValueOrDefault(0)-HelperMethods.RoundDecimal(rsrr.RateServicePriceRowRangeFrom.GetValueOrDefault(0), DortaNix.Common.Enumerator.RoundingOptions.AlwaysRoundDown) > 0)
                        {
                            wasPreviousLineUnrounded = true;
                        }

                        serviceRouteRowsRowList.Add(rsrr);
                    }



                    // For each band, the case for the price type decides whether to add a charge
                    // and how much. Bands that don't contain the measure add nothing; flat rates
                    // are the exception and add for every band.
                    foreach (var serviceRouteRow in serviceRouteRowsRS)
                    {
                        var rate = serviceRouteRow.RateServicePriceRowRate;

                        // Under a shadow margin schedule, a non-zero override rate for this band's
                        // unique id replaces its rate, and the detail row is flagged.
                        if (rateResult.ShadowMarginIdRateSchedule > 0)
                        {
                            decimal overrideRate = RateHelper.GetOverrideRate(((esRateSchedule)rateSchedule.RateScheduleToRateFrom).IdClient ?? input.IdClient, rateResult.ShadowMarginIdRateSchedule, serviceRouteRow.RateServicePriceRowUniqueIdIgnoreSchedule.GetValueOrDefault());
                            if (overrideRate != 0)
                            {
                                rate = overrideRate;
                                rsdr.RateOverridenForShadow = true;
                            }
                        }

                        switch (rateType)
                        {
                            case RateServicePriceType.MinCharge:
                                // Min charge is the band rate, multiplied by the summary quantity
                                // when the minimum is per item. The detail row keeps the highest
                                // minimum seen.
                                var priceR = rate;
                                if (serviceRoute.RateServicePriceMinMaxPerItem == true)
                                {
                                    priceR = itemSummaryData.Qty * priceR;
                                }
                                // For the runsheet customer asking for an agent price, the minimum
                                // is reduced by the agent's day totals. With a minimum of 200,
                                // totals of 150 leave 50; totals of 0, or of 200 and above, leave
                                // 0 and no minimum is set. The totals are shown in ExtraNotes.
                                if(priceR > 0 && input.CustomerIdentifier == DortaNix.Common.Consts.RunsheetCustomerName )
                                {
                                    if (input.RequestAgentPrice)
                                    {
                                        if (input.AgentIdClient > 0)
                                        {
                                            var totalAmt = ManifestHelper.GetDaysBaseTotalsForDriver(input.IdConsignment, input.Date,
                                                           input.AgentIdClient, ((esRateSchedule)rateSchedule.RateScheduleToRateFrom).IdClient ?? input.IdClient);
                                            if (totalAmt > 0 && totalAmt < priceR)
                                            {
                                                priceR = priceR - totalAmt;
                                            }
                                            else
                                            {
                                                priceR = 0;
                                            }
                                            rsdr.ExtraNotes = "Day's Total Prices:"+ totalAmt.TrimZeroWithMinMax(2, 0);
                                        }
                                    }
                                }

                                if (priceR > 0 && rsdr.MinChargeValue < priceR)
                                {
                                    rsdr.MinChargeValue = priceR;
                                    rsdr.FreightItemMinMax = serviceRoute.RateServicePriceMinMaxPerItem == true;
                                }
                                break;
                            case RateServicePriceType.MaxCharge:
                                // Max charge mirrors min charge without the agent adjustment. The
                                // check is on the band rate being above 0, and the highest maximum
                                // is kept.
                                var priceR1 = rate;
                                if (serviceRoute.RateServicePriceMinMaxPerItem == true)
                                {
                                    priceR1 = itemSummaryData.Qty * priceR1;
                                }
                                if (rate > 0 

                                    && rsdr.MaxChargeValue < priceR1
                                  )
                                {
                                    rsdr.MaxChargeValue = priceR1;
                                    rsdr.FreightItemMinMax = serviceRoute.RateServicePriceMinMaxPerItem == true;
                                }
                                break;
                            case RateServicePriceType.FlatRate:

                                // A flat rate adds one unit at the band rate, scaled by the line's
                                // rate multiplier; 50 with a multiplier of 1.5 adds 75.
                                rsdr.AddValue(1, rate * rateMultiplier, rateType);
                                break;
                            case RateServicePriceType.QtyRate:
                                // A qty price whose cubic conversion is -1 charges by volume
                                // instead of by count.
                                if ((serviceRoute.RateCubicConversion.GetValueOrDefault(0) == -1))//progressive Cubic Only
                                {
                                    // Pro-rata limits come from the price, or from the service
                                    // type defaults when the price value is null.
                                    decimal wbProRata = serviceRoute.RateServicePriceProRata.GetValueOrDefault(itemSummaryData.ProRataAgainstWeight);
                                    decimal wbProRataHeight = serviceRoute.RateServicePriceProRataHeight.GetValueOrDefault(itemSummaryData.ProRataAgainstHeight);
                                    decimal wbProRataXY = serviceRoute.RateServicePriceProRataXY.GetValueOrDefault(itemSummaryData.ProRataAgainstXY);

                                    // The row's volume, capped at the volume still remaining after
                                    // the ignore range.
                                    var progressiveVolumeValue1 = row.Length * row.Width *
                                                             row.Height * row.CubicQty;

                                    if (progressiveCubicRemainingValue < progressiveVolumeValue1)
                                    {
                                        progressiveVolumeValue1 = progressiveCubicRemainingValue;
                                    }

                                    // The rate rises to the largest proportional price: weight per
                                    // item over the pro-rata weight, height over the pro-rata
                                    // height, and L × W over the pro-rata area, each times the
                                    // rate. A limit of 0 disables its check. For example, rate 10
                                    // with 50 per item against 20 gives 25.
                                    decimal newrate = rate;
                                    if ((row.Qty != 0) && (wbProRata > 0) &&
                                        wbProRata < row.Weight / (row.Qty * qtyMultiplier))
                                    {
                                        decimal wbPrice = row.Weight / (row.Qty * qtyMultiplier) / wbProRata * rate;
                                        if (wbPrice > newrate)
                                            newrate = wbPrice;
                                    }

                                    if ((row.Height > wbProRataHeight) && (wbProRataHeight > 0))
                                    {
                                        decimal wbPrice = row.Height / wbProRataHeight * rate;
                                        if (wbPrice > newrate)
                                            newrate = wbPrice;
                                    }

                                    if ((row.Length * row.Width > wbProRataXY) && (wbProRataXY > 0))
                                    {
                                        decimal wbPrice = row.Length * row.Width / wbProRataXY * rate;
                                        if (wbPrice > newrate)
                                            newrate = wbPrice;
                                    }
                                    rate = newrate;

                                    // Non-progressive: the band is chosen by the summary's total
                                    // volume (From inclusive, To exclusive), and the capped row
                                    // volume is charged.
                                    if (!isProgressive)
                                    {
                                        if (itemSummaryData.Cubic >= serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                        {
                                            if (itemSummaryData.Cubic < serviceRouteRow.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                                            {
                                                rsdr.AddValue(progressiveVolumeValue1, rate * rateMultiplier, rateType);
                                                itemSummaryData.ProgressiveCubicLeft -= progressiveVolumeValue1;
                                            }
                                        }
                                    }

                                    // Progressive: the remaining volume above RangeFrom is
                                    // charged, capped by the row volume not yet priced for this
                                    // price. Both counters drop by the amount charged.
                                    if (isProgressive)
                                    {
                                        if (itemSummaryData.ProgressiveCubicLeft >=
                                            serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                        {
                                            if (itemSummaryData.ProgressiveCubicLeft <=
                                                serviceRouteRow.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                                            {
                                                decimal measureValue = itemSummaryData.ProgressiveCubicLeft -
                                                                       serviceRouteRow
                                                                           .RateServicePriceRowRangeFrom
                                                                           .GetValueOrDefault(0);

                                                if (measureValue > progressiveVolumeValue)
                                                {
                                                    measureValue = progressiveVolumeValue;
                                                }

                                                if (measureValue > 0)
                                                {
                                                    rsdr.AddValue(measureValue, rate * rateMultiplier, rateType);
                                                    progressiveVolumeValue = progressiveVolumeValue - measureValue;
                                                    itemSummaryData.ProgressiveCubicLeft -= measureValue;
                                                }
                                            }
                                        }
                                    }
                                }
                                else //Qty Only
                                {
                                    // Here a pro-rata value of 0 on the price also falls back to
                                    // the service type default.
                                    decimal wbProRata = serviceRoute.RateServicePriceProRata.GetValueOrDefault(0) == 0 ? itemSummaryData.ProRataAgainstWeight : serviceRoute.RateServicePriceProRata.GetValueOrDefault(0);
                                    decimal wbProRataHeight = serviceRoute.RateServicePriceProRataHeight.GetValueOrDefault(0) == 0? itemSummaryData.ProRataAgainstHeight : serviceRoute.RateServicePriceProRataHeight.GetValueOrDefault(0);
                                    decimal wbProRataXY = serviceRoute.RateServicePriceProRataXY.GetValueOrDefault(0) == 0 ? itemSummaryData.ProRataAgainstXY : serviceRoute.RateServicePriceProRataXY.GetValueOrDefault(0);

                                    // The row's scaled quantity, capped at the quantity still
                                    // remaining after the ignore range. Any excess also comes off
                                    // what progressive bands may take.
                                    decimal itemRowWeight = row.Qty * qtyMultiplier;
                                    if (progressiveQtyRemainingValue < itemRowWeight)
                                    {
                                        progressiveQtyValue -= (itemRowWeight - progressiveQtyRemainingValue);
                                        itemRowWeight = progressiveQtyRemainingValue;
                                    }

                                    decimal newrate = rate;
                                    if ((row.Qty != 0) && (wbProRata>0) && wbProRata < row.Weight / (row.Qty * qtyMultiplier))
                                    {
                                    decimal wbPrice = (row.Weight / (row.Qty * qtyMultiplier)) / wbProRata * rate;
                                        if (wbPrice > newrate)
                                            newrate = wbPrice;
                                    }

                                    if ((row.Height > wbProRataHeight) && (wbProRataHeight>0))
                                    {
                                    decimal wbPrice = row.Height / wbProRataHeight * rate;
                                        if (wbPrice > newrate)
                                            newrate = wbPrice;
                                    }

                                    if ((row.Length * row.Width > wbProRataXY) && (wbProRataXY>0))
                                    {
                                    decimal wbPrice = row.Length * row.Width / wbProRataXY * rate;
                                        if (wbPrice > newrate)
                                            newrate = wbPrice;
                                    }
                                    rate = newrate;

                                    // Non-progressive: the band that contains the summary quantity
                                    // charges this row's own quantity. For example, a summary of
                                    // 12 in band 10 to 20 charges the row's count at that band's
                                    // rate.
                                    if (!isProgressive)
                                    {
                                        if (itemSummaryData.Qty >= serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                        {
                                            if (itemSummaryData.Qty < serviceRouteRow.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                                            {
                                                rsdr.AddValue(itemRowWeight, rate * rateMultiplier, rateType);
                                                // break leaves the switch, not the band loop, so
                                                // lower bands are still visited.
                                                break;
                                            }
                                        }
                                    }

                                    // Progressive example: with 25 left and bands 11–50 at 4 and
                                    // 1–10 at 5, the top band takes 25 − 11 + 1 = 15 and the next
                                    // takes 10 − 1 + 1 = 10. Each amount is capped by the row
                                    // quantity not yet charged.
                                    if (isProgressive)
                                    {
                                        if (itemSummaryData.ProgressiveQtyLeft >= serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                        {
                                            if (itemSummaryData.ProgressiveQtyLeft <= serviceRouteRow.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                                            {
                                                decimal measureValue = itemSummaryData.ProgressiveQtyLeft - serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0);
                                                
                                                if (!wasPreviousLineUnrounded)
                                                {
                                                    measureValue = itemSummaryData.ProgressiveQtyLeft - Convert.ToInt32(serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0)) + 1;
                                                }
                                                if (measureValue > progressiveQtyValue)
                                                {
                                                    measureValue = progressiveQtyValue;
                                                }
                                                if (measureValue > 0)
                                                {
                                                    rsdr.AddValue(measureValue, rate * rateMultiplier, rateType);
                                                    progressiveQtyValue -= measureValue;
                                                    itemSummaryData.ProgressiveQtyLeft -= measureValue;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case RateServicePriceType.DistanceRate:
                                // Distance is charged only on the first row, so once per price for
                                // the service level.
                                if (countRows == 1)
                                {
                                    // The lookup writes distance and time to the shared request.
                                    // It therefore runs under a lock and at most once per working
                                    // summary.
                                    lock (input)
                                    {
                                        if (input.DistanceTravelled <= 0 && !itemSummaryData.DistanceTimeCalcAttempted)
                                        {
                                            // Manual-only prices never call the distance service.
                                            // With a consignment id of 0 or less, the distance is
                                            // set to 60; otherwise it stays unset.
                                            if (serviceRoute.RateServicePriceManualDistTimeOnly == true)
                                            {
                                                if (input.IdConsignment <= 0)
                                                {
                                                    input.DistanceTravelled = 60;
                                                }
                                            }
                                            else
                                            {
                                                long sentOriginAp = serviceRoute.RateServicePriceOverrideOrginIdAddressPoint ?? 0;
                                                long sentDebtorAp = serviceRoute.RateServicePriceOverrideDestIdAddressPoint ?? 0;
                                                DistanceMatrixDto dtx = null;
                                                // In reverse direction the receiver is the origin
                                                // and the sender the destination. The price's origin
                                                // override replaces the origin either way, and its
                                                // destination override is passed on.
                                                if (helper.IsReverseDirection == true)
                                                {

                                                    if (sentOriginAp == 0)
                                                    {
                                                        sentOriginAp = input.ReceiverIdAddressPoint;
                                                    }
                                                    dtx = DistanceMatrixHelper.GetDistanceTime(input, ((esRateSchedule)rateSchedule.RateScheduleToRateFrom).IdClient ?? input.IdClient, sentOriginAp, input.SenderIdAddressPoint, input.SenderIdSuburb, input.ReceiverIdSuburb, sentDebtorAp);
                                                }
                                                else
                                                {
                                                    if (sentOriginAp == 0)
                                                    {
                                                        sentOriginAp = input.SenderIdAddressPoint;
                                                    }
                                                    dtx = DistanceMatrixHelper.GetDistanceTime(input, ((esRateSchedule)rateSchedule.RateScheduleToRateFrom).IdClient ?? input.IdClient, sentOriginAp, input.ReceiverIdAddressPoint, input.SenderIdSuburb, input.ReceiverIdSuburb, sentDebtorAp);
                                                }
                                                // Only a valid result is used. Time is filled from
                                                // it only when not already known.
                                                if (dtx != null && dtx.Valid == true)
                                                {
                                                    input.DistanceTravelled = dtx.Distance;
                                                    if (input.TimeTravelled <= 0)
                                                    {
                                                        input.TimeTravelled = dtx.Time;
                                                    }
                                                }
                                            }
                                        }

                                        // The working summary takes its remaining distance and
                                        // time from the request once. Later prices using the same
                                        // summary reuse these counters.
                                        if (!itemSummaryData.DistanceTimeCalcAttempted)
                                        {
                                            itemSummaryData.DistanceTimeCalcAttempted = true;
                                            itemSummaryData.ProgressiveDistanceLeft = input.DistanceTravelled;
                                            itemSummaryData.ProgressiveTimeLeft = input.TimeTravelled;
                                        }
                                    }

                                    // Non-progressive: the band containing the remaining distance
                                    // (From inclusive, To exclusive) charges all of it, or a
                                    // single unit when the price is per item. The remaining
                                    // distance then drops to 0, so no other band charges.
                                    if (!isProgressive)
                                    {
                                        if (itemSummaryData.ProgressiveDistanceLeft > 0)
                                            if (itemSummaryData.ProgressiveDistanceLeft >= serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                            {
                                                if (itemSummaryData.ProgressiveDistanceLeft < serviceRouteRow.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                                                {
                                                    if (serviceRoute.RateServicePriceMinMaxPerItem == true)
                                                    {
                                                        rsdr.AddValue(1, rate * rateMultiplier,rateType);
                                                        itemSummaryData.ProgressiveDistanceLeft = 0;
                                                        break;
                                                    }
                                                    rsdr.AddValue(itemSummaryData.ProgressiveDistanceLeft, rate*rateMultiplier,rateType);
                                                    itemSummaryData.ProgressiveDistanceLeft = 0;
                                                    break;
                                                }
                                            }
                                    }

                                    // Progressive example: 120 with bands 50–200 and 0–50 charges
                                    // 120 − 50 = 70, then 50 − 0 = 50. RangeFrom is rounded to a
                                    // whole number by Convert.ToInt32. If capping by this price's
                                    // unpriced distance drops the amount below RangeFrom, the
                                    // uncapped amount is used.
                                    if (isProgressive)
                                    {
                                        if (itemSummaryData.ProgressiveDistanceLeft >=
                                            serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                        {
                                            if (itemSummaryData.ProgressiveDistanceLeft <=
                                                serviceRouteRow.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                                            {
                                                decimal measureValue = itemSummaryData.ProgressiveDistanceLeft - Convert.ToInt32(serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0));

                                                if (measureValue > progressiveDistanceValue)
                                                {
                                                    measureValue = progressiveDistanceValue;
                                                }
                                                if (measureValue < serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                                {
                                                    measureValue = itemSummaryData.ProgressiveDistanceLeft - Convert.ToInt32(serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0));
                                                }
                                                if (measureValue > 0)
                                                {
                                                    rsdr.AddValue(measureValue, rate * rateMultiplier, rateType);
                                                    progressiveDistanceValue = progressiveDistanceValue - measureValue;
                                                    itemSummaryData.ProgressiveDistanceLeft -= measureValue;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case RateServicePriceType.TimeRate:
                                // Time is charged only on the first row, as with distance.
                                if (countRows == 1)
                                {
                                    // Rates under 20 are used as they are. Rates of 20 or more are
                                    // divided by 60, so 90 becomes 1.5.
                                    decimal payhourvalue = rate;
                                    if (payhourvalue < 20)
                                    {
                                        payhourvalue = rate;
                                    }
                                    else
                                    {
                                        payhourvalue = rate / 60;
                                    }
                                    lock (input)
                                    {
                                        // Same lookup as for distance, except that time is always
                                        // taken from a valid result and distance only fills in
                                        // when unset. The attempted flag is shared, so whichever
                                        // of distance or time runs first does the lookup for both.
                                        if (input.TimeTravelled <= 0 && !itemSummaryData.DistanceTimeCalcAttempted)
                                        {
                                            if (serviceRoute.RateServicePriceManualDistTimeOnly == true)
                                            {
                                                if (input.IdConsignment <= 0)
                                                {
                                                    input.TimeTravelled = 60;
                                                }
                                            }
                                            else
                                            {
                                                long sentOriginAp = serviceRoute.RateServicePriceOverrideOrginIdAddressPoint ?? 0;
                                                long sentDebtorAp = serviceRoute.RateServicePriceOverrideDestIdAddressPoint ?? 0;

                                                DistanceMatrixDto dtx = null;
                                                if (helper.IsReverseDirection == true)
                                                {

                                                    if (sentOriginAp == 0)
                                                    {
                                                        sentOriginAp = input.ReceiverIdAddressPoint;
                                                    }

                                                    dtx = DistanceMatrixHelper.GetDistanceTime(input, ((esRateSchedule)rateSchedule.RateScheduleToRateFrom).IdClient ?? input.IdClient, sentOriginAp, input.SenderIdAddressPoint, input.SenderIdSuburb, input.ReceiverIdSuburb, sentDebtorAp);
                                                }
                                                else
                                                {
                                                    if (sentOriginAp == 0)
                                                    {
                                                        sentOriginAp = input.SenderIdAddressPoint;
                                                    }

                                                    dtx = DistanceMatrixHelper.GetDistanceTime(input, ((esRateSchedule)rateSchedule.RateScheduleToRateFrom).IdClient ?? input.IdClient, sentOriginAp, input.ReceiverIdAddressPoint, input.SenderIdSuburb, input.ReceiverIdSuburb, sentDebtorAp);
                                                }
                                                if (dtx != null && dtx.Valid == true)
                                                {
                                                    input.TimeTravelled = dtx.Time;
                                                    if (input.DistanceTravelled <= 0)
                                                    {
                                                        input.DistanceTravelled = dtx.Distance;
                                                    }
                                                }
                                            }
                                        }

                                        if (!itemSummaryData.DistanceTimeCalcAttempted)
                                        {
                                            itemSummaryData.DistanceTimeCalcAttempted = true;
                                            itemSummaryData.ProgressiveTimeLeft = input.TimeTravelled;
                                            itemSummaryData.ProgressiveDistanceLeft = input.DistanceTravelled;
                                        }
                                    }

                                    // Bands are applied to the remaining time exactly as distance
                                    // bands are applied to the remaining distance, including the
                                    // per-item single unit.
                                    if (!isProgressive)
                                    {
                                        if (itemSummaryData.ProgressiveTimeLeft > 0)
                                            if (itemSummaryData.ProgressiveTimeLeft >= serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                            {
                                                if (itemSummaryData.ProgressiveTimeLeft < serviceRouteRow.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                                                {
                                                    if (serviceRoute.RateServicePriceMinMaxPerItem == true)
                                                    {
                                                        rsdr.AddValue(1, payhourvalue * rateMultiplier, rateType);
                                                        itemSummaryData.ProgressiveTimeLeft = 0;
                                                        break;
                                                    }
                                                    rsdr.AddValue(itemSummaryData.ProgressiveTimeLeft, payhourvalue * rateMultiplier, rateType);
                                                    itemSummaryData.ProgressiveTimeLeft = 0;
                                                    break;
                                                }
                                            }
                                    }

                                    if (isProgressive)
                                    {
                                        if (itemSummaryData.ProgressiveTimeLeft >=
                                            serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                        {
                                            if (itemSummaryData.ProgressiveTimeLeft <=
                                                serviceRouteRow.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                                            {
                                                decimal measureValue = itemSummaryData.ProgressiveTimeLeft - Convert.ToInt32(serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0));
                                                if (measureValue > progressiveTimeValue)
                                                {
                                                    measureValue = progressiveTimeValue;
                                                }
                                                if (measureValue < serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                                {
                                                    measureValue = itemSummaryData.ProgressiveTimeLeft - Convert.ToInt32(serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0));
                                                }
                                                if (measureValue > 0)
                                                {
                                                    rsdr.AddValue(measureValue, payhourvalue * rateMultiplier, rateType);
                                                    progressiveTimeValue = progressiveTimeValue - measureValue;
                                                    itemSummaryData.ProgressiveTimeLeft -= measureValue;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case RateServicePriceType.WeightRate:
                                {
                                    // Weight price: the summary weight is compared with the cubic
                                    // weight, which is summary cubic times the conversion. If a
                                    // cubic note already exists, the summary weight already holds
                                    // the cubic weight and is used for both.
                                    decimal measureValue = itemSummaryData.Weight;
                                    bool kiloAltered = itemSummaryData.ForceCubicNote != string.Empty;

                                    // The conversion is the price's, else the service type default
                                    // when null, replaced by a non-zero line override; negatives
                                    // become 0.
                                    decimal CbCm = serviceRoute.RateCubicConversion.GetValueOrDefault(itemSummaryData.RateServiceTypeCubicMulti);
                                    if (adHocLookupCubicMulti.ContainsKey(lineKey) && adHocLookupCubicMulti[lineKey] != 0)
                                    {
                                        CbCm = adHocLookupCubicMulti[lineKey];

                                    }
                                    if (CbCm < 0)
                                        CbCm = 0;
                                    var cubicValue = itemSummaryData.Cubic * CbCm;
                                    if(kiloAltered)
                                    {
                                        cubicValue = measureValue;
                                    }
                                    decimal measureValue1 = 0;
                                    decimal newRate = 0;
                                    #region isProgressive
                                    // Progressive: the first time cubic weight exceeds the summary
                                    // weight, the remaining weight is reset to the cubic weight.
                                    // For example, 120 left with bands 101–500 and 0–100 charges
                                    // 120 − 100 = 20, then 100 − 0 = 100.
                                    if (isProgressive)
                                    {
                                        if (cubicValue > measureValue)
                                        {
                                            if (itemSummaryData.CubicWeightEquilvalent == 0)
                                            {
                                                itemSummaryData.ProgressiveWeightLeft = cubicValue;
                                                itemSummaryData.CubicWeightEquilvalent = cubicValue;
                                            }

                                            kiloAltered = true;
                                        }
                                        if (itemSummaryData.ProgressiveWeightLeft >=
                                            serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                        {
                                            if (itemSummaryData.ProgressiveWeightLeft <=
                                                serviceRouteRow.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                                            {
                                                measureValue1 = itemSummaryData.ProgressiveWeightLeft -
                                                        ((serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0)) > 0 ? (serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0) - 1) : 0);
                                                newRate = rate;
                                                itemSummaryData.ProgressiveWeightLeft -= measureValue1;
                                            }
                                        }
                                    }
                                    #endregion isProgressive
                                    else if (!itemSummaryData.FlatWeightCubicCompleted)
                                    {

                                        // Flat pricing runs once per working summary. With a cubic
                                        // weight above 0, the band rate is found separately for
                                        // the dead weight and for the cubic weight, across all
                                        // bands.
                                        if (cubicValue > 0)
                                        {
                                            bool compareHigh = ((helper != null && helper.Rate != null) 
                                                                    ? helper.Rate.RateWeightBreakSelectHighPrice ?? false 
                                                                    : false);

                                            decimal measureValueCubicRate = 0;
                                            decimal newRate2 = 0;
                                            foreach (var serviceRouteRow1 in serviceRouteRowsRowList)
                                            {
                                                if (measureValue >= serviceRouteRow1.RateServicePriceRowRangeFrom.GetValueOrDefault(0)) {
                                                    if (measureValue < serviceRouteRow1.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                                                    {
                                                        measureValueCubicRate = serviceRouteRow1.RateServicePriceRowRate;
                                                    }
                                                }
                                                if (cubicValue >= serviceRouteRow1.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                                {
                                                    if (cubicValue < serviceRouteRow1.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                                                    {
                                                        newRate2 = serviceRouteRow1.RateServicePriceRowRate;
                                                    }
                                                }
                                            }
                                            // With RateWeightBreakSelectHighPrice the larger total
                                            // wins, so weight 90 at 2 (180) beats cubic 110 at 1.5
                                            // (165). Otherwise the larger weight wins, and the
                                            // same case charges cubic 110 at 1.5.
                                            if (compareHigh)
                                            {
                                                if (((measureValueCubicRate * measureValue) < (newRate2 * cubicValue)))
                                                {
                                                    measureValue1 = cubicValue;
                                                    newRate = newRate2;
                                                    rsdr.CubicWeightEquilvent = cubicValue;
                                                    kiloAltered = true;
                                                }
                                                else
                                                {
                                                    measureValue1 = measureValue;
                                                    newRate = measureValueCubicRate;
                                                }
                                            }
                                            else
                                            {

                                                if ((measureValue < cubicValue))
                                                {
                                                    measureValue1 = cubicValue;
                                                    newRate = newRate2;
                                                    rsdr.CubicWeightEquilvent = cubicValue;
                                                    kiloAltered = true;
                                                }
                                                else
                                                {
                                                    measureValue1 = measureValue;
                                                    newRate = measureValueCubicRate;
                                                }
                                            }
                                            
                                         
                                            itemSummaryData.FlatWeightCubicCompleted = true;
                                        }
                                        else if (itemSummaryData.ProgressiveWeightLeft >= serviceRouteRow.RateServicePriceRowRangeFrom.GetValueOrDefault(0))
                                        {
                                            if (itemSummaryData.ProgressiveWeightLeft < serviceRouteRow.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                                            {
                                                measureValue1 = measureValue;
                                                itemSummaryData.ProgressiveWeightLeft -= measureValue1;
                                                newRate = rate;
                                                itemSummaryData.FlatWeightCubicCompleted = true;
                                            }
                                        }

                                    }
                                    // Nothing is added when no band or comparison produced an
                                    // amount.
                                    if (measureValue1 > 0)
                                    {
                                        decimal adjustedWeightCharge = measureValue1;
                                        if (helper != null && helper.Rate != null)
                                        {
                                            // Rounding up charges whole units, so 12.3 becomes 13.
                                            // The rounded amount is also what ChargedWeight
                                            // accumulates.
                                            if (helper.Rate.RateCalcRoundWeightUp == true)
                                                adjustedWeightCharge = HelperMethods.RoundDecimal(adjustedWeightCharge, 0, DortaNix.Common.Enumerator.RoundingOptions.AlwaysRoundUp);
                                        }
                                        
                                        rsdr.ChargedWeight += adjustedWeightCharge;
                                        // When cubic weight was charged but no note exists, the
                                        // conversion becomes the note shown with the charge.
                                        if (kiloAltered == true && itemSummaryData.ForceCubicNote == string.Empty)
                                        {
                                            itemSummaryData.ForceCubicNote = CbCm.TrimZeroWithMinMax(0, 0);
                                        }
                                        rsdr.AddValue(
                                            adjustedWeightCharge,
                                            newRate*rateMultiplier,
                                            kiloAltered, rateType, itemSummaryData.ForceCubicNote);
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            // Extra charges computed before the row loops are only added now, after all item rows.
            AddExtraChargePrices(extraChargeList, rateResult);
            // The result is validated before the levy and tax are inserted, and tax is inserted
            // last.
            rateResult.ValidateResult();
            // The levy uses the same client as the zone lookups: the schedule's client, else the
            // request's.
            InsertServiceRateLevy(rateResult, rateCalcLogicHelper, ((esRateSchedule)rateSchedule.RateScheduleToRateFrom).IdClient ?? input.IdClient);
            InsertServiceTax(rateResult, rateCalcLogicHelper);
            return true;
        }
    }
}
