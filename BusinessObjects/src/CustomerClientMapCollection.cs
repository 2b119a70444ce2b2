/*
 * Holds CustomerClientMap rows, with lookup by key, loading from raw SQL, and a save that follows
 * the table's multi-group rule. When the session lists other groups for this table, each row is
 * forced to the collection's group and saved on its own, so the entity's Save does the copying and
 * logging. Otherwise every row's changes are gathered and the collection is saved in one base
 * call. The logs and one timing entry follow that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("CustomerClientMapCollection")]
	public class CustomerClientMapCollection : esCustomerClientMapCollection, IEnumerable<CustomerClientMap>
	{
		public CustomerClientMapCollection()
		{	
		}

        /// <summary>
        /// SingleOrDefault returns null when no row has the key and throws if more than one row has
        /// it.
        /// </summary>
        public CustomerClientMap FindByPrimaryKey(long idCustomerClientMap)
        {
            return this.SingleOrDefault(e => e.IdCustomerClientMap == idCustomerClientMap);
        }

        public Boolean LoadFromSql(string sql)
        {
            return this.Load(esQueryType.SQL, sql);
        }



        public override void Save()
        {
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerClientMap", "Save");

            List<int> ids = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CustomerClientMap", forceDatabaseGroup);

            if (ids.Count > 0)
            {
                foreach (CustomerClientMap row in this)
                {
                    // Each row takes the collection's forced group before its own Save picks a
                    // connection and a mirror list from it.
                    row.ForceDataBaseGroup(this.forceDatabaseGroup);
                    row.Save();
                }

                // Rows marked as deleted are not enumerated above; the base save commits them.
                base.Save();
            }
            else
            {
                DateTime timeStart = DateTime.UtcNow;

                List<LoggingBase> changeLogsList = new List<LoggingBase>();

                // Changes are gathered from every row before the single base save, while the rows
                // are still Modified.
                foreach (CustomerClientMap e in this)
                {
                    e.LogChanges(changeLogsList);
                    e.SetSearchText();
                }

                base.Save();

                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }

                DateTime timeEnd = DateTime.UtcNow;

                // Timing reports the collection's row count instead of 1.
                CustomerClientMap.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Save, base.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
            }
        }


       
	}
}
