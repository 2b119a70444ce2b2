/*
 * Finds the id of the data change field row for a table and field name, and caches each id it
 * finds through CacheGlobal.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    using BusinessObjects;

    public class DataChangeHelper
    {
        /// <summary>
        ///  Get the dataChangeFields id, based on The Table name and the field name
        /// </summary>
        public static long GetIdDataChangeField(string table, string fieldName)
        {
            // Table "Quote" and field "Status" give the key "Quote_Status".
            var cachedItemKey = String.Format("{0}_{1}", table, fieldName);
            var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdDataChangeField, cachedItemKey);
            if (cachedItem != null && cachedItem is Int64)
            {
                return (long)cachedItem;
            }

            var dataChangeFieldsQuery = new DataChangeFieldsQuery();

            dataChangeFieldsQuery.Where(
                dataChangeFieldsQuery.DataChangeHistoryTable.Equal(table),
                dataChangeFieldsQuery.DataChangeHistoryFieldName.Equal(fieldName));

            var dataChangeFieldsCollection = new DataChangeFieldsCollection();
            dataChangeFieldsCollection.Load(dataChangeFieldsQuery);

            if (dataChangeFieldsCollection.Count > 0)
            {
                // Only found ids are cached, for 5000, so an unknown pair returns 0 and queries
                // again on every call.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetIdDataChangeField, dataChangeFieldsCollection[0].IdDataChangeFields, 5000, cachedItemKey);
                return dataChangeFieldsCollection[0].IdDataChangeFields;
            }

            return 0;
        }
    }
}
