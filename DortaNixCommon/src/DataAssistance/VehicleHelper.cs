/*
 * Static helpers for vehicle records that belong to a client. They cover trailer and route choices
 * at mobile login, login history, fuel and maintenance cost statistics, service-due values,
 * checked odometer updates, headport zone links with a data CRC, lookup by alias, and login
 * warning or refusal messages. Most single-value lookups follow one pattern: build a cache context
 * from the client or vehicle id, return the cached item if it has the expected type, otherwise
 * query, store the result with a lifetime value and return it. Several calculations come as a
 * pair: an id overload loads the record, calls the entity overload that only sets fields, then
 * saves. UpdateVehicleOdomenter and UpdateVehicleLastServiced both call UpdateVehicleServiceDue
 * before saving. UpdateVehicleLinehaulDailyZoneLinks rebuilds headport rows, recomputes the CRC,
 * saves, and evicts the cached vehicle list that GetCurrentVehicleDataCrc serves.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
	/// <summary>
	/// Every method here is static and works through business-object queries, ZoneHelper,
	/// ClientHelper and the process-wide CacheGlobal instance, so callers need no instance.
	/// </summary>
	public class VehicleHelper
    {
        /// <summary>
        /// Builds the trailer and route choices for a vehicle logging in. Vehicles the logging-in
        /// vehicle may tow are found from its comma-separated towable type list. Copies of those
        /// vehicles are added again for each open linehaul manifest of the client that holds them
        /// in slots 2 to 5. Both lists are sorted by title. If the vehicle has no towable types,
        /// only extraVehiclesPossible is set.
        /// </summary>
        public static DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleExtraDto CheckForTrailerSelectionDuringLogin(long idClient, long idVehicle, long idUser)
        {
            DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleExtraDto retVal = new DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleExtraDto();

            {
                // The client id is passed for both parameters of GetClientSetupSettings. When the
                // settings are null, extraVehiclesPossible keeps whatever value the DTO starts
                // with.
                DortaNix.Common.Dto.ClientSetupSettingsDto settings = ClientHelper.GetClientSetupSettings(idClient, idClient);
                if (settings != null)
                {
                    // A configured count of 3 gives 3; a count of 0 or less gives 2.
                    retVal.extraVehiclesPossible = settings.TrailerCountInLinehaul > 0 ? settings.TrailerCountInLinehaul : 2;
                }
            }

            BusinessObjects.VehicleQuery vehQuery = new VehicleQuery();
            // Requiring the towable list to be both non-null and non-empty means a vehicle with
            // nothing to tow gives a record count of 0, which skips the rest of the method.
            vehQuery.Where(vehQuery.IdVehicleInfo.Equal(idVehicle),
                            vehQuery.IdClient.Equal(idClient),
                            vehQuery.VehicleTypesTowable.IsNotNull(),
                            vehQuery.VehicleTypesTowable.NotEqual(""));


            // GetRecordCount runs a count query, and Load then runs the same filter again to fetch
            // the row whose towable list is read.
            if (vehQuery.GetRecordCount() > 0)
            {
                VehicleCollection col = new VehicleCollection();
                col.Load(vehQuery);

                // The tokens are used unchanged as values for an IN filter on VehicleTypeTag, so
                // they have to match the tags exactly as they are stored.
                List<string> vehTypes = StringExtensions.TokeniseCsvString(col[0].VehicleTypesTowable);
                if (vehTypes.Count > 0)
                {
                    vehQuery = new VehicleQuery();
                    // vehQuery is replaced here. The new filter is every active vehicle of the
                    // client whose type tag is one of the towable types. It is not tied to the
                    // logging-in vehicle, so that vehicle appears too if its own tag is in the
                    // list.
                    vehQuery.Where(vehQuery.IdClient.Equal(idClient), vehQuery.VehicleTypeTag.In(vehTypes.ToArray()), vehQuery.VehicleStatus.Equal(DortaNix.Common.Enumerator.VehicleStatus.Active.ToInt()));

                    VehicleCollection towableCol = new VehicleCollection();
                    towableCol.Load(vehQuery);

                    // Maps vehicle id to the DTO already placed in vehicleList, so manifest slots
                    // can be resolved without another query.
                    Dictionary<long, DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleDto> towableVehs = new Dictionary<long, DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleDto>();

                    foreach (var b in towableCol)
                    {
                        DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleDto train = new DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleDto();
                        train.idVehicle = b.IdVehicleInfo;

                        // A vehicle is skipped only when both name and rego equal the empty
                        // string; a null name or rego counts as present because null is not equal
                        // to string.Empty. Skipped vehicles are also absent from the dictionary,
                        // so manifests that carry them add nothing.
                        if (b.VehicleName != string.Empty || b.VehicleRego != string.Empty)
                        {
                            // Name, rego and type tag are joined by single spaces, e.g. "Truck 7",
                            // "ABC123", "TRL" gives "Truck 7 ABC123 TRL". The same format is used
                            // by GetVehicleList.
                            string text = string.Format("{0} {1} {2}", b.VehicleName, b.VehicleRego, b.VehicleTypeTag);
                            train.Title = text;

                            retVal.vehicleList.Add(train);
                            towableVehs.Add(b.IdVehicleInfo, train);
                        }
                    }

                    // Loads every open linehaul manifest of the client, not just those that carry
                    // the logging-in vehicle; each one becomes a route entry.
                    ManifestQuery manQuery = new ManifestQuery("q");
                    manQuery.Where(manQuery.IdClient.Equal(idClient),
                        manQuery.ManifestType.Equal(DortaNix.Common.Enumerator.ManifestType.Linehaul.ToInt()),
                        manQuery.ManifestStatus.Equal(DortaNix.Common.Enumerator.ManifestStatus.Open.ToInt())
                        );

                    ManifestCollection manCol = new ManifestCollection();
                    manCol.Load(manQuery);

                    foreach (Manifest m in manCol)
                    {
                        DortaNix.Common.Dto.Mobile.ResponseAuthoriseRoutesDto route = new DortaNix.Common.Dto.Mobile.ResponseAuthoriseRoutesDto();
                        // The manifest id is sent as a string; the title uses string.Format, so a
                        // null manifest title becomes an empty string and is never null.
                        route.idManifest = m.IdManifest.ToString();
                        string text = string.Format("{0}", m.ManifestTitle);
                        route.Title = text;

                        #region Vehicle 2
                        // Slots 2 to 5 are checked; the first vehicle slot is not. A towable
                        // vehicle that sits in a slot gets a fresh copy added to vehicleList. The
                        // same trailer can therefore be listed once from the towable pass and once
                        // more for each open manifest that carries it.
                        if (m.IdVehicle2.GetValueOrDefault(0) > 0)
                        {
                            if (towableVehs.ContainsKey(m.IdVehicle2.GetValueOrDefault(0)))
                            {
                                var vv = towableVehs[m.IdVehicle2.GetValueOrDefault(0)];
                                DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleDto vehicle = new DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleDto();
                                vehicle.idVehicle = vv.idVehicle;
                                vehicle.Title = vv.Title;
                                vehicle.ExtraInfo = vv.ExtraInfo; ;
                                retVal.vehicleList.Add(vehicle);
                            }
                        }
                        #endregion
                        #region Vehicle 3
                        // Same copy step as slot 2, for slot 3.
                        if (m.IdVehicle3.GetValueOrDefault(0) > 0)
                        {
                            if (towableVehs.ContainsKey(m.IdVehicle3.GetValueOrDefault(0)))
                            {
                                var vv = towableVehs[m.IdVehicle3.GetValueOrDefault(0)];
                                DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleDto vehicle = new DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleDto();
                                vehicle.idVehicle = vv.idVehicle;
                                vehicle.Title = vv.Title;
                                vehicle.ExtraInfo = vv.ExtraInfo; ;
                                retVal.vehicleList.Add(vehicle);
                            }
                        }
                        #endregion
                        #region Vehicle 4
                        // Same copy step as slot 2, for slot 4.
                        if (m.IdVehicle4.GetValueOrDefault(0) > 0)
                        {
                            if (towableVehs.ContainsKey(m.IdVehicle4.GetValueOrDefault(0)))
                            {
                                var vv = towableVehs[m.IdVehicle4.GetValueOrDefault(0)];
                                DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleDto vehicle = new DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleDto();
                                vehicle.idVehicle = vv.idVehicle;
                                vehicle.Title = vv.Title;
                                vehicle.ExtraInfo = vv.ExtraInfo; ;
                                retVal.vehicleList.Add(vehicle);
                            }
                        }
                        #endregion
                        #region Vehicle 5
                        // Same copy step as slot 2, for slot 5.
                        if (m.IdVehicle5.GetValueOrDefault(0) > 0)
                        {
                            if (towableVehs.ContainsKey(m.IdVehicle5.GetValueOrDefault(0)))
                            {
                                var vv = towableVehs[m.IdVehicle5.GetValueOrDefault(0)];
                                DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleDto vehicle = new DortaNix.Common.Dto.Mobile.ResponseAuthoriseVehicleDto();
                                vehicle.idVehicle = vv.idVehicle;
                                vehicle.Title = vv.Title;
                                vehicle.ExtraInfo = vv.ExtraInfo; ;
                                retVal.vehicleList.Add(vehicle);
                            }
                        }
                        #endregion

                        // The route is added after its slot vehicles, so every open manifest
                        // yields a route entry whether or not any of its slots matched.
                        retVal.routeList.Add(route);
                    }


                    // Every Title here comes from string.Format and so cannot be null, which keeps
                    // CompareTo from throwing. List.Sort is not stable, so entries with equal
                    // titles, such as trailer copies, may come out in any order.
                    retVal.vehicleList.Sort((x, y) => { return x.Title.CompareTo(y.Title); });
                    retVal.routeList.Sort((x, y) => { return x.Title.CompareTo(y.Title); });
                }

            }
            return retVal;
        }

        /// <summary>
        /// Writes a login history row when the vehicle's most recent row has a different device or
        /// user. If device 5 and user 9 logged in last and log in again, nothing is written; a
        /// login from device 6 adds a row.
        /// </summary>
        public static void CheckForFreshDeviceVehicleLogin(long idClient, long idVehicle, long idDevice, long idUser, string lat, string lng)
        {
            VehicleLoginHistoryQuery qry = new VehicleLoginHistoryQuery();
            qry.Where(qry.IdClient.Equal(idClient),
                qry.IdVehicle.Equal(idVehicle));
            // Descending order with a page size of 1 fetches only the newest history row for this
            // client and vehicle.
            qry.OrderBy(qry.VehicleLoginHistoryDateTime.Descending);

            qry.es.PageNumber = 1;
            qry.es.PageSize = 1;

            var col = new VehicleLoginHistoryCollection();
            col.Load(qry);

            // An empty history always falls through, so the first login of a vehicle is always
            // recorded.
            if (col.Count > 0 && col[0].IdDevice.GetValueOrDefault(0) == idDevice && col[0].IdUser == idUser)
            {
                // do nothing
                return;
            }

            VehicleLoginHistory n = new VehicleLoginHistory();
            n.IdClient = idClient;
            n.IdDevice = idDevice;
            n.IdUser = idUser;
            // Stored in UTC. Latitude and longitude are kept as the strings passed in, without
            // parsing.
            n.VehicleLoginHistoryDateTime = DateTime.UtcNow;
            n.VehicleLoginHistoryLat = lat;
            n.VehicleLoginHistoryLong = lng;
            n.VehicleLoginHistoryStatus = DortaNix.Common.Enumerator.VehicleLoginHistoryStatus.Active.ToInt();
            n.IdVehicle = idVehicle;
            n.Save();
        }


        /// <summary>
        /// Picks an item type name that describes a linehaul consignment from the number of
        /// vehicles found and whether any trailer is not company owned. It returns an empty string
        /// when no id is positive or no item type matches.
        /// </summary>
        public static string GetVehicleLinehaulConDescription(long idClient, long idVehicle1, long idVehicle2, long idVehicle3, long idVehicle4, long idVehicle5)
        {
            List<long> ids = new List<long>();
            // Ids of zero or less are dropped, so ids 10, 0, 22, 0, 0 query just vehicles 10 and
            // 22.
            if (idVehicle1 > 0)
            {
                ids.Add(idVehicle1);
            }
            if (idVehicle2 > 0)
            {
                ids.Add(idVehicle2);
            }
            if (idVehicle3 > 0)
            {
                ids.Add(idVehicle3);
            }
            if (idVehicle4 > 0)
            {
                ids.Add(idVehicle4);
            }
            if (idVehicle5 > 0)
            {
                ids.Add(idVehicle5);
            }

            if (ids.Count > 0)
            {
                bool extraTrailerAdded = false;

                VehicleQuery q = new VehicleQuery();
                q.Where(q.IdClient.Equal(idClient), q.IdVehicleInfo.In(ids.ToArray()));
                VehicleCollection col = new VehicleCollection();
                col.Load(q);

                Dictionary<long, Vehicle> vehicles = new Dictionary<long, Vehicle>();

                foreach (var v in col)
                {
                    // The first vehicle is excluded from the ownership check; only the other
                    // vehicles can set the agent flag.
                    if (v.IdVehicleInfo != idVehicle1)
                    {
                        // A null ownership value counts as company owned, the same rule
                        // GetIsVehicleCompanyOwned applies, so only an explicit false sets the
                        // flag.
                        if (v.VehicleIsCompanyOwned.GetValueOrDefault(true) != true)
                        {
                            extraTrailerAdded = true;
                        }
                    }
                    vehicles.Add(v.IdVehicleInfo, v);
                }

                // The count comes from the rows loaded, not from the ids passed in. Ids that do
                // not exist or belong to another client are not counted. Two found vehicles give
                // "2xvehicle", or "2xvehicleagent" when a trailer has ownership false.
                int countt = col.Count;
                string tn = countt.ToString() + "xvehicle";
                string tna = tn + (extraTrailerAdded ? "agent" : "");

                string linehaul = "LinehaulManifest";

                ItemTypeCollection colIT = new ItemTypeCollection();
                var qIT = new ItemTypeQuery();
                // Keywords are matched as pipe-delimited tokens. An enabled item type of this
                // client must carry "|LinehaulManifest|" and also either the agent tag or the
                // plain count tag.
                qIT.Where(qIT.ItemTypeLimitIdClient.Equal(idClient),
                            qIT.ItemTypeStatus.Equal(ItemTypeStatus.Enabled.ToInt()),
                            qIT.ItemTypeKeyWords.Like("%|" + linehaul + "|%"),
                            qIT.Or(qIT.ItemTypeKeyWords.Like("%|" + tna + "|%"),
                                    qIT.ItemTypeKeyWords.Like("%|" + tn + "|%")
                                    )
                                );
                qIT.OrderBy(qIT.ItemTypeName.Ascending);

                colIT.Load(qIT);

                if (colIT.Count > 0)
                {
                    foreach (var ci in colIT)
                    {
                        // This is a plain substring test. When no agent vehicle was seen, tna
                        // equals tn, every returned row already contains it, and the first row by
                        // name wins.
                        if (ci.ItemTypeKeyWords.Contains(tna))
                        {
                            return ci.ItemTypeName;
                        }
                    }
                    // Fallback when no row carries the agent tag: the first matching item type in
                    // name order.
                    return colIT[0].ItemTypeName;
                }
            }

            return string.Empty;
        }


        /// <summary>
        /// Returns category id to title for the client's active maintenance part categories,
        /// ordered by title and preceded by a blank entry, cached per client with a lifetime value
        /// of 200.
        /// </summary>
        public static Dictionary<object, string> GetVehicleMaintenancePartsGroups(long idClient)
        {
            string cacheCtx = idClient.ToString();
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetVehicleMaintenancePartsGroups, cacheCtx);

            if (cachedItem != null && cachedItem is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)cachedItem;
            }

            VehicleMaintenancePartsCategoryQuery q = new VehicleMaintenancePartsCategoryQuery();
            q.Where(q.IdClient.Equal(idClient), q.VehicleMaintenancePartsCategoryStatus.Equal(DortaNix.Common.Enumerator.VehicleMaintenancePartsCategoryStatus.Active.ToInt()));
            q.OrderBy(q.VehicleMaintenancePartsCategoryTitle.Ascending);
            VehicleMaintenancePartsCategoryCollection col = new VehicleMaintenancePartsCategoryCollection();
            col.Load(q);

            // A client with no active categories is seeded from the key/value list of
            // VehicleMaintenancePartsCategoryGroup. One active category is created per entry, with
            // the entry text as title and its key as group, and the rows are saved before the
            // dictionary is built. Seeded rows keep list order, not title order.
            if (col.Count <= 0)
            {
                var groupValues = VehicleMaintenancePartsCategoryGroup.DriveTrain.ToKeyValueList();
                foreach (var g in groupValues.Keys)
                {
                    string txt = groupValues[g];
                    var c = col.AddNew();
                    c.IdClient = idClient;
                    c.VehicleMaintenancePartsCategoryTitle = txt;
                    c.VehicleMaintenancePartsCategoryGroup = ((DortaNix.Common.Enumerator.VehicleMaintenancePartsCategoryGroup)g).ToInt();
                    c.VehicleMaintenancePartsCategoryStatus = DortaNix.Common.Enumerator.VehicleMaintenancePartsCategoryStatus.Active.ToInt();
                }
                col.Save();
            }

            Dictionary<object, string> ret = new Dictionary<object, string>();
            // The blank entry is keyed by a boxed int 0. A boxed int does not equal a boxed long,
            // so a lookup with a long 0 will not find it.
            ret.Add(0, " ");
            foreach (var p in col)
            {
                ret.Add(p.IdVehicleMaintenancePartsCategory, p.VehicleMaintenancePartsCategoryTitle);
            }
            CacheGlobal.Instance.AddToCache(CacheKeys.GetVehicleMaintenancePartsGroups, ret, 200, cacheCtx);
            return ret;
        }

        /// <summary>
        /// Returns zone id to zone name for the distinct base zones of the client's active
        /// vehicles, optionally led by an "All" entry keyed -1. Zones whose name lookup gives an
        /// empty string are left out.
        /// </summary>
        public static Dictionary<object, string> VehicleUniqueHeadports(long idClient, bool addAllRow)
        {
            // The cache context is the client id alone. Whichever addAllRow value built the cached
            // dictionary is what later calls receive until the entry expires.
            string cacheCtx = idClient.ToString();
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.VehicleUniqueHeadports, cacheCtx);

            if (cachedItem != null && cachedItem is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)cachedItem;
            }

            VehicleQuery q = new VehicleQuery();
            q.Where(q.IdClient.Equal(idClient), q.VehicleStatus.Equal(DortaNix.Common.Enumerator.VehicleStatus.Active.ToInt()));
            q.Select(q.VehicleBaseIdZone.Distinct());
            VehicleCollection col = new VehicleCollection();
            col.Load(q);

            Dictionary<object, string> ret = new Dictionary<object, string>();
            if (addAllRow)
            {
                ret.Add(-1, "All"); ;
            }
            foreach (var v in col)
            {
                // A vehicle without a base zone is looked up as zone 0.
                long z = v.VehicleBaseIdZone.GetValueOrDefault(0);
                string zn = ZoneHelper.GetZoneName(z, idClient);
                if (zn != string.Empty)
                {
                    ret.Add(z, zn);
                }
            }
            CacheGlobal.Instance.AddToCache(CacheKeys.VehicleUniqueHeadports, ret, 120, cacheCtx);
            return ret;
        }

        /// <remarks>
        /// set vehicle to update, this is used when we dont want to calc, 
        ///  - for example when a vehicle cost is edited or a servicing is added, just set the vehicle like to be updated
        ///  - then only update the cost stat when viewing the vehicle
        /// </remarks>
        public static void VehicleCalRequired(long idVehicle)
        {
            if (idVehicle <= 0)
            {
                return;
            }

            BusinessObjects.Vehicle veh = new Vehicle();
            veh.LoadByPrimaryKey(idVehicle);

            // Marks the stored statistics as stale instead of recomputing them;
            // UpdateVehicleCostStats(Vehicle) sets the flag back to false once it has
            // recalculated.
            veh.VehicleStatsCalReq = true;
            veh.Save();
        }

        /// <summary>
        /// Loads the vehicle, recalculates its statistics through the entity overload, then
        /// persists them; the entity overload itself never saves.
        /// </summary>
        public static void UpdateVehicleCostStats(long idVehicle)
        {
            BusinessObjects.Vehicle veh = new Vehicle();
            veh.LoadByPrimaryKey(idVehicle);

            UpdateVehicleCostStats(veh);

            veh.Save();
        }

        /// <summary>
        /// Recomputes fuel and maintenance cost statistics from the vehicle's active fuel and
        /// maintenance entries, both in ascending date order, and writes them onto the entity. The
        /// caller must save the vehicle.
        /// </summary>
        public static void UpdateVehicleCostStats(BusinessObjects.Vehicle vehicle)
        {
            VehicleFuelQuery q = new VehicleFuelQuery();
            q.Where(q.IdVehicle.Equal(vehicle.IdVehicleInfo), q.VehicleFuelStatus.Equal(DortaNix.Common.Enumerator.VehicleFuelStatus.Active.ToInt()));
            q.OrderBy(q.VehicleFuelDate.Ascending);
            VehicleFuelCollection col = new VehicleFuelCollection();
            col.Load(q);

            VehicleMaintenanceQuery qq = new VehicleMaintenanceQuery();
            qq.Where(qq.IdVehicle.Equal(vehicle.IdVehicleInfo), qq.VehicleMaintenanceStatus.Equal(DortaNix.Common.Enumerator.VehicleMaintenanceStatus.Active.ToInt()));
            qq.OrderBy(qq.VehicleMaintenanceDateTime.Ascending);
            VehicleMaintenanceCollection col2 = new VehicleMaintenanceCollection();
            col2.Load(qq);

            #region Fuel
            decimal fuelCostTotal = 0;
            decimal fuelCostLastThreeMonths = 0;
            decimal fuelVolumeTotal = 0;
            decimal fuelVolumeLastThreeMonths = 0;
            decimal openingOdometer = 0;
            decimal openingOdometerLastThreeMonths = 0;
            decimal fuelDistance3Months = 0;
            decimal fuelDistanceNow = 0;

            // Based on the server's local date, not the client's time zone; the comparison below
            // is strictly after this point.
            DateTime threeMonthsAgo = DateTime.Today.AddMonths(-3);

            foreach (var c in col)
            {
                // The opening odometer is the first non-zero reading in date order. Entries with a
                // missing or zero odometer leave it at 0, so the next entry sets it. Their cost
                // and volume still go into the totals.
                if (openingOdometer == 0)
                {
                    openingOdometer = c.VehicleFuelOdometer.ToDecimal(0);
                }
                fuelCostTotal += c.VehicleFuelCost.GetValueOrDefault(0);
                fuelVolumeTotal += c.VehicleFuelVolume.GetValueOrDefault(0);

                if (c.VehicleFuelDate > threeMonthsAgo)
                {
                    fuelCostLastThreeMonths += c.VehicleFuelCost.GetValueOrDefault(0);
                    fuelVolumeLastThreeMonths += c.VehicleFuelVolume.GetValueOrDefault(0);
                    // The three-month opening odometer is the first non-zero reading dated inside
                    // the window.
                    if (openingOdometerLastThreeMonths == 0)
                    {
                        openingOdometerLastThreeMonths = c.VehicleFuelOdometer.ToDecimal(0);
                    }
                }

                // The distance is updated only when the reading exceeds the opening value, and the
                // last such reading wins, not the largest. Readings 1000, 2000, 1800 give 1000 and
                // then 800, so 800 is kept.
                decimal od = c.VehicleFuelOdometer.ToDecimal(0);
                if (od > openingOdometer)
                {
                    fuelDistanceNow = od - openingOdometer;
                }
                // With no non-zero reading in the window, the three-month distance stays 0, so the
                // three-month ratios below stay 0.
                if (openingOdometerLastThreeMonths > 0 && od > openingOdometerLastThreeMonths)
                {
                    fuelDistance3Months = od - openingOdometerLastThreeMonths;
                }
            }
            #endregion

            #region Maintenence
            decimal maintCostTotal = 0;
            decimal openingMaintOdometer = 0;
            decimal currMaintOdometer = 0;

            foreach (var c in col2)
            {
                // The maintenance total includes every active maintenance entry, each one's stored
                // total cost, or 0 when it is null.
                maintCostTotal += c.VehicleMaintenanceTotalCost.GetValueOrDefault(0);

                // The opening maintenance odometer is the first non-zero result of the first
                // reading less one service interval (0 when the interval is unset). It is then
                // raised to the purchase odometer if lower. A first service at 20000 with interval
                // 10000 gives 10000; a purchase odometer of 12000 raises it to 12000.
                if (openingMaintOdometer == 0)
                {
                    openingMaintOdometer = c.VehicleMaintenanceOdometer.ToDecimal(0) - vehicle.VehicleServiceIntervalDistance.GetValueOrDefault(0);
                }
                // This clamp runs on every entry. A negative result, such as 5000 less 10000,
                // becomes the purchase odometer, or 0 when that is unset. A 0 lets the next entry
                // compute the opening value again.
                if (openingMaintOdometer < vehicle.VehiclePurchasedOdometer.ToDecimal(0))
                {
                    openingMaintOdometer = vehicle.VehiclePurchasedOdometer.ToDecimal(0);
                }

                decimal od = c.VehicleMaintenanceOdometer.ToDecimal(0);
                // As with fuel, the distance is from the last reading above the opening value, not
                // from the largest reading.
                if (od > openingMaintOdometer)
                {
                    currMaintOdometer = od - openingMaintOdometer;
                }
            }
            #endregion

            #region Distance Uom

            // Kilometres unless the client setup names another default distance unit; only miles
            // change the consumption formula below.
            var et = DortaNix.Common.Enumerator.DistanceUom.Km;
            var setup = ClientHelper.GetClientSetupSettings(vehicle.IdClient.GetValueOrDefault(0), vehicle.IdClient.GetValueOrDefault(0));
            if (setup != null)
            {
                et = setup.DefaultTravelDistanceUom;
            }
            #endregion

            // Every output is reset first, so a ratio that cannot be computed because its divisor
            // is 0 is stored as 0 and no old value survives.
            vehicle.VehicleFuelConsumption3mths = 0;
            vehicle.VehicleFuelConsumptionTotal = 0;
            vehicle.VehicleFuelCostPerDistanceTotal = 0;
            vehicle.VehicleFuelCostPerDistance3Mths = 0;
            vehicle.VehicleMaintCostPerDistance = 0;
            vehicle.VehicleMaintCostTotal = 0;
            vehicle.VehicleFuelCostTotal = 0;
            vehicle.VehicleCostTotal = 0;
            vehicle.VehicleCostPerDistance = 0;

            decimal lt = 0;
            // For miles the figure is distance per volume: 1200 over 400 gives 3.
            if (et == DistanceUom.mile)
            {
                // Miles / L
                if (fuelVolumeTotal > 0)
                {
                    lt = fuelDistanceNow / fuelVolumeTotal;
                    vehicle.VehicleFuelConsumptionTotal = lt;
                }
                if (fuelVolumeLastThreeMonths > 0)
                {
                    lt = fuelDistance3Months / fuelVolumeLastThreeMonths;
                    vehicle.VehicleFuelConsumption3mths = lt;
                }
            }
            else
            {
                // L / 100 KM
                if (fuelDistanceNow > 0)
                {
                    lt = fuelVolumeTotal / (fuelDistanceNow / 100);
                    vehicle.VehicleFuelConsumptionTotal = lt;
                }
                if (fuelDistance3Months > 0)
                {
                    lt = fuelVolumeLastThreeMonths / (fuelDistance3Months / 100);
                    vehicle.VehicleFuelConsumption3mths = lt;
                }
            }

            // Fuel cost per distance divides all fuel cost, including the opening fill, by the
            // distance since the opening reading.
            if (fuelDistanceNow > 0)
            {
                vehicle.VehicleFuelCostPerDistanceTotal = fuelCostTotal / fuelDistanceNow;
            }
            if (fuelDistance3Months > 0)
            {
                vehicle.VehicleFuelCostPerDistance3Mths = fuelCostLastThreeMonths / fuelDistance3Months;
            }
            vehicle.VehicleFuelCostTotal = fuelCostTotal;

            if (currMaintOdometer > 0)
            {
                vehicle.VehicleMaintCostPerDistance = maintCostTotal / currMaintOdometer;
            }
            vehicle.VehicleMaintCostTotal = maintCostTotal;

            // Totals are read back from the entity fields just set, so they equal maintenance
            // total plus fuel total. Cost per distance adds the maintenance and overall fuel
            // rates.
            vehicle.VehicleCostTotal = vehicle.VehicleMaintCostTotal.GetValueOrDefault(0) + vehicle.VehicleFuelCostTotal.GetValueOrDefault(0);
            vehicle.VehicleCostPerDistance = vehicle.VehicleMaintCostPerDistance.GetValueOrDefault(0) + vehicle.VehicleFuelCostPerDistanceTotal.GetValueOrDefault(0);

            // Clears the flag that VehicleCalRequired sets, marking the statistics as current.
            vehicle.VehicleStatsCalReq = false;
        }

        /// <summary>
        /// Refreshes the vehicle's last service and last work fields from its active maintenance
        /// entries. It may raise the current odometer, then recomputes service due values and
        /// saves.
        /// </summary>
        public static void UpdateVehicleLastServiced(long idVehicle)
        {
            BusinessObjects.Vehicle veh = new Vehicle();
            veh.LoadByPrimaryKey(idVehicle);

            // last service
            VehicleMaintenanceQuery q2 = new VehicleMaintenanceQuery();
            // Only active entries of the Service type count as a service; the newest one is
            // fetched by descending date with a page size of 1.
            q2.Where(q2.IdVehicle.Equal(idVehicle),
                q2.VehicleMaintenanceStatus.Equal(DortaNix.Common.Enumerator.VehicleMaintenanceStatus.Active.ToInt()),
                    q2.VehicleMaintenanceType.Equal(DortaNix.Common.Enumerator.VehicleMaintenanceType.Service.ToInt()));

            q2.OrderBy(q2.VehicleMaintenanceDateTime.Descending);
            q2.es.PageNumber = 1;
            q2.es.PageSize = 1;

            VehicleMaintenanceCollection col2 = new VehicleMaintenanceCollection();
            col2.Load(q2);

            // With no service entries, the stored last-serviced date and odometer are left as they
            // were.
            if (col2.Count > 0)
            {
                veh.VehicleLastServiced = col2[0].VehicleMaintenanceDateTime;
                veh.VehicleLastServiceOdometer = col2[0].VehicleMaintenanceOdometer;
            }

            // last work performed
            q2 = new VehicleMaintenanceQuery();
            // The second query drops the type filter, so any active maintenance entry counts as
            // work performed.
            q2.Where(q2.IdVehicle.Equal(idVehicle),
                    q2.VehicleMaintenanceStatus.Equal(DortaNix.Common.Enumerator.VehicleMaintenanceStatus.Active.ToInt()));

            q2.OrderBy(q2.VehicleMaintenanceDateTime.Descending);
            q2.es.PageNumber = 1;
            q2.es.PageSize = 1;

            col2 = new VehicleMaintenanceCollection();
            col2.Load(q2);

            if (col2.Count > 0)
            {
                veh.VehicleLastWorkPerformed = col2[0].VehicleMaintenanceDateTime;


                int current = veh.VehicleCurrentOdometer.ToInt(0);
                int last = col2[0].VehicleMaintenanceOdometer.ToInt(0);
                // The current odometer is only ever raised here. Current 50000 and last work at
                // 52000 set it to 52000 with that work's date. A last odometer of 0 or a lower one
                // changes nothing.
                if (last > 0 && current < last)
                {
                    // let just update the current odomenter as well
                    veh.VehicleCurrentOdometer = col2[0].VehicleMaintenanceOdometer;
                    veh.VehicleCurrentOdometerReadingDate = col2[0].VehicleMaintenanceDateTime;
                }
            }

            // Must run after the fields above are set, because it reads the last-service odometer,
            // current odometer and last-serviced date.
            UpdateVehicleServiceDue(veh);
            veh.Save();
        }

        /// <summary>
        /// Loads a maintenance entry, recalculates its costs through the entity overload, then
        /// saves it; the entity overload does not save.
        /// </summary>
        public static void UpdateVehicleMaintenanceCost(long idVehicleMaintenance)
        {
            BusinessObjects.VehicleMaintenance veh = new VehicleMaintenance();
            veh.LoadByPrimaryKey(idVehicleMaintenance);

            UpdateVehicleMaintenanceCost(veh);

            veh.Save();
        }

        /// <summary>
        /// Sets parts, labour and total cost on a maintenance entry from its active parts lines and
        /// its own labour and misc values; the caller must save it.
        /// </summary>
        public static void UpdateVehicleMaintenanceCost(BusinessObjects.VehicleMaintenance vehicleMaintenance)
        {
            VehicleMaintenancePartsQuery q = new VehicleMaintenancePartsQuery();
            q.Where(q.IdVehicleMaintenance.Equal(vehicleMaintenance.IdVehicleMaintenance),
                q.VehicleMaintenancePartsStatus.Equal(DortaNix.Common.Enumerator.VehicleMaintenancePartsStatus.Active.ToInt()));

            // The sum is computed in the database under the alias "Total" and read back by that
            // name below.
            q.Select(q.VehicleMaintenancePartsTotal.Sum().As("Total"));
            var col = new VehicleMaintenancePartsCollection();
            col.Load(q);

            vehicleMaintenance.VehicleMaintenancePartsCost = 0;
            if (col.Count > 0)
            {
                // The default 0m is used when the Total column has no value, so an entry without
                // active parts gets a parts cost of 0.
                vehicleMaintenance.VehicleMaintenancePartsCost = (decimal)col[0].GetColumn("Total", 0m);
            }

            decimal cc;
            // Labour is rate times hours, each null treated as 0: 80 at 2.5 hours gives 200. Misc
            // 15 and parts 340 then give a total of 555.
            cc = vehicleMaintenance.VehicleMaintenanceLabourHourlyRate.GetValueOrDefault(0)
                           * vehicleMaintenance.VehicleMaintenanceLabourHours.GetValueOrDefault(0);
            vehicleMaintenance.VehicleMaintenanceLabourCost = cc;

            cc += vehicleMaintenance.VehicleMaintenanceMiscCost.GetValueOrDefault(0)
                    + vehicleMaintenance.VehicleMaintenancePartsCost.GetValueOrDefault(0);

            vehicleMaintenance.VehicleMaintenanceTotalCost = cc;
        }

        /// <summary>
        /// Sets the next service distance and date on the entity without saving. The odometer and
        /// date callers call it before their own Save.
        /// </summary>
        public static void UpdateVehicleServiceDue(BusinessObjects.Vehicle veh)
        {
            // The last-service odometer falls back to the purchase odometer and then to -1. The
            // current odometer falls back to the purchase odometer and then to 0. The -1 and 0
            // mark a missing value for the check below.
            int last_odo = veh.VehicleLastServiceOdometer.ToInt(veh.VehiclePurchasedOdometer.ToInt(-1));
            int curr_odo = veh.VehicleCurrentOdometer.ToInt(veh.VehiclePurchasedOdometer.ToInt(0));

            if (last_odo > -1 && curr_odo > 0)
            {
                // The interval defaults to 10000. Last service 40000 and current 47500 give 2500
                // remaining; a negative result means the distance is overdue. If either odometer
                // is missing, the stored value is left unchanged.
                int def = (last_odo + veh.VehicleServiceIntervalDistance.GetValueOrDefault(10000));

                veh.VehicleNextServiceDistance = (def - curr_odo);
            }

            // The last-service date falls back to the purchase date. DateTime.MinValue stands for
            // neither being set, and then the stored next service date is left unchanged.
            DateTime? lss = veh.VehicleLastServiced ?? veh.VehiclePurchaseDate ?? DateTime.MinValue;

            if (lss != DateTime.MinValue)
            {
                // The interval defaults to 6 months, added with AddMonths to the last-service
                // date.
                veh.VehicleNextServiceDate = lss.Value.AddMonths(veh.VehicleServiceIntervalMonths.GetValueOrDefault(6));
            }
        }

        /// <summary>
        /// Applies an odometer reading reported for a vehicle after plausibility checks. Rejections
        /// that matter are written as system vehicle notes. Any exception is logged and swallowed,
        /// so callers get no sign of failure.
        /// </summary>
        public static void UpdateVehicleOdomenter(long idClient, long idVehicle, string odometerReading, DateTime readingDate)
        {
            try
            {
                int newReading = odometerReading.ToInt(0);
                // A reading that does not parse gives 0, and such a reading or a non-positive id
                // is ignored without a note.
                if (newReading > 0 && idClient > 0 && idVehicle > 0)
                {
                    // update the vehicle data
                    BusinessObjects.Vehicle veh = new Vehicle();
                    veh.LoadByPrimaryKey(idVehicle);

                    // A vehicle of another client, or one that did not load, is left unchanged.
                    if (veh.IdClient.GetValueOrDefault() != idClient)
                    {
                        // not matching client
                        return;
                    }

                    int currentReading = veh.VehicleCurrentOdometer.ToInt(0);
                    // With no current reading stored, any positive reading is accepted without the
                    // date or rate checks.
                    if (currentReading == 0)
                    {
                        veh.VehicleCurrentOdometer = newReading.ToString();
                        veh.VehicleCurrentOdometerReadingDate = readingDate;
                        UpdateVehicleServiceDue(veh);
                        veh.Save();
                    }
                    else
                    {
                        // With no stored reading date, MinValue makes the elapsed time so large
                        // that the rate check below passes.
                        DateTime lst = veh.VehicleCurrentOdometerReadingDate.GetValueOrDefault(DateTime.MinValue);

                        // An earlier date than the stored one is dropped without a note; an equal
                        // date passes.
                        if (readingDate < lst)
                        {
                            // cant have a new reading date less than the last?
                            return;
                        }

                        TimeSpan span = readingDate.Subtract(lst);
                        int diff = newReading - currentReading;
                        // A lower reading is refused and a note records both values; the note asks
                        // for the correction to be made in the web portal.
                        if (diff < 0)
                        {
                            VehicleNoteHelper.AddComment(veh.IdVehicleInfo, VehicleNoteType.System, string.Format("Odometer update failed: new reading less (prev:{0}, new reading:{1} - must be updated in web portal if valid", currentReading.ToString(), newReading.ToString()), Common.Consts.SystemIdUser, readingDate);
                            return;
                        }

                        // Elapsed days as a decimal, e.g. 12 hours gives 0.5.
                        decimal d = Convert.ToDecimal(span.TotalDays);

                        // check for reasonable readings based on the date differnce
                        if (d > 0)
                        {
                            decimal kmsPerd = Convert.ToDecimal(diff) / d;
                            if (kmsPerd > 3000)
                            {
                                //! just stop this for now
                                VehicleNoteHelper.AddComment(veh.IdVehicleInfo, VehicleNoteType.System, string.Format("Odometer update failed: suspected incorrect value (prev:{0}, new reading:{1} - must be updated in web portal if valid", currentReading.ToString(), newReading.ToString()), Common.Consts.SystemIdUser, readingDate);

                                return;
                            }
                        }



                        // An accepted reading is stored with its date, service due values are
                        // recomputed from it, and the vehicle is saved.
                        veh.VehicleCurrentOdometer = newReading.ToString();
                        veh.VehicleCurrentOdometerReadingDate = readingDate;
                        UpdateVehicleServiceDue(veh);
                        veh.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionExtensions.Log(ex);
            }

        }

        /// <summary>
        /// Creates an active link between the vehicle and a stored file, stamped with the UTC time
        /// and the creating user, and returns the new link's id as read after Save.
        /// </summary>
        public static long AddFileToVehicle(long idVehicle, long idClient, long idUser, long idFileLocation, string title, string notes)
        {
            VehicleFileLinks njl = new VehicleFileLinks();
            njl.IdVehicle = idVehicle;
            njl.IdFileLocation = idFileLocation;
            njl.VehicleFileLinkTitle = title;
            njl.VehicleFileLinkNotes = notes;
            njl.VehicleFileLinkCreatedDate = DateTime.UtcNow;
            njl.VehicleFileLinkCreatedIdUser = idUser;
            njl.VehicleFileLinkStatus = DortaNix.Common.Enumerator.VehicleFileLinkStatus.Active.ToInt();
            njl.Save();

            return njl.IdVehicleFileLinks;
        }

        /// <summary>
        /// Returns the client's active vehicles in ascending id order, cached per client with a
        /// lifetime value of 500. UpdateVehicleLinehaulDailyZoneLinks removes this entry after it
        /// changes a vehicle's headports and CRC.
        /// </summary>
        public static VehicleCollection GetCurrentVehicleDataCrc(long idClient)
        {
            string cacheCtx = idClient.ToString();
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCurrentVehicleDataCrc, cacheCtx);

            if (cachedItem != null && cachedItem is VehicleCollection)
            {
                return (VehicleCollection)cachedItem;
            }

            VehicleCollection col = new VehicleCollection();

            try
            {
                VehicleQuery q = new VehicleQuery();
                q.Where(q.IdClient.Equal(idClient),
                    q.VehicleStatus.Equal(DortaNix.Common.Enumerator.VehicleStatus.Active.ToInt()));
                q.OrderBy(q.IdVehicleInfo.Ascending);
                col.Load(q);

                // Only a load that succeeds is cached. After an exception the collection as it
                // then stands is returned without being cached, so the next call queries again.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetCurrentVehicleDataCrc, col, 500, cacheCtx);
            }
            catch (Exception ex)
            {
                ExceptionExtensions.Log(ex);
            }

            return col;
        }

        /// <summary>
        /// Returns the agent client that owns the vehicle, or 0. The value is cached per vehicle
        /// with a lifetime value of 500, including a 0 for a vehicle that loaded but has no agent
        /// owner. A vehicle that fails to load is not cached.
        /// </summary>
        public static long GetVehicleAgentOwner(long idVehicle)
        {
            if (idVehicle <= 0)
            {
                return 0;
            }

            string cacheCtx = idVehicle.ToString();
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetVehicleAgentOwner, cacheCtx);

            if (cachedItem != null && cachedItem is long)
            {
                return (long)cachedItem;
            }
            else
            {

                BusinessObjects.Vehicle veh = new Vehicle();
                if (veh.LoadByPrimaryKey(idVehicle))
                {
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetVehicleAgentOwner, veh.VehicleAgentIdClient.GetValueOrDefault(0), 500, cacheCtx);
                    return veh.VehicleAgentIdClient.GetValueOrDefault(0);
                }

                return 0;
            }

        }
        /// <summary>
        /// Lists the client's active vehicles owned by the given agent, querying each time without
        /// the cache; a non-positive agent id returns an empty list without a query.
        /// </summary>
        public static List<Vehicle> GetVehicleOwnedByAgent(long idClient, long agentIdClient)
        {
            if (agentIdClient <= 0)
            {
                return new List<Vehicle>();
            }

            VehicleQuery vehQuery = new VehicleQuery();
            vehQuery.Where(vehQuery.IdClient.Equal(idClient),
                            vehQuery.VehicleAgentIdClient.Equal(agentIdClient),
                            vehQuery.VehicleStatus.Equal(DortaNix.Common.Enumerator.VehicleStatus.Active.ToInt()));

            VehicleCollection col = new VehicleCollection();
            col.Load(vehQuery);

            List<Vehicle> ret = new List<Vehicle>();
            foreach (var v in col)
            {
                ret.Add(v);
            }

            return ret;


        }

        /// <summary>
        /// Returns the vehicle's name, or an empty string when the id is not positive or the
        /// vehicle does not load. The cache context is the vehicle id alone; the client id only
        /// chooses the database group.
        /// </summary>
        public static string GetVehicleName(long idVehicle, long idClient)
        {
            if (idVehicle <= 0)
            {
                return string.Empty;
            }

            string cacheCtx = idVehicle.ToString();
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetVehicleName, cacheCtx);

            if (cachedItem != null && cachedItem is string)
            {
                return (string)cachedItem;
            }

            BusinessObjects.Vehicle veh = new Vehicle();
            // The load is sent to the database group assigned to the client before the primary key
            // lookup.
            veh.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            if (veh.LoadByPrimaryKey(idVehicle))
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetVehicleName, veh.VehicleName, 500, cacheCtx);
                return veh.VehicleName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the vehicle's type tag with the same caching per vehicle id as GetVehicleName,
        /// but loads from the default database group.
        /// </summary>
        public static string GetVehicleTypeTag(long idVehicle)
        {
            if (idVehicle <= 0)
            {
                return string.Empty;
            }

            string cacheCtx = idVehicle.ToString();
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetVehicleTypeTag, cacheCtx);

            if (cachedItem != null && cachedItem is string)
            {
                return (string)cachedItem;
            }

            BusinessObjects.Vehicle veh = new Vehicle();
            if (veh.LoadByPrimaryKey(idVehicle))
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetVehicleTypeTag, veh.VehicleTypeTag, 500, cacheCtx);
                return veh.VehicleTypeTag;
            }

            return string.Empty;
        }

        /// <summary>
        /// Answers from one cached list per client of active vehicles whose ownership flag is null
        /// or true. Null counts as company owned, and an inactive vehicle returns false. A vehicle
        /// whose ownership changes is seen only once the cached list expires.
        /// </summary>
        public static bool GetIsVehicleCompanyOwned(long idClient, long idVehicle)
        {
            if (idVehicle <= 0)
            {
                return false;
            }

            string cacheCtx = idClient.ToString();
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIsVehicleCompanyOwned, cacheCtx);

            if (cachedItem != null && cachedItem is List<long>)
            {
                if (((List<long>)cachedItem).Contains(idVehicle))
                {
                    return true;
                }
                return false;
            }

            VehicleQuery q = new VehicleQuery();
            q.Where(q.IdClient.Equal(idClient), q.VehicleStatus.Equal(DortaNix.Common.Enumerator.VehicleStatus.Active.ToInt()),
                                    q.Or(q.VehicleIsCompanyOwned.IsNull(), q.VehicleIsCompanyOwned.Equal(true)));
            // Only the id column is selected, since the list holds nothing but ids.
            q.Select(q.IdVehicleInfo);
            VehicleCollection col = new VehicleCollection();
            col.Load(q);

            List<long> ids = new List<long>();

            foreach (var i in col)
            {
                ids.Add(i.IdVehicleInfo);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetIsVehicleCompanyOwned, ids, 500, cacheCtx);

            return ids.Contains(idVehicle);
        }

        /// <summary>
        /// Returns the vehicle's registration with the same caching per vehicle id as
        /// GetVehicleTypeTag.
        /// </summary>
        public static string GetVehicleRego(long idVehicle)
        {
            if (idVehicle <= 0)
            {
                return string.Empty;
            }

            string cacheCtx = idVehicle.ToString();
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetVehicleRego, cacheCtx);

            if (cachedItem != null && cachedItem is string)
            {
                return (string)cachedItem;
            }

            BusinessObjects.Vehicle veh = new Vehicle();
            if (veh.LoadByPrimaryKey(idVehicle))
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetVehicleRego, veh.VehicleRego, 500, cacheCtx);
                return veh.VehicleRego;
            }

            return string.Empty;
        }

        /// <summary>
        /// Checks that the vehicle exists under the client, in the client's database group. Both
        /// true and false are cached under the vehicle and client pair, e.g. "15_3".
        /// </summary>
        public static bool VehicleBelongsToClient(long idVehicle, long idClient)
        {
            string cacheCtx = idVehicle.ToString() + "_" + idClient.ToString();
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.VehicleBelongsToClient, cacheCtx);

            if (cachedItem != null && cachedItem is bool)
            {
                return (bool)cachedItem;
            }

            VehicleQuery q = new VehicleQuery();
            q.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            q.Where(q.IdClient.Equal(idClient), q.IdVehicleInfo.Equal(idVehicle));

            bool retVal = q.GetRecordCount() > 0;

            CacheGlobal.Instance.AddToCache(CacheKeys.VehicleBelongsToClient, retVal, 500, cacheCtx);

            return retVal;
        }

        /// <summary>
        /// Reloads and updates each vehicle in turn; every vehicle is saved on its own, not as one
        /// batch.
        /// </summary>
        public static void UpdateVehicleLinehaulDailyZoneLinks(List<long> idVehicleEffected)
        {

            foreach (var i in idVehicleEffected)
            {
                BusinessObjects.Vehicle veh = new Vehicle();
                veh.LoadByPrimaryKey(i);
                UpdateVehicleLinehaulDailyZoneLinks(veh);
            }
        }

        /// <summary>
        /// Loads the vehicle and runs the entity overload, which saves it.
        /// </summary>
        public static void UpdateVehicleLinehaulDailyZoneLinks(long idVehicle)
        {

            BusinessObjects.Vehicle veh = new Vehicle();
            veh.LoadByPrimaryKey(idVehicle);

            UpdateVehicleLinehaulDailyZoneLinks(veh);
        }

        /// <summary>
        /// Rebuilds the vehicle's headport rows to match the zones named as scan locations on the
        /// client's open linehaul manifests that carry it in any of its five slots. It then
        /// recomputes the CRC, saves, and evicts the client's cached vehicle list.
        /// </summary>
        public static void UpdateVehicleLinehaulDailyZoneLinks(BusinessObjects.Vehicle veh)
        {
            var m = new ManifestQuery("q");
            m.Where(m.IdClient.Equal(veh.IdClient.GetValueOrDefault(0)),
                m.ManifestType.Equal(DortaNix.Common.Enumerator.ManifestType.Linehaul.ToInt()),
                m.ManifestStatus.Equal(Common.Enumerator.ManifestStatus.Open.ToInt())
                );


            // This condition is added to the client, type and status filter above. It keeps
            // manifests where this vehicle is in the first slot or in slots 2 to 5.
            m.Where(m.Or(m.IdVehicle.Equal(veh.IdVehicleInfo), m.IdVehicle2.Equal(veh.IdVehicleInfo), m.IdVehicle3.Equal(veh.IdVehicleInfo), m.IdVehicle4.Equal(veh.IdVehicleInfo), m.IdVehicle5.Equal(veh.IdVehicleInfo)));

            var col = new ManifestCollection();
            col.Load(m);

            List<long> zoneIds = new List<long>();

            if (col.Count > 0)
            {
                foreach (var man in col)
                {
                    // Both scan locations are resolved to zone ids by name, and each id is kept
                    // once; an empty location is skipped.
                    if (man.ManifestScanLocation != string.Empty)
                    {
                        long z = ZoneHelper.GetIdZoneFromZoneNameLinehaul(veh.IdClient.GetValueOrDefault(0), man.ManifestScanLocation);
                        if (!zoneIds.Contains(z))
                        {
                            zoneIds.Add(z);
                        }
                    }

                    if (man.ManifestScanLocation2 != string.Empty)
                    {
                        long z = ZoneHelper.GetIdZoneFromZoneNameLinehaul(veh.IdClient.GetValueOrDefault(0), man.ManifestScanLocation2);
                        if (!zoneIds.Contains(z))
                        {
                            zoneIds.Add(z);
                        }
                    }
                }
            }

            foreach (var vh in veh.VehicleHeadportCollectionByIdVehicle)
            {
                // A row whose zone is still wanted is activated and its zone is taken off the
                // list. A second row for the same zone then falls through to deletion, so existing
                // rows keep at most one active row per zone.
                if (zoneIds.Contains(vh.IdZone.GetValueOrDefault(0)))
                {
                    vh.VehicleHeadportStatus = DortaNix.Common.Enumerator.VehicleHeadportStatus.Active.ToInt();
                    zoneIds.Remove(vh.IdZone.GetValueOrDefault(0));
                }
                else
                {
                    // set as deleted
                    vh.IdZone = 0;
                    vh.VehicleHeadportStatus = DortaNix.Common.Enumerator.VehicleHeadportStatus.Deleted.ToInt();
                }
            }

            // Zones not already linked take the first free row, else a new active row. Rows for
            // zones A and B with manifests naming A and C keep A, free B's row, then put C in it,
            // so no row is added.
            foreach (var z in zoneIds)
            {
                bool added = false;
                foreach (var vh in veh.VehicleHeadportCollectionByIdVehicle)
                {
                    if (vh.IdZone.GetValueOrDefault(0) == 0)
                    {

                        vh.IdZone = z;
                        vh.VehicleHeadportStatus = DortaNix.Common.Enumerator.VehicleHeadportStatus.Active.ToInt();
                        added = true;
                        break;
                    }
                }
                if (!added)
                {
                    var zz = veh.VehicleHeadportCollectionByIdVehicle.AddNew();
                    zz.IdVehicle = veh.IdVehicleInfo;
                    zz.IdClient = veh.IdClient;
                    zz.VehicleHeadportStatus = DortaNix.Common.Enumerator.VehicleHeadportStatus.Active.ToInt();
                    zz.IdZone = z;
                }
            }

            // Must follow the headport changes, since the CRC includes the names of active
            // headport zones.
            CalculateCrc(veh);

            veh.Save();
            // The cached active-vehicle list for the client is dropped so the next
            // GetCurrentVehicleDataCrc call reloads the saved CRC and headports.
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCurrentVehicleDataCrc, veh.IdClient.GetValueOrDefault(0).ToString());
        }

        /// <summary>
        /// Sets VehicleCrc from name, rego, aka, the vehicle limit (the All value when null) and
        /// today's date as ddMMyyyy, each separated by "|". The zone name of each active headport
        /// is appended in collection order.
        /// </summary>
        public static void CalculateCrc(BusinessObjects.Vehicle veh)
        {

            // Because today's date is part of the input, the CRC of an unchanged vehicle differs
            // from one day to the next, and headport order also changes it.
            string data = string.Format("{0}|{1}|{2}|{3}|{4}"
                                , veh.VehicleName
                                , veh.VehicleRego
                                , veh.VehicleAka
                                , veh.VehicleLimitTo.GetValueOrDefault(DortaNix.Common.Enumerator.VehicleLimitList.All.ToInt())
                                , DateTime.Today.ToString("ddMMyyyy")
                                );

            if (veh.VehicleHeadportCollectionByIdVehicle.Count > 0)
            {
                foreach (var h in veh.VehicleHeadportCollectionByIdVehicle)
                {
                    if (h.VehicleHeadportStatus == DortaNix.Common.Enumerator.VehicleHeadportStatus.Active.ToInt())
                    {
                        data += "|" + ZoneHelper.GetZoneName(h.IdZone.GetValueOrDefault(0), veh.IdClient.GetValueOrDefault());
                    }
                }
            }

            veh.VehicleCrc = HelperMethods.CalcCrc32(data);

        }

        /// <summary>
        /// Returns vehicle id to display text for the client's active vehicles, led by a blank
        /// entry keyed int 0 and cached per client with a lifetime value of 360. The text uses the
        /// "name rego tag" format.
        /// </summary>
        public static Dictionary<object, string> GetVehicleList(long idClient)
        {
            string cacheCtx = idClient.ToString();
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetVehicleList, cacheCtx);

            if (cachedItem != null && cachedItem is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)cachedItem;
            }

            Dictionary<object, string> ret = new Dictionary<object, string>();
            ret.Add(0, " ");

            VehicleQuery q = new VehicleQuery();
            q.Where(q.IdClient.Equal(idClient),
                q.VehicleStatus.Equal(DortaNix.Common.Enumerator.VehicleStatus.Active.ToInt()));

            VehicleCollection col = new VehicleCollection();
            col.Load(q);

            foreach (var v in col)
            {
                // Only vehicles with both name and rego empty are left out, the same rule as the
                // towable list at login.
                if (!(v.VehicleName == string.Empty && v.VehicleRego == string.Empty))
                {
                    string txt = string.Format("{0} {1} {2}", v.VehicleName, v.VehicleRego, v.VehicleTypeTag);
                    ret.Add(v.IdVehicleInfo, txt);
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetVehicleList, ret, 360, cacheCtx);
            return ret;
        }

        /// <summary>
        /// Joins the non-empty names of the client's active vehicles with "|", e.g. "Truck 7|Truck
        /// 9", cached per client with a lifetime value of 500.
        /// </summary>
        public static string GetVehicleNamePipeSeperated(long idClient)
        {
            string cacheCtx = idClient.ToString();
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetVehicleNamePipeSeperated, cacheCtx);

            // An empty result is still a non-null string and is served from the cache like any
            // other value.
            if (cachedItem != null && cachedItem is string)
            {
                return (string)cachedItem;
            }

            string ret = string.Empty;
            VehicleQuery q = new VehicleQuery();
            q.Where(q.IdClient.Equal(idClient),
                q.VehicleStatus.Equal(DortaNix.Common.Enumerator.VehicleStatus.Active.ToInt()));

            VehicleCollection col = new VehicleCollection();
            col.Load(q);

            foreach (var v in col)
            {
                if (!(v.VehicleName == string.Empty))
                {
                    ret += (ret == string.Empty ? "" : "|") + v.VehicleName;
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetVehicleNamePipeSeperated, ret, 500, cacheCtx);

            return ret;
        }

        /// <summary>
        /// Same join as GetVehicleNamePipeSeperated, applied to registrations.
        /// </summary>
        public static string GetVehicleRegoPipeSeperated(long idClient)
        {
            string cacheCtx = idClient.ToString();
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetVehicleRegoPipeSeperated, cacheCtx);

            if (cachedItem != null && cachedItem is string)
            {
                return (string)cachedItem;
            }

            string ret = string.Empty;
            VehicleQuery q = new VehicleQuery();
            q.Where(q.IdClient.Equal(idClient),
                q.VehicleStatus.Equal(DortaNix.Common.Enumerator.VehicleStatus.Active.ToInt()));

            VehicleCollection col = new VehicleCollection();
            col.Load(q);

            foreach (var v in col)
            {
                if (!(v.VehicleRego == string.Empty))
                {
                    ret += (ret == string.Empty ? "" : "|") + v.VehicleRego;
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetVehicleRegoPipeSeperated, ret, 500, cacheCtx);

            return ret;
        }

        /// <summary>
        /// Loads the listed vehicles, with no client or status filter, and prefetches each one's
        /// active headport rows. An empty list returns an empty collection without a query.
        /// </summary>
        public static VehicleCollection GetFullVehicleList(List<long> idVehicleList)
        {
            if (idVehicleList.Count <= 0)
                return new VehicleCollection();

            VehicleQuery vehicleQuery = new VehicleQuery("q1");
            vehicleQuery.Where(vehicleQuery.IdVehicleInfo.In(idVehicleList.ToArray()));

            // The prefetched headport query takes its own filter: the same vehicle ids and active
            // status only, so deleted headports are not loaded.
            VehicleHeadportQuery vehicleHeadPortQuery = vehicleQuery.Prefetch<VehicleHeadportQuery>(Vehicle.Prefetch_VehicleHeadportCollectionByIdVehicle);

            vehicleHeadPortQuery.Where(vehicleHeadPortQuery.IdVehicle.In(idVehicleList.ToArray()),
                                vehicleHeadPortQuery.VehicleHeadportStatus.Equal(VehicleHeadportStatus.Active.ToInt()));

            VehicleCollection returnValue = new VehicleCollection();
            returnValue.Load(vehicleQuery);

            return returnValue;
        }

        /// <summary>
        /// Resolves a free-text vehicle reference to a vehicle id, or 0. The trimmed text is cached
        /// per client and text, e.g. "3_T7", with a lifetime value of 30, and a result of 0 is
        /// cached as well.
        /// </summary>
        public static long GetIdVehicleFromAka(long idClient, string aka)
        {
            if (aka == null || aka.Trim() == string.Empty)
                return 0;

            aka = aka.Trim();

            string cacheCtx = string.Format("{0}_{1}", idClient.ToString(), aka);
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdVehicleFromAka, cacheCtx);

            if (cachedItem != null && cachedItem is long)
            {
                return (long)cachedItem;
            }

            long ret = 0;

            VehicleQuery q = new VehicleQuery("q1");
            // The first pass covers non-deleted vehicles whose pipe-delimited aka list holds the
            // text as a whole token, or whose name, rego or asset number equals it. No order is
            // set, so which of several matches comes first is up to the database.
            q.Where(q.IdClient.Equal(idClient),
                q.VehicleStatus.NotEqual(DortaNix.Common.Enumerator.VehicleStatus.Deleted.ToInt()),
                q.Or(q.VehicleAka.Like("%|" + aka + "|%")
                , q.VehicleName.Equal(aka)
                , q.VehicleRego.Equal(aka)
                , q.VehicleAssestNumber.Equal(aka)
                )
                );

            VehicleCollection col = new VehicleCollection();
            col.Load(q);

            if (col.Count > 0)
            {
                ret = col[0].IdVehicleInfo;
            }
            else
            {
                // last ditch effort, remove all non alpha chars and check the rego

                string rc = StringExtensions.RemoveAllNonAlphaNum(aka);
                // The fallback needs at least 5 letters or digits after stripping: "AB-12" strips
                // to 4 and is not tried, while "abc-123" becomes "abc123".
                if (rc != string.Empty && rc.Length > 4)
                {
                    // The fallback query filters on client alone, so vehicles of any status,
                    // deleted ones included, can match here.
                    q = new VehicleQuery("q1");
                    q.Where(q.IdClient.Equal(idClient)
                        );

                    col = new VehicleCollection();
                    col.Load(q);

                    foreach (var v in col)
                    {
                        string c = StringExtensions.RemoveAllNonAlphaNum(v.VehicleRego);
                        // Rego is compared before asset number, both stripped and lower-cased, so
                        // "ABC 123" matches "abc-123". The first vehicle that matches either one
                        // wins.
                        if (rc.ToLower() == c.ToLower())
                        {
                            ret = v.IdVehicleInfo;
                            break;
                        }

                        c = StringExtensions.RemoveAllNonAlphaNum(v.VehicleAssestNumber);
                        if (rc.ToLower() == c.ToLower())
                        {
                            ret = v.IdVehicleInfo;
                            break;
                        }
                    }
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetIdVehicleFromAka, ret, 30, cacheCtx);

            return ret;
        }

        public static object VehicleMaintenancePartsCategoryStatus { get; set; }

        /// <summary>
        /// Builds warning lines for registration and out-of-service alerts due soon, when the
        /// client's mobile settings turn on the lockdown check. Any warning is recorded as a system
        /// note on both the user's cardfile and the vehicle. An exception is logged and the text
        /// built so far is returned.
        /// </summary>
        public static string GetVehicleWarningLoginMessage(long idClient, long idVehicle, long idUser)
        {
            string retVal = string.Empty;
            try
            {
                //! check stuff
                if(!ClientMobileSettingsHelper.GetClientMobileSettings(idClient).ClientMobileCheckVehicleLockdownDuringLogin.GetValueOrDefault(false))
                {
                    return string.Empty; ;
                }

                if (idVehicle > 0)
                {
                    var timeFormat = new ClientHelper().GetClientDefaultTimeCultureDto(idClient);

                    // "Today" is the current date in the client's time zone, so the alert windows
                    // follow the client's calendar day.
                    DateTime today = DateTimeExtensions.ConvertTimeFromUtc(DateTime.UtcNow, new ClientHelper().GetClientTimeZone(idClient)).Date;
                    DateTime todayUtc = new ClientHelper().GetMidnightUtcForClient(idClient);


                    var vAlertQuery = new VehicleAlertsQuery("q5");
                    // Registration alerts due from today up to but not including seven days on are
                    // included. Out-of-service alerts must be due after today and before seven
                    // days on. With today as day D, registration due D or D+6 is listed and D+7 is
                    // not, while out-of-service due D is left to GetVehicleFailedLoginMessage.
                    vAlertQuery.Where(vAlertQuery.IdVehicle.Equal(idVehicle),
                                    vAlertQuery.VehicleAlertStatus.Equal(DortaNix.Common.Enumerator.VehicleAlertStatus.Active.ToInt()),
                                    vAlertQuery.Or(
                                        vAlertQuery.And(vAlertQuery.VehicleAlertDueDate.LessThan(today.AddDays(7))
                                        , vAlertQuery.VehicleAlertDueDate.GreaterThanOrEqual(today)
                                        , vAlertQuery.VehicleAlertType.Equal(DortaNix.Common.Enumerator.VehicleAlertType.Registration.ToInt())
                                        ),
                                         vAlertQuery.And(
                                        vAlertQuery.VehicleAlertDueDate.LessThan(today.AddDays(7))
                                        , vAlertQuery.VehicleAlertDueDate.GreaterThan(today)
                                        , vAlertQuery.VehicleAlertType.Equal(DortaNix.Common.Enumerator.VehicleAlertType.OutOfService.ToInt())
                                        )
                                    )
                                    );

                    VehicleAlertsCollection vaCol = new VehicleAlertsCollection();
                    vaCol.Load(vAlertQuery);

                    foreach (var q in vaCol)
                    {
                        // The stored alert type number is turned into its enum name and compared
                        // by name to choose the message wording.
                        var t = IntExtensions.ToEnum<DortaNix.Common.Enumerator.VehicleAlertType>(q.VehicleAlertType).ToString();
                        if (t == DortaNix.Common.Enumerator.VehicleAlertType.Registration.ToString())
                        {
                            // Lines are joined with Environment.NewLine, and due dates use the
                            // client's default time culture.
                            retVal += (retVal == string.Empty ? "" : System.Environment.NewLine) + string.Format("{0} is due on {1}", q.VehicleAlertTitle, q.VehicleAlertDueDate.Value.ToString_SimpleDate(timeFormat));
                        }
                        else if (t == DortaNix.Common.Enumerator.VehicleAlertType.OutOfService.ToString())
                        {
                            retVal += (retVal == string.Empty ? "" : System.Environment.NewLine) + string.Format("{0} is booked in {1}", q.VehicleAlertTitle, q.VehicleAlertDueDate.Value.ToString_SimpleDate(timeFormat));
                        }
                    }


                    // The note holds all warning lines together with the vehicle name and is
                    // written under the same user id that logged in.
                    if (retVal != string.Empty)
                    {
                        string n = string.Format("Warning shown to Mobile User re Vehicle {1}: {0}", retVal, GetVehicleName(idVehicle, idClient));
                        // add some notes
                        CardfileNoteHelper.AddComment(idUser, DortaNix.Common.Enumerator.CardfileEntityType.User, Common.Enumerator.CardfileNoteType.System, n, idUser, DateTime.UtcNow);
                        VehicleNoteHelper.AddComment(idVehicle, Common.Enumerator.VehicleNoteType.System, n, idUser, DateTime.UtcNow);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionExtensions.Log(ex);
            }


            return retVal;
        }

        /// <summary>
        /// Builds reasons why the vehicle cannot be used, when the client's mobile settings turn on
        /// the lockdown check. Those reasons are overdue registration, an out-of-service alert due
        /// today, or the vehicle marked as not to be used. A non-empty result is also recorded as
        /// notes on the user and the vehicle.
        /// </summary>
        public static string GetVehicleFailedLoginMessage(long idClient, long idVehicle, long idUser)
        {
            string retVal = string.Empty;
            try
            {
                //! check stuff
                if (!ClientMobileSettingsHelper.GetClientMobileSettings(idClient).ClientMobileCheckVehicleLockdownDuringLogin.GetValueOrDefault(false))
                {
                    return string.Empty; ;
                }

                if (idVehicle > 0)
                {
                    DateTime today = DateTimeExtensions.ConvertTimeFromUtc(DateTime.UtcNow, new ClientHelper().GetClientTimeZone(idClient)).Date;
                    DateTime todayUtc = new ClientHelper().GetMidnightUtcForClient(idClient);

                    var vAlertQuery = new VehicleAlertsQuery("q5");
                    // Registration alerts count here only when due before today; one due today
                    // still only warns. Out-of-service alerts count only when due exactly today,
                    // which the warning method leaves out.
                    vAlertQuery.Where(vAlertQuery.IdVehicle.Equal(idVehicle),
                                    vAlertQuery.VehicleAlertStatus.Equal(DortaNix.Common.Enumerator.VehicleAlertStatus.Active.ToInt()),
                                    vAlertQuery.Or(
                                        vAlertQuery.And(vAlertQuery.VehicleAlertDueDate.LessThan(today)
                                        , vAlertQuery.VehicleAlertType.Equal(DortaNix.Common.Enumerator.VehicleAlertType.Registration.ToInt())),
                                        vAlertQuery.And(vAlertQuery.VehicleAlertDueDate.Equal(today)
                                        , vAlertQuery.VehicleAlertType.Equal(DortaNix.Common.Enumerator.VehicleAlertType.OutOfService.ToInt()))

                                    )
                                    );

                    VehicleAlertsCollection vaCol = new VehicleAlertsCollection();
                    vaCol.Load(vAlertQuery);

                    foreach (var q in vaCol)
                    {
                        var t = IntExtensions.ToEnum<DortaNix.Common.Enumerator.VehicleAlertType>(q.VehicleAlertType).ToString();
                        if (t == DortaNix.Common.Enumerator.VehicleAlertType.Registration.ToString())
                        {
                            retVal += (retVal == string.Empty ? "" : System.Environment.NewLine) + string.Format("{0} is overdue, vehicle can not be used", q.VehicleAlertTitle, t);
                        }
                        else if (t == DortaNix.Common.Enumerator.VehicleAlertType.OutOfService.ToString())
                        {
                            retVal += (retVal == string.Empty ? "" : System.Environment.NewLine) + string.Format("{0}, vehicle can not be used", q.VehicleAlertTitle, t);
                        }
                    }

                    // last this vehicle have been outofserviced
                    VehicleQuery qq = new VehicleQuery();
                    // The not-to-be-used flag adds its own line whatever the alerts say.
                    qq.Where(qq.IdVehicleInfo.Equal(idVehicle),
                        qq.VehicleNotToBeUsed.Equal(true));
                    if (qq.GetRecordCount() > 0)
                    {
                        retVal += (retVal == string.Empty ? "" : System.Environment.NewLine) + string.Format("Vehicle is marked as 'Out for Maintenance' and can not be used.", new object[] { });
                    }

                    if (retVal != string.Empty)
                    {
                        // As with warnings, one note carries every reason plus the vehicle name
                        // and is written to both the user's cardfile and the vehicle's notes.
                        string n = string.Format("Mobile login failed for Vehicle {1}, reason: {0}", retVal, GetVehicleName(idVehicle, idClient));
                        // add some notes
                        CardfileNoteHelper.AddComment(idUser, DortaNix.Common.Enumerator.CardfileEntityType.User, Common.Enumerator.CardfileNoteType.System, n, idUser, DateTime.UtcNow);
                        VehicleNoteHelper.AddComment(idVehicle, Common.Enumerator.VehicleNoteType.System, n, idUser, DateTime.UtcNow);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and swallowed, and whatever text was built before it is
                // returned.
                ExceptionExtensions.Log(ex);
            }


            return retVal;
        }

    }
}
