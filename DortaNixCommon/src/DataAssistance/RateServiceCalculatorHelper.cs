/*
 * Resolves the origin and destination zones for pricing a rate service request against one rate
 * schedule and service level, and picks the route row whose zones are used for rating.
 * InitRateData must run first: it loads the Rate record, and until then IdZoneMaster is 0, so
 * FromIdZone and ToIdZone return 0 without caching anything. The zone getters fill the private
 * fromIdZone/toIdZone caches on first use, trying a suburb override zone and then location-based
 * zone discovery. InitRateData then works through a fixed cascade of route queries: exact,
 * reversed, default-zone variants, linked routes, and a fallback for one client. It records the
 * direction and default-zone flags and takes the rating zones from the first route that matches.
 */
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// The results of the route search are left in FromIdZoneRating, ToIdZoneRating,
    /// IsReverseDirection, DefaultZoneUsed, LinkedRouteTitle and the OverrideOrginal zone pair.
    /// </summary>
    public class RateServiceCalculatorHelper
    {
        /// <summary>
        /// Starts every result at its empty value. The private zone caches are left null, so the
        /// first read of FromIdZone or ToIdZone after Rate is loaded triggers resolution.
        /// </summary>
        public RateServiceCalculatorHelper(Dto.RateServiceRequestDto input, GetListOfPossibleRateScheduleResult rateSchedule, RateServiceLevel serviceLevel)
        {
            RateSchedule = rateSchedule;
            Input = input;
            Rate = null;
            FromIdZoneRating = 0;
            ToIdZoneRating = 0;
            ServiceLevel = serviceLevel;
            IsReverseDirection = false;
            DefaultZoneUsed = false;
            OverrideOrginalFromIdZone = 0;
            OverrideOrginalToIdZone = 0;
            LinkedRouteTitle = string.Empty;
            IgnoreRateRoute = false;
        }
        public RateServiceLevel ServiceLevel { get; set; }
        /// <summary>
        /// Supplies IdRate, IdRateSchedule and the export rule through its RateScheduleToRateFrom
        /// record.
        /// </summary>
        public GetListOfPossibleRateScheduleResult RateSchedule { get; set; }
        public Dto.RateServiceRequestDto Input { get; set; }

        //DB Objects
        internal Rate Rate { get; set; }

        #region Rate Code Data
        /// <summary>
        /// Zone used by the default-zone fallback steps in InitRateData, or 0 when the rate has
        /// none. It reads Rate without a null check, so InitRateData must have loaded Rate first.
        /// </summary>
        public long DefaultIdZone
        {
            get { return Rate.RateDefaultFromIdZone.GetValueOrDefault(0); }
        }

        /// <summary>
        /// Comes from the schedule result rather than the loaded Rate, and is 0 when absent. It
        /// scopes the suburb override and route link lookups.
        /// </summary>
        public long IdRate
        {
            get { return RateSchedule.RateScheduleToRateFrom.IdRate.GetValueOrDefault(0); }
        }

        public long IdRateSchedule
        {
            get { return RateSchedule.RateScheduleToRateFrom.IdRateSchedule; }
        }

        /// <summary>
        /// Returns 0 while Rate is unloaded, which stops the zone getters from resolving and
        /// caching before InitRateData has run.
        /// </summary>
        public long IdZoneMaster
        {
            get { return Rate == null ? 0 : Rate.IdZoneMaster.GetValueOrDefault(0); }
        }

        public long IdRateServiceLevel
        {
            get { return ServiceLevel.IdRateServiceLevel; }
        }

        /// <summary>
        /// When set before InitRateData, the route search is skipped and the rating zones are the
        /// raw location zones.
        /// </summary>
        public bool IgnoreRateRoute { get; set; }

        /// <summary>
        /// 0 when the schedule record carries no export rule.
        /// </summary>
        public long RateScheduleApiPriceIdExportRule
        {
            get { return RateSchedule.RateScheduleToRateFrom.RateScheduleApiPriceIdExportRule.GetValueOrDefault(0); }
        }

        #endregion

        #region Routes

        #region FromIdZone
        /// <summary>
        /// Cache behind FromIdZone. Null means not yet resolved, while a stored 0 means resolved
        /// with no zone found, and that 0 is not retried. InitRateData may overwrite it with a
        /// linked route's zone.
        /// </summary>
        private long? fromIdZone { get; set; }
        public long FromIdZone
        {
            get
            {
                // For example, before InitRateData IdZoneMaster is 0, so the getter returns 0 and
                // leaves the cache null, and a later read can still resolve properly.
                if (!fromIdZone.HasValue && IdZoneMaster > 0)
                {
                    if (IdRateSchedule > 0)
                    {
                        // An override zone counts only when it is either end of an active route
                        // for this rate and schedule. Otherwise it is reset to 0 and the discovery
                        // below takes over.
                        fromIdZone = GetSuburbOverrideZone(Input.SenderIdSuburb, RateServiceRouteSuburbOverrideType.FromZone);
                        if (fromIdZone.GetValueOrDefault(0) > 0)
                        {
                            RateServiceRouteQuery hasRouteWithZone = new RateServiceRouteQuery();
                            hasRouteWithZone.Where(hasRouteWithZone.IdRate.Equal(IdRate), hasRouteWithZone.IdRateSchedule.Equal(IdRateSchedule), hasRouteWithZone.Or(hasRouteWithZone.FromIdZone.Equal(fromIdZone.GetValueOrDefault(0)), hasRouteWithZone.ToIdZone.Equal(fromIdZone.GetValueOrDefault(0))), hasRouteWithZone.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
                            if (hasRouteWithZone.GetRecordCount() <= 0)
                                fromIdZone = 0;
                        }
                        // Returning here keeps the override zone in the cache. A 0 falls through
                        // and is replaced by the discovered zone.
                        if (fromIdZone.GetValueOrDefault(0) > 0) return fromIdZone.GetValueOrDefault(0);
                    }
                    // Uses the rate's own client when it has one, otherwise the request's client,
                    // together with the sender's address point and suburb within this zone master.
                    fromIdZone = ZoneHelper.DiscoverIdZoneForLocation(Rate.IdClient.GetValueOrDefault(Input.IdClient), Input.SenderIdAddressPoint, Input.SenderIdSuburb, IdZoneMaster);
                }
                return fromIdZone.GetValueOrDefault(0);
            }
        }
        #endregion

        #region TOIdZone
        /// <summary>
        /// Cache behind ToIdZone, with the same meaning for null and 0 as fromIdZone. InitRateData
        /// may overwrite it with a linked route's zone.
        /// </summary>
        private long? toIdZone { get; set; }
        public long ToIdZone
        {
            get
            {
                if (!toIdZone.HasValue && IdZoneMaster > 0)
                {


                    if (IdRateSchedule > 0)
                    {
                        // Same override check as FromIdZone, but for the receiver suburb and
                        // ToZone-type overrides.
                        toIdZone = GetSuburbOverrideZone(Input.ReceiverIdSuburb, RateServiceRouteSuburbOverrideType.ToZone);
                        if (toIdZone.GetValueOrDefault(0) > 0)
                        {
                            RateServiceRouteQuery hasRouteWithZone = new RateServiceRouteQuery();
                            hasRouteWithZone.Where(hasRouteWithZone.IdRate.Equal(IdRate), hasRouteWithZone.IdRateSchedule.Equal(IdRateSchedule), hasRouteWithZone.Or(hasRouteWithZone.ToIdZone.Equal(toIdZone.GetValueOrDefault(0)), hasRouteWithZone.FromIdZone.Equal(toIdZone.GetValueOrDefault(0))), hasRouteWithZone.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
                            if (hasRouteWithZone.GetRecordCount() <= 0)
                                toIdZone = 0;
                        }
                        if (toIdZone.GetValueOrDefault(0) > 0) return toIdZone.GetValueOrDefault(0);
                    }

                    long idSurburb = Input.ReceiverIdSuburb;
                    // When the request carries the empty-suburb marker, the first taxi job's
                    // receiver suburb stands in for it. With no taxi jobs, the marker is passed on
                    // unchanged.
                    if (idSurburb == Consts.SuburbEmptyId && Input.TaxiJobs.Count > 0)
                        idSurburb = Input.TaxiJobs[0].ReceiverIdSuburb.GetValueOrDefault(0);

                    toIdZone = ZoneHelper.DiscoverIdZoneForLocation(Rate.IdClient.GetValueOrDefault(Input.IdClient), Input.ReceiverIdAddressPoint, idSurburb, IdZoneMaster);
                }
                return toIdZone.GetValueOrDefault(0);
            }

        }
        #endregion

        #region OverrideOriginalRoutes Values

        //Sometimes we end up with using default ids . As we do not have a secound rate code against the client 
        //we need to switch in the client lookup. Those orginal ids preserved here.
        public long OverrideOrginalFromIdZone { get; set; }
        /// <summary>
        /// Both values are set only when the exact-match route search fails. They hold the zones
        /// resolved before any fallback, so they survive a linked route overwriting the zone
        /// caches.
        /// </summary>
        public long OverrideOrginalToIdZone { get; set; }
        #endregion

        #region  Special Process For Client
        /// <summary>
        /// Loads the active overrides for this rate and suburb whose type is the requested one or
        /// Either. It returns the zone of the first override, in load order, that is either end of
        /// an active route for this rate and schedule, and 0 when none qualifies. For example,
        /// overrides with zones 12 then 15, where only 15 has a route, return 15.
        /// </summary>
        private long GetSuburbOverrideZone(long idSuburb, RateServiceRouteSuburbOverrideType overrideType)
        {
            RateServiceRouteSuburbOverrideQuery overrideRouteSuburbQuery = new RateServiceRouteSuburbOverrideQuery("q");
            overrideRouteSuburbQuery.Where(overrideRouteSuburbQuery.IdRate.Equal(IdRate), overrideRouteSuburbQuery.IdSuburbs.Equal(idSuburb), overrideRouteSuburbQuery.RateServiceRouteSuburbOverrideStatus.Equal(RateServiceRouteSuburbOverrideStatus.Active.ToInt()), overrideRouteSuburbQuery.Or(overrideRouteSuburbQuery.RateServiceRouteSuburbOverrideType.Equal(overrideType.ToInt()), overrideRouteSuburbQuery.RateServiceRouteSuburbOverrideType.Equal(RateServiceRouteSuburbOverrideType.Either.ToInt())));

            RateServiceRouteSuburbOverrideCollection overrideRouteSuburbColl = new RateServiceRouteSuburbOverrideCollection();
            overrideRouteSuburbColl.Load(overrideRouteSuburbQuery);

            if (overrideRouteSuburbColl.Count > 0)
            {
                foreach (RateServiceRouteSuburbOverride item in overrideRouteSuburbColl)
                {
                    RateServiceRouteQuery validRouteQuery = new RateServiceRouteQuery("q2");
                    validRouteQuery.Where(validRouteQuery.IdRateSchedule.Equal(IdRateSchedule), validRouteQuery.IdRate.Equal(IdRate), validRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()), validRouteQuery.Or(validRouteQuery.FromIdZone.Equal(item.IdZone.GetValueOrDefault(0)), validRouteQuery.ToIdZone.Equal(item.IdZone.GetValueOrDefault(0))));

                    if(validRouteQuery.GetRecordCount() >0)
                    {
                        return item.IdZone.GetValueOrDefault(0);
                    }
                }
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Zones of the route row chosen by InitRateData, which stay 0 if no route matched. In a
        /// reversed match they hold the route's own direction, not the request's.
        /// </summary>
        public long FromIdZoneRating { get; set; }

        public long ToIdZoneRating { get; set; }

        /// <summary>
        /// True when the matched route runs from the request's destination to its origin, or the
        /// default-zone equivalent of that.
        /// </summary>
        public bool IsReverseDirection { get; set; }

        /// <summary>
        /// Set once the search reaches the default-zone steps and never cleared, even when a later
        /// linked or client-specific route is the one that matches.
        /// </summary>
        public bool DefaultZoneUsed { get; set; }

        /// <summary>
        /// Filled only when a linked route supplies the rating route.
        /// </summary>
        public string LinkedRouteTitle { get; set; }
        #endregion

        /// <summary>
        /// Must run before the zone results mean anything. It loads Rate, then either takes the
        /// location zones directly or searches routes in a fixed order, stopping at the first step
        /// that returns rows.
        /// </summary>
        public void InitRateData()
        {

            long ratesIdRateServiceLevel = ServiceLevel.IdRate.GetValueOrDefault(0);

            // Everything below depends on Rate: IdZoneMaster, DefaultIdZone, the reverse-allowed
            // flag and the client id.
            Rate = RateHelper.GetRateIdZoneMaster(ratesIdRateServiceLevel);

            // This path bypasses suburb overrides and route checks and leaves both direction flags
            // false.
            if (IgnoreRateRoute)
            {
                long idSurburb = Input.ReceiverIdSuburb;
                if (idSurburb == Consts.SuburbEmptyId && Input.TaxiJobs.Count > 0)
                    idSurburb = Input.TaxiJobs[0].ReceiverIdSuburb.GetValueOrDefault(0);

                // Assigning the caches directly means later reads of FromIdZone and ToIdZone
                // return these values.
                toIdZone = ZoneHelper.DiscoverIdZoneForLocation(Rate.IdClient.GetValueOrDefault(Input.IdClient), Input.ReceiverIdAddressPoint, idSurburb, IdZoneMaster);
                fromIdZone = ZoneHelper.DiscoverIdZoneForLocation(Rate.IdClient.GetValueOrDefault(Input.IdClient), Input.SenderIdAddressPoint, Input.SenderIdSuburb, IdZoneMaster);
                FromIdZoneRating = fromIdZone.GetValueOrDefault(0);
                ToIdZoneRating = toIdZone.GetValueOrDefault(0);
                return;
            }
            // Subquery of active service type ids for this schedule and service level. It keeps
            // types whose override JSON is null, empty, sets RateOverrideIdRateServiceType to 0,
            // or lacks that key, and every route step below is limited to these types.
            RateServiceTypeQuery serviceTypeType = new RateServiceTypeQuery("q7");
            serviceTypeType.Select(serviceTypeType.IdRateServiceType);
            serviceTypeType.Where(serviceTypeType.IdRateSchedule.Equal(IdRateSchedule), serviceTypeType.IdRateServiceLevel.Equal(IdRateServiceLevel), serviceTypeType.RateServiceTypeStatus.Equal(RateServiceTypeStatus.Active.ToInt()), serviceTypeType.Or(serviceTypeType.RateServiceOverrideValueChanges.IsNull(), serviceTypeType.RateServiceOverrideValueChanges.Equal(""), serviceTypeType.RateServiceOverrideValueChanges.Like("%RateOverrideIdRateServiceType\":0,%"), serviceTypeType.RateServiceOverrideValueChanges.NotLike("%RateOverrideIdRateServiceType\":%")));

            // Reading the properties here forces zone resolution now, so every step compares
            // against the same pair. For example, with origin 5, destination 9 and default 1, the
            // steps try 5→9, 9→5, 1→9, 1→5, 9→1 and then 5→1.
            long tmpFromIdZone = FromIdZone, tmpToIdZone = ToIdZone;
            RateServiceRouteQuery validRouteQuery = new RateServiceRouteQuery();

            validRouteQuery.Where(validRouteQuery.IdRateServiceType.In(serviceTypeType), validRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));

            //First try exact match. 
            validRouteQuery.Where(validRouteQuery.FromIdZone.Equal(tmpFromIdZone), validRouteQuery.ToIdZone.Equal(tmpToIdZone));

            if (validRouteQuery.GetRecordCount() <= 0)
            {
                OverrideOrginalFromIdZone = tmpFromIdZone;
                OverrideOrginalToIdZone = tmpToIdZone;


                // Reverse steps run only when the rate allows reverse routes. When it does not,
                // validRouteQuery still holds the exact-match query, and the check below repeats
                // it.
                if (!Rate.RouteDoNotAllowReverse.GetValueOrDefault(false))
                {

                    //Second, try with reverse zone. 
                    validRouteQuery = new RateServiceRouteQuery();
                    validRouteQuery.Where(validRouteQuery.IdRateServiceType.In(serviceTypeType), validRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
                    validRouteQuery.Where(validRouteQuery.FromIdZone.Equal(tmpToIdZone), validRouteQuery.ToIdZone.Equal(tmpFromIdZone));
                    // Set before the result is known. A failed reverse lookup clears it again in
                    // the default step.
                    IsReverseDirection = true;
                }
                if (validRouteQuery.GetRecordCount() <= 0)
                {
                    // From here on the origin is replaced by the rate's default zone while the
                    // destination is kept.
                    DefaultZoneUsed = true;
                    IsReverseDirection = false;
                    //Third, try with non reverse and defalut
                    validRouteQuery = new RateServiceRouteQuery();
                    validRouteQuery.Where(validRouteQuery.IdRateServiceType.In(serviceTypeType), validRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
                    validRouteQuery.Where(validRouteQuery.FromIdZone.Equal(DefaultIdZone), validRouteQuery.ToIdZone.Equal(tmpToIdZone));

                    if (validRouteQuery.GetRecordCount() <= 0)
                    {
                        // Reverse variant with the default zone, running from the default zone to
                        // the request's origin.
                        if (!Rate.RouteDoNotAllowReverse.GetValueOrDefault(false))
                        {
                            //Fourth, revers zone, reverse direction. 
                            IsReverseDirection = true;
                            validRouteQuery = new RateServiceRouteQuery();
                            validRouteQuery.Where(validRouteQuery.IdRateServiceType.In(serviceTypeType), validRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
                            validRouteQuery.Where(validRouteQuery.FromIdZone.Equal(DefaultIdZone), validRouteQuery.ToIdZone.Equal(tmpFromIdZone));
                        }
                        if (validRouteQuery.GetRecordCount() <= 0)
                        {
                            // Uses the default zone as destination, starting from the request's
                            // destination.
                            if (!Rate.RouteDoNotAllowReverse.GetValueOrDefault(false))
                            {
                                //Fifth, default as destination, reverse direction.
                                IsReverseDirection = true;
                                validRouteQuery = new RateServiceRouteQuery();
                                validRouteQuery.Where(validRouteQuery.IdRateServiceType.In(serviceTypeType), validRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
                                validRouteQuery.Where(validRouteQuery.FromIdZone.Equal(tmpToIdZone), validRouteQuery.ToIdZone.Equal(DefaultIdZone));
                            }
                            if (validRouteQuery.GetRecordCount() <= 0)
                            {
                                {
                                    //Sixth, default as destination, forward direction.
                                    IsReverseDirection = false;
                                    validRouteQuery = new RateServiceRouteQuery();
                                    validRouteQuery.Where(validRouteQuery.IdRateServiceType.In(serviceTypeType), validRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
                                    validRouteQuery.Where(validRouteQuery.FromIdZone.Equal(tmpFromIdZone), validRouteQuery.ToIdZone.Equal(DefaultIdZone));
                                }

                                // Marks that a linked route replaced the zone caches, which blocks
                                // the client-specific fallback below.
                                bool overrideDone = false;
                                //Seventh, check if the rate has any link routes. 
                                if (validRouteQuery.GetRecordCount() <= 0 && Rate != null)
                                {
                                    // A route link maps the request's zone pair to another zone
                                    // pair whose route is used for rating. Links are scoped to the
                                    // rate's client and this rate.
                                    RateServiceRouteLinksQuery routeLinksQuery = new RateServiceRouteLinksQuery();

                                    //firstly try forward direction
                                    routeLinksQuery.Where(routeLinksQuery.IdClient.Equal(Rate.IdClient.GetValueOrDefault(0)), routeLinksQuery.IdRate.Equal(IdRate), routeLinksQuery.RateServiceRouteLinkStatus.Equal(RateServiceRouteLinkStatus.Active.ToInt()), routeLinksQuery.FromIdZone.Equal(tmpFromIdZone), routeLinksQuery.ToIdZone.Equal(tmpToIdZone));
                                    // The reverse link lookup below runs only when no forward link
                                    // exists at all. A forward link whose target route is missing
                                    // ends the link search.
                                    if (routeLinksQuery.GetRecordCount() > 0)
                                    {
                                        var activeRoutesQryColl = new RateServiceRouteLinksCollection();
                                        activeRoutesQryColl.Load(routeLinksQuery);
                                        if (activeRoutesQryColl.Count > 0)
                                        {
                                            validRouteQuery = new RateServiceRouteQuery();
                                            validRouteQuery.Where(validRouteQuery.IdRateServiceType.In(serviceTypeType), validRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
                                            validRouteQuery.Where(validRouteQuery.FromIdZone.Equal(activeRoutesQryColl[0].RateToUseFromIdZone.GetValueOrDefault(0)), validRouteQuery.ToIdZone.Equal(activeRoutesQryColl[0].RateToUseToIdZone.GetValueOrDefault(0)));
                                            if (validRouteQuery.GetRecordCount() > 0)
                                            {
                                                // Overwriting the caches makes FromIdZone and
                                                // ToIdZone report the linked zones from now on,
                                                // while OverrideOrginalFromIdZone and
                                                // OverrideOrginalToIdZone keep the request's zones.
                                                fromIdZone = activeRoutesQryColl[0].RateToUseFromIdZone.GetValueOrDefault(0);
                                                toIdZone = activeRoutesQryColl[0].RateToUseToIdZone.GetValueOrDefault(0);
                                                overrideDone = true;
                                                RateServiceRouteCollection rateServiceRouteCollection = new RateServiceRouteCollection();
                                                rateServiceRouteCollection.Load(validRouteQuery);
                                                if (rateServiceRouteCollection.Count > 0)
                                                {
                                                    // The title comes from the first loaded route row.
                                                    LinkedRouteTitle = rateServiceRouteCollection[0].RateServiceRouteLinkedName;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //Secondly, try the rever direction

                                        routeLinksQuery = new RateServiceRouteLinksQuery();

                                        // Looks for a link defined from the request's destination
                                        // to its origin.
                                        routeLinksQuery.Where(routeLinksQuery.IdClient.Equal(Rate.IdClient.GetValueOrDefault(0)), routeLinksQuery.IdRate.Equal(IdRate), routeLinksQuery.RateServiceRouteLinkStatus.Equal(RateServiceRouteLinkStatus.Active.ToInt()), routeLinksQuery.FromIdZone.Equal(tmpToIdZone), routeLinksQuery.ToIdZone.Equal(tmpFromIdZone));
                                        if (routeLinksQuery.GetRecordCount() > 0)
                                        {
                                            var activeRoutesQryColl = new RateServiceRouteLinksCollection();
                                            activeRoutesQryColl.Load(routeLinksQuery);
                                            if (activeRoutesQryColl.Count > 0)
                                            {
                                                validRouteQuery = new RateServiceRouteQuery();
                                                validRouteQuery.Where(validRouteQuery.IdRateServiceType.In(serviceTypeType), validRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
                                                // The target route is searched in the link's own
                                                // stored direction.
                                                validRouteQuery.Where(validRouteQuery.FromIdZone.Equal(activeRoutesQryColl[0].RateToUseFromIdZone.GetValueOrDefault(0)), validRouteQuery.ToIdZone.Equal(activeRoutesQryColl[0].RateToUseToIdZone.GetValueOrDefault(0)));
                                                if (validRouteQuery.GetRecordCount() > 0)
                                                {
                                                    // The link's zones are swapped back into request
                                                    // order. For example, a 9→5 link that targets 20→30
                                                    // caches origin 30 and destination 20.
                                                    // IsReverseDirection stays false, as the sixth step
                                                    // left it.
                                                    fromIdZone = activeRoutesQryColl[0].RateToUseToIdZone.GetValueOrDefault(0);
                                                    toIdZone = activeRoutesQryColl[0].RateToUseFromIdZone.GetValueOrDefault(0);
                                                    overrideDone = true;
                                                    RateServiceRouteCollection rateServiceRouteCollection = new RateServiceRouteCollection();
                                                    rateServiceRouteCollection.Load(validRouteQuery);
                                                    if (rateServiceRouteCollection.Count > 0)
                                                    {
                                                        LinkedRouteTitle = rateServiceRouteCollection[0].RateServiceRouteLinkedName;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                //Unspecified To -> Unspecified From 
                                if (Rate.IdClient.GetValueOrDefault(0) == 129195 && !overrideDone && validRouteQuery.GetRecordCount() <= 0)
                                {
                                    // Applies only to the client id tested above and only when
                                    // nothing else matched. It first takes any active route of the
                                    // allowed types that ends at the request's destination,
                                    // whatever its origin.
                                    validRouteQuery = new RateServiceRouteQuery();
                                    validRouteQuery.Where(validRouteQuery.IdRateServiceType.In(serviceTypeType), validRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
                                    validRouteQuery.Where(validRouteQuery.ToIdZone.Equal(tmpToIdZone));
                                    IsReverseDirection = false;
                                    // Failing that, it takes any route ending at the request's
                                    // origin and flags the match as reverse.
                                    if (validRouteQuery.GetRecordCount() <= 0)
                                    {
                                        validRouteQuery = new RateServiceRouteQuery();
                                        validRouteQuery.Where(validRouteQuery.IdRateServiceType.In(serviceTypeType), validRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
                                        validRouteQuery.Where(validRouteQuery.ToIdZone.Equal(tmpFromIdZone));
                                        IsReverseDirection = true;
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // Loads whichever query the cascade ended on, and its first row sets the rating zones.
            // With no rows, the rating zones keep their earlier values, 0 unless set before.
            RateServiceRouteCollection validTypes = new RateServiceRouteCollection();
            validTypes.Load(validRouteQuery);
            if (validTypes.Count > 0)
            {
                FromIdZoneRating = validTypes[0].FromIdZone.GetValueOrDefault(0);
                ToIdZoneRating = validTypes[0].ToIdZone.GetValueOrDefault(0);

            }
        }
    }
}
