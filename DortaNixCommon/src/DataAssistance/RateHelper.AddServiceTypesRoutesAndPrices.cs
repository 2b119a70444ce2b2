/*
 * Maintains rate tables: it attaches item types to service types within a service level, creates
 * or reactivates service types, builds service routes from a source zone to every zone in that
 * zone's list, and adds titled prices with a starting range row. The long AddServiceTypeToRate is
 * the main entry. It writes the item link through the two-argument overload and can seed routes
 * through AddRateServiceRouteFromOtherRateServiceTypes, which calls RateServiceAddSourceZoneRoute
 * once per missing source zone. AddPriceInfoToRate picks a free title, inserts the price through
 * the titled overload, then calls AddPriceRangeToRate to append its first range row. Every entity
 * is saved as soon as it changes, and only the insert of a new item-type row runs inside a
 * transaction scope.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance
{
    public partial class RateHelper
    {
        /// <summary>
        /// This will add the specified ItemType to the rate table and adds the required Service Routes
        /// </summary>
        /// <param name="idRate">The Rate to be updates</param>
        /// <param name="IdRateSchedule">The Rate Schedule that owns the Rate to be updates</param>
        /// <param name="idRateServiceLevel">The Service Level that will contain the Service Type to be updated.</param>
        /// <param name="idRateServiceType">The Service Type that will be updated (-1 Indicates a new Service Type) being added / updated</param>
        /// <param name="idClient">Client ID for this Rate</param>
        /// <param name="idItemType">The Item Type that will be attached to the Service Type</param>
        /// <param name="idUser">the UserID requesting this change</param>
        /// <param name="overrideTitle">Optional. This can be used to Override the Service TypeTitle.  This si used when adding Service Types to multiple Service Levels.</param>
        /// <param name="prepopulateRoutes">Copies the Service Routes of the other Service Types into a newly created Service Type</param>
        /// <returns>the Saved RateServiceType, or null when nothing was added</returns>
        public static BusinessObjects.RateServiceType AddServiceTypeToRate(long idRate, long IdRateSchedule, long idRateServiceLevel, long idRateServiceType, long idClient, long idItemType, long idUser, string overrideTitle, bool prepopulateRoutes)
        {
            // Duplicate guard: it looks for an active row for this item type under any active
            // service type of the target level, not only the one named by idRateServiceType.
            BusinessObjects.RateServiceTypeRowQuery checkRST = new BusinessObjects.RateServiceTypeRowQuery("q2");
            BusinessObjects.RateServiceTypeQuery rstq = new BusinessObjects.RateServiceTypeQuery("q1");
            // Subquery that yields the IDs of the level's active service types; it is consumed
            // through In() by the row query below.
            rstq.Where(rstq.IdRateServiceLevel.Equal(idRateServiceLevel), rstq.RateServiceTypeStatus.Equal(DortaNix.Common.Enumerator.RateServiceTypeStatus.Active.ToInt()));
            rstq.Select(rstq.IdRateServiceType);
            checkRST.Where(checkRST.IdItemType.Equal(idItemType), checkRST.IdRateServiceType.In(rstq), checkRST.RateServiceTypeRowStatus.Equal(DortaNix.Common.Enumerator.RateServiceTypeRowStatus.Active.ToInt()));
            BusinessObjects.RateServiceTypeRowCollection rstc = new BusinessObjects.RateServiceTypeRowCollection();
            rstc.Load(checkRST);

            // This return happens before anything is written, so repeating a call that already
            // succeeded changes nothing and yields null.
            if (rstc.Count > 0)
            {
                // Duplicated Item Type Addition to Service Type
                return null;
            }

            // Set only when a brand-new service type is inserted; the fan-out to other levels at
            // the end of the method depends on it.
            bool bNewRateServiceType = false;
            string itemTypeTitle = String.Empty;
            BusinessObjects.RateServiceType entity = new BusinessObjects.RateServiceType();
            // Any ID of zero or below takes the create-or-reuse path, and a positive ID loads that
            // existing service type instead.
            if (idRateServiceType <= 0)
            {
                itemTypeTitle = ItemTypeHelper.GetItemTypeTitle(idItemType);

                #region override title

                // An empty override keeps the item type's title, and any other value replaces it;
                // the same empty test later decides whether other levels are seeded.
                if (overrideTitle != String.Empty)
                {
                    itemTypeTitle = overrideTitle;
                }

                #endregion override title

                // This title lookup ignores status, so an inactive service type with the same
                // title in this level is reused and reactivated instead of being duplicated.
                rstq = new BusinessObjects.RateServiceTypeQuery("q1");
                rstq.Where(rstq.IdRateServiceLevel.Equal(idRateServiceLevel),
                           rstq.RateServiceTypeTitle.Equal(itemTypeTitle));

                BusinessObjects.RateServiceTypeCollection colRateServiceType = new BusinessObjects.RateServiceTypeCollection();
                colRateServiceType.Load(rstq);

                if (colRateServiceType.Count > 0)
                {
                    // Only the first match is reused; it is reactivated but never made the
                    // default, even if it was one before.
                    entity = colRateServiceType[0];
                    entity.RateServiceTypeStatus = DortaNix.Common.Enumerator.RateServiceTypeStatus.Active.ToInt();
                    entity.RateServiceTypeDefault = false;
                    entity.Save();
                }
                else
                {
                    // Counts the level's active service types so the new one becomes the default
                    // only when the level has none.
                    BusinessObjects.RateServiceTypeQuery rstQuery = new BusinessObjects.RateServiceTypeQuery();
                    rstQuery.Where(rstQuery.IdRateServiceLevel.Equal(idRateServiceLevel),
                                   rstQuery.RateServiceTypeStatus.Equal(DortaNix.Common.Enumerator.RateServiceTypeStatus.Active.ToInt()));

                    entity.IdRateSchedule = IdRateSchedule;
                    entity.IdRate = idRate;
                    entity.IdClient = idClient;
                    entity.IdRateServiceLevel = idRateServiceLevel;
                    entity.RateServiceTypeCreatedDate = DateTime.UtcNow;
                    entity.RateServiceTypeCreatedIdUser = idUser;
                    // The count runs before the Save below, so the new entity never counts itself:
                    // with 0 active types it becomes default, with 2 it does not.
                    entity.RateServiceTypeDefault = rstQuery.GetRecordCount() > 0 ? false : true;
                    entity.RateServiceTypeStatus = DortaNix.Common.Enumerator.RateServiceTypeStatus.Active.ToInt();
                    entity.RateServiceTypeTitle = itemTypeTitle;
                    entity.Save();
                    bNewRateServiceType = true;

                    // Route seeding applies only to newly inserted service types, not to
                    // reactivated ones or to a positive idRateServiceType.
                    if (prepopulateRoutes)
                    {
                        AddRateServiceRouteFromOtherRateServiceTypes(entity, idUser);
                    }
                }
            }
            else
            {
                // For an existing service type, a different IdClient stops the method before
                // anything is written.
                entity.LoadByPrimaryKey(idRateServiceType);
                //Dont Add item types w.r.t another sytem.
                if (entity.IdClient != idClient)
                    return null;
            }

            // An item type of zero or below skips the link, so a service type can be created with
            // no item type attached.
            if (idItemType > 0)
            {
                AddServiceTypeToRate(entity.IdRateServiceType, idItemType);
            }

            #region create service type for all levels

            // Fan-out runs only for a freshly inserted service type without an override title, so
            // reactivated types and override calls never seed other levels.
            if (bNewRateServiceType && overrideTitle == String.Empty)
            {
                // Selects every other active service level of the same schedule, excluding the
                // level just handled.
                BusinessObjects.RateServiceLevelQuery rackQ = new BusinessObjects.RateServiceLevelQuery();
                rackQ.Where(rackQ.IdRateSchedule.Equal(IdRateSchedule),
                            rackQ.RateServiceLevelStatus.Equal(DortaNix.Common.Enumerator.RateServiceLevelStatus.Active.ToInt()),
                            rackQ.IdRateServiceLevel.NotEqual(idRateServiceLevel));

                BusinessObjects.RateServiceLevelCollection racks = new BusinessObjects.RateServiceLevelCollection();
                racks.Load(rackQ);
                foreach (BusinessObjects.RateServiceLevel rsl in racks)
                {
                    BusinessObjects.RateServiceTypeQuery indQ = new BusinessObjects.RateServiceTypeQuery();
                    indQ.Where(indQ.IdRateServiceLevel.Equal(rsl.IdRateServiceLevel),
                               indQ.RateServiceTypeTitle.Equal(itemTypeTitle));

                    // The title check ignores status, so a level that has a same-titled service
                    // type in any state is skipped.
                    if (indQ.GetRecordCount() <= 0)
                    {
                        AddRateServiceTypeFromOtherRateServiceLevels(rsl, idUser);
                    }
                }
            }
            #endregion
            return entity;
        }

        /// <summary>
        /// Gives a service type one route set for every source zone from which any active service
        /// type of the schedule has an active route.
        /// </summary>
        private static void AddRateServiceRouteFromOtherRateServiceTypes(BusinessObjects.RateServiceType rateServiceType, long idUser)
        {
            // Reads the override-change data stored on the service type; a null result means no
            // override data and copying continues.
            RateServiceOverrideValueChangesDto rateServiceOverrideValueChanges = rateServiceType.RateServiceOverrideValueChanges.Deserialize<RateServiceOverrideValueChangesDto>();

            //Don't Copy Service Route from other service types if it was created by override.
            if (rateServiceOverrideValueChanges != null && rateServiceOverrideValueChanges.RateOverrideIdRateServiceType > 0)
            {
                return;
            }

            // This subquery includes the target service type itself, but zones it already has
            // routes from are filtered out by the per-zone check below.
            BusinessObjects.RateServiceTypeQuery rsTypeQ = new BusinessObjects.RateServiceTypeQuery("q5");
            rsTypeQ.Select(rsTypeQ.IdRateServiceType);
            rsTypeQ.Where(rsTypeQ.IdRateSchedule.Equal(rateServiceType.IdRateSchedule.GetValueOrDefault(0)),
                          rsTypeQ.RateServiceTypeStatus.Equal(DortaNix.Common.Enumerator.RateServiceTypeStatus.Active.ToInt()));

            BusinessObjects.RateServiceRouteQuery rsQuery = new BusinessObjects.RateServiceRouteQuery("q6");
            rsQuery.Where(rsQuery.IdRateServiceType.In(rsTypeQ),
                          rsQuery.RateServiceRouteStatus.Equal(DortaNix.Common.Enumerator.RateServiceRouteStatus.Active.ToInt()));

            // Distinct plus GroupBy yields one row per source zone, and only FromIdZone is
            // populated on the loaded entities.
            rsQuery.Select(rsQuery.FromIdZone.Distinct());
            rsQuery.GroupBy(rsQuery.FromIdZone);

            BusinessObjects.RateServiceRouteCollection col = new BusinessObjects.RateServiceRouteCollection();
            col.Load(rsQuery);

            foreach (BusinessObjects.RateServiceRoute entity in col)
            {
                BusinessObjects.RateServiceRouteQuery colQ = new BusinessObjects.RateServiceRouteQuery();
                colQ.Where(colQ.IdRateServiceType.Equal(rateServiceType.IdRateServiceType),
                           colQ.FromIdZone.Equal(entity.FromIdZone));

                // The existence check ignores route status, so a zone with only cancelled routes
                // for this type is not rebuilt here.
                if (colQ.GetRecordCount() <= 0)
                {
                    // Passing false stops RateServiceAddSourceZoneRoute from scanning other
                    // service types, which would call back into this method; this keeps the call
                    // depth at one level.
                    RateServiceAddSourceZoneRoute(rateServiceType.IdRate.GetValueOrDefault(0),
                                             rateServiceType.IdRateSchedule.GetValueOrDefault(0),
                                             rateServiceType.IdRateServiceLevel.GetValueOrDefault(0),
                                             rateServiceType.IdRateServiceType,
                                             rateServiceType.IdClient.GetValueOrDefault(0),
                                             entity.FromIdZone.GetValueOrDefault(0),
                                             idUser,
                                             false);
                }
            }
        }

        /// <summary>
        /// Ensures an active link between a service type and an item type by reactivating an
        /// existing row of any status or inserting one; it returns true on both paths.
        /// </summary>
        public static bool AddServiceTypeToRate(long idRateServiceType, long idItemType)
        {
            BusinessObjects.RateServiceTypeRowQuery checkRST = new BusinessObjects.RateServiceTypeRowQuery("q2");
            checkRST.Where(checkRST.IdItemType.Equal(idItemType),
                           checkRST.IdRateServiceType.Equal(idRateServiceType));

            BusinessObjects.RateServiceTypeRowCollection rstc = new BusinessObjects.RateServiceTypeRowCollection();
            rstc.Load(checkRST);

            // When several matching rows exist, only the first is reactivated and the rest keep
            // their status.
            if (rstc.Count > 0)
            {
                rstc[0].RateServiceTypeRowStatus = DortaNix.Common.Enumerator.RateServiceTypeRowStatus.Active.ToInt();
                rstc[0].Save();
                return true;
            }

            BusinessObjects.RateServiceTypeRow rst = new BusinessObjects.RateServiceTypeRow();
            rst.IdRateServiceType = idRateServiceType;
            rst.IdItemType = idItemType;
            rst.RateServiceTypeRowStatus = DortaNix.Common.Enumerator.RateServiceTypeRowStatus.Active.ToInt();
            // Only the insert of a new row is wrapped in the scope; the reactivation above saves
            // without it.
            using (EntitySpaces.Interfaces.esTransactionScope scope = new EntitySpaces.Interfaces.esTransactionScope())
            {
                rst.Save();
                scope.Complete();
            }


            return true;
        }

        /// <summary>
        /// Makes the routes of one source zone match that zone's list: one active route to each
        /// listed destination, cancelling duplicates and destinations no longer listed.
        /// </summary>
        public static bool RateServiceAddSourceZoneRoute(long idRate, long idRateSchedule, long idRateServiceLevel, long idRateServiceType, long idClient, long idZone, long idUser, bool lookForOtherRateServiceTypeRoutes)
        {
            //Reactivate any existing Service Routes for the Source Zone, this is to avoid duplication of Service Route for a Zone.
            BusinessObjects.RateServiceRouteQuery rousQ = new BusinessObjects.RateServiceRouteQuery("q1");
            rousQ.Where(rousQ.IdClient.Equal(idClient), rousQ.IdRateServiceType.Equal(idRateServiceType), rousQ.FromIdZone.Equal(idZone));

            BusinessObjects.RateServiceRouteCollection sourceRouteCol = new BusinessObjects.RateServiceRouteCollection();
            sourceRouteCol.Load(rousQ);

            foreach (BusinessObjects.RateServiceRoute routeEntity in sourceRouteCol)
            {
                routeEntity.RateServiceRouteStatus = DortaNix.Common.Enumerator.RateServiceRouteStatus.Active.ToInt();
            }

            // Saves the collection only when it holds rows; an empty result leaves the database
            // untouched.
            if (sourceRouteCol.Count > 0)
                sourceRouteCol.Save();

            // Reloads with the same filter after reactivation to build a lookup of current routes
            // keyed by destination zone.
            BusinessObjects.RateServiceRouteQuery sourceZoneBasedRouteQuery = new BusinessObjects.RateServiceRouteQuery();
            sourceZoneBasedRouteQuery.Where(sourceZoneBasedRouteQuery.IdClient.Equal(idClient), sourceZoneBasedRouteQuery.IdRateServiceType.Equal(idRateServiceType), sourceZoneBasedRouteQuery.FromIdZone.Equal(idZone));

            BusinessObjects.RateServiceRouteCollection sourceZoneBasedRouteCollection = new BusinessObjects.RateServiceRouteCollection();
            sourceZoneBasedRouteCollection.Load(sourceZoneBasedRouteQuery);
            var rsrLookup = new Dictionary<long, BusinessObjects.RateServiceRoute>();
            foreach (BusinessObjects.RateServiceRoute existingRoute in sourceZoneBasedRouteCollection)
            {
                // A repeated destination keeps its first route and cancels the rest, and a null
                // ToIdZone is keyed as 0. Example: destinations 7, 7, 9 cancel the second 7 and
                // leave the lookup {7, 9}.
                if (rsrLookup.ContainsKey(existingRoute.ToIdZone.GetValueOrDefault(0)))
                {
                    existingRoute.RateServiceRouteStatus = DortaNix.Common.Enumerator.RateServiceRouteStatus.Cancelled.ToInt();
                    existingRoute.Save();
                }
                else
                {
                    rsrLookup.Add(existingRoute.ToIdZone.GetValueOrDefault(0), existingRoute);
                }
            }

            BusinessObjects.Zone z = new BusinessObjects.Zone();
            // An unknown source zone returns true after reactivation and deduplication, with no
            // new routes and no cancellations.
            if (!z.LoadByPrimaryKey(idZone))
                return true;

            // The zone list is taken from the source zone's master and the client, and its keys
            // are the destination zone IDs.
            var zoneSystemZoneListLookup = ZoneHelper.GetZoneListLookup(z.IdZoneMaster.GetValueOrDefault(0), idClient);

            foreach (long zid in zoneSystemZoneListLookup.Keys)
            {
                // Missing destinations get a new active route, and matched ones are removed from
                // the lookup, so afterwards it holds only routes to zones absent from the list.
                if (!rsrLookup.ContainsKey(zid))
                {
                    BusinessObjects.RateServiceRoute entity = new BusinessObjects.RateServiceRoute();
                    entity.IdRateServiceType = idRateServiceType;
                    entity.FromIdZone = idZone;
                    entity.ToIdZone = zid;
                    entity.RateServiceRouteStatus = DortaNix.Common.Enumerator.RateServiceRouteStatus.Active.ToInt();
                    entity.RateServiceRouteCreatedDate = DateTime.UtcNow;
                    entity.RateServiceRouteCreatedIdUser = idUser;
                    entity.IdRateSchedule = idRateSchedule;
                    entity.IdClient = idClient;
                    entity.IdRate = idRate;
                    entity.Save();
                }
                else
                {
                    rsrLookup.Remove(zid);
                }
            }

            // Leftover routes are cancelled even if they were reactivated above. Example: lookup
            // {7, 9} with zone list {7, 8} creates a route to 8, keeps 7 and cancels 9.
            foreach (long eid in rsrLookup.Keys)
            {
                rsrLookup[eid].RateServiceRouteStatus = DortaNix.Common.Enumerator.RateServiceRouteStatus.Cancelled.ToInt();
                rsrLookup[eid].Save();
            }

            // For each other active service type in the schedule with no route of any status from
            // this zone, it copies all schedule source zones, not just this one; the copy method
            // skips override-created types.
            if (lookForOtherRateServiceTypeRoutes)
            {
                BusinessObjects.RateServiceTypeQuery rsTypeQ = new BusinessObjects.RateServiceTypeQuery();
                rsTypeQ.Where(rsTypeQ.IdRateSchedule.Equal(idRateSchedule),
                            rsTypeQ.RateServiceTypeStatus.Equal(DortaNix.Common.Enumerator.RateServiceTypeStatus.Active.ToInt()),
                            rsTypeQ.IdRateServiceType.NotEqual(idRateServiceType));

                BusinessObjects.RateServiceTypeCollection rst = new BusinessObjects.RateServiceTypeCollection();
                rst.Load(rsTypeQ);
                foreach (BusinessObjects.RateServiceType rsTypeIN in rst)
                {
                    BusinessObjects.RateServiceRouteQuery colQ = new BusinessObjects.RateServiceRouteQuery();
                    colQ.Where(colQ.IdRateServiceType.Equal(rsTypeIN.IdRateServiceType),
                               colQ.FromIdZone.Equal(idZone));

                    if (colQ.GetRecordCount() <= 0)
                    {
                        AddRateServiceRouteFromOtherRateServiceTypes(rsTypeIN, idUser);
                    }
                }
            }

            // The method returns true on every path and signals no failure through its result.
            return true;
        }


        /// <summary>
        /// Chooses the price title from the price type; unlisted types use the service type's
        /// title, or keep "Rate" when that service type cannot be loaded.
        /// </summary>
        public static long AddPriceInfoToRate(long idRate, long idRateServiceType, long idRateServiceRoute, long idClient, DortaNix.Common.Enumerator.RateServicePriceType e, long idUser)
        {

            string priceTitle = "Rate";
            if (e == DortaNix.Common.Enumerator.RateServicePriceType.FlatRate)
            {
                priceTitle = "Basic";
            }
            else if (e == DortaNix.Common.Enumerator.RateServicePriceType.MinCharge)
            {
                priceTitle = "Minimum Charge Balance";
            }
            else if (e == DortaNix.Common.Enumerator.RateServicePriceType.MaxCharge)
            {
                priceTitle = "Maximum Charge";
            }
            else if (e == DortaNix.Common.Enumerator.RateServicePriceType.WeightRate)
            {
                priceTitle = "Weight";
            }
            else if (e == DortaNix.Common.Enumerator.RateServicePriceType.DistanceRate)
            {
                priceTitle = "Distance";
            }
            else if (e == DortaNix.Common.Enumerator.RateServicePriceType.TimeRate)
            {
                priceTitle = "Time";
            }
            else
            {
                BusinessObjects.RateServiceType rt = new BusinessObjects.RateServiceType();
                if (rt.LoadByPrimaryKey(idRateServiceType))
                {
                    priceTitle = rt.RateServiceTypeTitle;
                }
            }
            //Check the available prices 
            BusinessObjects.RateServicePriceQuery checkPriceQ = new BusinessObjects.RateServicePriceQuery();
            checkPriceQ.Where(checkPriceQ.IdRateServiceRoute.Equal(idRateServiceRoute),
                                    checkPriceQ.RateServicePriceType.Equal(e.ToInt()),
                                    checkPriceQ.RateServicePriceStatus.NotEqual(DortaNix.Common.Enumerator.RateServicePriceStatus.Deleted.ToInt()));

            // Numbering starts from the count of non-deleted prices of this type on the route plus
            // one; the first price gets the bare title, and later ones get the title followed by
            // the number, such as "Weight 2".
            int count = checkPriceQ.GetRecordCount() + 1;
            string priceTitleN = String.Format("{1} {0}", count, priceTitle);
            if (count == 1)
            {
                priceTitleN = priceTitle;
            }

            checkPriceQ = new BusinessObjects.RateServicePriceQuery();
            checkPriceQ.Where(checkPriceQ.IdRateServiceRoute.Equal(idRateServiceRoute),
                                    checkPriceQ.RateServicePriceType.Equal(e.ToInt()),
                                    checkPriceQ.RateServicePriceStatus.NotEqual(DortaNix.Common.Enumerator.RateServicePriceStatus.Deleted.ToInt()),
                                    checkPriceQ.RateServicePriceTitle.Equal(priceTitleN)
                                    );

            // Raises the number until no non-deleted price of this type on the route has the
            // title. Example: existing "Weight" and "Weight 3" give count 3, which is taken, so
            // the title becomes "Weight 4".
            while (checkPriceQ.GetRecordCount() > 0)
            {
                count++;
                priceTitleN = String.Format("{1} {0}", count, priceTitle);

                checkPriceQ = new BusinessObjects.RateServicePriceQuery();
                checkPriceQ.Where(checkPriceQ.IdRateServiceRoute.Equal(idRateServiceRoute),
                                        checkPriceQ.RateServicePriceType.Equal(e.ToInt()),
                                        checkPriceQ.RateServicePriceStatus.NotEqual(DortaNix.Common.Enumerator.RateServicePriceStatus.Deleted.ToInt()),
                                        checkPriceQ.RateServicePriceTitle.Equal(priceTitleN)
                                        );
            }

            // The price is saved first because the range row needs its generated ID; the method
            // returns the price ID, not the range row ID.
            long id = AddPriceInfoToRate(idRate, idRateServiceType, idRateServiceRoute, idClient, e, idUser, priceTitleN);

            AddPriceRangeToRate(idRate, id, idRateServiceRoute, idRateServiceType, idClient, idUser);

            return id;
        }


        /// <summary>
        /// Inserts an active price with an empty logic filter and returns the ID assigned when it
        /// is saved.
        /// </summary>
        public static long AddPriceInfoToRate(long idRate, long idRateServiceType, long idRateServiceRoute, long idClient, DortaNix.Common.Enumerator.RateServicePriceType e, long idUser, string title)
        {
            BusinessObjects.RateServicePrice priceEntity = new BusinessObjects.RateServicePrice();
            priceEntity.IdClient = idClient;
            priceEntity.RateServicePriceCreatedDate = DateTime.UtcNow;
            priceEntity.RateServicePriceCreatedIdUser = idUser;
            priceEntity.RateServicePriceLogicFilter = String.Empty;
            priceEntity.RateServicePriceTitle = title;
            priceEntity.RateServicePriceStatus = DortaNix.Common.Enumerator.RateServicePriceStatus.Active.ToInt();
            priceEntity.IdRateServiceRoute = idRateServiceRoute;
            priceEntity.RateServicePriceType = e.ToInt();
            priceEntity.IdRateServiceType = idRateServiceType;
            priceEntity.IdRate = idRate;
            priceEntity.Save();
            return priceEntity.IdRateServicePrice;
        }

        /// <summary>
        /// Appends a range row to a price: it closes gaps between existing non-cancelled rows,
        /// trims the last one, and adds a row that runs from there up to the cap.
        /// </summary>
        public static long AddPriceRangeToRate(long idRate, long idRateServicePrice, long idRateServiceRoute, long idRateServiceType, long idClient, long idUser)
        {
            // Cap applied to every RangeTo this method writes.
            int maxValue = 100000;

            BusinessObjects.RateServicePriceRowQuery pRowQ = new BusinessObjects.RateServicePriceRowQuery();
            pRowQ.Where(pRowQ.IdRateServicePrice.Equal(idRateServicePrice),
                        pRowQ.RateServicePriceRowStatus.NotEqual(DortaNix.Common.Enumerator.RateServicePriceRowStatus.Cancelled.ToInt()));

            // Rows are walked in ascending From order so that each row's To can be set to the next
            // row's From. Example: rows 0-10 and 15-20 turn the first into 0-15.
            pRowQ.OrderBy(pRowQ.RateServicePriceRowRangeFrom.Ascending);

            BusinessObjects.RateServicePriceRowCollection entities = new BusinessObjects.RateServicePriceRowCollection();
            entities.Load(pRowQ);

            // Stays 0 when the price has no rows, so its first range row spans 0 to the cap.
            decimal LastPriceValue = 0;
            BusinessObjects.RateServicePriceRow entityPrev = null;
            foreach (BusinessObjects.RateServicePriceRow entity in entities)
            {
                if (entityPrev != null)
                {
                    if (entity.RateServicePriceRowRangeFrom.GetValueOrDefault(0) != entityPrev.RateServicePriceRowRangeTo.GetValueOrDefault(0))
                    {
                        entityPrev.RateServicePriceRowRangeTo = entity.RateServicePriceRowRangeFrom.GetValueOrDefault(0);
                        if (entityPrev.RateServicePriceRowRangeTo > maxValue)
                        {
                            entityPrev.RateServicePriceRowRangeTo = maxValue;
                        }
                        entityPrev.Save();
                    }
                }
                entityPrev = entity;
            }
            if (entityPrev != null)
            {
                // The last existing row is shortened to From plus one, and the new row starts
                // there. Example: 15-20 becomes 15-16, and the new row runs from 16.
                LastPriceValue = entityPrev.RateServicePriceRowRangeFrom.GetValueOrDefault(0) + (decimal)(1);
                entityPrev.RateServicePriceRowRangeTo = LastPriceValue;
                if (entityPrev.RateServicePriceRowRangeTo > maxValue)
                {
                    entityPrev.RateServicePriceRowRangeTo = maxValue;
                }
                entityPrev.Save();
            }

            BusinessObjects.RateServicePriceRow entityCurrent = new BusinessObjects.RateServicePriceRow();
            entityCurrent.IdClient = idClient;
            entityCurrent.RateServicePriceRowCreatedDate = DateTime.UtcNow;
            entityCurrent.RateServicePriceRowCreatedIdUser = idUser;
            entityCurrent.RateServicePriceRowRangeFrom = LastPriceValue;
            // From plus the cap always exceeds the cap when From is positive, so the clamp below
            // sets To to exactly the cap. Example: From 16 gives 100016, which is clamped to
            // 100000.
            entityCurrent.RateServicePriceRowRangeTo = LastPriceValue + (decimal)maxValue;
            if (entityCurrent.RateServicePriceRowRangeTo > maxValue)
            {
                entityCurrent.RateServicePriceRowRangeTo = maxValue;
            }
            entityCurrent.RateServicePriceRowStatus = DortaNix.Common.Enumerator.RateServicePriceRowStatus.Active.ToInt();
            entityCurrent.IdRateServiceRoute = idRateServiceRoute;
            entityCurrent.IdRateServicePrice = idRateServicePrice;
            entityCurrent.IdRateServiceType = idRateServiceType;
            entityCurrent.IdRate = idRate;
            // New rows start with a zero rate and a fresh unique ID.
            entityCurrent.RateServicePriceRowRate = 0;
            entityCurrent.RateServicePriceRowUniqueIdIgnoreSchedule = Guid.NewGuid();
            entityCurrent.Save();

            return entityCurrent.IdRateServicePriceRow;
        }
    }
}
