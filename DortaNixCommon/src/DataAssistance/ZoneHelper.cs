/*
 * Resolves a client's zone masters and zones from client settings and the database, matches
 * suburbs and map coordinates to zones through suburb rules, postcode-range rules and polygons,
 * and builds zone export files. Nearly every lookup first reads CacheGlobal under a CacheKeys
 * entry and a key built from the client id and its other arguments, then queries and stores the
 * result, though several methods do not store misses. Zone master names come from setting getters
 * with built-in fallbacks and become ids through GetIdMasterZone, which can re-enable or create a
 * master as a side effect; those ids then scope the zone queries. DiscoverIdZoneForLocation merges
 * polygon and suburb matches, while CreateZoneDetailExportList and its private helpers expand
 * rules into per-suburb rows that GetHxZoneMultiExport merges into one spreadsheet.
 */
using BusinessObjects;
using IoPath = System.IO.Path;
using System;
using System.Collections.Generic;
using System.Text;
using DortaNix.Common;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools;
using DortaNix.Common.Tools.Maps;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Holds no fields; everything it returns comes from the database or from CacheGlobal. Most
    /// members are static, but the comma-separated zone list methods are instance methods, so
    /// callers need an instance for those.
    /// </summary>
    public class ZoneHelper
    {
        #region public methods

        /// <summary>
        /// Builds a spreadsheet with one row per suburb/state/postcode and three zone columns: the
        /// linehaul (route scan) master, the label route master, and the zone master used by most
        /// of the client's active service-customer rates. Each column is filled from that master's
        /// CreateZoneDetailExportList output, the union of all suburbs is sorted, and the CSV text
        /// is converted to an .xlsx file in the temp folder whose location is returned.
        /// </summary>
        public static FileLocationDto GetHxZoneMultiExport(long idClient)
        {
            // Both names fall back to "Headports" when their client setting is empty, so by
            // default the route and label columns describe the same master.
            string RouteZoneMasterName = GetLinehaulZoneMasterName(idClient);
            string LabelRouteZoneMasterName = GetLabelRouteZoneMasterName(idClient);
            // GetIdMasterZone can create or re-enable a master, so merely exporting may write
            // ZoneMaster rows.
            long RouteZoneMasterId = GetIdMasterZone(idClient, RouteZoneMasterName);
            long LabelRouteZoneMasterId = GetIdMasterZone(idClient, LabelRouteZoneMasterName);


            RateQuery rateQuery = new RateQuery();
            // Only active rates of the ServiceCustomer type for this client take part in choosing
            // the customer column's zone master.
            rateQuery.Where(rateQuery.IdClient == idClient, rateQuery.RateType == (int)RateType.ServiceCustomer, rateQuery.RateStatus == (int)RateStatus.Active);
            RateCollection rateCollection = new RateCollection();
            rateCollection.Load(rateQuery);

            // Stays 0 when the client has no matching rates, in which case the customer column is
            // built from zones whose IdZoneMaster is 0.
            long IdZoneMasterCommon = 0;
            // Counts rates per zone master id; a rate with no zone master is counted under key 0.
            // Example: rates on masters 5, 5 and 7 give {5: 2, 7: 1}, and master 5 is chosen.
            Dictionary<long, int> Dic = new Dictionary<long, int>();
            foreach (Rate item in rateCollection)
            {
                if (!Dic.ContainsKey(item.IdZoneMaster ?? 0))
                {
                    Dic.Add(item.IdZoneMaster ?? 0, 0);
                }
                Dic[item.IdZoneMaster ?? 0]++;
            }
            int higestCount = 0;
            foreach (long key in Dic.Keys)
            {
                // Strict greater-than means a tie keeps the key enumerated first, not the later
                // one.
                if (Dic[key] > higestCount)
                {
                    higestCount = Dic[key];
                    IdZoneMasterCommon = key;
                }
            }

            // Each list is already de-duplicated per suburb and sorted by zone name then suburb
            // inside CreateZoneDetailExportList.
            List<ZoneDetailExportHelperDto> completeZoneMasterListRoute = CreateZoneDetailExportList(RouteZoneMasterId, idClient);
            List<ZoneDetailExportHelperDto> completeZoneMasterListLabel = CreateZoneDetailExportList(LabelRouteZoneMasterId, idClient);
            List<ZoneDetailExportHelperDto> completeZoneMasterListCommon = CreateZoneDetailExportList(IdZoneMasterCommon, idClient);


            // labelLookup and the two dictionaries below map a normalised suburb key to its row
            // for one column; addedList collects the union of keys over all three columns.
            Dictionary<string, ZoneDetailExportHelperDto> labelLookup = new Dictionary<string, ZoneDetailExportHelperDto>();
            List<string> addedList = new List<string>();

            //LABEL
            foreach (ZoneDetailExportHelperDto item in completeZoneMasterListLabel)
            {
                // Key is suburb, state and postcode, each trimmed and lower-cased and joined with
                // underscores, e.g. "parramatta_nsw_2150". When one list holds the same key twice,
                // the first row wins.
                string idStr = $"{item.Suburb.ToLower().Trim()}_{item.State.ToLower().Trim()}_{item.Postcode.ToLower().Trim()}";
                if (!labelLookup.ContainsKey(idStr))
                {
                    labelLookup.Add(idStr, item);
                }
                // addedList is a List, so Contains is a linear scan; with large suburb sets this
                // loop grows quadratically.
                if (!addedList.Contains(idStr))
                {
                    addedList.Add(idStr);
                }
            }

            //COMMON
            Dictionary<string, ZoneDetailExportHelperDto> completeListCommon = new Dictionary<string, ZoneDetailExportHelperDto>();
            // Same keying as the label loop, for the master chosen from the rates.
            foreach (ZoneDetailExportHelperDto item in completeZoneMasterListCommon)
            {
                string idStr = $"{item.Suburb.ToLower().Trim()}_{item.State.ToLower().Trim()}_{item.Postcode.ToLower().Trim()}";
                if (!completeListCommon.ContainsKey(idStr))
                {
                    completeListCommon.Add(idStr, item);
                }
                if (!addedList.Contains(idStr))
                {
                    addedList.Add(idStr);
                }
            }

            //SERVICE
            Dictionary<string, ZoneDetailExportHelperDto> serviceLookup = new Dictionary<string, ZoneDetailExportHelperDto>();
            // Same keying again, for the linehaul (route scan) master.
            foreach (ZoneDetailExportHelperDto item in completeZoneMasterListRoute)
            {
                string idStr = $"{item.Suburb.ToLower().Trim()}_{item.State.ToLower().Trim()}_{item.Postcode.ToLower().Trim()}";
                if (!serviceLookup.ContainsKey(idStr))
                {
                    serviceLookup.Add(idStr, item);
                }
                if (!addedList.Contains(idStr))
                {
                    addedList.Add(idStr);
                }
            }

            // Resolves the chosen master's name for the header; with IdZoneMasterCommon at 0 this
            // depends on what GetZoneMasterName returns for id 0.
            string commonZoneMasterName = GetZoneMasterName(IdZoneMasterCommon, idClient);
            StringBuilder csvString = new StringBuilder();
            // Header labels carry each master's name in brackets so the reader can tell which zone
            // set a column reflects.
            csvString.AppendLine(string.Format("Suburb,State,Postcode,RouteScanZone({0}),LabelZone({1}),CustomerZone({2})", RouteZoneMasterName, LabelRouteZoneMasterName, commonZoneMasterName));

            // Ordinal-style CompareTo sort on the composite key orders rows by suburb text first,
            // then state, then postcode.
            addedList.Sort((x, y) => x.CompareTo(y));
            foreach (string key in addedList)
            {
                // A column stays empty when its master has no row for this suburb.
                string linehaulZoneName = string.Empty;
                string labelZoneName = string.Empty;
                string customerZoneName = string.Empty;
                // dto is reassigned by each matching lookup, so the suburb, state and postcode
                // written out come from the last one that holds the key: customer, else label,
                // else linehaul.
                ZoneDetailExportHelperDto dto = null;
                if (serviceLookup.ContainsKey(key))
                {
                    dto = serviceLookup[key];
                    // Prefers the zone's short name and uses the full title only when the short
                    // name equals the empty string.
                    linehaulZoneName = dto.ZoneShortName == string.Empty ? dto.ZoneName : dto.ZoneShortName;

                }
                if (labelLookup.ContainsKey(key))
                {
                    dto = labelLookup[key];
                    labelZoneName = dto.ZoneShortName == string.Empty ? dto.ZoneName : dto.ZoneShortName;

                }
                if (completeListCommon.ContainsKey(key))
                {
                    dto = completeListCommon[key];

                    customerZoneName = dto.ZoneShortName == string.Empty ? dto.ZoneName : dto.ZoneShortName;
                }
                // Every key in addedList was added by one of the three loops, so at least one
                // lookup matches and dto is set for every row.
                if (dto != null)
                {
                    // All six values are wrapped in double quotes so commas inside suburb or zone
                    // names stay in one CSV cell.
                    csvString.AppendLine(string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\"", dto.Suburb, dto.State, dto.Postcode, linehaulZoneName, labelZoneName, customerZoneName));
                }
            }
            // File name carries a local-time stamp to the second, e.g.
            // ZoneListCommon_05031420153012.xlsx for day 05, month 03, year 1420... pattern
            // ddMMyyyyHHmmss.
            string tempFilePath = IoPath.Combine(Consts.BaseTEMPFolderPath, string.Format("ZoneListCommon_{0}", DateTime.Now.ToString("ddMMyyyyHHmmss")) + ".xlsx");
            FileLocationDto fileLocationDto = new FileLocationDto(tempFilePath);
            // Hands the CSV text and the target location to ConvertCsvToExcel; the same
            // FileLocationDto is then returned to the caller.
            HelperMethods.ConvertCsvToExcel(csvString.ToString(), ImportDataType.Excel2007, fileLocationDto);

            return fileLocationDto;
        }

        /// <summary>
        /// Turns a linehaul zone's long name into its short name, or returns the input when no
        /// enabled zone matches or the zone has no short name. The answer, fallback included, is
        /// cached per client and name.
        /// </summary>
        public static string GetLinehaulZoneShortName(long idClient, string longZoneName)
        {
            // An empty name short-circuits before any cache or database access.
            if (longZoneName == string.Empty)
            {
                return string.Empty;
            }

            string cacheIdStr = $"{idClient}_{longZoneName}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetLinehaulZoneShortName, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            // Defaults to the input so every path returns something usable as a label.
            string shortZoneName = longZoneName;
            // Matches title, short name or alias within the client's linehaul master, so a name
            // that is already short also resolves.
            long idZone = GetIdZoneFromZoneNameLinehaul(idClient, longZoneName);
            if (idZone > 0)
            {
                Zone zone = new Zone();
                // LoadByPrimaryKey must succeed before the short name is read; an empty short name
                // keeps the long name.
                if (zone.LoadByPrimaryKey(idZone) && zone.ZoneShortName != string.Empty)
                {
                    shortZoneName = zone.ZoneShortName;
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetLinehaulZoneShortName, shortZoneName, 500, cacheIdStr);
            return shortZoneName;
        }

        /// <summary>
        /// Returns the address point ids of zones marked EnabledSilent in the client's headport
        /// master, ordered by address point name and without duplicates. The list is cached per
        /// client.
        /// </summary>
        public static List<long> GetSilentDepotIdAddressPointList(long idClient)
        {
            string cacheIdStr = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetDepotIdAddressPointList, cacheIdStr);
            if (o != null && o is List<long>)
            {
                return (List<long>)o;
            }

            // The headport master name comes from the ConsignmentHeadportAssignment setting,
            // defaulting to "Headports".
            string zoneMasterName = GetHeadportZoneMasterName(idClient);
            long idZoneMaster = GetIdMasterZone(idClient, zoneMasterName);
            List<long> list = new List<long>();

            ZoneQuery query2 = new ZoneQuery("q2");
            // Subquery of LocationIdAddressPoint values from silent zones that have a location
            // set; it feeds the In filter below so only one round trip loads the address points.
            query2.Where(query2.IdZoneMaster == idZoneMaster, query2.ZoneStatus == (int)ZoneStatus.EnabledSilent, query2.LocationIdAddressPoint.IsNotNull());
            query2.Select(query2.LocationIdAddressPoint);

            AddressPointQuery query = new AddressPointQuery("q");
            // Ordering by name here fixes the order of the returned ids.
            query.OrderBy(query.AddressPointName.Ascending);
            query.Where(query.IdAddressPoint.In(query2));


            AddressPointCollection col = new AddressPointCollection();
            col.Load(query);

            foreach (AddressPoint item in col)
            {
                // Guards against repeats even though the In filter already yields each address
                // point once.
                if (!list.Contains(item.IdAddressPoint))
                {
                    list.Add(item.IdAddressPoint);
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetDepotIdAddressPointList, list, 360, cacheIdStr);
            return list;
        }


        /// <summary>
        /// Reads the linehaul zone master name from the ConsignmentLinehaulZones setting, falling
        /// back to "Headports", and caches it per client. Many other methods use this to find the
        /// linehaul master.
        /// </summary>
        public static string GetLinehaulZoneMasterName(long idClient)
        {
            string cacheIdStr = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetLinehaulZoneMasterName, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            // The fallback is applied only in memory here; unlike GetClientLinehaulCollection,
            // this method does not write it back to the setting.
            string zoneMasterName = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ConsignmentLinehaulZones);
            if (zoneMasterName == string.Empty)
            {
                zoneMasterName = "Headports";
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetLinehaulZoneMasterName, zoneMasterName, 360, cacheIdStr);

            return zoneMasterName;
        }

        /// <summary>
        /// Same pattern as the linehaul getter but reads ConsignmentHeadportAssignment; both
        /// default to "Headports", so without settings linehaul and headport share one master.
        /// </summary>
        public static string GetHeadportZoneMasterName(long idClient)
        {
            string cacheIdStr = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetHeadportZoneMasterName, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            string zoneMasterName = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ConsignmentHeadportAssignment);
            if (zoneMasterName == string.Empty)
            {
                zoneMasterName = "Headports";
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetHeadportZoneMasterName, zoneMasterName, 120, cacheIdStr);

            return zoneMasterName;
        }

        /// <summary>
        /// Returns the auto-allocation master name from its setting, defaulting to
        /// "AutoAssignment". A client id of 0 or less returns the empty string without touching the
        /// cache.
        /// </summary>
        public static string GetAutoAllocationZoneMasterName(long idClient)
        {
            if (idClient <= 0)
            {
                return string.Empty;
            }

            string cacheIdStr = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAutoAllocationZoneMasterName, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }


            string zoneMasterName = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ConsignmentAutoAllocationZones);
            if (zoneMasterName == string.Empty)
            {
                zoneMasterName = "AutoAssignment";
            }
            CacheGlobal.Instance.AddToCache(CacheKeys.GetAutoAllocationZoneMasterName, zoneMasterName, 120, cacheIdStr);

            return zoneMasterName;
        }

        /// <summary>
        /// Second auto-allocation master name; unlike the first there is no fallback, so an unset
        /// setting yields and caches the empty string.
        /// </summary>
        public static string GetAutoAllocationZoneMasterName2(long idClient)
        {
            if (idClient <= 0)
            {
                return string.Empty;
            }

            string cacheIdStr = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAutoAllocationZoneMasterName2, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }


            string zoneMasterName = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ConsignmentAutoAllocationZones2);

            CacheGlobal.Instance.AddToCache(CacheKeys.GetAutoAllocationZoneMasterName2, zoneMasterName, 120, cacheIdStr);

            return zoneMasterName;
        }


        /// <summary>
        /// Label route master name with the "Headports" fallback; non-positive client ids give the
        /// empty string.
        /// </summary>
        public static string GetLabelRouteZoneMasterName(long idClient)
        {
            if (idClient <= 0)
            {
                return string.Empty;
            }

            string cacheIdStr = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetLabelRouteZoneMasterName, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }


            string zoneMasterName = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ConsignmentLabelRouteZones);
            if (zoneMasterName == string.Empty)
            {
                zoneMasterName = "Headports";
            }
            CacheGlobal.Instance.AddToCache(CacheKeys.GetLabelRouteZoneMasterName, zoneMasterName, 120, cacheIdStr);

            return zoneMasterName;
        }

        /// <summary>
        /// Master name for zone user alerts, with no fallback; an empty setting is cached as the
        /// empty string, which GetIdMasterZone treats as id 0.
        /// </summary>
        public static string GetZoneUserAlertsMasterName(long idClient)
        {
            if (idClient <= 0)
            {
                return string.Empty;
            }

            string cacheIdStr = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetZoneUserAlertsMasterName, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }


            string zoneMasterName = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ZoneUserAlerts);
            CacheGlobal.Instance.AddToCache(CacheKeys.GetZoneUserAlertsMasterName, zoneMasterName, 120, cacheIdStr);

            return zoneMasterName;
        }

        /// <summary>
        /// Chooses the zone master for transit times: the TransitTimesZones setting, else the
        /// linehaul master, and for a named service level the override master configured on that
        /// consignment service type.
        /// </summary>
        public static string GetTransitTimesZonesMasterName(long idClient, string serviceLevel)
        {
            // Null and "Default" are treated as no service level, so both share the cache entry of
            // the empty level.
            if (serviceLevel == null || serviceLevel == "Default")
            {
                serviceLevel = string.Empty;
            }

            if (idClient <= 0)
            {
                return string.Empty;
            }

            // Cache key includes the service level, e.g. "42_Express" and "42_" are stored
            // separately.
            string cacheIdStr = $"{idClient}_{serviceLevel}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetTransitTimesZonesMasterName, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }


            string zoneMasterName = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.TransitTimesZones);
            if (zoneMasterName == string.Empty)
            {
                zoneMasterName = GetLinehaulZoneMasterName(idClient);
            }

            if (serviceLevel != string.Empty)
            {
                ConsignmentServiceTypeQuery query = new ConsignmentServiceTypeQuery();
                // Only service types with a positive override master id are loaded; if several
                // share the name, the first loaded one decides.
                query.Where(query.IdClient == idClient, query.ConsignmentServiceTypeName == serviceLevel, query.ConsignmentServiceOverrideTransitIdZoneMaster.IsNotNull(), query.ConsignmentServiceOverrideTransitIdZoneMaster > 0);
                ConsignmentServiceTypeCollection coll = new ConsignmentServiceTypeCollection();
                coll.Load(query);
                if (coll.Count > 0)
                {
                    // The override is used only when its name resolves for this client;
                    // GetZoneMasterName returns empty for a master owned by another client.
                    string overrideMasterName = GetZoneMasterName(coll[0].ConsignmentServiceOverrideTransitIdZoneMaster.GetValueOrDefault(), idClient);
                    if (overrideMasterName != string.Empty)
                    {
                        zoneMasterName = overrideMasterName;
                    }
                }
            }


            CacheGlobal.Instance.AddToCache(CacheKeys.GetTransitTimesZonesMasterName, zoneMasterName, 360, cacheIdStr);

            return zoneMasterName;
        }



        /// <summary>
        /// Finds the enabled zone in the client's linehaul master whose title, short name or alias
        /// matches zoneName. Found ids are cached; a miss returns 0 and is not cached, so the next
        /// call queries again.
        /// </summary>
        public static long GetIdZoneFromZoneNameLinehaul(long idClient, string zoneName)
        {
            if (zoneName == string.Empty)
            {
                return 0;
            }

            // Cache key is client id, underscore, raw zone name; matching is exact, so differently
            // cased names get separate entries.
            string cacheIdStr = idClient.ToString() + "_" + zoneName;
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdZoneFromZoneNameLinehaul, cacheIdStr);
            if (o != null && o is long)
            {
                return (long)o;
            }

            string zoneMasterName = GetLinehaulZoneMasterName(idClient);
            long idZoneMaster = GetIdMasterZone(idClient, zoneMasterName);
            ZoneQuery query = new ZoneQuery();
            // Aliases are stored pipe-delimited, so wrapping the name in "|" only matches whole
            // aliases: an alias field "|SYD|Sydney|" matches "SYD" but not "SY". When several
            // zones match, the first row loaded is used.
            query.Where(query.IdZoneMaster == idZoneMaster, query.Or(query.ZoneTitle == zoneName, query.ZoneShortName == zoneName, query.ZoneTitleAka.Like("%|" + zoneName + "|%")), query.ZoneStatus == (int)ZoneStatus.Enabled);
            ZoneCollection col = new ZoneCollection();
            col.Load(query);
            if (col.Count > 0)
            {
                long idZone = col[0].IdZone;
                CacheGlobal.Instance.AddToCache(CacheKeys.GetIdZoneFromZoneNameLinehaul, idZone, 60, cacheIdStr);
                return idZone;
            }
            return 0;
        }

        /// <summary>
        /// Finds a headport zone by exact title, with no status filter, in the master named by
        /// ConsignmentHeadportAssignment; misses return 0 uncached.
        /// </summary>
        public static long GetIdZoneFromZoneNameHeadport(long idClient, string zoneName)
        {
            string cacheIdStr = idClient.ToString() + "_" + zoneName;
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdZoneFromZoneNameHeadport, cacheIdStr);
            if (o != null && o is long)
            {
                return (long)o;
            }

            string zoneMasterName = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ConsignmentHeadportAssignment);
            if (zoneMasterName == string.Empty)
            {
                zoneMasterName = "Headports";
                // An empty setting is written back as "Headports", so this lookup can change
                // client settings.
                ClientSettingsHelper.SetString(idClient, ClientSettingsNames.ConsignmentHeadportAssignment, zoneMasterName);
            }
            long idZoneMaster = GetIdMasterZone(idClient, zoneMasterName);
            ZoneQuery query = new ZoneQuery();
            query.Where(query.IdZoneMaster == idZoneMaster, query.ZoneTitle == zoneName);
            ZoneCollection col = new ZoneCollection();
            col.Load(query);
            if (col.Count > 0)
            {
                long idZone = col[0].IdZone;
                CacheGlobal.Instance.AddToCache(CacheKeys.GetIdZoneFromZoneNameHeadport, idZone, 60, cacheIdStr);
                return idZone;
            }
            return 0;
        }

        /// <summary>
        /// Resolves a zone master name to its id for a client, preferring an enabled master. A
        /// disabled match is re-enabled and saved, and a missing one is created enabled, so the
        /// method always returns an id for a non-empty name. Null or empty names return 0.
        /// </summary>
        public static long GetIdMasterZone(long idClient, string zoneMasterName)
        {
            if (zoneMasterName == null || zoneMasterName == string.Empty)
            {
                return 0;
            }

            // Key is client id and name, e.g. "42_Headports"; the newly created master at the end
            // is not cached, so the next call finds it through the query.
            string cacheIdStr = idClient.ToString() + "_" + zoneMasterName;
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdMasterZone, cacheIdStr);
            if (o != null && o is long)
            {
                return (long)o;
            }


            ZoneMasterCollection coll = new ZoneMasterCollection();
            ZoneMasterQuery query = new ZoneMasterQuery();
            // Runs against the database group assigned to the client.
            query.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            query.Where(query.IdClient == idClient, query.ZoneMasterName == zoneMasterName);
            coll.Load(query);
            if (coll.Count > 0)
            {
                // ZoneMasterStatus is stored as text, so it is compared with the enum's ToString
                // form.
                if (coll[0].ZoneMasterStatus != ZoneMasterStatus.Enabled.ToString())
                {
                    // When the first row is disabled but the second is enabled, the second is
                    // returned and nothing is saved.
                    if (coll.Count > 1)
                    {
                        if (coll[1].ZoneMasterStatus == ZoneMasterStatus.Enabled.ToString())
                        {
                            CacheGlobal.Instance.AddToCache(CacheKeys.GetIdMasterZone, coll[1].IdZoneMaster, 120, cacheIdStr);
                            return coll[1].IdZoneMaster;
                        }
                    }
                    // Otherwise the first row is switched to Enabled and saved, even if it was the
                    // only match.
                    coll[0].ZoneMasterStatus = ZoneMasterStatus.Enabled.ToString();
                    coll[0].Save();
                }
                CacheGlobal.Instance.AddToCache(CacheKeys.GetIdMasterZone, coll[0].IdZoneMaster, 120, cacheIdStr);
                return coll[0].IdZoneMaster;
            }

            ZoneMaster item = new ZoneMaster();
            item.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            item.IdClient = idClient;
            item.ZoneMasterName = zoneMasterName;
            item.ZoneMasterStatus = ZoneMasterStatus.Enabled.ToString();
            // Records the current user as creator, so creating a master needs a resolvable current
            // user.
            item.ZoneMasterCreatedIdUser = UserSecurityDto.GetCurrentUser().IdUser;
            item.ZoneMasterCreatedDate = DateTime.UtcNow;
            item.Save();
            // IdZoneMaster is read after Save, so it holds the id assigned on insert.
            return item.IdZoneMaster;
        }

        /// <summary>
        /// Returns the enabled zone titles of the client's headport master as one comma-separated
        /// string, sorted by title. Unlike GetHeadportZoneMasterName it has no "Headports"
        /// fallback: an empty setting returns empty. Empty results are not cached.
        /// </summary>
        public string GetClientHeadportZoneCommaSeperated(long idClient)
        {
            string cacheIdStr = idClient.ToString();
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientHeadportZoneCommaSeperated, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            string commaSeperated = string.Empty;
            string zoneMasterName = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ConsignmentHeadportAssignment);
            if (zoneMasterName != string.Empty)
            {
                ZoneMasterCollection ZoneMasterColl = new ZoneMasterCollection();
                ZoneMasterQuery query = new ZoneMasterQuery();
                // Only enabled masters count here, and nothing is re-enabled or created, unlike
                // GetIdMasterZone.
                query.Where(query.IdClient == idClient, query.ZoneMasterName == zoneMasterName, query.ZoneMasterStatus == ZoneMasterStatus.Enabled.ToString());
                // With several enabled masters of the same name, the most recently created one is
                // used.
                query.OrderBy(query.ZoneMasterCreatedDate.Descending);
                ZoneMasterColl.Load(query);
                if (ZoneMasterColl.Count > 0)
                {
                    ZoneCollection ZoneCol = new ZoneCollection();
                    ZoneQuery query2 = new ZoneQuery();
                    query2.Where(query2.IdZoneMaster == ZoneMasterColl[0].IdZoneMaster, query2.ZoneStatus == (int)ZoneStatus.Enabled);
                    query2.OrderBy(query2.ZoneTitle.Ascending);
                    ZoneCol.Load(query2);
                    foreach (Zone item in ZoneCol)
                    {
                        // Commas inside titles are removed so the joined string splits back into
                        // one entry per zone, e.g. titles "North, East" and "South" give "North
                        // East,South".
                        string rawZone = item.ZoneTitle.Replace(",", "");
                        commaSeperated = commaSeperated + (commaSeperated == string.Empty ? "" : ",") + rawZone;
                    }
                }
                if (commaSeperated != string.Empty)
                {
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetClientHeadportZoneCommaSeperated, commaSeperated, 500, cacheIdStr);
                    return commaSeperated;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Lists the linehaul zones reachable from the given current location, sorted and
        /// comma-joined, using the route table. An empty location, or a location with no reachable
        /// zones, falls back to the full linehaul zone list; fallbacks are cached only under the
        /// other overload's key.
        /// </summary>
        public string GetClientLinehaulZoneCommaSeperated(long idClient, string currentLocation)
        {
            if (currentLocation == string.Empty)
            {
                return GetClientLinehaulZoneCommaSeperated(idClient);
            }

            // Uses a separate cache key set from the one-argument overload so both results can be
            // cached side by side.
            string cacheIdStr = $"{idClient}_{currentLocation}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientLinehaulZoneCommaSeperated2, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            // An unknown location yields id 0, and the route table is then asked for zones from 0.
            long idZone = GetIdZoneFromZoneNameLinehaul(idClient, currentLocation);

            List<string> zoneList = RouteTableHelper.ListZonesFromCurrentLocation(idClient, idZone);
            if (zoneList.Count > 0)
            {
                string commaSeperated = string.Empty;
                // CompareTo on strings is culture-sensitive, so the order may differ from an
                // ordinal sort.
                zoneList.Sort((x, y) => x.CompareTo(y));
                foreach (string zone in zoneList)
                {
                    // Zone names from the route table are joined as they are, without removing
                    // embedded commas.
                    commaSeperated = commaSeperated + (commaSeperated == string.Empty ? "" : ",") + zone;
                }
                CacheGlobal.Instance.AddToCache(CacheKeys.GetClientLinehaulZoneCommaSeperated2, commaSeperated, 120, cacheIdStr);
                return commaSeperated;
            }
            else
            {
                return GetClientLinehaulZoneCommaSeperated(idClient);
            }
        }

        /// <summary>
        /// Joins the enabled zone titles of the client's newest enabled linehaul master with
        /// commas, sorted by title; the master name comes from GetLinehaulZoneMasterName, so it
        /// defaults to "Headports". Non-empty results are cached per client.
        /// </summary>
        public string GetClientLinehaulZoneCommaSeperated(long idClient)
        {
            string cacheIdStr = idClient.ToString();
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientLinehaulZoneCommaSeperated, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            string commaSeperated = string.Empty;
            string zoneMasterName = GetLinehaulZoneMasterName(idClient);
            if (zoneMasterName != string.Empty)
            {
                ZoneMasterCollection ZoneMasterColl = new ZoneMasterCollection();
                ZoneMasterQuery query = new ZoneMasterQuery();
                query.Where(query.IdClient == idClient, query.ZoneMasterName == zoneMasterName, query.ZoneMasterStatus == ZoneMasterStatus.Enabled.ToString());
                query.OrderBy(query.ZoneMasterCreatedDate.Descending);
                ZoneMasterColl.Load(query);
                if (ZoneMasterColl.Count > 0)
                {
                    ZoneCollection ZoneCol = new ZoneCollection();
                    ZoneQuery query2 = new ZoneQuery();
                    query2.Where(query2.IdZoneMaster == ZoneMasterColl[0].IdZoneMaster, query2.ZoneStatus == (int)ZoneStatus.Enabled);
                    query2.OrderBy(query2.ZoneTitle.Ascending);
                    ZoneCol.Load(query2);
                    foreach (Zone item in ZoneCol)
                    {
                        // Commas are stripped from each title so the output keeps one item per
                        // zone.
                        string rawZone = item.ZoneTitle.Replace(",", "");
                        commaSeperated = commaSeperated + (commaSeperated == string.Empty ? "" : ",") + rawZone;
                    }
                }
                if (commaSeperated != string.Empty)
                {
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetClientLinehaulZoneCommaSeperated, commaSeperated, 500, cacheIdStr);
                    return commaSeperated;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Loads the enabled zones of the client's headport master sorted by title, with no
        /// caching. GetIdMasterZone may create the master, in which case the collection is empty.
        /// </summary>
        public static ZoneCollection GetClientHeadportCollection(long idClient)
        {
            string zoneMasterName = GetHeadportZoneMasterName(idClient);
            long idZoneMaster = GetIdMasterZone(idClient, zoneMasterName);
            ZoneCollection ZoneCol = new ZoneCollection();
            ZoneQuery query2 = new ZoneQuery();
            query2.Where(query2.IdZoneMaster == idZoneMaster, query2.ZoneStatus == (int)ZoneStatus.Enabled);
            query2.OrderBy(query2.ZoneTitle.Ascending);
            ZoneCol.Load(query2);
            return ZoneCol;
        }

        /// <summary>
        /// Loads the enabled linehaul zones sorted by title; reads the setting directly and, if
        /// empty, stores "Headports" into it before resolving the master.
        /// </summary>
        public static ZoneCollection GetClientLinehaulCollection(long idClient)
        {
            string zoneMasterName = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ConsignmentLinehaulZones);
            if (zoneMasterName == string.Empty)
            {
                zoneMasterName = "Headports";
                ClientSettingsHelper.SetString(idClient, ClientSettingsNames.ConsignmentLinehaulZones, zoneMasterName);
            }
            long idZoneMaster = GetIdMasterZone(idClient, zoneMasterName);
            ZoneCollection ZoneCol = new ZoneCollection();
            ZoneQuery query2 = new ZoneQuery();
            query2.Where(query2.IdZoneMaster == idZoneMaster, query2.ZoneStatus == (int)ZoneStatus.Enabled);
            query2.OrderBy(query2.ZoneTitle.Ascending);
            ZoneCol.Load(query2);
            return ZoneCol;
        }




        /// <summary>
        /// Tests one coordinate against the polygons of each enabled zone master of the client and
        /// returns one ZoneDto per master that has a hit. An empty zoneMasterList means every
        /// enabled master is tested; otherwise only masters named in it.
        /// </summary>
        public static List<ZoneDto> GetZonesPolygonRuleFound(long idClient, LocationCoord location, List<string> zoneMasterList)
        {
            List<ZoneDto> list = new List<ZoneDto>();
            ZoneMasterCollection zoneMasterColl = new ZoneMasterCollection();
            ZoneMasterQuery query = new ZoneMasterQuery();
            query.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            query.Where(query.IdClient == idClient, query.ZoneMasterStatus == ZoneMasterStatus.Enabled.ToString());
            zoneMasterColl.Load(query);
            foreach (ZoneMaster zoneMaster in zoneMasterColl)
            {
                if (zoneMasterList.Count <= 0 || zoneMasterList.Contains(zoneMaster.ZoneMasterName))
                {
                    // At most one zone per master is returned, picked by
                    // GetIdZoneUsinZonegPolygon; 0 means no polygon of that master contains the
                    // point.
                    long idZone = GetIdZoneUsinZonegPolygon(zoneMaster.IdZoneMaster, location);
                    if (idZone > 0)
                    {
                        ZoneDto dto = new ZoneDto
                        {
                            IdZone = idZone,
                            IdZoneMaster = zoneMaster.IdZoneMaster,
                            ZoneTitle = GetZoneName(idZone, idClient),
                            ZoneMasterName = zoneMaster.ZoneMasterName
                        };
                        list.Add(dto);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the id of the enabled zone under the given master whose polygon contains the
        /// location, or 0. Candidates are narrowed in SQL by each polygon's stored bounding box
        /// before the exact point-in-polygon test runs in memory.
        /// </summary>
        public static long GetIdZoneUsinZonegPolygon(long idZoneMaster, LocationCoord location)
        {
            ZonePolygonQuery query1 = new ZonePolygonQuery("q1");
            ZoneQuery query2 = new ZoneQuery("q2");
            query2.Select(query2.IdZone);
            query2.Where(query2.IdZoneMaster == idZoneMaster, query2.ZoneStatus == (int)ZoneStatus.Enabled);
            // The bounding-box filter keeps polygons whose top is at or above the latitude, bottom
            // at or below it, left edge at or below the longitude and right edge at or above it.
            query1.Where(query1.IdZone.In(query2),
                query1.ZonePolygonStatus == (int)ZonePolygonStatus.Enable,
                query1.ZonePolygonTopmost >= location.Lat,
                query1.ZonePolygonBottomMost <= location.Lat,
                query1.ZonePolygonLeftMost <= location.Lng,
                        query1.ZonePolygonRightMost >= location.Lng);

            ZonePolygonCollection col = new ZonePolygonCollection();
            col.Load(query1);
            List<Tools.Maps.IsPointInPolygonResultDto> resultList = new List<Tools.Maps.IsPointInPolygonResultDto>();
            foreach (ZonePolygon item in col)
            {
                // ZonePolygonPath holds a serialised list of lat/lng points; a path that yields
                // null is skipped.
                List<PolygonMapPathDto> polygonMapPath = StringExtensions.Deserialize<List<PolygonMapPathDto>>(item.ZonePolygonPath);
                if (polygonMapPath != null)
                {
                    List<LocationCoord> list = new List<LocationCoord>();
                    foreach (PolygonMapPathDto mapPath in polygonMapPath)
                    {
                        LocationCoord loc = new LocationCoord(mapPath.lat, mapPath.lng);
                        list.Add(loc);
                    }
                    // Polygons with no points are skipped before calling IsPointInPolygon.
                    if (list.Count > 0)
                    {
                        var result = MapTools.IsPointInPolygon(list, location);
                        if (result.Result)
                        {
                            // The result carries the owning zone id so the chosen hit can be
                            // mapped back; a polygon without IdZone records 0.
                            result.IdZone = item.IdZone.GetValueOrDefault(0);
                            resultList.Add(result);
                        }
                    }
                }
            }
            // With several containing polygons, the one with the smallest LastLng value is chosen;
            // on equal values the earlier one stays.
            Tools.Maps.IsPointInPolygonResultDto closestPolygon = null;
            foreach (Tools.Maps.IsPointInPolygonResultDto item in resultList)
            {
                if (closestPolygon == null)
                {
                    closestPolygon = item;
                    continue;
                }
                if (item.LastLng < closestPolygon.LastLng)
                {
                    closestPolygon = item;
                }
            }
            if (closestPolygon != null)
            {
                return closestPolygon.IdZone;
            }
            return 0;
        }

        /// <summary>
        /// Returns the zone's time zone id, falling back to the client's time zone id when the zone
        /// is missing or has an empty value; the answer is cached per client and zone.
        /// </summary>
        public static string GetZoneTimeZone(long idClient, long idZone)
        {

            string cacheIdStr = $"{idClient}_{idZone}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetZoneTimeZone, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            ZoneCollection zoneCollection = new ZoneCollection();
            ZoneQuery qry = new ZoneQuery();
            qry.Where(qry.IdClient == idClient, qry.IdZone == idZone);
            zoneCollection.Load(qry);
            string zoneTz = string.Empty;
            if (zoneCollection.Count > 0)
            {
                zoneTz = zoneCollection[0].ZoneTimeZone;
            }
            if (zoneTz == string.Empty)
            {
                // Any zone without its own value, including an unknown id, inherits the client's
                // time zone.
                zoneTz = new ClientHelper().GetClientTimeZone(idClient).Id;
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetZoneTimeZone, zoneTz, 120, cacheIdStr);
            return zoneTz;
        }


        /// <summary>
        /// Returns the address point linked to a zone, or 0 when the id is not positive, the zone
        /// is not the client's or it has no location. Zero results are cached as well.
        /// </summary>
        public static long GetZoneIdAddressPoint(long idClient, long idZone)
        {
            if (idZone <= 0)
            {
                return 0;
            }
            string cacheIdStr = $"{idClient}_{idZone}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetZoneIdAddressPoint, cacheIdStr);
            if (o != null && o is long)
            {
                return (long)o;
            }

            ZoneCollection zoneCollection = new ZoneCollection();
            ZoneQuery qry = new ZoneQuery();
            qry.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            qry.Where(qry.IdClient == idClient, qry.IdZone == idZone);

            zoneCollection.Load(qry);
            long addressPointIdAddressPoint = 0;
            if (zoneCollection.Count > 0)
            {
                addressPointIdAddressPoint = zoneCollection[0].LocationIdAddressPoint.GetValueOrDefault(0);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetZoneIdAddressPoint, addressPointIdAddressPoint, 120, cacheIdStr);
            return addressPointIdAddressPoint;
        }

        /// <summary>
        /// Finds a zone id by exact title within one master, ignoring cancelled zones, so disabled
        /// zones still match. Null or empty titles give 0; misses are not cached.
        /// </summary>
        public static long GetIdZone(long idClient, long idZoneMaster, string zoneTitle)
        {
            if (zoneTitle == null || zoneTitle == string.Empty)
            {
                return 0;
            }

            string cacheIdStr = $"{idClient}_{idZoneMaster}_{zoneTitle}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdZone, cacheIdStr);
            if (o != null && o is long)
            {
                return (long)o;
            }

            ZoneQuery query = new ZoneQuery();
            // If several non-cancelled zones share the title, the first row loaded wins.
            query.Where(query.IdClient == idClient, query.IdZoneMaster == idZoneMaster, query.ZoneTitle == zoneTitle, query.ZoneStatus != (int)ZoneStatus.Cancelled);
            ZoneCollection col = new ZoneCollection();
            col.Load(query);
            if (col.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetIdZone, col[0].IdZone, 300, cacheIdStr);
                return col[0].IdZone;
            }
            return 0;
        }

        /// <summary>
        /// Canonicalises a headport name to the stored zone title in the client's headport master,
        /// writing "Headports" into the setting when it is empty. An unmatched name comes back
        /// unchanged.
        /// </summary>
        public static string ConfirmHeadportName(long idClient, string headportname)
        {
            string cacheIdStr = $"{idClient}_{headportname}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.ConfirmHeadportName, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            string zoneMasterName = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ConsignmentHeadportAssignment);
            if (zoneMasterName == string.Empty)
            {
                zoneMasterName = "Headports";
                ClientSettingsHelper.SetString(idClient, ClientSettingsNames.ConsignmentHeadportAssignment, zoneMasterName);
            }
            long idZoneMaster = GetIdMasterZone(idClient, zoneMasterName);

            // The empty result only occurs for an empty input; it is not cached.
            string name = ConfirmZoneName(idClient, idZoneMaster, headportname);

            if (name != string.Empty)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.ConfirmHeadportName, name, 60, cacheIdStr);
            }
            return name;
        }

        /// <summary>
        /// Returns the stored title of the zone in the given master whose title, short name or
        /// whole alias equals zonename, with no status filter. Unknown names are returned as given
        /// and not cached, so callers cannot tell a miss from an exact title.
        /// </summary>
        public static string ConfirmZoneName(long idClient, long idZoneMaster, string zonename)
        {
            if (zonename == null || zonename == string.Empty)
            {
                return string.Empty;
            }

            // Key order here is client, name, master id, unlike most other keys in the class.
            string cacheIdStr = idClient.ToString() + "_" + zonename + "_" + idZoneMaster.ToString();
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.ConfirmZoneName, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            ZoneQuery query = new ZoneQuery();
            // Same pipe-delimited alias match as the linehaul lookup, e.g. "|MEL|" within the
            // alias field.
            query.Where(query.IdZoneMaster == idZoneMaster, query.Or(query.ZoneTitle == zonename, query.ZoneShortName == zonename, query.ZoneTitleAka.Like("%|" + zonename + "|%")));
            ZoneCollection col = new ZoneCollection();
            col.Load(query);
            if (col.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.ConfirmZoneName, col[0].ZoneTitle, 60, cacheIdStr);
                return col[0].ZoneTitle;
            }
            return zonename;
        }

        /// <summary>
        /// Returns the suburb's zone within the named master, or null when that master has no rule
        /// covering the suburb.
        /// </summary>
        public static ZoneDto GetZoneSuburbInByZoneMasterName(long idClient, long idSuburb, string zoneMasterName)
        {
            List<string> zoneNameList = new List<string>();
            zoneNameList.Add(zoneMasterName);
            foreach (ZoneDto item in GetZonesSuburbRuleFound(idClient, idSuburb, zoneNameList))
            {
                if (item.ZoneMasterName == zoneMasterName)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Same as above but selected by master id; the full unfiltered match list is searched.
        /// </summary>
        public static ZoneDto GetZoneSuburbInByIdZoneMaster(long idClient, long idSuburb, long idZoneMaster)
        {
            foreach (ZoneDto item in GetZonesSuburbRuleFound(idClient, idSuburb))
            {
                if (item.IdZoneMaster == idZoneMaster)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Convenience overload: an empty name list means no filtering by master.
        /// </summary>
        public static List<ZoneDto> GetZonesSuburbRuleFound(long idClient, long idSuburb)
        {
            return GetZonesSuburbRuleFound(idClient, idSuburb, new List<string>());
        }

        /// <summary>
        /// Finds, for each enabled zone master of the client, the first enabled zone whose rules
        /// cover the suburb, returning at most one ZoneDto per master. The unfiltered result is
        /// cached per client and suburb, and the name filter is applied afterwards on every call.
        /// An unknown suburb returns an empty list without caching.
        /// </summary>
        public static List<ZoneDto> GetZonesSuburbRuleFound(long idClient, long idSuburb, List<string> zoneNameList)
        {
            // The cache key ignores zoneNameList, so filtered and unfiltered calls share one
            // cached list.
            string cacheIdStr = idClient.ToString() + "_" + idSuburb.ToString();
            List<ZoneDto> list = new List<ZoneDto>();
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetSuburbZoneDetail, cacheIdStr);
            if (o != null && o is List<ZoneDto>)
            {
                list = (List<ZoneDto>)o;
            }
            else
            {
                Suburbs suburb = SuburbHelper.GetSuburb(idSuburb);
                if (suburb == null)
                {
                    return list;
                }
                // The postcode is kept as text and parsed later by DoesPostcodeMatchExists.
                string postcodeStr = suburb.Postcode;

                // 1. POPULATE LIST OF RULES TO CHOOSE FROM

                // a. get all active zonemasters for this client
                ZoneMasterCollection zoneMasterCol = new ZoneMasterCollection();
                ZoneMasterQuery q1 = new ZoneMasterQuery("zm");
                q1.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                // Only enabled masters are candidates; idZoneMasterList doubles as the set of
                // masters still waiting for a zone.
                q1.Where(q1.IdClient == idClient, q1.ZoneMasterStatus == ZoneMasterStatus.Enabled.ToString());
                zoneMasterCol.Load(q1);
                List<long> idZoneMasterList = new List<long>();
                Dictionary<long, ZoneMaster> idZoneMasterLookup = new Dictionary<long, ZoneMaster>();
                foreach (ZoneMaster item in zoneMasterCol)
                {
                    // Add throws if an id appears twice, which the primary key of ZoneMaster rules
                    // out.
                    idZoneMasterLookup.Add(item.IdZoneMaster, item);
                    idZoneMasterList.Add(item.IdZoneMaster);
                }

                if (idZoneMasterList.Count > 0) // b. get all active zones for those zone masters
                {
                    ZoneCollection zoneCol = new ZoneCollection();
                    ZoneQuery q2 = new ZoneQuery("z");
                    q2.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                    // Zones are loaded for all candidate masters in one query.
                    q2.Where(q2.IdZoneMaster.In(idZoneMasterList.ToArray()), q2.ZoneStatus == (int)ZoneStatus.Enabled);
                    zoneCol.Load(q2);
                    List<long> idZoneList = new List<long>();
                    Dictionary<long, Zone> idZoneLookup = new Dictionary<long, Zone>();
                    foreach (Zone item in zoneCol)
                    {
                        idZoneList.Add(item.IdZone);
                        idZoneLookup.Add(item.IdZone, item);
                    }
                    if (idZoneList.Count > 0) // c. get all rules from all active zones
                    {
                        // c1. get all rules that have a suburb that matches the address suburb
                        List<long> zoneList = GetIdZoneListByIdSuburb(idClient, idZoneList, q2, idSuburb);
                        foreach (long idZone in zoneList)
                        {
                            if (idZoneLookup.ContainsKey(idZone))
                            {
                                Zone zone = idZoneLookup[idZone];
                                long zoneMasterId = idZoneLookup[idZone].IdZoneMaster.GetValueOrDefault(0);
                                // The master must still be in idZoneMasterList, which means it has
                                // not yet been given a zone.
                                if (idZoneMasterList.Contains(zoneMasterId) && idZoneMasterLookup.ContainsKey(zoneMasterId))
                                {
                                    ZoneMaster zoneMaster = idZoneMasterLookup[zoneMasterId];
                                    // Removing the master makes the first matching zone final for
                                    // it; later suburb or postcode matches under the same master
                                    // are ignored.
                                    idZoneMasterList.Remove(zoneMasterId);
                                    ZoneDto dto = new ZoneDto();
                                    dto.IdZone = idZone;
                                    dto.IdZoneMaster = zoneMasterId;
                                    dto.ZoneTitle = zone.ZoneTitle;
                                    dto.ZoneMasterName = zoneMaster.ZoneMasterName;
                                    dto.LimitedServiceComment = zone.ZoneLimitedServiceComment;
                                    dto.NoServiceComment = zone.ZoneNoServiceComment;
                                    list.Add(dto);
                                }
                            }
                        }
                        // c2. get all rules that have a postcode range and is active
                        ZoneRuleCollection ruleColl = GetZoneRuleCollByPostcode(idClient, idZoneList);
                        foreach (ZoneRule zoneRule in ruleColl)
                        {
                            long idZone = zoneRule.IdZone.GetValueOrDefault(0);
                            if (idZoneLookup.ContainsKey(idZone))
                            {
                                Zone zone = idZoneLookup[idZone];
                                long zoneMasterId = idZoneLookup[idZone].IdZoneMaster.GetValueOrDefault(0);
                                if (idZoneMasterList.Contains(zoneMasterId) && idZoneMasterLookup.ContainsKey(zoneMasterId))
                                {
                                    ZoneMaster zoneMaster = idZoneMasterLookup[zoneMasterId];
                                    // Range check against the rule text, e.g. postcode "2150"
                                    // against "2000-2199" matches.
                                    if (DoesPostcodeMatchExists(postcodeStr, zoneRule.ZonePostcodeRange))
                                    {
                                        idZoneMasterList.Remove(zoneMasterId);
                                        ZoneDto dto = new ZoneDto();
                                        dto.IdZone = zoneRule.IdZone.GetValueOrDefault(0);
                                        dto.IdZoneMaster = zoneMasterId;
                                        dto.ZoneTitle = zone.ZoneTitle;
                                        dto.ZoneMasterName = zoneMaster.ZoneMasterName;
                                        dto.LimitedServiceComment = zone.ZoneLimitedServiceComment;
                                        dto.NoServiceComment = zone.ZoneNoServiceComment;
                                        list.Add(dto);
                                    }
                                }
                            }
                        }
                    }
                }
                // The list is cached even when empty, so a suburb with no zones is not re-queried
                // until the entry goes.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetSuburbZoneDetail, list, 120, cacheIdStr);
            }

            // Filtering by master names happens on the cached list and builds a new list, leaving
            // the cached one untouched.
            if (zoneNameList.Count > 0)
            {
                List<ZoneDto> list2 = new List<ZoneDto>();
                foreach (ZoneDto item in list)
                {
                    if (zoneNameList.Contains(item.ZoneMasterName))
                    {
                        list2.Add(item);
                    }
                }
                return list2;
            }
            return list;
        }

        /// <summary>
        /// Returns the zone ids whose enabled rules name the given suburb, from a suburb-to-zones
        /// map built once for the whole zone set and cached. An empty zone list returns an empty
        /// list.
        /// </summary>
        private static List<long> GetIdZoneListByIdSuburb(long idClient, List<long> idZoneList, ZoneQuery zoneQuery, long idSuburb)
        {
            Dictionary<long, List<long>> idZoneLookup = null;
            if (idZoneList.Count <= 0)
            {
                return new List<long>();
            }
            // Key combines the client id with a CRC32 of the zone ids, so a change in the zone set
            // produces a new cache entry.
            string cacheIdStr = $"{idClient}_{HelperMethods.CalcCrc32(idZoneList.StringArray())}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetZoneRuleCollByIdSuburb, cacheIdStr);
            if (o != null && o is Dictionary<long, List<long>>)
            {
                idZoneLookup = (Dictionary<long, List<long>>)o;
            }

            if (idZoneLookup == null)
            {
                ZoneRuleCollection coll = new ZoneRuleCollection();
                ZoneRuleQuery q1 = new ZoneRuleQuery("zr");
                q1.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                // Adds the IdZone projection to the caller's zone query so it can serve as the In
                // subquery.
                zoneQuery.Select(zoneQuery.IdZone);
                q1.Where(q1.IdZone.In(zoneQuery), q1.ZoneRuleStatus == (int)ZoneRuleStatus.Enabled);
                coll.Load(q1);
                idZoneLookup = new Dictionary<long, List<long>>();
                foreach (ZoneRule item in coll)
                {
                    // Rules without a suburb land under key 0; each suburb's list holds each zone
                    // once.
                    if (!idZoneLookup.ContainsKey(item.IdSuburb.GetValueOrDefault(0)))
                    {
                        idZoneLookup.Add(item.IdSuburb.GetValueOrDefault(0), new List<long>());
                    }
                    List<long> rules = idZoneLookup[item.IdSuburb.GetValueOrDefault(0)];
                    if (!rules.Contains(item.IdZone.GetValueOrDefault(0)))
                    {
                        rules.Add(item.IdZone.GetValueOrDefault(0));
                    }
                }
                CacheGlobal.Instance.AddToCache(CacheKeys.GetZoneRuleCollByIdSuburb, idZoneLookup, 480, cacheIdStr);
            }
            // Suburbs with no rules get a fresh empty list.
            if (idZoneLookup.ContainsKey(idSuburb))
            {
                return idZoneLookup[idSuburb];
            }
            return new List<long>();
        }


        /// <summary>
        /// Loads the enabled rules of the given zones that have a non-empty postcode range, cached
        /// per client and zone set with the same CRC32 key scheme as the suburb map. An empty zone
        /// list returns an empty collection uncached.
        /// </summary>
        private static ZoneRuleCollection GetZoneRuleCollByPostcode(long idClient, List<long> idZoneList)
        {
            ZoneRuleCollection coll = null;
            if (idZoneList.Count <= 0)
            {
                return new ZoneRuleCollection();
            }
            string cacheIdStr = $"{idClient}_{HelperMethods.CalcCrc32(idZoneList.StringArray())}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetZoneRuleCollByPostcode, cacheIdStr);
            if (o != null && o is ZoneRuleCollection)
            {
                coll = (ZoneRuleCollection)o;
            }

            if (coll == null)
            {
                coll = new ZoneRuleCollection();
                ZoneRuleQuery q1 = new ZoneRuleQuery();
                q1.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                q1.Where(q1.IdZone.In(idZoneList.ToArray()), q1.ZoneRuleStatus == (int)ZoneRuleStatus.Enabled, q1.ZonePostcodeRange.IsNotNull(), q1.ZonePostcodeRange.NotEqual(""));
                coll.Load(q1);
                CacheGlobal.Instance.AddToCache(CacheKeys.GetZoneRuleCollByPostcode, coll, 480, cacheIdStr);
            }

            return coll;
        }

        /// <summary>
        /// Tells whether a postcode falls in any comma-separated item of a rule, where each item is
        /// a single postcode or a "from-to" range with both ends inclusive. Example: "2150" against
        /// "2000-2199, 3000" matches the first item.
        /// </summary>
        public static bool DoesPostcodeMatchExists(string postcodeStr, string postcodeRuleStr)
        {
            int postcode = -1;
            // TryParse sets postcode to 0 when the text does not parse, so a non-numeric postcode
            // is treated as 0.
            int.TryParse(postcodeStr, out postcode);

            string from = string.Empty;
            string to = string.Empty;

            // Empty items, e.g. from a trailing comma, are skipped.
            foreach (string postcodeRange in postcodeRuleStr.Split(','))
            {
                from = postcodeRange.Trim();
                to = postcodeRange.Trim();
                if (from == string.Empty)
                {
                    continue;
                }
                string postcodeRangeTrimmed = postcodeRange.Trim();
                if (postcodeRangeTrimmed.Contains("-"))
                {
                    string[] range = postcodeRangeTrimmed.Split('-');
                    // An item with more than one hyphen is not split; its text then fails to parse
                    // and both ends become 0, so it matches only postcode 0.
                    if (range.Length == 2)
                    {
                        from = range[0].Trim();
                        to = range[1].Trim();
                    }
                }
                int fromPostcode = 0;
                int toPostcode = 0;
                // A single item "3000" parses to from = to = 3000 and matches only that postcode.
                int.TryParse(from, out fromPostcode);
                int.TryParse(to, out toPostcode);
                // A reversed range such as "2199-2000" can never match, since from must be at most
                // the postcode and to at least it.
                if (fromPostcode <= postcode)
                {
                    if (toPostcode >= postcode)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Lookup keyed by zone master id.
        /// </summary>
        public static Dictionary<object, string> GetZoneMasterListLookup(long idClient)
        {
            return GetZoneMasterListLookup(idClient, false);
        }

        /// <summary>
        /// Builds a picker list of the client's enabled zone masters sorted by name, with a blank
        /// entry under key 0 first. With ignorePk the names are both key and text, otherwise the
        /// ids are keys. Cached per client and flag.
        /// </summary>
        public static Dictionary<object, string> GetZoneMasterListLookup(long idClient, bool ignorePk)
        {
            string cacheIdStr = $"{idClient}_{ignorePk}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetZoneMasterListLookup, cacheIdStr);
            if (o != null && o is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)o;
            }

            Dictionary<object, string> dict = new Dictionary<object, string>();
            ZoneMasterCollection zoneMasterColl = new ZoneMasterCollection();
            ZoneMasterQuery query = new ZoneMasterQuery();
            query.Where(query.IdClient == idClient, query.ZoneMasterStatus == ZoneMasterStatus.Enabled.ToString());
            query.OrderBy(query.ZoneMasterName.Ascending);
            zoneMasterColl.Load(query);
            // The key 0 is a boxed int while ids below are boxed longs, so the two are distinct
            // keys.
            dict.Add(0, string.Empty);
            foreach (ZoneMaster zoneMaster in zoneMasterColl)
            {
                // Dictionary.Add throws on a repeated key, so two enabled masters with the same
                // name fail this branch.
                if (ignorePk)
                {
                    dict.Add(zoneMaster.ZoneMasterName, zoneMaster.ZoneMasterName);
                }
                else
                {
                    dict.Add(zoneMaster.IdZoneMaster, zoneMaster.ZoneMasterName);
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetZoneMasterListLookup, dict, 120, cacheIdStr);
            return dict;
        }

        /// <summary>
        /// Lookup without the leading blank entry.
        /// </summary>
        public static Dictionary<object, string> GetZoneListLookup(long idZoneMaster, long idClient)
        {
            return GetZoneListLookup(idZoneMaster, idClient, false);
        }

        /// <summary>
        /// Returns enabled zones of one master as id-to-title pairs sorted by title; with emptyRow
        /// a blank entry under key 0 is placed first. Only the version without the blank entry is
        /// cached, and the blank variant is rebuilt as a copy on each call.
        /// </summary>
        public static Dictionary<object, string> GetZoneListLookup(long idZoneMaster, long idClient, bool emptyRow)
        {


            // emptyRow is not part of the key, which is why the cached dictionary is always stored
            // without the blank row.
            string cacheIdStr = $"{idClient}_{idZoneMaster}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetZoneListLookup, cacheIdStr);
            if (o != null && o is Dictionary<object, string>)
            {
                Dictionary<object, string> dictCached = (Dictionary<object, string>)o;
                // Copying into a new dictionary keeps the blank row out of the cached instance.
                if (emptyRow)
                {
                    Dictionary<object, string> dict2 = new Dictionary<object, string>();
                    dict2.Add(0, "");
                    foreach (object key in dictCached.Keys)
                    {
                        dict2.Add(key, dictCached[key]);
                    }
                    return dict2;
                }
                return dictCached;
            }

            Dictionary<object, string> dict = new Dictionary<object, string>();
            ZoneCollection coll = new ZoneCollection();
            ZoneQuery q1 = new ZoneQuery();
            q1.Where(q1.IdZoneMaster == idZoneMaster, q1.IdClient == idClient, q1.ZoneStatus == (int)ZoneStatus.Enabled);
            q1.OrderBy(q1.ZoneTitle.Ascending);
            coll.Load(q1);
            foreach (Zone item in coll)
            {
                dict.Add(item.IdZone, item.ZoneTitle);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetZoneListLookup, dict, 120, cacheIdStr);
            if (emptyRow)
            {
                Dictionary<object, string> dict2 = new Dictionary<object, string>();
                dict2.Add(0, "");
                foreach (object key in dict.Keys)
                {
                    dict2.Add(key, dict[key]);
                }
                return dict2;
            }
            return dict;
        }

        /// <summary>
        /// Returns a zone master's name only if the master belongs to the given client, reading
        /// from the client's database group; otherwise returns the empty string without caching.
        /// </summary>
        public static string GetZoneMasterName(long idZoneMaster, long idClient)
        {
            string cacheIdStr = $"{idClient}_{idZoneMaster}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetZoneMasterName, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            string zoneMasterName = string.Empty;

            ZoneMaster zoneMaster = new ZoneMaster();
            zoneMaster.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            zoneMaster.LoadByPrimaryKey(idZoneMaster);
            // A master that fails to load leaves IdClient unset, which reads as 0 and does not
            // match any positive client id.
            if (zoneMaster.IdClient.GetValueOrDefault(0) == idClient)
            {
                zoneMasterName = zoneMaster.ZoneMasterName;
            }
            else
            {
                return string.Empty;
            }
            CacheGlobal.Instance.AddToCache(CacheKeys.GetZoneMasterName, zoneMasterName, 120, cacheIdStr);
            return zoneMasterName;
        }

        /// <summary>
        /// Returns an enabled zone's short name, or empty for id 0 or no match; empty results are
        /// cached too. A client id of 0 or less skips the ownership filter.
        /// </summary>
        public static string GetZoneShortName(long idZone, long idClient)
        {
            if (idZone == 0)
            {
                return string.Empty;
            }

            string cacheIdStr = idClient.ToString() + "_" + idZone.ToString();
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetZoneShortName, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            string zoneName = string.Empty;

            ZoneCollection zoneCollection = new ZoneCollection();
            ZoneQuery qry = new ZoneQuery();
            qry.Select(qry.ZoneShortName);
            qry.Where(qry.IdZone == idZone, qry.ZoneStatus == (int)ZoneStatus.Enabled);
            // The client condition is added only for a positive client id, so callers without a
            // client can look up any zone.
            if (idClient > 0)
            {
                qry.Where(qry.IdClient == idClient);
            }
            zoneCollection.Load(qry);
            if (zoneCollection.Count > 0)
            {
                zoneName = zoneCollection[0].ZoneShortName;
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetZoneShortName, zoneName, 500, cacheIdStr);
            return zoneName;
        }

        /// <summary>
        /// Returns the raw pipe-delimited alias field of an enabled zone, with the same id 0,
        /// caching and client filter rules as the short name lookup.
        /// </summary>
        public static string GetZoneAKA(long idZone, long idClient)
        {
            if (idZone == 0)
            {
                return string.Empty;
            }

            string cacheIdStr = idClient.ToString() + "_" + idZone.ToString();
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetZoneAKA, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            string zoneAKA = string.Empty;

            ZoneCollection zoneCollection = new ZoneCollection();
            ZoneQuery qry = new ZoneQuery();
            qry.Select(qry.ZoneTitleAka);
            qry.Where(qry.IdZone == idZone, qry.ZoneStatus == (int)ZoneStatus.Enabled);
            if (idClient > 0)
            {
                qry.Where(qry.IdClient == idClient);
            }
            zoneCollection.Load(qry);
            if (zoneCollection.Count > 0)
            {
                zoneAKA = zoneCollection[0].ZoneTitleAka;
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetZoneAKA, zoneAKA, 500, cacheIdStr);
            return zoneAKA;
        }

        /// <summary>
        /// Returns a zone's bin locations as a comma-separated string. When the stored list holds
        /// more than one entry, "NONE" is added as the first option; a single value is returned as
        /// stored.
        /// </summary>
        public static string GetZoneBinLocationCommaSeperated(long idZone, long idClient)
        {
            if (idZone == 0)
            {
                return string.Empty;
            }

            string cacheIdStr = idClient.ToString() + "_" + idZone.ToString();
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetZoneBinLocationCommaSeperated, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            string binLocationStr = string.Empty;

            ZoneCollection zoneCollection = new ZoneCollection();
            ZoneQuery qry = new ZoneQuery();
            qry.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            qry.Select(qry.ZoneBinLocationList);
            qry.Where(qry.IdZone == idZone, qry.ZoneStatus == (int)ZoneStatus.Enabled);
            if (idClient > 0)
            {
                qry.Where(qry.IdClient == idClient);
            }
            zoneCollection.Load(qry);
            if (zoneCollection.Count > 0)
            {
                binLocationStr = zoneCollection[0].ZoneBinLocationList;
            }

            // Example: stored "A1,B2" becomes "NONE,A1,B2", while stored "A1" stays "A1" with no
            // "NONE".
            if (binLocationStr != string.Empty && binLocationStr.Contains(","))
            {
                List<string> list = binLocationStr.TokeniseCsvString();
                list.Insert(0, "NONE");
                binLocationStr = string.Empty;
                foreach (string item in list)
                {
                    binLocationStr = binLocationStr + (binLocationStr == string.Empty ? "" : ",") + item;
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetZoneBinLocationCommaSeperated, binLocationStr, 500, cacheIdStr);
            return binLocationStr;
        }

        /// <summary>
        /// Returns an enabled zone's title, or empty for id 0 or no match; the result, empty
        /// included, is cached per client and zone.
        /// </summary>
        public static string GetZoneName(long idZone, long idClient)
        {
            if (idZone == 0)
            {
                return string.Empty;
            }

            string cacheIdStr = idClient.ToString() + "_" + idZone.ToString();
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetZoneName, cacheIdStr);
            if (o != null && o is string)
            {
                return (string)o;
            }

            string zoneName = string.Empty;

            ZoneCollection zoneCollection = new ZoneCollection();
            ZoneQuery qry = new ZoneQuery();
            qry.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            qry.Select(qry.ZoneTitle);
            qry.Where(qry.IdZone == idZone, qry.ZoneStatus == (int)ZoneStatus.Enabled);
            if (idClient > 0)
            {
                qry.Where(qry.IdClient == idClient);
            }
            zoneCollection.Load(qry);
            if (zoneCollection.Count > 0)
            {
                zoneName = zoneCollection[0].ZoneTitle;
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetZoneName, zoneName, 500, cacheIdStr);
            return zoneName;
        }


        /// <summary>
        /// Finds the zone a location falls in within one zone master. The coordinate comes from the
        /// address point or, failing that, the suburb centre; polygon and suburb matches are merged
        /// with the order set by CheckSuburbZonesBeforeZoneMaps, and the winner for idZoneMaster is
        /// returned, or 0.
        /// </summary>
        public static long DiscoverIdZoneForLocation(long idClient, long idAddressPoint, long idSuburb, long idZoneMaster)
        {
            LocationCoord loc = null;
            // A non-positive address point id skips straight to the suburb coordinate.
            if (idAddressPoint > 0)
            {
                loc = AddressPointHelper.GetAddressPointLocation(idAddressPoint, idClient);
            }

            if (loc == null) // no idAddressPoint or doesnt have lat and long
            {

                Suburbs suburb = SuburbHelper.GetSuburb(idSuburb);
                if (suburb != null)
                {
                    if (suburb.SuburbLat != string.Empty && suburb.SuburbLong != string.Empty)
                    {
                        loc = new LocationCoord(suburb.SuburbLat, suburb.SuburbLong);
                        // Suburb centres are flagged as not exact so later consumers know the
                        // coordinate is approximate.
                        loc.ExactLocation = false;
                    }
                }
            }

            List<string> zoneMasterFilterList = new List<string>();
            // When the master id resolves to a name, both polygon and suburb matching are limited
            // to that master; otherwise every master is searched.
            if (idZoneMaster > 0)  // there is a ZoneMaster Assigned so only get zones from this zone master
            {
                string zoneMasterName = GetZoneMasterName(idZoneMaster, idClient);
                if (zoneMasterName != string.Empty)
                {
                    zoneMasterFilterList.Add(zoneMasterName);
                }
            }

            List<ZoneDto> polygonMatches = new List<ZoneDto>();
            // Without any coordinate, only suburb rules can produce a match.
            if (loc != null)
            {
                polygonMatches = GetZonesPolygonRuleFound(idClient, loc, zoneMasterFilterList);
            }

            // Suburb matching runs whether or not a polygon already matched, because precedence is
            // settled below.
            List<ZoneDto> suburbMatches = GetZonesSuburbRuleFound(idClient, idSuburb, zoneMasterFilterList);

            // The setting defaults to true, so unless configured otherwise suburb and postcode
            // rules win over drawn zone maps.
            bool checkSuburbZonesBeforeZoneMaps = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.CheckSuburbZonesBeforeZoneMaps, true);
            Dictionary<long, ResetAllZoneTypeDto> idZoneMasterLookup = new Dictionary<long, ResetAllZoneTypeDto>();
            if (checkSuburbZonesBeforeZoneMaps)
            {
                PopulateZoneInfo(suburbMatches, idZoneMasterLookup);
                PopulateZoneInfo(polygonMatches, idZoneMasterLookup);
            }
            else
            {
                PopulateZoneInfo(polygonMatches, idZoneMasterLookup);
                PopulateZoneInfo(suburbMatches, idZoneMasterLookup);
            }

            // With idZoneMaster 0 there is no filter, and a result is returned only if a match
            // carries master id 0.
            if (idZoneMasterLookup.ContainsKey(idZoneMaster))
            {
                return idZoneMasterLookup[idZoneMaster].SenderZone.IdZone;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Records, per zone master, the first zone offered across successive calls, so the list
        /// passed first has priority. Example: suburb match zone 11 then polygon match zone 12 for
        /// master 3 leaves zone 11.
        /// </summary>
        private static void PopulateZoneInfo(List<ZoneDto> zoneList, Dictionary<long, ResetAllZoneTypeDto> idZoneMasterLookup)
        {
            foreach (ZoneDto item in zoneList)
            {
                if (!idZoneMasterLookup.ContainsKey(item.IdZoneMaster))
                {
                    idZoneMasterLookup.Add(item.IdZoneMaster, new ResetAllZoneTypeDto());
                }
                // Existing entries are never overwritten, which is what gives the first call
                // precedence.
                if (idZoneMasterLookup[item.IdZoneMaster].SenderZone == null)
                {
                    idZoneMasterLookup[item.IdZoneMaster].SenderZone = item;
                }
            }
        }


        /// <summary>
        /// Expands one zone master into a list of per-suburb rows: first suburbs named by suburb
        /// rules, then suburbs from postcode ranges and from polygons in the order set by
        /// CheckSuburbZonesBeforeZoneMaps. Each suburb/postcode/state appears once, taken from the
        /// first source that reaches it, and the list is sorted by zone title then suburb.
        /// </summary>
        public static List<ZoneDetailExportHelperDto> CreateZoneDetailExportList(long currentIdZoneMaster, long idClient)
        {
            List<ZoneDetailExportHelperDto> list = new List<ZoneDetailExportHelperDto>();
            ZoneCollection zoneCollection = new ZoneCollection();
            ZoneQuery zoneQuery = new ZoneQuery();
            // Only enabled zones of the master are included; there is no client filter, so the
            // master id alone scopes the export.
            zoneQuery.Where(zoneQuery.ZoneStatus == (int)ZoneStatus.Enabled, zoneQuery.IdZoneMaster == currentIdZoneMaster);

            zoneCollection.Load(zoneQuery);

            // addedItemLookup holds normalised suburb_postcode_state keys and is shared with the
            // helpers so later sources skip suburbs already claimed.
            List<string> addedItemLookup = new List<string>();
            List<ZoneRule> ruleList = new List<ZoneRule>();
            List<ZoneRule> postcodeRangeList = new List<ZoneRule>();
            Dictionary<long, Zone> zoneLookup = new Dictionary<long, Zone>();
            List<long> idZoneList = new List<long>();
            foreach (Zone zone in zoneCollection)
            {
                idZoneList.Add(zone.IdZone);
                zoneLookup.Add(zone.IdZone, zone);
                // Rules are loaded with one query per zone, joined to suburbs so the suburb's
                // name, postcode, state and active flag arrive with each rule.
                ZoneRuleQuery q2 = new ZoneRuleQuery("q2");
                q2.Where(q2.IdZone == zone.IdZone, q2.ZoneRuleStatus == (int)ZoneRuleStatus.Enabled);
                SuburbsQuery q3 = new SuburbsQuery("q3");
                q2.LeftJoin(q3).On(q2.IdSuburb == q3.IdSuburb);
                q2.Select(q2.IdZone, q2.ZonePostcodeRange, q2.IdSuburb, q3.Suburb, q3.Postcode, q3.State, q3.SuburbActive);
                ZoneRuleCollection col = new ZoneRuleCollection();
                col.Load(q2);
                foreach (ZoneRule zoneRule in col)
                {
                    // Rules whose joined SuburbActive reads false are dropped; the call passes
                    // true as its fallback value.
                    if ((bool)zoneRule.GetColumn("SuburbActive", true))
                    {
                        // A rule with a suburb counts as a suburb rule even if it also has a
                        // postcode range; only suburb-less rules with a non-empty range go to
                        // postcodeRangeList.
                        if (zoneRule.IdSuburb.HasValue)
                        {
                            // SUBURB
                            ruleList.Add(zoneRule);
                        }
                        else if (zoneRule.ZonePostcodeRange != string.Empty)
                        {
                            // POSTCODE RANGE
                            postcodeRangeList.Add(zoneRule);
                        }
                    }
                }
            }

            foreach (ZoneRule zoneRule in ruleList)
            {
                if (zoneLookup.ContainsKey(zoneRule.IdZone.GetValueOrDefault(0)))
                {
                    Zone zone = zoneLookup[zoneRule.IdZone.GetValueOrDefault(0)];
                    string suburb = (string)zoneRule.GetColumn("Suburb", "");
                    string postcode = (string)zoneRule.GetColumn("Postcode", "");
                    string state = (string)zoneRule.GetColumn("State", "");
                    // Key order here is suburb, postcode, state, and the helpers below build the
                    // same form so their keys line up.
                    string idStr = $"{suburb.Trim().ToLower()}_{postcode.Trim().ToLower()}_{state.Trim().ToLower()}";
                    if (!addedItemLookup.Contains(idStr))
                    {
                        addedItemLookup.Add(idStr);
                        ZoneDetailExportHelperDto dto = new ZoneDetailExportHelperDto()
                        {
                            IdZone = zone.IdZone,
                            IdSuburb = zoneRule.IdSuburb.GetValueOrDefault(0),
                            Suburb = suburb,
                            ZoneShortName = zone.ZoneShortName,
                            State = state,
                            Postcode = postcode,
                            ZoneName = zone.ZoneTitle,
                            ZoneAka = zone.ZoneTitleAka
                        };
                        list.Add(dto);
                    }
                }
            }

            // The client's default country scopes the suburb searches and decides postcode padding
            // below.
            long idCountry = new ClientHelper().GetClientDefaultCountry(idClient);
            bool checkSuburbZonesBeforeZoneMaps = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.CheckSuburbZonesBeforeZoneMaps, true);


            // Whichever helper runs first claims shared suburbs, mirroring the precedence used by
            // DiscoverIdZoneForLocation.
            if (checkSuburbZonesBeforeZoneMaps)
            {
                PopulateSuburbPostcodeData(list, addedItemLookup, postcodeRangeList, zoneLookup, idCountry, idClient);
                PopulatePolySuburbData(list, addedItemLookup, idZoneList, idClient, idCountry);
            }
            else
            {
                PopulatePolySuburbData(list, addedItemLookup, idZoneList, idClient, idCountry);
                PopulateSuburbPostcodeData(list, addedItemLookup, postcodeRangeList, zoneLookup, idCountry, idClient);
            }
            // Sorts by zone title, then by suburb name, both with culture-sensitive CompareTo.
            list.Sort(
                (ZoneDetailExportHelperDto x, ZoneDetailExportHelperDto y) =>
                {
                    int zoneName = x.ZoneName.CompareTo(y.ZoneName);
                    if (zoneName != 0)
                    {
                        return zoneName;
                    }
                    return x.Suburb.CompareTo(y.Suburb);
                }
            );
            return list;
        }

        /// <summary>
        /// Adds a row for every active, geocoded suburb of the country (global or limited to this
        /// client) whose centre lies inside an enabled polygon of the given zones and that is not
        /// yet in suburbsAdded. Every polygon is tested against the whole suburb list, so the cost
        /// grows with polygons times suburbs.
        /// </summary>
        private static void PopulatePolySuburbData(List<ZoneDetailExportHelperDto> list, List<string> suburbsAdded, List<long> idZoneList, long idClient, long idCountry)
        {
            if (idZoneList.Count > 0)
            {
                ZonePolygonQuery zoneQuery = new ZonePolygonQuery();
                zoneQuery.Where(zoneQuery.IdZone.In(idZoneList.ToArray()), zoneQuery.ZonePolygonStatus == (int)ZonePolygonStatus.Enable);

                // Suburbs with a null active flag count as active, and only those with a lat/long
                // set are loaded.
                SuburbsQuery suburbQuery = new SuburbsQuery();
                suburbQuery.Where(
                    suburbQuery.IdCountry == idCountry,
                    suburbQuery.LimitIdClient == idClient || suburbQuery.LimitIdClient.IsNull(),
                    suburbQuery.SuburbActive.IsNull() || suburbQuery.SuburbActive == true,
                    suburbQuery.SuburbLatLongSet == true
                    );

                SuburbsCollection suburbCol = new SuburbsCollection();
                suburbCol.Load(suburbQuery);

                ZonePolygonCollection zonePolygonCol = new ZonePolygonCollection();
                zonePolygonCol.Load(zoneQuery);

                // When polygons overlap, the polygon enumerated first claims the suburb, since
                // later ones skip keys already added.
                foreach (ZonePolygon zonePolygon in zonePolygonCol)
                {
                    List<PolygonMapPathDto> polygonMapPath = StringExtensions.Deserialize<List<PolygonMapPathDto>>(zonePolygon.ZonePolygonPath);
                    if (polygonMapPath == null)
                    {
                        continue;
                    }

                    // Each polygon reloads its zone by primary key, without the status or master
                    // filter used elsewhere; polygons whose zone fails to load are skipped.
                    Zone zone = new Zone();
                    if (!zone.LoadByPrimaryKey(zonePolygon.IdZone.GetValueOrDefault(0)))
                    {
                        continue;
                    }

                    List<LocationCoord> suburbLocationCoordList = new List<LocationCoord>();
                    foreach (PolygonMapPathDto mapPath in polygonMapPath)
                    {
                        LocationCoord loc = new LocationCoord(mapPath.lat, mapPath.lng);
                        suburbLocationCoordList.Add(loc);
                    }

                    if (suburbLocationCoordList.Count <= 0)
                    {
                        continue;
                    }

                    foreach (Suburbs suburb in suburbCol)
                    {
                        // Null-conditional access builds the key even when a suburb field is null,
                        // leaving that part empty.
                        string idStr = $"{suburb.Suburb?.Trim().ToLower()}_{suburb.Postcode?.Trim().ToLower()}_{suburb.State?.Trim().ToLower()}";
                        if (suburbsAdded.Contains(idStr))
                        {
                            continue;
                        }

                        // Guards against empty coordinates even though the query requires
                        // SuburbLatLongSet.
                        if (suburb.SuburbLat == string.Empty || suburb.SuburbLong == string.Empty)
                        {
                            continue;
                        }

                        LocationCoord sub = new LocationCoord(suburb.SuburbLat, suburb.SuburbLong);
                        IsPointInPolygonResultDto result = MapTools.IsPointInPolygon(suburbLocationCoordList, sub);
                        if (result.Result)
                        {
                            // The key is recorded before the row is built, so the same suburb is
                            // not tested again for later polygons.
                            suburbsAdded.Add(idStr);
                            ZoneDetailExportHelperDto dto = new ZoneDetailExportHelperDto()
                            {
                                IdZone = zone.IdZone,
                                IdSuburb = suburb.IdSuburb,
                                Suburb = suburb.Suburb,
                                ZoneShortName = zone.ZoneShortName,
                                State = suburb.State,
                                Postcode = suburb.Postcode,
                                ZoneName = zone.ZoneTitle,
                                ZoneAka = zone.ZoneTitleAka
                            };
                            list.Add(dto);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits each postcode-range rule into comma-separated items and adds the suburbs of every
        /// postcode they cover. Rules whose zone is not in zoneLookup are ignored.
        /// </summary>
        private static void PopulateSuburbPostcodeData(List<ZoneDetailExportHelperDto> list, List<string> suburbsAdded, List<ZoneRule> postcodeRules, Dictionary<long, Zone> zoneLookup, long idCountry, long idClient)
        {
            foreach (ZoneRule zoneRule in postcodeRules)
            {
                Zone zone;
                if (zoneLookup.ContainsKey(zoneRule.IdZone.GetValueOrDefault(0)))
                {
                    zone = zoneLookup[zoneRule.IdZone.GetValueOrDefault(0)];

                    // Example: "2000-2002, 2010" yields the range 2000 to 2002 and the single
                    // postcode 2010.
                    string[] customerRule = zoneRule.ZonePostcodeRange.Split(',');
                    foreach (string rule in customerRule)
                    {
                        string from = rule.Trim();
                        string to = rule.Trim();
                        if (from == string.Empty)
                        {
                            continue;
                        }
                        string ruleTrimmed = rule.Trim();
                        if (ruleTrimmed.Contains("-"))
                        {
                            string[] range = ruleTrimmed.Split('-');
                            // Items with exactly one hyphen are ranges; items with more than one
                            // hyphen are dropped by the continue below.
                            if (range.Length == 2)
                            {
                                from = range[0].Trim();
                                to = range[1].Trim();
                                AddSuburbsInPostcodeRange(list, suburbsAdded, from, to, idClient, idCountry, zone);
                            }
                            continue;
                        }
                        else
                        {
                            // A single postcode is handled as a range whose two ends are the same.
                            AddSuburbsInPostcodeRange(list, suburbsAdded, from, from, idClient, idCountry, zone);
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Queries suburbs for each postcode from postcodeFrom to postcodeTo inclusive and adds any
        /// not already in suburbsAdded as rows for the zone. A 0 from either conversion ends the
        /// method, and a reversed range adds nothing.
        /// </summary>
        private static void AddSuburbsInPostcodeRange(List<ZoneDetailExportHelperDto> list, List<string> suburbsAdded, string postcodeFrom, string postcodeTo, long idClient, long idCountry, Zone zone)
        {
            int from = postcodeFrom.ToInt(0);
            int to = postcodeTo.ToInt(0);
            // Treating 0 as a stop value means a range starting at postcode 0 is never expanded.
            if (from == 0)
            {
                return;
            }
            if (to == 0)
            {
                return;
            }
            // Only for Australia are postcodes padded to four digits; other countries keep the
            // plain number.
            int len = 0;
            if (idCountry == CountryHelper.GetIdCountry("Australia"))
            {
                len = 4;
            }
            // One database query per postcode, e.g. "2000-2010" runs 11 queries.
            while (from <= to)
            {
                string postcode = from.ToString();
                // Padding restores leading zeros lost in integer conversion, e.g. 800 becomes
                // "0800" for Australia.
                if (postcode.Length < len)
                {
                    postcode = from.ToString().PadLeft(len, '0');
                }
                SuburbsQuery suburbQuery = new SuburbsQuery();
                // Matches global suburbs and those limited to this client, treating a null active
                // flag as active; the IdSuburb order makes the lowest id the one kept when keys
                // repeat.
                suburbQuery.Where(suburbQuery.Postcode == postcode, suburbQuery.IdCountry == idCountry, suburbQuery.LimitIdClient.IsNull() || suburbQuery.LimitIdClient == idClient, suburbQuery.SuburbActive.IsNull() || suburbQuery.SuburbActive == true);
                suburbQuery.OrderBy(suburbQuery.IdSuburb.Ascending);

                SuburbsCollection suburbCol = new SuburbsCollection();
                suburbCol.Load(suburbQuery);
                foreach (Suburbs suburb in suburbCol)
                {
                    string suburbStr = suburb.Suburb;
                    string pstCode = suburb.Postcode;
                    string state = suburb.State;
                    string idStr2 = $"{suburbStr.Trim().ToLower()}_{pstCode.Trim().ToLower()}_{state.Trim().ToLower()}";
                    if (!suburbsAdded.Contains(idStr2))
                    {
                        suburbsAdded.Add(idStr2);
                        ZoneDetailExportHelperDto dto2 = new ZoneDetailExportHelperDto()
                        {
                            IdZone = zone.IdZone,
                            IdSuburb = suburb.IdSuburb,
                            Suburb = suburbStr,
                            ZoneShortName = zone.ZoneShortName,
                            State = state,
                            Postcode = pstCode,
                            ZoneName = zone.ZoneTitle,
                            ZoneAka = zone.ZoneTitleAka
                        };
                        list.Add(dto2);
                    }
                }
                from++;
            }
        }

        #endregion
    }
}
