/*
 * Queries a client's product-service records in the database group assigned to that client. One
 * method builds an id-to-title map of the group titles, not deleted, sorted by title, and caches
 * it per client. The other returns the title of the highest-priority service whose alias list
 * contains a given token.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using EntitySpaces.DynamicQuery;

using Newtonsoft.Json;
using BusinessObjects;
 
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

#endregion

namespace DortaNix.Common.DataAssistance {
    public class ProductServiceHelper {
        public static Dictionary<object, string> GetProductServiceGroupTitleList(long idClient) {
            var keyId = $"{idClient}";

            // get from cache
            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetProductServiceGroupTitleList, keyId);

            // A cached value is used only if it has the expected dictionary type; otherwise the
            // map is rebuilt from the database.
            if (cacheItem != null && cacheItem is Dictionary<object, string>) {
                return (Dictionary<object, string>)cacheItem;
            }
            var data = new Dictionary<object, string>();
            // load from db
            var productServices = new ProductServiceCollection();
            var qry = new ProductServiceQuery();

            // Points the query at the client's assigned database group.
            qry.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

            qry.Where(qry.IdClient == idClient && qry.ProductServiceStatus != (int)ProductServiceStatus.Deleted && qry.ProductServiceType == (int)ProductServiceType.GroupTitle);
            qry.OrderBy(
                    qry.ProductServiceTitle.Ascending);
            productServices.Load(qry);

            // The first entry has key 0L with an empty title. It comes before the titles, which
            // are sorted by title.
            data.Add(0L, "");
            foreach (var pu in productServices) {
                data.Add(pu.IdProductService, pu.ProductServiceTitle);
            }
            // The map is cached under the client id with a lifetime of 120, so later calls return
            // it without querying.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetProductServiceGroupTitleList, data, 120d, keyId);
            return data;
        }

        public static string GetServiceName(long idClient, string data) {
            var productServices = new ProductServiceCollection();
            var qry = new ProductServiceQuery();

            qry.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

            // The alias column is searched for the token wrapped in pipes. Example: "EXP" matches
            // "|STD|EXP|" but not "|EXPRESS|".
            qry.Where(qry.IdClient == idClient && qry.ProductServiceStatus != (int)ProductServiceStatus.Deleted && qry.ProductServiceType == (int)ProductServiceType.Service && qry.ProductServiceAka.Like("%|" + data + "|%"));
            qry.OrderBy(
                    qry.ProductServicePriority.Descending);
            // Rows are ordered by descending priority, so the first row is the top-priority match;
            // an empty string means there was no match.
            productServices.Load(qry);

            if (productServices.Count > 0) {
                return productServices[0].ProductServiceTitle;
            }
            return String.Empty;

	    }
    }
}
