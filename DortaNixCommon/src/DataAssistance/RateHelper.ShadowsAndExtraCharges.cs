/*
 * Prices extra charges for a rate request and links shadow rate schedules to rates.
 * GetExtraChargeRateValue resolves a charge through ordered layers: a forced rate re-priced
 * through RateCalculator, then a route-level charge for the service level (falling back to a
 * default service type), then the service level's own charge row, then the customer or agent
 * defaults on the extra charge type helper. At each later layer a zero Rate, RatePercentage or
 * MinCharge counts as unset and gets filled in, and -1 is the marker that finally becomes an
 * allowed zero. RateShadowAdd finds or creates the RateSchedule tying a rate to its shadow rate,
 * reactivating an existing one when needed. The DTO classes carry the pricing result and the
 * chosen rate schedules between these helpers and their callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using DortaNix.Common.Dto;
using DortaNix.Common;
using DortaNix.Common.Enumerator;
using BusinessObjects;

namespace DortaNix.Common.DataAssistance
{
    public partial class RateHelper
    {
        private static Dictionary<long, RateType> GetRateTypeFromRateServiceLevelCache = new Dictionary<long, RateType>();
        private static Dictionary<long, RateType> GetRateTypeFromRateScheduleCache = new Dictionary<long, RateType>();

        /// <summary>
        /// Returns the id of the RateSchedule linking idRate to shadowIdRate, creating one when
        /// none exists. idClient and idUser are only written on creation, so an existing link keeps
        /// its original client and creator.
        /// </summary>
        public static long RateShadowAdd(long idRate, long shadowIdRate, long idClient,
            long idUser)
        {

            RateScheduleQuery rsq = new RateScheduleQuery();
            rsq.Where(rsq.IdRate == idRate,
                rsq.RateScheduleShadowIdRate == shadowIdRate);
            RateScheduleCollection rsc = new RateScheduleCollection();
            rsc.Load(rsq);

            if (rsc.Count > 0)
            {
                bool needToUpdateStatus = false;
                // Checks all matching rows, not just the first, for an Active status.
                foreach (var item in rsc)
                {
                    if (item.RateScheduleStatus == (RateScheduleStatus.Active).ToInt())
                    {
                        needToUpdateStatus = true;
                    }
                }
                // If any matching row is already Active, nothing is saved; otherwise the first row
                // is set Active again. The returned id is always the first loaded row's, whether
                // or not that row is the active one.
                if (needToUpdateStatus == false && rsc[0].RateScheduleStatus != (RateScheduleStatus.Active).ToInt())
                {
                    rsc[0].RateScheduleStatus = (RateScheduleStatus.Active).ToInt();
                    rsc[0].Save();
                }
                return rsc[0].IdRateSchedule;
            }
            else
            {
                // New links start Active with start and end date both set to today's UTC date
                // (time part dropped), while the created date keeps the full UTC timestamp.
                RateSchedule rs = new RateSchedule();
                rs.IdRate = idRate;
                rs.RateScheduleShadowIdRate = shadowIdRate;
                rs.IdClient = idClient;
                rs.RateScheduleCreatedDate = DateTime.UtcNow;
                rs.RateScheduleCreatedIdUser = idUser;
                rs.RateScheduleStatus = (RateScheduleStatus.Active).ToInt();
                rs.RateScheduleEndDate = DateTime.UtcNow.Date;
                rs.RateScheduleStartDate = DateTime.UtcNow.Date;
                rs.Save();
                return rs.IdRateSchedule;
            }
        }

        /// <summary>
        /// Returns the unit rate, percentage of rate and minimum charge for one extra charge type
        /// on a route between two rating zones. A shadowMarginIdRateSchedule above zero lets client
        /// overrides replace route or level prices and switches the rate type to the shadow one
        /// from rateResult.
        /// </summary>
        internal static GetExtraChargeRateValueResultDto GetExtraChargeRateValue(long idExtraChargeType,
            long idRateServiceLevel,
            long fromIdZoneRating,
            long toIdZoneRating,
            long idItemType,
            long idClient,
            long shadowMarginIdRateSchedule,
            RateServiceDetailDto rateResult,
            RateServiceRequestDto input)
        {
            GetExtraChargeRateValueResultDto result = new GetExtraChargeRateValueResultDto();

            var ectHelper = ExtraChargeTypeHelper.GetExtraChargeRateHelper(idExtraChargeType);

            //check for forced rate
            if (ectHelper.ForceIdRate > 0)
            {
                // The request is borrowed for a nested price call: ForceIdRate is swapped in and
                // AdditionalServices emptied so the nested quote covers only the forced rate
                // without the request's extras, then both are put back so the caller's request is
                // unchanged after a normal return.
                long origIdRate = input.ForceIdRate;
                input.ForceIdRate = ectHelper.ForceIdRate;
                var origAddServices = input.AdditionalServices;
                input.AdditionalServices = new List<RateServiceAdditionalServiceRequestRowDto>();
                var forceRateResult = RateCalculator.GetCustomerAgentPrice(input);
                input.ForceIdRate = origIdRate;
                input.AdditionalServices = origAddServices;
                // Only a clean first result with a positive TotalBase is used; otherwise the empty
                // result is returned and none of the later fallbacks run. A used price counts once
                // (ForceQtyOne) and skips margin.
                if (forceRateResult.ErrorList.Count <= 0 && forceRateResult.Results.Count > 0 && forceRateResult.Results[0].ErrorList.Count <= 0 && forceRateResult.Results[0].TotalBase > 0)
                {
                    result.Rate = forceRateResult.Results[0].TotalBase;
                    result.ForceQtyOne = true;
                    result.IgnoreMargin = true;
                }
                return result;
            }

            // Builds nested subqueries: active service types of the level, then their active rows
            // for this item type, then their active routes between the zones, then the active
            // route charges for this extra charge type.
            RateServiceRouteExtraChargeQuery rsercq = new RateServiceRouteExtraChargeQuery("q5");
            RateServiceTypeQuery ratesq = new RateServiceTypeQuery("q2");
            ratesq.Where(ratesq.IdRateServiceLevel == idRateServiceLevel,
                ratesq.RateServiceTypeStatus == RateServiceTypeStatus.Active.ToInt());
            ratesq.Select(ratesq.IdRateServiceType);
            RateServiceTypeRowQuery rstrq = new RateServiceTypeRowQuery("q3");
            rstrq.Where(rstrq.IdRateServiceType.In(ratesq),
                rstrq.RateServiceTypeRowStatus == RateServiceTypeRowStatus.Active.ToInt(),
                rstrq.IdItemType == idItemType);
            rstrq.Select(rstrq.IdRateServiceType);
            RateServiceRouteQuery rstq = new RateServiceRouteQuery("q4");
            rstq.Where(rstq.IdRateServiceType.In(rstrq),
                rstq.FromIdZone == fromIdZoneRating,
                rstq.ToIdZone == toIdZoneRating,
                rstq.RateServiceRouteStatus == RateServiceRouteStatus.Active.ToInt());
            // GetRecordCount runs a count against the database; when no route goes from-to, the
            // lookup is retried with the zones swapped, so a route stored in the opposite
            // direction still matches.
            if (rstq.GetRecordCount() <= 0)
            {
                rstq = new RateServiceRouteQuery("q4");
                rstq.Where(rstq.IdRateServiceType.In(rstrq),
                    rstq.FromIdZone == toIdZoneRating,
                    rstq.ToIdZone == fromIdZoneRating,
                    rstq.RateServiceRouteStatus == RateServiceRouteStatus.Active.ToInt());
            }
            rstq.Select(rstq.IdRateServiceRoute);
            rsercq.Where(rsercq.IdRateServiceRoute.In(rstq), rsercq.IdExtraChargeType == idExtraChargeType,
                rsercq.RateServiceRouteExtraChargeStatus == RateServiceRouteExtraChargeStatus.Active.ToInt());

            //fall back to default
            if (rsercq.GetRecordCount() <= 0)
            {
                // Fallback when no route charge was found: only the level's default service types
                // are used and the item type filter is dropped, with the same reverse-direction
                // retry.
                ratesq = new RateServiceTypeQuery("q2");
                ratesq.Where(ratesq.IdRateServiceLevel == idRateServiceLevel,
                    ratesq.RateServiceTypeStatus == RateServiceTypeStatus.Active.ToInt(),
                    ratesq.RateServiceTypeDefault == true);
                ratesq.Select(ratesq.IdRateServiceType);
                rstq = new RateServiceRouteQuery("q4");
                rstq.Where(rstq.IdRateServiceType.In(ratesq),
                    rstq.FromIdZone == fromIdZoneRating,
                    rstq.ToIdZone == toIdZoneRating,
                    rstq.RateServiceRouteStatus == RateServiceRouteStatus.Active.ToInt());
                if (rstq.GetRecordCount() <= 0)
                {
                    rstq = new RateServiceRouteQuery("q4");
                    rstq.Where(rstq.IdRateServiceType.In(ratesq),
                        rstq.FromIdZone == toIdZoneRating,
                        rstq.ToIdZone == fromIdZoneRating,
                        rstq.RateServiceRouteStatus == RateServiceRouteStatus.Active.ToInt());
                }
                rstq.Select(rstq.IdRateServiceRoute);
                result = new GetExtraChargeRateValueResultDto(); //only set if found
                rsercq = new RateServiceRouteExtraChargeQuery("q5");
                rsercq.Where(rsercq.IdRateServiceRoute.In(rstq), rsercq.IdExtraChargeType == idExtraChargeType,
                rsercq.RateServiceRouteExtraChargeStatus == RateServiceRouteExtraChargeStatus.Active.ToInt());
            }

            // Only the first loaded charge row is used if several match. A null price, minimum or
            // percentage reads as 0, which the later layers treat as unset.
            if (rsercq.GetRecordCount() > 0)
            {
                //we can save the value rates against routes:
                RateServiceRouteExtraChargeCollection rsercc = new RateServiceRouteExtraChargeCollection();
                rsercc.Load(rsercq);
                if (rsercc.Count > 0)
                {
                    decimal rate = rsercc[0].RateServiceRouteExtraChargePrice.GetValueOrDefault(0);

                    if (shadowMarginIdRateSchedule > 0)
                    {
                        // A non-zero client override for this charge row's unique id replaces the
                        // route price; a zero override keeps the route price. The override applies
                        // only to Rate, not to MinCharge or the percentage.
                        var overrideRate = GetOverrideRate(idClient, shadowMarginIdRateSchedule, rsercc[0].RateServiceRouteExtraChargeUniqueId);
                        if (overrideRate != 0)
                        {
                            rate = overrideRate;
                        }
                    }

                    result.Rate = rate;
                    result.MinCharge = rsercc[0].RateServiceRouteExtraChargeMinCharge.GetValueOrDefault(0);
                    // The rate variable is reused here to carry the percentage of rate.
                    rate = rsercc[0].RateServiceRouteExtraChargePercentOfRate.GetValueOrDefault(0);
                    result.RatePercentage = rate;
                }
            }

            //Use default rates if not set against agent rate schedule
            RateServiceLevelExtraChargesQuery rslecq = new RateServiceLevelExtraChargesQuery("q6");
            // The level-wide charge is always looked up, but it only fills fields still at 0.
            // Example: route gives Rate 12, percent 0, min 0 and the level row gives 10, 5, 3; the
            // result is Rate 12, RatePercentage 5, MinCharge 3.
            rslecq.Where(rslecq.IdRateServiceLevel == idRateServiceLevel,
                rslecq.IdExtraChargeTypes == idExtraChargeType,
                rslecq.RateServiceLevelExtraChargeStatus ==
                RateServiceLevelExtraChargeStatus.Active.ToInt());
            var rslecc = new RateServiceLevelExtraChargesCollection();
            rslecc.Load(rslecq);
            if (rslecc.Count > 0)
            {
                decimal rate = rslecc[0].RateServiceLevelExtraChargeDefaultRate;
                if (shadowMarginIdRateSchedule > 0)
                {
                    // The override is keyed by the level charge's unique id, so a client override
                    // can target the level default separately from any route charge.
                    var overrideRate = GetOverrideRate(idClient, shadowMarginIdRateSchedule, rslecc[0].RateServiceLeveExtraChargeUniqueId);
                    if (overrideRate != 0)
                    {
                        rate = overrideRate;
                    }
                }
                if (result.Rate == 0)
                {
                    result.Rate = rate;
                }
                if (result.RatePercentage == 0)
                {
                    result.RatePercentage =
                        rslecc[0].RateServiceLevelExtraChargePercentOfRate.GetValueOrDefault(0);
                }
                //This should only be the case for non-key extra charges
                if (result.MinCharge == 0)
                {
                    result.MinCharge = rslecc[0].RateServiceLevelExtraChargeMinCharge
                        .GetValueOrDefault(0);
                }
            }

            // Last layer, reached only while Rate or RatePercentage is still 0. The rate type
            // comes from the service level, or from the shadow rate type when a shadow schedule is
            // given; any rate type other than ServiceCustomer or ServiceSupplier leaves the zeros
            // as they are.
            if (result.Rate == 0 || result.RatePercentage == 0)
            {
                RateType rateFromRateServiceLevel = RateHelper.GetRateTypeFromRateServiceLevel(idRateServiceLevel);
                if (shadowMarginIdRateSchedule > 0)
                {
                    rateFromRateServiceLevel = rateResult.ShadowRateTypeOfRate;
                }
                if (rateFromRateServiceLevel ==
                    RateType.ServiceCustomer)
                {
                    if (result.Rate == 0)
                    {
                        result.Rate = ectHelper.DefaultCustomerRate;
                    }
                    if (result.RatePercentage == 0)
                    {
                        result.RatePercentage = ectHelper.DefaultCustomerRatePercent;
                    }
                    if (result.MinCharge == 0)
                    {
                        result.MinCharge = ectHelper.DefaultCustomerMinCharge;
                    }
                }
                else if (rateFromRateServiceLevel ==
                        RateType.ServiceSupplier)
                {
                    if (result.Rate == 0)
                    {
                        result.Rate = ectHelper.DefaultAgentRate;
                    }
                    if (result.RatePercentage == 0)
                    {
                        result.RatePercentage = ectHelper.DefaultAgentRatePercent;
                    }
                    if (result.MinCharge == 0)
                    {
                        result.MinCharge = ectHelper.DefaultAgentMinCharge;
                    }
                }
            }

            // -1 marks a deliberate zero: since 0 means unset at every layer, a configured -1 is
            // the only way to stop the fallbacks and end with a zero price. It also clears
            // MinCharge and sets AllowZeroRate. Example: Rate -1, percent 4, min 2 yields Rate 0,
            // RatePercentage 4, MinCharge 0, AllowZeroRate true.
            if (result.Rate == -1)
            {
                result.Rate = 0;
                result.MinCharge = 0;
                result.AllowZeroRate = true;
            }
            if (result.RatePercentage == -1)
            {
                result.RatePercentage = 0;
                result.MinCharge = 0;
                result.AllowZeroRate = true;
            }

            return result;
        }
    }

    /// <summary>
    /// Result of GetExtraChargeRateValue; every field starts at zero, false or null, which the
    /// pricing layers read as not yet set.
    /// </summary>
    public class GetExtraChargeRateValueResultDto
    {
        public GetExtraChargeRateValueResultDto()
        {
            Rate = 0;
            RatePercentage = 0;
            Dto = null;
            AllowZeroRate = false;
            ForceQtyOne = false;
            MinCharge = 0;
            IgnoreMargin = false;
        }

        public decimal Rate { get; set; }
        public decimal RatePercentage { get; set; }
        public bool AllowZeroRate { get; set; }
        public bool ForceQtyOne { get; set; }
        public bool IgnoreMargin { get; set; }
        public decimal MinCharge { get; set; }

        public RateServiceAdditionalServiceChargeDto Dto { get; set; }
    }

    /// <summary>
    /// Holds the rate schedules chosen for a request: the overall schedule before and after margin,
    /// its parent shadow, and per-leg results for pickup, delivery and each linehaul leg.
    /// </summary>
    public class GetListOfPossibleRateScheduleResult
    {
        public GetListOfPossibleRateScheduleResult()
        {
            ParentShadowSchedule = null;
            RateScheduleToRateFrom = null;
            PickupLegRateSchedule = null;
            DeliveryLegRateSchedule = null;
            LinehaulLegRateSchedule = null;
            // LinehaulLegRateSchedule starts null rather than empty, so readers must handle null.
            RateScheduleToRateFromOriginal = null;
        }
        public RateSchedule RateScheduleToRateFrom { get; set; }//already has margin applied - used to calc to total
        public RateSchedule ParentShadowSchedule { get; set; }//already has margin applied (i.e. marginal items)
        public GetListOfPossibleRateScheduleLegResult PickupLegRateSchedule { get; set; }
        public GetListOfPossibleRateScheduleLegResult DeliveryLegRateSchedule { get; set; }
        public List<GetListOfPossibleRateScheduleLegResult> LinehaulLegRateSchedule { get; set; }
        public RateSchedule RateScheduleToRateFromOriginal { get; set; }//before the margin applied (i.e. to persist the rates used)
    }

    /// <summary>
    /// One leg's chosen schedule with its parent shadow, calculator helper and service level; all
    /// start null.
    /// </summary>
    public class GetListOfPossibleRateScheduleLegResult
    {
        public GetListOfPossibleRateScheduleLegResult()
        {
            LegRateSchedule = null;
            ParentShadowSchedule = null;
            Helper = null;
            RateServiceLvl = null;
        }
        public RateServiceCalculatorHelper Helper { get; set; }//already has margin applied (i.e. marginal items)
        public RateSchedule LegRateSchedule { get; set; }//already has margin applied (i.e. marginal items)
        public RateSchedule ParentShadowSchedule { get; set; }//already has margin applied (i.e. marginal items)
        public RateServiceLevel RateServiceLvl { get; set; }
    }

}
