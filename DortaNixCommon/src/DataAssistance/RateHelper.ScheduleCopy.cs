/*
 * Copies one rate schedule's active pricing tree into a new schedule, or into an existing
 * destination schedule, scaling selected rates by a percentage. The tree runs from service levels
 * (with their rows and extra charges) to service types (with their rows), routes (with extra
 * charges), prices and price rows, plus the price row overrides they link to by Guid.
 * CopyRateSchedule first reads the source's active records into dictionaries grouped by parent id.
 * It then walks levels, types, routes and prices in that order, creating unsaved copies and noting
 * which copy belongs to which new parent in dictionaries keyed by the copy objects. Inside one
 * transaction scope it saves parents before children and stamps each freshly generated parent key
 * onto its children between saves, then calls CheckRateScheduleRateDates and returns the
 * destination schedule id.
 */
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class RateHelper
    {
        /// <summary>
        /// Returns the id of the schedule that received the copy: dto.IdRateScheduleDst when that
        /// is above zero, otherwise the key generated for the newly inserted schedule. When a
        /// destination schedule is given, dto.IdRateDst is overwritten from that schedule, so the
        /// caller's dto is changed by this call. Every source query filters on the Active status
        /// value, and copies take their status from the source record.
        /// </summary>
        public static long CopyRateSchedule(RateScheduleCopyDto dto)
        {
            decimal priceMultiplier = 1;
            // The percentage is added to 1 as a fraction: PercentIncreaseDecrease 0.10 gives a
            // multiplier of 1.10, so a rate of 50 becomes 55, and -0.25 gives 0.75, so 50 becomes
            // 37.5. A value of 10 would give a multiplier of 11.
            priceMultiplier = 1 + dto.PercentIncreaseDecrease;

            RateSchedule srcSchedule = new RateSchedule();
            // The source schedule's IdRateSchedule feeds the level queries below, and its IdRate
            // picks the source rate whose zone settings are compared with the destination rate.
            srcSchedule.LoadByPrimaryKey(dto.IdRateScheduleSrc);

            //// ===========================================================
            ////  GetServiceLevelsCollectionByIdSchedule
            //// ===========================================================

            RateServiceLevelQuery rateServiceLevelQuery = new RateServiceLevelQuery();
            // This query is never loaded on its own. It selects only the ids of the source
            // schedule's active levels and is passed to In() below as a subquery, so the child
            // tables are filtered by level membership in the database rather than through an id
            // list built in memory.
            rateServiceLevelQuery.Where(rateServiceLevelQuery.IdRateSchedule.Equal(srcSchedule.IdRateSchedule) &&
                                        rateServiceLevelQuery.RateServiceLevelStatus.Equal(RateServiceLevelStatus.Active.ToInt()));
            rateServiceLevelQuery.Select(rateServiceLevelQuery.IdRateServiceLevel);

            //// ===========================================================
            //// RSLRows
            //// ===========================================================

            Dictionary<long, List<RateServiceLevelRow>> rateServiceLevelRowByLevelDictionary = new Dictionary<long, List<RateServiceLevelRow>>();
            RateServiceLevelRowQuery rsLevelRowQuery = new RateServiceLevelRowQuery();
            // Active rows of those levels are loaded in one query. Loading them here instead of
            // per level inside the copy loop keeps the number of round trips fixed however many
            // levels the schedule has.
            rsLevelRowQuery.Where(rsLevelRowQuery.IdRateServiceLevel.In(rateServiceLevelQuery) &&
                                    rsLevelRowQuery.RateServiceLevelRowStatus.Equal(RateServiceLevelRowStatus.Active.ToInt()));
            RateServiceLevelRowCollection rsLevelRowCollection = new RateServiceLevelRowCollection();
            rsLevelRowCollection.Load(rsLevelRowQuery);

            foreach (RateServiceLevelRow rsLevelRow in rsLevelRowCollection)
            {
                // Rows are grouped by parent level id and keep their load order within each group.
                // A null parent id is folded into key 0, so such rows are picked up only if a
                // source level has id 0.
                if (!rateServiceLevelRowByLevelDictionary.ContainsKey(rsLevelRow.IdRateServiceLevel ?? 0))
                {
                    rateServiceLevelRowByLevelDictionary.Add(rsLevelRow.IdRateServiceLevel ?? 0, new List<RateServiceLevelRow>());
                }
                rateServiceLevelRowByLevelDictionary[rsLevelRow.IdRateServiceLevel ?? 0].Add(rsLevelRow);
            }

            //// ===========================================================
            //// RSLExtraCharges
            ////==========================================================

            Dictionary<long, List<RateServiceLevelExtraCharges>> rateServiceLevelExtraChargesByLevelDictionary = new Dictionary<long, List<RateServiceLevelExtraCharges>>();
            RateServiceLevelExtraChargesQuery rsleQuery = new RateServiceLevelExtraChargesQuery();
            // Extra charges of the same active levels are grouped the same way as the rows above.
            // The copy loop turns each one into a new charge and may rescale its default rate.
            rsleQuery.Where(rsleQuery.IdRateServiceLevel.In(rateServiceLevelQuery) &&
                            rsleQuery.RateServiceLevelExtraChargeStatus.Equal(RateServiceLevelExtraChargeStatus.Active.ToInt()));
            RateServiceLevelExtraChargesCollection rsleCollection = new RateServiceLevelExtraChargesCollection();
            rsleCollection.Load(rsleQuery);

            foreach (RateServiceLevelExtraCharges rsLevelExtraCharge in rsleCollection)
            {
                if (!rateServiceLevelExtraChargesByLevelDictionary.ContainsKey(rsLevelExtraCharge.IdRateServiceLevel ?? 0))
                {
                    rateServiceLevelExtraChargesByLevelDictionary.Add(rsLevelExtraCharge.IdRateServiceLevel ?? 0, new List<RateServiceLevelExtraCharges>());
                }
                rateServiceLevelExtraChargesByLevelDictionary[rsLevelExtraCharge.IdRateServiceLevel ?? 0].Add(rsLevelExtraCharge);
            }

            //// ===========================================================
            //// RateScheduleConfiguration
            //// ===========================================================

            List<long> limitToFollowingDestinationZonesIds = new List<long>();
            // Zone names from the dto are turned into zone ids of the destination rate's zone
            // master. An empty name list leaves limitToFollowingDestinationZonesIds empty, and the
            // route loop reads an empty list as "scale every route".
            if (dto.LimitToFollowingDestinationZones.Count > 0)
            {
                // Names are compared case-insensitively by lowercasing both sides, and duplicates
                // collapse: for example, "North" and "north" give a single entry "north".
                List<string> limitToFollowingDestinationZonesLowerCase = new List<string>();
                foreach (string destinationZonesName in dto.LimitToFollowingDestinationZones)
                {
                    string name = destinationZonesName.ToLower();
                    if (!limitToFollowingDestinationZonesLowerCase.Contains(name))
                    {
                        limitToFollowingDestinationZonesLowerCase.Add(name);
                    }
                }

                // This reads dto.IdRateDst as the caller passed it, because the value is replaced
                // from an existing destination schedule only further down. If no rate comes back,
                // the rate has no zone master, or no zone name matches, the id list stays empty
                // and the limit has no effect.
                Rate dstRate = RateHelper.GetRateIdZoneMaster(dto.IdRateDst);
                if (dstRate != null)
                {
                    if ((dstRate.IdZoneMaster ?? 0) > 0)
                    {

                        // The lookup for this zone master and client has object keys that are cast
                        // to long ids, and string values that are matched as zone names. The cast
                        // at the next step is an unboxing, so it succeeds only when the keys are
                        // boxed long values.
                        Dictionary<object, string> zoneMasterDictionary = ZoneHelper.GetZoneListLookup(dstRate.IdZoneMaster ?? 0, dstRate.IdClient ?? 0);

                        foreach (var zoneMasterIdKey in zoneMasterDictionary.Keys)
                        {
                            long zoneMasterId = (long)zoneMasterIdKey;
                            string zoneMasterName = zoneMasterDictionary[zoneMasterIdKey].ToLower();

                            // A zone id is added at most once even if several names match. For
                            // example, names ["north"] against a lookup {12: "North", 15: "South"}
                            // yield [12].
                            if (limitToFollowingDestinationZonesLowerCase.Contains(zoneMasterName) && !limitToFollowingDestinationZonesIds.Contains(zoneMasterId))
                            {
                                limitToFollowingDestinationZonesIds.Add(zoneMasterId);
                            }
                        }
                    }
                }
            }

            //// ===========================================================
            //// RSLTypes
            //// ===========================================================

            Dictionary<long, List<RateServiceType>> rateServiceTypeByLevelDictionary = new Dictionary<long, List<RateServiceType>>();
            RateServiceTypeQuery rsTypeQuery = new RateServiceTypeQuery();
            // Service types of the active source levels are grouped by level id. Each type becomes
            // a new type under the matching destination level.
            rsTypeQuery.Where(rsTypeQuery.IdRateServiceLevel.In(rateServiceLevelQuery) &&
                                rsTypeQuery.RateServiceTypeStatus.Equal(RateServiceTypeStatus.Active.ToInt()));
            RateServiceTypeCollection rsTypeCollection = new RateServiceTypeCollection();
            rsTypeCollection.Load(rsTypeQuery);

            foreach (RateServiceType rsType in rsTypeCollection)
            {
                if (!rateServiceTypeByLevelDictionary.ContainsKey(rsType.IdRateServiceLevel ?? 0))
                {
                    rateServiceTypeByLevelDictionary.Add(rsType.IdRateServiceLevel ?? 0, new List<RateServiceType>());
                }
                rateServiceTypeByLevelDictionary[rsType.IdRateServiceLevel ?? 0].Add(rsType);
            }

            //// ===========================================================
            //// RSLTypeRows
            //// ===========================================================
            rsTypeQuery = new RateServiceTypeQuery();
            // The type query is rebuilt as an id-only subquery for the type rows, because the
            // previous instance was already loaded as full entities.
            rsTypeQuery.Where(rsTypeQuery.IdRateServiceLevel.In(rateServiceLevelQuery) &&
                                rsTypeQuery.RateServiceTypeStatus.Equal(RateServiceTypeStatus.Active.ToInt()));
            rsTypeQuery.Select(rsTypeQuery.IdRateServiceType);

            Dictionary<long, List<RateServiceTypeRow>> rateServiceTypeRowByTypeDictionary = new Dictionary<long, List<RateServiceTypeRow>>();
            RateServiceTypeRowQuery rsTypeRowQuery = new RateServiceTypeRowQuery();
            // Type rows are grouped by source type id, which the copy loop matches against
            // rsType.IdRateServiceType.
            rsTypeRowQuery.Where(rsTypeRowQuery.IdRateServiceType.In(rsTypeQuery) &&
                                    rsTypeRowQuery.RateServiceTypeRowStatus.Equal(RateServiceTypeRowStatus.Active.ToInt()));
            RateServiceTypeRowCollection rsTypeRowCollection = new RateServiceTypeRowCollection();
            rsTypeRowCollection.Load(rsTypeRowQuery);

            foreach (RateServiceTypeRow rsTypeRow in rsTypeRowCollection)
            {
                if (!rateServiceTypeRowByTypeDictionary.ContainsKey(rsTypeRow.IdRateServiceType ?? 0))
                {
                    rateServiceTypeRowByTypeDictionary.Add(rsTypeRow.IdRateServiceType ?? 0, new List<RateServiceTypeRow>());
                }
                rateServiceTypeRowByTypeDictionary[rsTypeRow.IdRateServiceType ?? 0].Add(rsTypeRow);
            }

            //// ===========================================================
            //// RSLTypeRoutes
            //// ===========================================================
            Dictionary<long, List<RateServiceRoute>> rateServiceRouteByTypeDictionary = new Dictionary<long, List<RateServiceRoute>>();
            RateServiceRouteQuery rsRouteQuery = new RateServiceRouteQuery();
            // Routes are filtered directly by the source schedule id, not through the level or
            // type subqueries, and are grouped by their service type id. A route whose type is not
            // among the copied types is read but never reached by the copy loop.
            rsRouteQuery.Where(rsRouteQuery.IdRateSchedule.Equal(dto.IdRateScheduleSrc) &&
                                rsRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
            RateServiceRouteCollection rsRouteCollection = new RateServiceRouteCollection();
            rsRouteCollection.Load(rsRouteQuery);

            foreach (RateServiceRoute rsRoute in rsRouteCollection)
            {
                if (!rateServiceRouteByTypeDictionary.ContainsKey(rsRoute.IdRateServiceType ?? 0))
                {
                    rateServiceRouteByTypeDictionary.Add(rsRoute.IdRateServiceType ?? 0, new List<RateServiceRoute>());
                }
                rateServiceRouteByTypeDictionary[rsRoute.IdRateServiceType ?? 0].Add(rsRoute);
            }

            // The route query is rebuilt as an id-only subquery of the same active routes, and it
            // is reused below for both route extra charges and prices.
            rsRouteQuery = new RateServiceRouteQuery();
            rsRouteQuery.Where(rsRouteQuery.IdRateSchedule.Equal(dto.IdRateScheduleSrc) &&
                                rsRouteQuery.RateServiceRouteStatus.Equal(RateServiceRouteStatus.Active.ToInt()));
            rsRouteQuery.Select(rsRouteQuery.IdRateServiceRoute);

            //// ===========================================================
            //// RSLRouteExtraCharges
            //// ===========================================================

            Dictionary<long, List<RateServiceRouteExtraCharge>> rateServiceRouteExtraChargeByRouteDictionary = new Dictionary<long, List<RateServiceRouteExtraCharge>>();
            RateServiceRouteExtraChargeQuery rsRouteExtraChargeQuery = new RateServiceRouteExtraChargeQuery();
            // Route extra charges are grouped by route id, so each copied route can find the
            // charges of its source route.
            rsRouteExtraChargeQuery.Where(rsRouteExtraChargeQuery.IdRateServiceRoute.In(rsRouteQuery) &&
                                            rsRouteExtraChargeQuery.RateServiceRouteExtraChargeStatus.Equal(RateServiceRouteExtraChargeStatus.Active.ToInt()));
            RateServiceRouteExtraChargeCollection rsrecCollection = new RateServiceRouteExtraChargeCollection();
            rsrecCollection.Load(rsRouteExtraChargeQuery);

            foreach (RateServiceRouteExtraCharge rsRecRouteExtraCharge in rsrecCollection)
            {
                if (!rateServiceRouteExtraChargeByRouteDictionary.ContainsKey(rsRecRouteExtraCharge.IdRateServiceRoute ?? 0))
                {
                    rateServiceRouteExtraChargeByRouteDictionary.Add(rsRecRouteExtraCharge.IdRateServiceRoute ?? 0, new List<RateServiceRouteExtraCharge>());
                }
                rateServiceRouteExtraChargeByRouteDictionary[rsRecRouteExtraCharge.IdRateServiceRoute ?? 0].Add(rsRecRouteExtraCharge);
            }

            //// ===========================================================
            //// RSLRoutePrices
            //// ===========================================================

            Dictionary<long, List<RateServicePrice>> rateServicePriceByRouteDictionary = new Dictionary<long, List<RateServicePrice>>();
            RateServicePriceQuery rsPriceQuery = new RateServicePriceQuery();
            // Prices of the same routes are grouped by route id. The next query reuses them as a
            // subquery to reach the price rows.
            rsPriceQuery.Where(rsPriceQuery.IdRateServiceRoute.In(rsRouteQuery) &&
                                rsPriceQuery.RateServicePriceStatus.Equal(RateServicePriceStatus.Active.ToInt()));
            RateServicePriceCollection rsPriceCollection = new RateServicePriceCollection();
            rsPriceCollection.Load(rsPriceQuery);

            foreach (RateServicePrice rsPrice in rsPriceCollection)
            {
                if (!rateServicePriceByRouteDictionary.ContainsKey(rsPrice.IdRateServiceRoute ?? 0))
                {
                    rateServicePriceByRouteDictionary.Add(rsPrice.IdRateServiceRoute ?? 0, new List<RateServicePrice>());
                }
                rateServicePriceByRouteDictionary[rsPrice.IdRateServiceRoute ?? 0].Add(rsPrice);
            }

            // This id-only subquery of the active prices lets the price rows be filtered by price
            // membership in the database.
            rsPriceQuery = new RateServicePriceQuery();
            rsPriceQuery.Where(rsPriceQuery.IdRateServiceRoute.In(rsRouteQuery) &&
                                rsPriceQuery.RateServicePriceStatus.Equal(RateServicePriceStatus.Active.ToInt()));
            rsPriceQuery.Select(rsPriceQuery.IdRateServicePrice);

            //// ===========================================================
            //// RSLRoutePriceRows
            //// ===========================================================

            Dictionary<long, List<RateServicePriceRow>> rateServicePriceRowByPriceDictionary = new Dictionary<long, List<RateServicePriceRow>>();
            RateServicePriceRowQuery rsPriceRowQuery = new RateServicePriceRowQuery();
            // Price rows are grouped by price id. These rows carry the rates that the copy loop
            // scales by the zone flag.
            rsPriceRowQuery.Where(rsPriceRowQuery.IdRateServicePrice.In(rsPriceQuery) &&
                                    rsPriceRowQuery.RateServicePriceRowStatus.Equal(RateServicePriceRowStatus.Active.ToInt()));
            RateServicePriceRowCollection rsPriceRowCollection = new RateServicePriceRowCollection();
            rsPriceRowCollection.Load(rsPriceRowQuery);

            foreach (RateServicePriceRow rsPriceRow in rsPriceRowCollection)
            {
                if (!rateServicePriceRowByPriceDictionary.ContainsKey(rsPriceRow.IdRateServicePrice ?? 0))
                {
                    rateServicePriceRowByPriceDictionary.Add(rsPriceRow.IdRateServicePrice ?? 0, new List<RateServicePriceRow>());
                }
                rateServicePriceRowByPriceDictionary[rsPriceRow.IdRateServicePrice ?? 0].Add(rsPriceRow);
            }

            //// ===========================================================
            //// RateScheduleOverrides
            //// ===========================================================
            Dictionary<Guid, RateServicePriceRowOverride> rateServicePriceRowOverrideBridgeDictionary = new Dictionary<Guid, RateServicePriceRowOverride>();
            RateServicePriceRowOverrideQuery rspriceRowOverrideQuery = new RateServicePriceRowOverrideQuery();
            // In() with a single schedule id acts as an equality filter, so only active overrides
            // of the source schedule are read.
            rspriceRowOverrideQuery.Where(rspriceRowOverrideQuery.IdRateSchedule.In(dto.IdRateScheduleSrc) &&
                                            rspriceRowOverrideQuery.RateServicePriceRowOverrideStatus.Equal(RateServicePriceRowOverrideStatus.Active.ToInt()));
            RateServicePriceRowOverrideCollection rspriceRowOverrideCollection = new RateServicePriceRowOverrideCollection();
            rspriceRowOverrideCollection.Load(rspriceRowOverrideQuery);

            foreach (RateServicePriceRowOverride rsPriceRowOverride in rspriceRowOverrideCollection)
            {
                // Overrides are keyed by the Guid that level extra charges, route extra charges
                // and price rows point at. If two loaded overrides share a Guid, the first one
                // loaded is kept and the rest are ignored.
                if (!rateServicePriceRowOverrideBridgeDictionary.ContainsKey(rsPriceRowOverride.RateServicePriceRowUniqueOverride))
                {
                    rateServicePriceRowOverrideBridgeDictionary.Add(rsPriceRowOverride.RateServicePriceRowUniqueOverride, rsPriceRowOverride);
                }
            }

            //// ===========================================================
            //// Schedule
            //// ===========================================================

            RateSchedule rateScheduleDestination = new RateSchedule();
            // With an existing destination schedule, the schedule is loaded for update and
            // dto.IdRateDst is taken from its IdRate (0 when that is null). Every later use of
            // dto.IdRateDst, from the copied levels to the saved price rows, then follows the
            // schedule's own rate.
            if (dto.IdRateScheduleDst > 0)
            {
                rateScheduleDestination.LoadByPrimaryKey(dto.IdRateScheduleDst);
                dto.IdRateDst = rateScheduleDestination.IdRate ?? 0;
            }

            //// Rates check
            //// Get Destination Rate
            Rate destinationRate = new Rate();
            // The destination rate supplies IdClient for every copy and may receive zone settings
            // below. It is saved inside the transaction.
            destinationRate.LoadByPrimaryKey(dto.IdRateDst);

            //// Get Source Rate
            Rate sourceRate = new Rate();
            sourceRate.LoadByPrimaryKey(srcSchedule.IdRate ?? 0);

            //// Ensure Rates have same Zone Master / Default FROM primary zone
            if (sourceRate.IdZoneMaster != destinationRate.IdZoneMaster && (sourceRate.IdZoneMaster ?? 0) > 0)
            {
                // The destination rate takes the source's zone master only when the source has one
                // above 0 and the two differ. For example, source 7 with destination null or 3
                // makes the destination 7, while a source of null or 0 leaves the destination
                // unchanged.
                destinationRate.IdZoneMaster = sourceRate.IdZoneMaster;
            }
            // The default from-zone follows the same rule, but both sides are compared with null
            // read as 0, so null and 0 count as equal and nothing is copied.
            if ((sourceRate.RateDefaultFromIdZone ?? 0) != (destinationRate.RateDefaultFromIdZone ?? 0) && (sourceRate.RateDefaultFromIdZone ?? 0) > 0)
            {
                destinationRate.RateDefaultFromIdZone = sourceRate.RateDefaultFromIdZone;
            }

            //// ===========================================================
            //// Create Collections 
            RateServiceLevelCollection rsLevelCollectionNew = new RateServiceLevelCollection();
            // This list holds every destination level the copy uses, both new ones from
            // rsLevelCollectionNew and existing ones reused from the destination schedule, so the
            // association pass can give children their level id in both cases.
            List<RateServiceLevel> rsLevelCollectionSeparated = new List<RateServiceLevel>();
            RateServiceLevelRowCollection rsLevelRowCollectionNew = new RateServiceLevelRowCollection();
            RateServiceLevelExtraChargesCollection rsLevelExtraChargesCollectionNew = new RateServiceLevelExtraChargesCollection();
            RateServiceTypeCollection rsTypeCollectionNew = new RateServiceTypeCollection();
            RateServiceTypeRowCollection rsTypeRowCollectionNew = new RateServiceTypeRowCollection();
            RateServiceRouteCollection rsRouteCollectionNew = new RateServiceRouteCollection();
            RateServiceRouteExtraChargeCollection rsRouteExtraChargeCollectionNew = new RateServiceRouteExtraChargeCollection();
            RateServicePriceCollection rsPriceCollectionNew = new RateServicePriceCollection();
            RateServicePriceRowCollection rsPriceRowCollectionNew = new RateServicePriceRowCollection();
            RateServicePriceRowOverrideCollection rspriceRowOverrideCollectionNew = new RateServicePriceRowOverrideCollection();
            // The maps that follow are keyed by the new, unsaved entity objects, because these
            // have no database key yet. After each parent collection is saved, its key is read
            // from the same object and written onto the children listed under it.
            Dictionary<RateServiceLevel, List<RateServiceLevelRow>> rateSchLevelByLevelRowDictionary = new Dictionary<RateServiceLevel, List<RateServiceLevelRow>>();
            Dictionary<RateServiceLevel, List<RateServiceLevelExtraCharges>> rateSchLevelByLevelExtraChargesDictionary = new Dictionary<RateServiceLevel, List<RateServiceLevelExtraCharges>>();
            Dictionary<RateServiceLevel, List<RateServiceType>> rateSchLevelByTypeDictionary = new Dictionary<RateServiceLevel, List<RateServiceType>>();
            Dictionary<RateServiceType, List<RateServiceTypeRow>> rateSchLevelTypeByRowDictionary = new Dictionary<RateServiceType, List<RateServiceTypeRow>>();
            Dictionary<RateServiceType, List<RateServiceRoute>> rateSchLevelTypeByRouteDictionary = new Dictionary<RateServiceType, List<RateServiceRoute>>();
            Dictionary<RateServiceRoute, List<RateServiceRouteExtraCharge>> rateSchLevelTypeRouteByExtraChargeDictionary = new Dictionary<RateServiceRoute, List<RateServiceRouteExtraCharge>>();
            Dictionary<RateServiceRoute, List<RateServicePrice>> rateSchLevelTypeRouteByPriceDictionary = new Dictionary<RateServiceRoute, List<RateServicePrice>>();
            Dictionary<RateServicePrice, List<RateServicePriceRow>> rateSchLevelTypeRouteByPriceRowDictionary = new Dictionary<RateServicePrice, List<RateServicePriceRow>>();
            // This map ties a source override Guid to the single new override created for it, so
            // several copied records that point at the same source Guid all end up pointing at the
            // same new override.
            Dictionary<Guid, RateServicePriceRowOverride> rateServicePriceRowOverrideBridgeDictioaryNew = new Dictionary<Guid, RateServicePriceRowOverride>();

            // One UTC timestamp is taken once and used as the creation date of every new record,
            // so the whole copy shares a single time.
            DateTime sysDate = DateTime.UtcNow;

            // A new schedule is filled in only when no destination schedule was given; an existing
            // one keeps its own dates and flags. The end date is the dto start date plus 25 years
            // through AddYears, so a 29 February start lands on 28 February when the end year has
            // no leap day.
            if (dto.IdRateScheduleDst <= 0)
            {
                //// Building the destination Schedule Object
                rateScheduleDestination.RateScheduleIsDefault = srcSchedule.RateScheduleIsDefault;
                rateScheduleDestination.IdRate = dto.IdRateDst;
                rateScheduleDestination.IdClient = destinationRate.IdClient;
                rateScheduleDestination.RateScheduleCreatedDate = sysDate;
                rateScheduleDestination.RateScheduleCreatedIdUser = dto.CreatedIdUser;
                rateScheduleDestination.RateScheduleStartDate = dto.RateScheduleStartDate;
                rateScheduleDestination.RateScheduleEndDate = dto.RateScheduleStartDate.AddYears(25);
                rateScheduleDestination.RateScheduleStatus = RateScheduleStatus.Active.ToInt();
            }

            //// ===========================================================
            //// Import RateScheduleLevels
            ////==========================================================
            rateServiceLevelQuery = new RateServiceLevelQuery();
            // This is the same active-level filter as the subquery at the top, now loaded as full
            // entities to drive the copy.
            rateServiceLevelQuery.Where(rateServiceLevelQuery.IdRateSchedule.Equal(srcSchedule.IdRateSchedule) &&
                                        rateServiceLevelQuery.RateServiceLevelStatus.Equal(RateServiceLevelStatus.Active.ToInt()));
            RateServiceLevelCollection srcRateServiceLevelCollection = new RateServiceLevelCollection();
            srcRateServiceLevelCollection.Load(rateServiceLevelQuery);

            foreach (RateServiceLevel rateServiceLevel in srcRateServiceLevelCollection)
            {
                RateServiceLevel rateServiceLevelDst = null;
                bool isNewRateServiceLevel = true;

                // For an existing destination schedule, a level is reused when that schedule
                // already has an active level with the same title under the destination rate, and
                // the first match wins. The title is the only matching key, so a source level
                // titled "Express" merges into the destination's "Express".
                if (dto.IdRateScheduleDst > 0)
                {
                    rateServiceLevelQuery = new RateServiceLevelQuery();
                    rateServiceLevelQuery.Where(rateServiceLevelQuery.IdRateSchedule.Equal(dto.IdRateScheduleDst) &&
                                                rateServiceLevelQuery.RateServiceLevelStatus.Equal(RateServiceLevelStatus.Active.ToInt()) &&
                                                rateServiceLevelQuery.RateServiceLevelTitle.Equal(rateServiceLevel.RateServiceLevelTitle) &&
                                                rateServiceLevelQuery.IdRate.Equal(dto.IdRateDst));
                    RateServiceLevelCollection tempRateServiceLevelCollection = new RateServiceLevelCollection();
                    tempRateServiceLevelCollection.Load(rateServiceLevelQuery);

                    if (tempRateServiceLevelCollection.Count > 0)
                    {
                        rateServiceLevelDst = tempRateServiceLevelCollection[0];
                        isNewRateServiceLevel = false;
                    }
                }

                // When there is no match, or no destination schedule, a new level is added to
                // rsLevelCollectionNew, which is inserted inside the transaction.
                if (rateServiceLevelDst == null)
                {
                    rateServiceLevelDst = rsLevelCollectionNew.AddNew();
                }

                rsLevelCollectionSeparated.Add(rateServiceLevelDst);

                rateServiceLevelDst.RateServiceLevelDefault = rateServiceLevel.RateServiceLevelDefault;
                rateServiceLevelDst.RateServiceLevelStatus = rateServiceLevel.RateServiceLevelStatus;
                rateServiceLevelDst.RateServiceLevelTitle = rateServiceLevel.RateServiceLevelTitle;
                // IdRate uses dto.IdRateDst, which at this point has already been replaced from
                // the destination schedule when one was given.
                rateServiceLevelDst.IdRate = dto.IdRateDst;
                rateServiceLevelDst.IdClient = destinationRate.IdClient;
                rateServiceLevelDst.RateServiceLevelCreatedDate = sysDate;
                rateServiceLevelDst.RateServiceLevelCreatedIdUser = dto.CreatedIdUser;

                // Each destination level gets its empty child lists here. Dictionary.Add throws on
                // a repeated key, so two source levels that resolve to the same existing
                // destination level, such as two active levels sharing one title, stop the copy
                // with an ArgumentException.
                rateSchLevelByLevelRowDictionary.Add(rateServiceLevelDst, new List<RateServiceLevelRow>());
                rateSchLevelByTypeDictionary.Add(rateServiceLevelDst, new List<RateServiceType>());
                rateSchLevelByLevelExtraChargesDictionary.Add(rateServiceLevelDst, new List<RateServiceLevelExtraCharges>());

                ///// ===========================================================
                ///// RSLRows
                //// ===========================================================
                if (rateServiceLevelRowByLevelDictionary.ContainsKey(rateServiceLevel.IdRateServiceLevel))
                {
                    foreach (RateServiceLevelRow rsLevelRow in rateServiceLevelRowByLevelDictionary[rateServiceLevel.IdRateServiceLevel])
                    {
                        RateServiceLevelRow rateServiceLevelRow = null;
                        // Rows under a reused level are matched by consignment service type. An
                        // existing active row with that type is taken as it is, and nothing from
                        // the source row is copied onto it.
                        if (!isNewRateServiceLevel)
                        {
                            rsLevelRowQuery = new RateServiceLevelRowQuery();
                            rsLevelRowQuery.Where(rsLevelRowQuery.IdRateServiceLevel.Equal(rateServiceLevelDst.IdRateServiceLevel) &&
                                                    rsLevelRowQuery.RateServiceLevelRowStatus.Equal(RateServiceLevelRowStatus.Active.ToInt()) &&
                                                    rsLevelRowQuery.IdConsignmentServiceType.Equal(rsLevelRow.IdConsignmentServiceType));
                            RateServiceLevelRowCollection tempRateServiceLevelRowCollection = new RateServiceLevelRowCollection();
                            tempRateServiceLevelRowCollection.Load(rsLevelRowQuery);

                            if (tempRateServiceLevelRowCollection.Count > 0)
                            {
                                rateServiceLevelRow = tempRateServiceLevelRowCollection[0];
                            }
                        }

                        // A new row copies only the consignment service type and the status. Its
                        // level id is filled in after the levels are saved.
                        if (rateServiceLevelRow == null)
                        {
                            rateServiceLevelRow = rsLevelRowCollectionNew.AddNew();
                            rateServiceLevelRow.IdConsignmentServiceType = rsLevelRow.IdConsignmentServiceType;
                            rateServiceLevelRow.RateServiceLevelRowStatus = rsLevelRow.RateServiceLevelRowStatus;
                        }

                        rateSchLevelByLevelRowDictionary[rateServiceLevelDst].Add(rateServiceLevelRow);
                    }
                }

                ///// ===========================================================
                ///// RSLExtraCharges
                //// ===========================================================
                if (rateServiceLevelExtraChargesByLevelDictionary.ContainsKey(rateServiceLevel.IdRateServiceLevel))
                {
                    foreach (RateServiceLevelExtraCharges rsLevelExtraCharges in rateServiceLevelExtraChargesByLevelDictionary[rateServiceLevel.IdRateServiceLevel])
                    {

                        // Level extra charges are always created new, even under a reused level;
                        // nothing is matched against the destination's existing charges.
                        RateServiceLevelExtraCharges rateServiceLevelExtraCharges = rsLevelExtraChargesCollectionNew.AddNew();
                        rateServiceLevelExtraCharges.RateServiceLevelExtraChargeStatus = rsLevelExtraCharges.RateServiceLevelExtraChargeStatus;
                        rateServiceLevelExtraCharges.RateServiceLevelExtraChargeCreatedDate = sysDate;
                        rateServiceLevelExtraCharges.RateServiceLevelExtraChargeCreatedIdUser = dto.CreatedIdUser;
                        rateServiceLevelExtraCharges.IdExtraChargeTypes = rsLevelExtraCharges.IdExtraChargeTypes;
                        // The default rate is scaled only when IncludedOverridenAdditionalServices
                        // is set and the rate is above 0. For example, 20 with a multiplier of 1.1
                        // becomes 22, while a rate of 0 or below is copied unchanged. The
                        // percent-of-rate value is copied without scaling.
                        rateServiceLevelExtraCharges.RateServiceLevelExtraChargeDefaultRate = dto.IncludedOverridenAdditionalServices && rsLevelExtraCharges.RateServiceLevelExtraChargeDefaultRate > 0 ? rsLevelExtraCharges.RateServiceLevelExtraChargeDefaultRate * priceMultiplier : rsLevelExtraCharges.RateServiceLevelExtraChargeDefaultRate;
                        rateServiceLevelExtraCharges.RateServiceLevelExtraChargePercentOfRate = rsLevelExtraCharges.RateServiceLevelExtraChargePercentOfRate;
                        // Guid.Empty stays on the new charge unless the source charge's Guid
                        // matches a loaded override, in which case the steps below replace it.
                        rateServiceLevelExtraCharges.RateServiceLeveExtraChargeUniqueId = Guid.Empty;
                        rateSchLevelByLevelExtraChargesDictionary[rateServiceLevelDst].Add(rateServiceLevelExtraCharges);

                        // The source charge's Guid links it to an override. The first record that
                        // uses a given Guid creates the new override, and later records with the
                        // same Guid reuse that override through the bridge map.
                        if (rateServicePriceRowOverrideBridgeDictionary.ContainsKey(rsLevelExtraCharges.RateServiceLeveExtraChargeUniqueId))
                        {
                            if (!rateServicePriceRowOverrideBridgeDictioaryNew.ContainsKey(rsLevelExtraCharges.RateServiceLeveExtraChargeUniqueId))
                            {
                                RateServicePriceRowOverride rateServiceOverridePriceRowOverrideNew = rspriceRowOverrideCollectionNew.AddNew();
                                rateServicePriceRowOverrideBridgeDictioaryNew.Add(rsLevelExtraCharges.RateServiceLeveExtraChargeUniqueId, rateServiceOverridePriceRowOverrideNew);
                                rateServiceOverridePriceRowOverrideNew.RateServicePriceRowUniqueOverride = rateServicePriceRowOverrideBridgeDictionary[rsLevelExtraCharges.RateServiceLeveExtraChargeUniqueId].RateServicePriceRowUniqueOverride;
                                // The override rate follows the same
                                // IncludedOverridenAdditionalServices flag but has no above-0
                                // check: a rate of 0 stays 0, and a negative rate is scaled too.
                                rateServiceOverridePriceRowOverrideNew.RateServicePriceRowOverrideRate = dto.IncludedOverridenAdditionalServices ? rateServicePriceRowOverrideBridgeDictionary[rsLevelExtraCharges.RateServiceLeveExtraChargeUniqueId].RateServicePriceRowOverrideRate * priceMultiplier : rateServicePriceRowOverrideBridgeDictionary[rsLevelExtraCharges.RateServiceLeveExtraChargeUniqueId].RateServicePriceRowOverrideRate;
                                rateServiceOverridePriceRowOverrideNew.RateServicePriceRowOverrideStatus = rateServicePriceRowOverrideBridgeDictionary[rsLevelExtraCharges.RateServiceLeveExtraChargeUniqueId].RateServicePriceRowOverrideStatus;
                                // IdClient falls back to 0 when the destination rate has none.
                                // IdRateSchedule is set only after the destination schedule has
                                // been saved.
                                rateServiceOverridePriceRowOverrideNew.IdClient = destinationRate.IdClient ?? 0;
                                // The copy receives a fresh Guid, so the source and destination
                                // overrides never share a key, while the bridge map still ties the
                                // old Guid to this new override.
                                rateServiceOverridePriceRowOverrideNew.RateServicePriceRowUniqueOverride = Guid.NewGuid();
                            }
                            // The new charge points at the new override's Guid, read from the map,
                            // so it is right both when the override was just made and when an
                            // earlier record made it.
                            rateServiceLevelExtraCharges.RateServiceLeveExtraChargeUniqueId = rateServicePriceRowOverrideBridgeDictioaryNew[rsLevelExtraCharges.RateServiceLeveExtraChargeUniqueId].RateServicePriceRowUniqueOverride;
                        }
                    }
                }

                ///// ===========================================================
                ///// RSLTypes
                //// ===========================================================

                if (rateServiceTypeByLevelDictionary.ContainsKey(rateServiceLevel.IdRateServiceLevel))
                {
                    foreach (RateServiceType rsType in rateServiceTypeByLevelDictionary[rateServiceLevel.IdRateServiceLevel])
                    {
                        // Service types are always created new; nothing is matched against types
                        // that already exist under a reused level.
                        RateServiceType rateServiceType = rsTypeCollectionNew.AddNew();
                        rateServiceType.IdClient = destinationRate.IdClient;
                        rateServiceType.RateServiceTypeCreatedDate = sysDate;
                        rateServiceType.RateServiceTypeCreatedIdUser = dto.CreatedIdUser;
                        rateServiceType.RateServiceTypeTitle = rsType.RateServiceTypeTitle;
                        rateServiceType.RateServiceTypeStatus = rsType.RateServiceTypeStatus;
                        rateServiceType.RateServiceTypeDefault = rsType.RateServiceTypeDefault;
                        rateServiceType.RateServiceTypeDefaultCubicConversion = rsType.RateServiceTypeDefaultCubicConversion;
                        rateServiceType.RateServiceTypeDataFilter = rsType.RateServiceTypeDataFilter;
                        // This still holds a source type id. CheckLinksForOverrideServiceType
                        // receives the source and new type collections after saving, once the new
                        // type ids exist.
                        rateServiceType.RateServiceOverrideIdRateServiceType = rsType.RateServiceOverrideIdRateServiceType;
                        rateServiceType.RateServiceOverrideValueChanges = rsType.RateServiceOverrideValueChanges;
                        rateServiceType.RateServiceTypeProRataDefault = rsType.RateServiceTypeProRataDefault;
                        rateServiceType.RateServiceTypeProRataHeightDefault = rsType.RateServiceTypeProRataHeightDefault;
                        rateServiceType.RateServiceTypeProRataXYDefault = rsType.RateServiceTypeProRataXYDefault;

                        rateSchLevelByTypeDictionary[rateServiceLevelDst].Add(rateServiceType);
                        rateSchLevelTypeByRowDictionary.Add(rateServiceType, new List<RateServiceTypeRow>());
                        rateSchLevelTypeByRouteDictionary.Add(rateServiceType, new List<RateServiceRoute>());

                        ////===========================================================
                        //// RSLTypeRows
                        ////===========================================================
                        if (rateServiceTypeRowByTypeDictionary.ContainsKey(rsType.IdRateServiceType))
                        {

                            foreach (RateServiceTypeRow rsTypeRow in rateServiceTypeRowByTypeDictionary[rsType.IdRateServiceType])
                            {
                                // Type rows copy only the status and the item type. The type id is
                                // stamped after the types are saved.
                                RateServiceTypeRow rateServiceTypeRow = rsTypeRowCollectionNew.AddNew();
                                rateServiceTypeRow.RateServiceTypeRowStatus = rsTypeRow.RateServiceTypeRowStatus;
                                rateServiceTypeRow.IdItemType = rsTypeRow.IdItemType;

                                rateSchLevelTypeByRowDictionary[rateServiceType].Add(rateServiceTypeRow);
                            }
                        }

                        ////===========================================================
                        //// RSLTypeRoutes
                        ////===========================================================
                        if (rateServiceRouteByTypeDictionary.ContainsKey(rsType.IdRateServiceType))
                        {
                            foreach (RateServiceRoute rsRoute in rateServiceRouteByTypeDictionary[rsType.IdRateServiceType])
                            {
                                // This flag decides whether the price rows on this route, and
                                // their overrides, are scaled. It is cleared when a limit list
                                // exists and the route's destination zone (null read as 0) is not
                                // in it. For example, with limit ids [12], a route to zone 12 is
                                // scaled and a route to zone 7 keeps its source rates. The route
                                // itself is copied either way.
                                bool allowNewRouteByPercentZone = true;
                                ////==========================================================
                                //// ConfigurationLimitTo
                                ////==========================================================
                                if (limitToFollowingDestinationZonesIds.Count > 0 && !limitToFollowingDestinationZonesIds.Contains(rsRoute.ToIdZone ?? 0))
                                {
                                    allowNewRouteByPercentZone = false;
                                }

                                // Routes are always created new and keep the source zone pair. The
                                // type, rate and schedule ids are stamped after the types are
                                // saved.
                                RateServiceRoute rateServiceRoute = rsRouteCollectionNew.AddNew();
                                rateServiceRoute.IdClient = destinationRate.IdClient;
                                rateServiceRoute.RateServiceRouteCreatedDate = sysDate;
                                rateServiceRoute.RateServiceRouteCreatedIdUser = dto.CreatedIdUser;
                                rateServiceRoute.FromIdZone = rsRoute.FromIdZone;
                                rateServiceRoute.ToIdZone = rsRoute.ToIdZone;
                                rateServiceRoute.RateServiceRouteStatus = rsRoute.RateServiceRouteStatus;

                                rateSchLevelTypeByRouteDictionary[rateServiceType].Add(rateServiceRoute);
                                rateSchLevelTypeRouteByExtraChargeDictionary.Add(rateServiceRoute, new List<RateServiceRouteExtraCharge>());
                                rateSchLevelTypeRouteByPriceDictionary.Add(rateServiceRoute, new List<RateServicePrice>());

                                ////===========================================================
                                //// RSLTypeRouteExtraCharge
                                ////===========================================================
                                if (rateServiceRouteExtraChargeByRouteDictionary.ContainsKey(rsRoute.IdRateServiceRoute))
                                {
                                    foreach (RateServiceRouteExtraCharge rsRecRouteExtraCharge in rateServiceRouteExtraChargeByRouteDictionary[rsRoute.IdRateServiceRoute])
                                    {
                                        // Route extra charges are copied for every route
                                        // regardless of the zone limit. Their price is scaled only
                                        // when IncludedOverridenAdditionalServices is set and the
                                        // price is above 0; for example, 8 with a multiplier of
                                        // 0.9 becomes 7.2.
                                        RateServiceRouteExtraCharge rateServiceRecRouteExtraCharge = rsRouteExtraChargeCollectionNew.AddNew();
                                        rateServiceRecRouteExtraCharge.RateServiceRouteExtraChargeCreatedDate = sysDate;
                                        rateServiceRecRouteExtraCharge.RateServiceRouteExtraChargeCreatedIdUser = dto.CreatedIdUser;
                                        rateServiceRecRouteExtraCharge.RateServiceRouteExtraChargePrice = dto.IncludedOverridenAdditionalServices && rsRecRouteExtraCharge.RateServiceRouteExtraChargePrice > 0 ? rsRecRouteExtraCharge.RateServiceRouteExtraChargePrice * priceMultiplier : rsRecRouteExtraCharge.RateServiceRouteExtraChargePrice;
                                        rateServiceRecRouteExtraCharge.RateServiceRouteExtraChargeStatus = rsRecRouteExtraCharge.RateServiceRouteExtraChargeStatus;
                                        rateServiceRecRouteExtraCharge.IdExtraChargeType = rsRecRouteExtraCharge.IdExtraChargeType;
                                        rateServiceRecRouteExtraCharge.RateServiceRouteExtraChargePercentOfRate = rsRecRouteExtraCharge.RateServiceRouteExtraChargePercentOfRate;

                                        // Override linking follows the same bridge rule as for
                                        // level extra charges. A route charge whose Guid matches
                                        // no loaded override gets a new Guid of its own instead.
                                        if (rateServicePriceRowOverrideBridgeDictionary.ContainsKey(rsRecRouteExtraCharge.RateServiceRouteExtraChargeUniqueId))
                                        {
                                            if (!rateServicePriceRowOverrideBridgeDictioaryNew.ContainsKey(rsRecRouteExtraCharge.RateServiceRouteExtraChargeUniqueId))
                                            {
                                                RateServicePriceRowOverride rateServiceOverridePriceRowOverrideNew = rspriceRowOverrideCollectionNew.AddNew();
                                                rateServicePriceRowOverrideBridgeDictioaryNew.Add(rsRecRouteExtraCharge.RateServiceRouteExtraChargeUniqueId, rateServiceOverridePriceRowOverrideNew);
                                                rateServiceOverridePriceRowOverrideNew.RateServicePriceRowUniqueOverride = rateServicePriceRowOverrideBridgeDictionary[rsRecRouteExtraCharge.RateServiceRouteExtraChargeUniqueId].RateServicePriceRowUniqueOverride;
                                                rateServiceOverridePriceRowOverrideNew.RateServicePriceRowOverrideRate = dto.IncludedOverridenAdditionalServices ? rateServicePriceRowOverrideBridgeDictionary[rsRecRouteExtraCharge.RateServiceRouteExtraChargeUniqueId].RateServicePriceRowOverrideRate * priceMultiplier : rateServicePriceRowOverrideBridgeDictionary[rsRecRouteExtraCharge.RateServiceRouteExtraChargeUniqueId].RateServicePriceRowOverrideRate;
                                                rateServiceOverridePriceRowOverrideNew.RateServicePriceRowOverrideStatus = rateServicePriceRowOverrideBridgeDictionary[rsRecRouteExtraCharge.RateServiceRouteExtraChargeUniqueId].RateServicePriceRowOverrideStatus;
                                                rateServiceOverridePriceRowOverrideNew.IdClient = destinationRate.IdClient ?? 0;
                                                rateServiceOverridePriceRowOverrideNew.RateServicePriceRowUniqueOverride = Guid.NewGuid();
                                            }
                                            rateServiceRecRouteExtraCharge.RateServiceRouteExtraChargeUniqueId = rateServicePriceRowOverrideBridgeDictioaryNew[rsRecRouteExtraCharge.RateServiceRouteExtraChargeUniqueId].RateServicePriceRowUniqueOverride;
                                        }
                                        else
                                        {
                                            // Without a matching override the charge still needs
                                            // its own id, so a new Guid is generated rather than
                                            // copying the source one.
                                            rateServiceRecRouteExtraCharge.RateServiceRouteExtraChargeUniqueId = Guid.NewGuid();
                                        }
                                        rateSchLevelTypeRouteByExtraChargeDictionary[rateServiceRoute].Add(rateServiceRecRouteExtraCharge);
                                    }
                                }

                                ////===========================================================
                                //// RSLTypeRoutePrice
                                ////===========================================================
                                if (rateServicePriceByRouteDictionary.ContainsKey(rsRoute.IdRateServiceRoute))
                                {
                                    foreach (RateServicePrice rsPrice in rateServicePriceByRouteDictionary[rsRoute.IdRateServiceRoute])
                                    {
                                        // Prices copy their settings unchanged, including the
                                        // origin and destination address point overrides; only the
                                        // rows below carry scaled rates.
                                        RateServicePrice rateServicePrice = rsPriceCollectionNew.AddNew();
                                        rateServicePrice.RateServicePriceCreatedDate = sysDate;
                                        rateServicePrice.RateServicePriceCreatedIdUser = dto.CreatedIdUser;
                                        rateServicePrice.IdClient = destinationRate.IdClient;
                                        rateServicePrice.RateServicePriceLogicFilter = rsPrice.RateServicePriceLogicFilter;
                                        rateServicePrice.RateServicePriceTitle = rsPrice.RateServicePriceTitle;
                                        rateServicePrice.RateServicePriceStatus = rsPrice.RateServicePriceStatus;
                                        rateServicePrice.RateCubicConversion = rsPrice.RateCubicConversion;
                                        rateServicePrice.RateServicePriceType = rsPrice.RateServicePriceType;
                                        rateServicePrice.RateServicePriceProgressive = rsPrice.RateServicePriceProgressive;
                                        rateServicePrice.RateServicePriceOverrideOrginIdAddressPoint = rsPrice.RateServicePriceOverrideOrginIdAddressPoint;
                                        rateServicePrice.RateServicePriceOverrideDestIdAddressPoint = rsPrice.RateServicePriceOverrideDestIdAddressPoint;
                                        rateServicePrice.RateServicePriceProRata = rsPrice.RateServicePriceProRata;
                                        rateServicePrice.RateServicePriceProRataHeight = rsPrice.RateServicePriceProRataHeight;
                                        rateServicePrice.RateServicePriceProRataXY = rsPrice.RateServicePriceProRataXY;

                                        rateSchLevelTypeRouteByPriceDictionary[rateServiceRoute].Add(rateServicePrice);
                                        rateSchLevelTypeRouteByPriceRowDictionary.Add(rateServicePrice, new List<RateServicePriceRow>());

                                        ////===========================================================
                                        //// RSLTypeRoutePriceRows
                                        ////===========================================================
                                        if (rateServicePriceRowByPriceDictionary.ContainsKey(rsPrice.IdRateServicePrice))
                                        {
                                            foreach (RateServicePriceRow rsPriceRow in rateServicePriceRowByPriceDictionary[rsPrice.IdRateServicePrice])
                                            {
                                                RateServicePriceRow rateServicePriceRow = rsPriceRowCollectionNew.AddNew();
                                                rateServicePriceRow.RateServicePriceRowCreatedDate = sysDate;
                                                rateServicePriceRow.RateServicePriceRowCreatedIdUser = dto.CreatedIdUser;
                                                rateServicePriceRow.IdClient = destinationRate.IdClient;
                                                // Price row rates depend only on the zone flag, not
                                                // on IncludedOverridenAdditionalServices. For
                                                // example, 100 with a multiplier of 1.05 becomes 105
                                                // on an allowed route and stays 100 on a route
                                                // outside the limit list. Range bounds are copied
                                                // unchanged.
                                                rateServicePriceRow.RateServicePriceRowRate = allowNewRouteByPercentZone ? rsPriceRow.RateServicePriceRowRate * priceMultiplier : rsPriceRow.RateServicePriceRowRate;
                                                rateServicePriceRow.RateServicePriceRowStatus = rsPriceRow.RateServicePriceRowStatus;
                                                rateServicePriceRow.RateServicePriceRowRangeFrom = rsPriceRow.RateServicePriceRowRangeFrom;
                                                rateServicePriceRow.RateServicePriceRowRangeTo = rsPriceRow.RateServicePriceRowRangeTo;

                                                rateSchLevelTypeRouteByPriceRowDictionary[rateServicePrice].Add(rateServicePriceRow);

                                                // A price row may point at an override through this
                                                // nullable Guid. When the Guid is null, or names no
                                                // loaded override, nothing is assigned to the new
                                                // row's Guid.
                                                if (rsPriceRow.RateServicePriceRowUniqueIdIgnoreSchedule.HasValue)
                                                {
                                                    if (rateServicePriceRowOverrideBridgeDictionary.ContainsKey(rsPriceRow.RateServicePriceRowUniqueIdIgnoreSchedule.Value))
                                                    {
                                                        // If an earlier record already bridged this source
                                                        // Guid, that earlier creation decided the copied
                                                        // override rate, and this row just reuses the
                                                        // override.
                                                        if (!rateServicePriceRowOverrideBridgeDictioaryNew.ContainsKey(rsPriceRow.RateServicePriceRowUniqueIdIgnoreSchedule.Value))
                                                        {
                                                            RateServicePriceRowOverride rateServiceOverridePriceRowOverrideNew = rspriceRowOverrideCollectionNew.AddNew();
                                                            rateServicePriceRowOverrideBridgeDictioaryNew.Add(rsPriceRow.RateServicePriceRowUniqueIdIgnoreSchedule.Value, rateServiceOverridePriceRowOverrideNew);
                                                            rateServiceOverridePriceRowOverrideNew.RateServicePriceRowUniqueOverride = rateServicePriceRowOverrideBridgeDictionary[rsPriceRow.RateServicePriceRowUniqueIdIgnoreSchedule.Value].RateServicePriceRowUniqueOverride;
                                                            // Here the override rate follows the zone flag
                                                            // rather than IncludedOverridenAdditionalServices,
                                                            // so the override and its price row are scaled
                                                            // together.
                                                            rateServiceOverridePriceRowOverrideNew.RateServicePriceRowOverrideRate = allowNewRouteByPercentZone ? rateServicePriceRowOverrideBridgeDictionary[rsPriceRow.RateServicePriceRowUniqueIdIgnoreSchedule.Value].RateServicePriceRowOverrideRate * priceMultiplier : rateServicePriceRowOverrideBridgeDictionary[rsPriceRow.RateServicePriceRowUniqueIdIgnoreSchedule.Value].RateServicePriceRowOverrideRate;
                                                            rateServiceOverridePriceRowOverrideNew.RateServicePriceRowOverrideStatus = rateServicePriceRowOverrideBridgeDictionary[rsPriceRow.RateServicePriceRowUniqueIdIgnoreSchedule.Value].RateServicePriceRowOverrideStatus;
                                                            rateServiceOverridePriceRowOverrideNew.IdClient = destinationRate.IdClient ?? 0;
                                                            rateServiceOverridePriceRowOverrideNew.RateServicePriceRowUniqueOverride = Guid.NewGuid();
                                                        }
                                                        rateServicePriceRow.RateServicePriceRowUniqueIdIgnoreSchedule = rateServicePriceRowOverrideBridgeDictioaryNew[rsPriceRow.RateServicePriceRowUniqueIdIgnoreSchedule.Value].RateServicePriceRowUniqueOverride;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // All inserts and updates run inside one transaction scope, and scope.Complete is
            // reached only if every save and the override type check finish without an exception.
            // Saves run parent first, because each child's foreign key is known only after its
            // parent is saved.
            using (esTransactionScope scope = new esTransactionScope())
            {
                // This call either inserts the new schedule or updates the existing one. Either
                // way IdRateSchedule is available afterwards and is stamped onto the
                // schedule-level children below.
                rateScheduleDestination.Save();
                // Saving the destination rate persists any zone master or default from-zone taken
                // from the source rate.
                destinationRate.Save();

                foreach (RateServicePriceRowOverride rsPriceRow in rspriceRowOverrideCollectionNew)
                {
                    // Overrides need only the schedule id, which now exists; they are saved near
                    // the end.
                    rsPriceRow.IdRateSchedule = rateScheduleDestination.IdRateSchedule;
                }

                //// ===========================================================
                //// Save Default
                ////==========================================================
                //// Save Services levels
                rsLevelCollectionNew.Save();

                // After the first save each new level has its own key. This loop stamps the
                // schedule id, and the second Save writes it. Reused levels are not in this
                // collection.
                foreach (RateServiceLevel rsLevel in rsLevelCollectionNew)
                {
                    rsLevel.IdRateSchedule = rateScheduleDestination.IdRateSchedule;
                }
                rsLevelCollectionNew.Save();

                //// Associate RSLRow
                foreach (RateServiceLevel rsLevel in rsLevelCollectionSeparated)
                {
                    // New and reused levels are walked alike. Every level in this list received
                    // entries at the Add calls in the copy loop, so these checks always pass.
                    if (rateSchLevelByLevelRowDictionary.ContainsKey(rsLevel))
                    {
                        foreach (RateServiceLevelRow rsLevelRow in rateSchLevelByLevelRowDictionary[rsLevel])
                        {
                            // Reused rows get the level id they already had, and new rows receive
                            // it for the first time.
                            rsLevelRow.IdRateServiceLevel = rsLevel.IdRateServiceLevel;
                        }
                    }

                    if (rateSchLevelByLevelExtraChargesDictionary.ContainsKey(rsLevel))
                    {
                        foreach (RateServiceLevelExtraCharges rsLevelExtraCharges in rateSchLevelByLevelExtraChargesDictionary[rsLevel])
                        {
                            // Level extra charges record their level, rate and schedule ids
                            // directly.
                            rsLevelExtraCharges.IdRateServiceLevel = rsLevel.IdRateServiceLevel;
                            rsLevelExtraCharges.IdRate = dto.IdRateDst;
                            rsLevelExtraCharges.IdRateSchedule = rateScheduleDestination.IdRateSchedule;
                        }
                    }

                    //// Associate RSLLineHaul
                    if (rateSchLevelByTypeDictionary.ContainsKey(rsLevel))
                    {
                        foreach (RateServiceType rsType in rateSchLevelByTypeDictionary[rsLevel])
                        {
                            // Types record their level, schedule and rate ids. Once the types are
                            // saved, their own keys become available for type rows and routes.
                            rsType.IdRateServiceLevel = rsLevel.IdRateServiceLevel;
                            rsType.IdRateSchedule = rateScheduleDestination.IdRateSchedule;
                            rsType.IdRateServiceLevel = rsLevel.IdRateServiceLevel;
                            rsType.IdRate = dto.IdRateDst;
                        }
                    }
                }

                //// Save Services Rows and Types
                rsLevelRowCollectionNew.Save();
                // Rows, extra charges and types depend only on ids stamped above. They are saved
                // here, before type rows and routes, because those need the new type keys.
                rsLevelExtraChargesCollectionNew.Save();
                rsTypeCollectionNew.Save();

                //// Associate RSLTypeRow
                foreach (RateServiceType rsType in rsTypeCollectionNew)
                {
                    // Each new type's key, known after its save, goes to its rows and routes. The
                    // routes also get the rate and schedule ids.
                    if (rateSchLevelTypeByRowDictionary.ContainsKey(rsType))
                    {
                        foreach (RateServiceTypeRow rsTypeRow in rateSchLevelTypeByRowDictionary[rsType])
                        {
                            rsTypeRow.IdRateServiceType = rsType.IdRateServiceType;
                        }
                    }

                    //// Associate RSLTypeRoute
                    if (rateSchLevelTypeByRouteDictionary.ContainsKey(rsType))
                    {
                        foreach (RateServiceRoute rsRoute in rateSchLevelTypeByRouteDictionary[rsType])
                        {
                            rsRoute.IdRate = dto.IdRateDst;
                            rsRoute.IdRateSchedule = rateScheduleDestination.IdRateSchedule;
                            rsRoute.IdRateServiceType = rsType.IdRateServiceType;
                        }
                    }
                }

                //// Save services LineHauls and Routes
                rsTypeRowCollectionNew.Save();
                // Routes must be saved before their extra charges and prices, which need the new
                // route key.
                rsRouteCollectionNew.Save();

                //// Associate RSLRecRouteExtraCharge and RSLRoutePrice
                foreach (RateServiceRoute rsRoute in rsRouteCollectionNew)
                {
                    // Route extra charges get the rate, schedule, route and type ids, with the
                    // type id read from the saved route.
                    if (rateSchLevelTypeRouteByExtraChargeDictionary.ContainsKey(rsRoute))
                    {
                        foreach (RateServiceRouteExtraCharge rsRecRouteExtraCharge in rateSchLevelTypeRouteByExtraChargeDictionary[rsRoute])
                        {
                            rsRecRouteExtraCharge.IdRate = dto.IdRateDst;
                            rsRecRouteExtraCharge.IdRateSchedule = rateScheduleDestination.IdRateSchedule;
                            rsRecRouteExtraCharge.IdRateServiceRoute = rsRoute.IdRateServiceRoute;
                            rsRecRouteExtraCharge.IdRateServiceType = rsRoute.IdRateServiceType;
                        }
                    }

                    //// Associate RSLRoutePrice
                    if (rateSchLevelTypeRouteByPriceDictionary.ContainsKey(rsRoute))
                    {
                        // Prices get the rate, route and type ids, with route and type taken from
                        // the saved route.
                        foreach (RateServicePrice rsPrice in rateSchLevelTypeRouteByPriceDictionary[rsRoute])
                        {
                            rsPrice.IdRate = dto.IdRateDst;
                            rsPrice.IdRateServiceRoute = rsRoute.IdRateServiceRoute;
                            rsPrice.IdRateServiceType = rsRoute.IdRateServiceType;
                        }
                    }
                }
                // Prices are saved before price rows because each row needs the new price key.
                rsRouteExtraChargeCollectionNew.Save();
                rsPriceCollectionNew.Save();

                //// Associate RSLRoutePriceRow
                foreach (RateServicePrice rsPrice in rsPriceCollectionNew)
                {
                    if (rateSchLevelTypeRouteByPriceRowDictionary.ContainsKey(rsPrice))
                    {
                        foreach (RateServicePriceRow rsPriceRow in rateSchLevelTypeRouteByPriceRowDictionary[rsPrice])
                        {
                            // Price rows carry the full chain of rate, price, route and type ids,
                            // with price, route and type read from the saved price.
                            rsPriceRow.IdRate = dto.IdRateDst;
                            rsPriceRow.IdRateServicePrice = rsPrice.IdRateServicePrice;
                            rsPriceRow.IdRateServiceRoute = rsPrice.IdRateServiceRoute;
                            rsPriceRow.IdRateServiceType = rsPrice.IdRateServiceType;
                        }
                    }
                }

                rsPriceRowCollectionNew.Save();
                // Overrides are saved last. Their schedule id was set right after the schedule was
                // saved, and their Guids were fixed during the copy.
                rspriceRowOverrideCollectionNew.Save();

                // This check receives both the source types and the saved copies, so the copied
                // override type ids can be set against real new keys. It runs inside the scope,
                // before Complete.
                CheckLinksForOverrideServiceType(rsTypeCollection, rsTypeCollectionNew);

                // This point is reached only after every save above has succeeded.
                scope.Complete();
            }

            // This call runs outside the transaction scope, on the destination schedule's rate and
            // id.
            CheckRateScheduleRateDates(rateScheduleDestination.IdRate ?? 0, rateScheduleDestination.IdRateSchedule);

            // The returned key is the existing destination schedule's id or the key generated for
            // the new schedule.
            return rateScheduleDestination.IdRateSchedule;
        }
    }
}
