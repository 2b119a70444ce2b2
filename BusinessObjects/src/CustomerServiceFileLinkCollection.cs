/*
 * Collection of CustomerServiceFileLink entities with a Save that picks between per-item and batch
 * saving. If SessionData reports other groups for CustomerServiceFileLink under the collection's
 * forced group, every item gets that group and runs the entity Save, which copies and logs it.
 * Otherwise change entries for all items are gathered, base.Save writes them together, the entries
 * go to DataLog and one timing record is logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using System.Xml.Serialization;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
    [XmlType("CustomerServiceFileLinkCollection")]
	public class CustomerServiceFileLinkCollection : esCustomerServiceFileLinkCollection, IEnumerable<CustomerServiceFileLink>
	{
        public CustomerServiceFileLinkCollection()
        {
        }
        /// <summary>
        /// Finds the by primary key.
        /// </summary>
        /// <param name="idCustomerServiceFileLink">The id customer service file link.</param>
        /// <returns></returns>
        public CustomerServiceFileLink FindByPrimaryKey(System.Int64 idCustomerServiceFileLink)
        {
            // Looks only in the loaded items; returns null when no item has the key, and
            // SingleOrDefault throws when several do.
            return this.SingleOrDefault(e => (e.IdCustomerServiceFileLink == idCustomerServiceFileLink));
        }

        /// <summary>
        /// Loads from SQL.
        /// </summary>
        /// <param name="sql">The SQL.</param>
        /// <returns></returns>
        public bool LoadFromSql(string sql)
        {
            // Loads with the given text as a raw SQL query and returns what Load reports.
            return this.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerServiceFileLink", "Save");

            //Handle other saves - called from Entity Save command for singular items
            if (SessionData.IfCommonSavetoOtherGroupNumbers("CustomerServiceFileLink", forceDatabaseGroup).Count > 0)
            {
                foreach (var item in this)
                {
                    // The collection's group is forced onto each item so the entity Save picks the
                    // same connection and group list; the batch path below is then skipped.
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }
                return;
            }
            
            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            //** Logging
            foreach (var item in this)
            {
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }
            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = System.DateTime.UtcNow;
            // Reports the collection's Count as the row count, with the last query text of the
            // collection's Query.
            CustomerServiceFileLink.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
