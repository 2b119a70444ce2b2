/*
 * Looks up warehouses and warehouse bins for a client through EntitySpaces queries, and keeps some
 * results in the shared CacheGlobal instance under keys built from the ids involved. Cached
 * lookups check the cache first and store a result only after a successful load, so a miss or a
 * null result queries the database again on every call. CheckWarehouseDefaultLocations builds the
 * expected grid of bin names for a zone and reconciles it with the zone's auto-created bins. It
 * uses WarehouseBinHelper and WarehouseZoneHelper for the bin type and owning warehouse.
 * UpdateWarehouseVehicle keeps a vehicle-linked warehouse active or cancelled. None of the writes
 * here remove cached entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance
{
    public class WarehouseHelper
    {
        #region Warehouse

        /// <summary>
        /// Gets Warehouse Name
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="idWarehouse"></param>
        /// <returns></returns>
        public static string GetWarehouseName(long idClient, long idWarehouse)
        {
            // Goes through the cached lookup, so a missing warehouse and a warehouse of another
            // client both give an empty string.
            var warehouse = GetWarehouse(idClient, idWarehouse);
            if (warehouse == null)
                return string.Empty;

            return warehouse.WarehouseTitle;
        }

        public static Warehouse GetWarehouse(long idClient, long idWarehouse)
        {
            // The key combines both ids, for example client 4 and warehouse 17 give "4_17", so the
            // same warehouse id under another client is cached separately.
            var customCacheKey = String.Format("{0}_{1}", idClient, idWarehouse);

            var cachedWarehouse = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetWarehouse, customCacheKey);
            // The type check keeps a different object stored under the same key from being cast
            // and returned.
            if (cachedWarehouse != null && cachedWarehouse is BusinessObjects.Warehouse)
                return (BusinessObjects.Warehouse)cachedWarehouse;

            var warehouseQuery = new WarehouseQuery();
            // Filtering on the client as well as the id means a warehouse id that belongs to
            // another client loads nothing.
            warehouseQuery.Where(warehouseQuery.IdWarehouse.Equal(idWarehouse),
                                       warehouseQuery.IdClient.Equal(idClient));

            WarehouseCollection warehouseCollection = new WarehouseCollection();
            warehouseCollection.Load(warehouseQuery);

            if (warehouseCollection.Count > 0)
            {
                // Only a found warehouse is cached, for 120 units of the cache's expiry. A null
                // result is not stored.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetWarehouse, warehouseCollection[0], 120, customCacheKey);
                return warehouseCollection[0];
            }
            else
                return null;
        }

        /// <summary>
        /// Gets the default warehouse
        /// </summary>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public static long GetDefaultWarehouse(long idClient)
        {
            // Only an active warehouse flagged as default qualifies. There is no OrderBy, so if
            // several match, which row comes first depends on the database.
            var warehouseQuery = new WarehouseQuery();
            warehouseQuery.Where(warehouseQuery.IdClient.Equal(idClient),
                                       warehouseQuery.WarehouseStatus.Equal(WarehouseStatus.Active.ToInt()),
                                       warehouseQuery.WarehouseIsDefault.Equal(true));

            WarehouseCollection warehouseCollection = new WarehouseCollection();
            warehouseCollection.Load(warehouseQuery);

            // Returns 0 when the client has no active default warehouse, so callers must treat 0
            // as "none".
            if (warehouseCollection.Count > 0)
                return warehouseCollection[0].IdWarehouse;
            else
                return 0;
        }

        /// <summary>
        /// Gets Warehouse Id for stockquant
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="idWarehouse"></param>
        /// <param name="idStockServiceItem"></param>
        /// <param name="qty"></param>
        /// <returns></returns>
        public static List<WarehouseLocationQtyDto> GetIdWarehouseStockBinPickFace(long idClient, long idWarehouse, long idStockServiceItem, decimal qty, OrderDetailQtyType orderQtyType)
        {
            var stockServiceItem = new StockServiceItem();
            stockServiceItem.LoadByPrimaryKey(idStockServiceItem);


            return new List<WarehouseLocationQtyDto>();
        }

        public static long GetIdWarehouseStockBin(long idClient, long idUser, long idWarehouse, long idStockServiceItem,
            long idWarehouseBin, bool createWarehouseStockBinIfNotExists)
        {
            return 0;
        }

        /// <summary>
        /// Gets warehouse bin
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="idWarehouse"></param>
        /// <param name="locationCode"></param>
        /// <returns></returns>
        public static long GetWarehouseBin(long idClient, long idWarehouse, string locationCode)
        {
            // A bin matches when either its code or its title equals locationCode, and it must
            // belong to the given client and warehouse.
            var warehouseBinQuery = new WarehouseBinQuery();
            warehouseBinQuery.Where(warehouseBinQuery.IdClient.Equal(idClient),
                                    warehouseBinQuery.IdWarehouse.Equal(idWarehouse),
                                    warehouseBinQuery.Or(warehouseBinQuery.WarehouseBinCode.Equal(locationCode), warehouseBinQuery.WarehouseBinTitle.Equal(locationCode)));
            
            var warehouseBinCollection = new WarehouseBinCollection();
            warehouseBinCollection.Load(warehouseBinQuery);

            // The first match wins when a code of one bin equals the title of another. Returns 0
            // when nothing matches.
            if (warehouseBinCollection.Count > 0)
                return warehouseBinCollection[0].IdWarehouseBin;

            return 0;
        }

        /// <summary>
        /// Get a list of warehouse and returns as Dictionary
        /// </summary>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public static Dictionary<object, string> GetWarehouseList(long idClient, long idUser)
        {
            // Passes an empty emptyRow, so no leading placeholder entry is added.
            return GetWarehouseList(idClient, string.Empty, idUser);
        }

        /// <summary>
        /// Gets a list of Warehouse and returns as Dictionary
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="emptyRow">Gets an option empty row e.g. -select-</param>
        /// <returns></returns>
        public static Dictionary<object, string> GetWarehouseList(long idClient, string emptyRow, long idUser)
        {
            // The key includes emptyRow and the user because the result depends on both: the
            // placeholder row, and the user's zone and settings, which filter the list.
            var customCacheKey = String.Format("{0}_{1}_{2}", idClient, emptyRow, idUser);

            var cachedWarehouses = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetWarehouseList, customCacheKey);
            if (cachedWarehouses != null && cachedWarehouses is Dictionary<object, string>)
                return (Dictionary<object, string>)cachedWarehouses;


            //get headport
            var idZone = new UserHelper().GetLoginUserHeadportIdZone(idUser, idClient);
            // Missing settings are replaced by a default object, so the show-all flag below still
            // has a value to read.
            var userClientSettingsDto = UserHelper.GetUserClientSettingsDto(idClient, idUser);
            if (userClientSettingsDto == null) userClientSettingsDto = new UserClientSettingsDto();
            //get show all warehouse
            bool warehouseShowAll = userClientSettingsDto.WmsShowAllWarehouse.GetValueOrDefault(DortaNix.Common.DataAssistance.SecurityHelper.UserInSuperAdminGroup(idClient, userClientSettingsDto.IdUserClient));



            //load warehouse
            var warehouseQuery = new WarehouseQuery();
            // Only active warehouses of the client are loaded, sorted by title so the dictionary
            // keeps that order as entries are added.
            warehouseQuery.Where(warehouseQuery.IdClient.Equal(idClient),
                                       warehouseQuery.WarehouseStatus.Equal(WarehouseStatus.Active.ToInt()));
            warehouseQuery.OrderBy(warehouseQuery.WarehouseTitle.Ascending);

            WarehouseCollection warehouseCollection = new WarehouseCollection();
            warehouseCollection.Load(warehouseQuery);

            var warehouseList = new Dictionary<object, string>();

            // A placeholder uses key 0. The value "nill" gives an entry with empty text, and any
            // other non-empty text is shown as given.
            if (emptyRow != string.Empty)
            {
                if (emptyRow == "nill")
                    warehouseList.Add(0, string.Empty);
                else
                    warehouseList.Add(0, emptyRow);
            }

            foreach (var warehouse in warehouseCollection)
            {
                // A warehouse is skipped only when it and the user both have a zone above 0, the
                // zones differ, and show-all is off. For example, user zone 5 and warehouse zone 7
                // are skipped, while a warehouse with no zone is always listed.
                if (warehouse.IdZone.GetValueOrDefault(0) > 0 && idZone > 0)
                    if (warehouse.IdZone.GetValueOrDefault(0) != idZone && !warehouseShowAll)
                        continue;

                warehouseList.Add(warehouse.IdWarehouse, warehouse.WarehouseTitle);
            }

            // This list is cached for 360 units, longer than the single-warehouse lookups.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetWarehouseList, warehouseList, 360, customCacheKey);
            return warehouseList;
        }

        /// <summary>
        /// check default locations
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="idWarehouseZone"></param>
        /// <param name="idUser"></param>
        public static void CheckWarehouseDefaultLocations(long idClient, long idWarehouseZone, long idUser)
        {
            //get default locations

            var warehouseZone = new WarehouseZone();
            // A zone of another client ends the method before anything is generated or saved.
            warehouseZone.LoadByPrimaryKey(idWarehouseZone);

            if (warehouseZone.IdClient != idClient)
                return;

            // The aisle list is upper-cased before tokenizing, so generated titles use upper-case
            // aisles. The Contains checks below are case-sensitive against the stored titles.
            var tokenAisle = StringExtensions.ConvertFromDatabaseAkaString(warehouseZone.WarehouseZoneAisleList).ToUpper().Tokenize();
            var locationList = new List<string>();
            foreach (var aisle in tokenAisle)
            {
                // Positions and heights start at 1. A maximum of 0 produces no locations for that
                // aisle.
                for (int p = 1; p <= warehouseZone.WarehouseZoneMaxPosition; p++)
                {
                    for (int h = 1; h <= warehouseZone.WarehouseZoneMaxHeight; h++)
                    {
                        // Builds titles as aisle-position-height padded to two digits. For
                        // example, aisle A, position 3, height 12 gives "A-03-12", and 100 would
                        // stay "100".
                        string location = string.Format("{0}-{1}-{2}", aisle, p.ToString().PadLeft(2, '0'),
                                                        h.ToString().PadLeft(2, '0'));
                        locationList.Add(location);
                    }
                }
            }


            // Only bins flagged as auto-created are reconciled. Manually created bins in the zone
            // are neither reused nor deleted here.
            var warehouseBinQuery = new WarehouseBinQuery();
            warehouseBinQuery.Where(
                warehouseBinQuery.IdClient.Equal(idClient),
                warehouseBinQuery.IdWarehouseZone.Equal(idWarehouseZone),
                warehouseBinQuery.WarehouseBinAutoCreated.Equal(true)
                );

            var warehouseBinCollection = new WarehouseBinCollection();
            warehouseBinCollection.Load(warehouseBinQuery);

            foreach (var warehouseBin in warehouseBinCollection)
            {
                //remove existing
                if (locationList.Contains(warehouseBin.WarehouseBinTitle))
                {
                    // A bin that already has an expected title is removed from the list so it is
                    // not created again. If it was deleted, it is made active again.
                    locationList.Remove(warehouseBin.WarehouseBinTitle);

                    //restore if deleted
                    if (warehouseBin.WarehouseBinStatus == WarehouseBinStatus.Deleted.ToInt())
                    {
                        warehouseBin.WarehouseBinStatus = WarehouseBinStatus.Active.ToInt();
                    }

                    continue;
                }

                //delete if no stock
                var warehouseStockBinQuery = new WarehouseStockBinQuery();
                warehouseStockBinQuery.Where(warehouseStockBinQuery.IdClient.Equal(idClient),
                                           warehouseStockBinQuery.IdWarehouseBin.Equal(warehouseBin.IdWarehouseBin),
                                           warehouseStockBinQuery.WarehouseStockBinStatus.Equal(WarehouseStockBinStatus.Active.ToInt()),
                                           warehouseStockBinQuery.WarehouseStockBinUnitQuantity.GreaterThan(0));

                // A bin with no active stock above zero is marked deleted only if it was created
                // within the last two days and has no original title. Otherwise it is kept and
                // falls through to the original-title check.
                if (warehouseStockBinQuery.GetRecordCount() <= 0)
                    if (warehouseBin.WarehouseBinCreatedDate > DateTime.UtcNow.AddDays(-2) && warehouseBin.WarehouseBinOriginalTitle == string.Empty)
                    {
                        warehouseBin.WarehouseBinStatus = WarehouseBinStatus.Deleted.ToInt();
                        continue;
                    }

                //remove original
                if (warehouseBin.WarehouseBinOriginalTitle != string.Empty && locationList.Contains(warehouseBin.WarehouseBinOriginalTitle))
                {
                    // A bin whose original title is still an expected location blocks that
                    // location from being recreated under its old name.
                    locationList.Remove(warehouseBin.WarehouseBinOriginalTitle);
                }
            }

            var idWarehouseBinType = WarehouseBinHelper.GetDefaultWarehouseBinTypeByZone(idClient, idWarehouseZone);
            var idWarehouse = WarehouseZoneHelper.GetIdWarehouseOfZone(idWarehouseZone);

            foreach (var location in locationList)
            {
                // The title is split back on '-' to fill aisle, position and height. For example,
                // "A-03-12" gives A, 3 and 12.
                var components = location.Tokenize('-');
                var aisle = components[0];
                var position = components[1].ToInt();
                var height = components[2].ToInt();

                //save missing
                var warehouseBin = warehouseBinCollection.AddNew();
                // The warehouse and bin type are set only when their lookups return above 0;
                // otherwise these fields are left unset.
                if (idWarehouse > 0)
                    warehouseBin.IdWarehouse = idWarehouse;

                warehouseBin.IdWarehouseZone = idWarehouseZone;
                warehouseBin.IdClient = idClient;
                warehouseBin.WarehouseBinCreatedDate = DateTime.UtcNow;
                warehouseBin.WarehouseBinCreatedBy = idUser;
                warehouseBin.WarehouseBinAisle = aisle;
                warehouseBin.WarehouseBinPosition = position;
                warehouseBin.WarehouseBinHeight = height;
                warehouseBin.WarehouseBinTitle = location;
                warehouseBin.WarehouseBinStatus = WarehouseBinStatus.Active.ToInt();
                warehouseBin.WarehouseBinAutoCreated = true;

                if (idWarehouseBinType > 0)
                    warehouseBin.IdWarehouseBinType = idWarehouseBinType;
            }

            // One Save persists the restored bins, the bins marked deleted and the new bins
            // together.
            warehouseBinCollection.Save();
        }

        public static void UpdateWarehouseVehicle(long idClient, long idVehicle, long idUser, bool isWarehouse)
        {
            // Any id of 0 or below makes the call do nothing.
            if (idClient <= 0 || idVehicle <= 0 || idUser <= 0)
                return;

            var warehouseQuery = new WarehouseQuery();
            warehouseQuery.Where(warehouseQuery.IdClient.Equal(idClient),
                                 warehouseQuery.IdVehicle.Equal(idVehicle));

            var warehouseCollection = new WarehouseCollection();
            warehouseCollection.Load(warehouseQuery);

            // When the vehicle acts as a warehouse, the first linked record is reactivated, or a
            // new active one is created and titled with the vehicle's name.
            if (isWarehouse)
            {
                if (warehouseCollection.Count > 0)
                {
                    warehouseCollection[0].WarehouseStatus = WarehouseStatus.Active.ToInt();
                    warehouseCollection[0].Save();
                }
                else
                {
                    var warehouse = new Warehouse();
                    warehouse.IdVehicle = idVehicle;
                    warehouse.IdClient = idClient;
                    warehouse.WarehouseStatus = WarehouseStatus.Active.ToInt();
                    warehouse.WarehouseTitle = VehicleHelper.GetVehicleName(idVehicle, idClient);
                    warehouse.WarehouseCreatedDate = DateTime.UtcNow;
                    warehouse.WarehouseCreatedBy = idUser;
                    warehouse.Save();
                }
            }
            else
            {
                // Otherwise the first linked record is set to cancelled. If none exists, nothing
                // is created.
                if (warehouseCollection.Count > 0)
                {
                    warehouseCollection[0].WarehouseStatus = WarehouseStatus.Cancelled.ToInt();
                    warehouseCollection[0].Save();
                }
            }

        }

        #endregion
    }
}
