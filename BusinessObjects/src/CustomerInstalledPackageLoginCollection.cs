/*
 * Collection of CustomerInstalledPackageLogin entities whose Save either hands each item to the
 * entity Save or saves all items in one batch. When SessionData lists other groups for this table
 * under the collection's forced group, each item is saved on its own so it is copied to those
 * groups. Otherwise change entries for every item are gathered, base.Save writes the batch, and
 * one change log and one performance record follow.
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
    [XmlType("CustomerInstalledPackageLoginCollection")]
	public class CustomerInstalledPackageLoginCollection : esCustomerInstalledPackageLoginCollection, IEnumerable<CustomerInstalledPackageLogin>
	{
        public CustomerInstalledPackageLoginCollection()
        {
        }
        /// <summary>
        /// Finds the by primary key.
        /// </summary>
        /// <param name="idCustomerInstalledPackageLogin">The id customer installed package login.</param>
        /// <returns></returns>
        public CustomerInstalledPackageLogin FindByPrimaryKey(System.Int64 idCustomerInstalledPackageLogin)
        {
            // Searches only the items already loaded, not the database. Returns null when no item
            // has the key, and SingleOrDefault throws if more than one does.
            return this.SingleOrDefault(e => (e.IdCustomerInstalledPackageLogin == idCustomerInstalledPackageLogin));
        }

        /// <summary>
        /// Loads from SQL.
        /// </summary>
        /// <param name="sql">The SQL.</param>
        /// <returns></returns>
        public bool LoadFromSql(string sql)
        {
            // Passes the SQL text unchanged to Load as an esQueryType.SQL query and returns Load's
            // result.
            return this.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerInstalledPackageLogin", "Save");

            //Handle other saves - called from Entity Save command for singular items
            if (SessionData.IfCommonSavetoOtherGroupNumbers("CustomerInstalledPackageLogin", forceDatabaseGroup).Count > 0)
            {
                foreach (var item in this)
                {
                    // Each item takes the collection's group before its own Save, which then does
                    // the copying and logging per row; the batch code below is skipped.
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
            // Reports the collection's Count as the row count, together with the last query text
            // of the collection's Query.
            CustomerInstalledPackageLogin.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
