/*
 * Resolves the warehouse id of a warehouse zone by selecting only the IdWarehouse column. A zone
 * that is not found, or has no warehouse, gives 0. Only positive results are cached, for 120 units
 * under the zone id, so a zero is looked up again on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class WarehouseZoneHelper
    {
        #region Warehouse Zone

        /// <summary>
        /// Gets Warehouse of a warehouse zone Id
        /// </summary>
        /// <param name="idWarehouseZone"></param>
        /// <returns></returns>
        public static long GetIdWarehouseOfZone(long idWarehouseZone)
        {
            var customCacheKey = String.Format("{0}", idWarehouseZone);

            var cachedWarehouseZone = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdWarehouseOfZone, customCacheKey);
            if (cachedWarehouseZone != null && cachedWarehouseZone is long)
                return (long)cachedWarehouseZone;

            long idWarehouse = 0;
            var warehouseZoneQuery = new WarehouseZoneQuery();
            warehouseZoneQuery.Where(warehouseZoneQuery.IdWarehouseZone.Equal(idWarehouseZone));
            warehouseZoneQuery.Select(warehouseZoneQuery.IdWarehouse);
            WarehouseZoneCollection warehouseZoneCollection = new WarehouseZoneCollection();
            warehouseZoneCollection.Load(warehouseZoneQuery);

            if (warehouseZoneCollection.Count > 0)
            {
                // A null warehouse on the zone becomes 0, the same value as a zone that is not
                // found.
                idWarehouse = warehouseZoneCollection[0].IdWarehouse.GetValueOrDefault(0);
            }

            if(idWarehouse > 0)
                CacheGlobal.Instance.AddToCache(CacheKeys.GetIdWarehouseOfZone, idWarehouse, 120, customCacheKey);

            return idWarehouse;
        }

        #endregion
    }
}
