/*
 * Looks up default bin types and builds id-to-label dictionaries of bin types and bins, always
 * filtered by client. Results go into CacheGlobal under a method-specific cache key plus a sub-key
 * built from the arguments. Each method checks the cache first, queries on a miss, then stores the
 * result for 120. The two default-bin-type lookups cache only positive results, so a warehouse or
 * zone with no default is queried again on every call. The list methods cache whatever they build,
 * even an empty dictionary. The bin lists can start with a placeholder entry keyed 0, chosen by
 * the emptyRow argument.
 */
using System.Collections.Generic;
using BusinessObjects;
using DataAccess;
using Newtonsoft.Json;
using DortaNix.Common.Dto;
using Enumerator = DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class WarehouseBinHelper
    {
        public static long GetDefaultWarehouseBinTypeByWarehouse(long idClient, long idWarehouse)
        {
            // The sub-key joins client and warehouse, e.g. client 7 and warehouse 12 give "7_12".
            var key = $"{idClient}_{idWarehouse}";
            var cachedBinType = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetDefaultWarehouseBinType, key);
            if (cachedBinType != null && cachedBinType is long)
            {
                return (long)cachedBinType;
            }

            // Stays 0 when no warehouse matches the client and id, or when its default bin type is
            // null.
            long binType = 0;
            var query = new WarehouseQuery();
            query.Where(query.IdWarehouse.Equal(idWarehouse),
                query.IdClient.Equal(idClient));
            query.Select(query.WarehouseDefaultIdWarehouseBinType);
            var collection = new WarehouseCollection();
            collection.Load(query);
            if (collection.Count > 0)
            {
                binType = collection[0].WarehouseDefaultIdWarehouseBinType.GetValueOrDefault();
            }

            // A result of 0 is not cached, so a later default set on the warehouse is seen on the
            // next call.
            if (binType > 0)
            {
                CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetDefaultWarehouseBinType, binType, 120, key);
            }

            return binType;
        }

        public static long GetDefaultWarehouseBinTypeByZone(long idClient, long idWarehouseZone)
        {
            // Zone results use their own cache key, so the sub-key "7_12" for zone 12 cannot
            // collide with the one for warehouse 12.
            var key = $"{idClient}_{idWarehouseZone}";
            var cachedBinType = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetDefaultWarehouseBinTypeByZone, key);
            if (cachedBinType != null && cachedBinType is long)
            {
                return (long)cachedBinType;
            }

            long binType = 0;
            var query = new WarehouseZoneQuery();
            query.Where(query.IdWarehouseZone.Equal(idWarehouseZone),
                query.IdClient.Equal(idClient));
            query.Select(query.WarehouseZoneDefaultIdWarehouseBinType);
            var collection = new WarehouseZoneCollection();
            collection.Load(query);
            if (collection.Count > 0)
            {
                binType = collection[0].WarehouseZoneDefaultIdWarehouseBinType.GetValueOrDefault();
            }

            if (binType > 0)
            {
                CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetDefaultWarehouseBinTypeByZone, binType, 120, key);
            }

            return binType;
        }

        public static Dictionary<object, string> GetBinTypeList(long idClient, long idWarehouse)
        {
            var key = $"{idClient}_{idWarehouse}";
            var cache = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetBinTypeList, key);
            if (cache != null && cache is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)cache;
            }

            var list = new Dictionary<object, string>();
            var query = new WarehouseBinTypeQuery();
            query.Where(query.IdClient.Equal(idClient), 
                query.Or(query.IdWarehouse.IsNull(), query.IdWarehouse.Equal(idWarehouse)));
            query.Select(query.IdWarehouseBinType, query.WarehouseBinTypeName);
            query.OrderBy(query.WarehouseBinTypeName.Ascending);
            var collection = new WarehouseBinTypeCollection();
            collection.Load(query);
            foreach (WarehouseBinType wbt in collection)
            {
                list.Add(wbt.IdWarehouseBinType, wbt.WarehouseBinTypeName);
            }
            // The list is cached even when empty, so bin types added later appear only after the
            // cache entry expires.
            CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetBinTypeList, list, 120, key);
            return list;
        }


        public static Dictionary<object, string> GetWarehouseBinList(long idClient, long idWarehouse)
        {
            return GetWarehouseBinList(idClient, idWarehouse, string.Empty);
        }

        public static Dictionary<object, string> GetWarehouseBinList(long idClient, long idWarehouse, string emptyRow)
        {
            // emptyRow is part of the sub-key, so lists with and without the placeholder are
            // cached separately, e.g. client 7, warehouse 12 and "nill" give "7_12_nill".
            var key = $"{idClient}_{idWarehouse}_{emptyRow}";
            var cache = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetWarehouseLocationList, key);
            if (cache != null && cache is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)cache;
            }
            var query = new WarehouseBinQuery("q");
            var queryJoin = new WarehouseZoneQuery("q2");
            // The left join keeps bins with no zone; their zone title comes back missing and
            // defaults to an empty string below.
            query.LeftJoin(queryJoin).On(query.IdWarehouseZone == queryJoin.IdWarehouseZone);
            query.Select(query.IdWarehouseBin, query.WarehouseBinTitle, queryJoin.WarehouseZoneTitle);
            // Only active bins are listed, sorted by title.
            query.Where(query.IdClient == idClient, query.IdWarehouse == idWarehouse, query.WarehouseBinStatus == Enumerator.WarehouseBinStatus.Active.ToInt());
            query.OrderBy(query.WarehouseBinTitle.Ascending);

            var binsCollection = new WarehouseBinCollection();
            binsCollection.Load(query);
                                
            var r = new Dictionary<object, string>();
            // An empty emptyRow adds no placeholder; "nill" adds key 0 with a blank label; any
            // other text adds key 0 with that text as its label.
            if (emptyRow != string.Empty)
            {
                if (emptyRow == "nill")
                {
                    r.Add(0, string.Empty);
                }
                else
                {
                    r.Add(0, emptyRow);
                }
            }
            foreach (WarehouseBin wb in binsCollection)
            {
                // The zone title is read by its column name from the joined query, giving labels
                // such as "A-01 (North)", or "A-01 ()" for a bin with no zone.
                var wz = (string) wb.GetColumn("WarehouseZoneTitle", string.Empty);
                r.Add(wb.IdWarehouseBin, $"{wb.WarehouseBinTitle} ({wz})");
            }
            CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetWarehouseLocationList, r, 120, key);
            return r;
        }

        public static Dictionary<object, string> GetWarehouseZoneBinList(long idClient, long idWarehouseZone)
        {
            return GetWarehouseZoneBinList(idClient, idWarehouseZone, string.Empty);
        }

        /// <summary>
        /// Works like the warehouse bin list, but filters by zone without a join, so labels are the
        /// bare bin titles.
        /// </summary>
        public static Dictionary<object, string> GetWarehouseZoneBinList(long idClient, long idWarehouseZone, string emptyRow)
        {
            var key = $"{idClient}_{idWarehouseZone}_{emptyRow}";
            var cache = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetWarehouseZoneBinList, key);
            if (cache != null && cache is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)cache;
            }
            var query = new WarehouseBinQuery();
            query.Where(query.IdClient == idClient, query.IdWarehouseZone == idWarehouseZone, query.WarehouseBinStatus == Enumerator.WarehouseBinStatus.Active.ToInt());
            query.OrderBy(query.WarehouseBinTitle.Ascending);

            var binsCollection = new WarehouseBinCollection();
            binsCollection.Load(query);
                                    var r = new Dictionary<object, string>();
            if (emptyRow != string.Empty)
            {
                if (emptyRow == "nill")
                {
                    r.Add(0, string.Empty);
                }
                else
                {
                    r.Add(0, emptyRow);
                }
            }
            foreach (WarehouseBin wb in binsCollection)
            {
                r.Add(wb.IdWarehouseBin, wb.WarehouseBinTitle);
            }
            // Stored under a different cache key from the warehouse list, so a zone id and a
            // warehouse id with the same value never share an entry.
            CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetWarehouseZoneBinList, r, 120, key);
            return r;
        }
    }
}
