/*
 * Holds a set of DataChange entities and saves them on the SQL3 connection. When other groups
 * share the table, each item goes through DataChange.Save, which copies and logs it. Otherwise all
 * items are written in one base save with combined change and performance logging.
 */
#region Using Directives

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

using DataAccess;

#endregion

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("DataChangeCollection")]
	public class DataChangeCollection : esDataChangeCollection
    , IEnumerable<DataChange>
	{
		public DataChangeCollection()
		{
		}
        /// <summary>
        /// Searches only the loaded items. Returns null when none match, and SingleOrDefault throws
        /// when the key appears more than once.
        /// </summary>
        public DataChange FindByPrimaryKey(Int64 idDataChange)
        {
            return this.SingleOrDefault(e => e.IdDataChange == idDataChange);
        }

		public Boolean LoadFromSql(string sql)
		{
			return Load(esQueryType.SQL, sql);
		}
		public override void Save()
		{
			// Set Connection Info
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL3, this.forceDatabaseGroup, "DataChange", "Save");

			// With any extra group configured, each item is forced onto this collection's group
			// and saved individually, and the method returns.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("DataChange", this.forceDatabaseGroup).Count > 0)
			{

				foreach (DataChange Item in this)
				{
					Item.ForceDataBaseGroup(this.forceDatabaseGroup);
					Item.Save();
				}

				return;
			}

			// Batch path: every item's changes are collected before base.Save, and the performance
			// entry counts all items.
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			foreach (DataChange Item in this)
			{
				Item.LogChanges(changeLogsList);
				Item.SetSearchText(); // Make Search Array
			}
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime endQuery = DateTime.UtcNow;
			DataChange.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, Query.es.LastQuery);
		}
	}
}
