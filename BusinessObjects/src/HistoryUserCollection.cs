using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("HistoryUserCollection")]
	public class HistoryUserCollection : esHistoryUserCollection, IEnumerable<HistoryUser>
	{
		public HistoryUserCollection()
		{

		}

		public HistoryUser FindByPrimaryKey(long idHistoryUser)
		{
			return this.SingleOrDefault(e => e.IdHistoryUser == idHistoryUser);
		}
        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.SQL, sql);
        }

        /// <summary>
        /// Logs the changes of each entity in the collection, then saves entities in associated table
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, 
                                                                          "HistoryUser", "Save");

            List<int> otherDatabaseGroupToLstUpdate = SessionData.IfCommonSavetoOtherGroupNumbers("HistoryUser", forceDatabaseGroup);
            if (otherDatabaseGroupToLstUpdate.Count > 0)
            {
                foreach (HistoryUser item in this)
                {
                    // The item is pinned to this collection's group so that its own save resolves
                    // the same connection.
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }

                // Each item's save already logs changes and timing, so the batch path below must
                // not run as well; a batch save still writes the rows marked for deletion, which
                // are not enumerated.
                base.Save();
                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (HistoryUser item in this)
            {
                // Changes are read before the base save, because saving accepts the row state and
                // the original values are then gone.
                item.LogChanges(changeLogsList);	

                item.SetSearchText();
            }

            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            HistoryUser.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, 
                                                    this.Query.es.LastQuery);
        }
		 
	}
}
