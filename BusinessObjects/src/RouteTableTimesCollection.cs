using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, System.Xml.Serialization.XmlType("RouteTableTimesCollection"), DebuggerDisplay("Count = {Count}")]	
	public class RouteTableTimesCollection : esRouteTableTimesCollection, IEnumerable<RouteTableTimes>
	{

		public RouteTableTimesCollection()
		{

		}

		public RouteTableTimes FindByPrimaryKey(Int64 idRouteTableTimes)
		{
			return this.SingleOrDefault(e => e.IdRouteTableTimes == idRouteTableTimes);
		}


		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		////SaveOverride used to save to common dbs (SaveOtherGroupNumbers) also
		////Used when;  LastUpdateKeyFields has 2 or more value or SaveAllAgain is ticked	for save all again for common dbs
		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RouteTableTimes", "Save");
        	
			// When copy databases are configured, each row is saved on its own so its Save fans
			// out to the copies; the batch save then persists the remaining deletions, and the
			// logging and timing below are skipped for this path.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("RouteTableTimes", forceDatabaseGroup).Count > 0)
			{
				foreach (RouteTableTimes newData in this)
	            {
	            	newData.ForceDataBaseGroup(this.forceDatabaseGroup);
	            	newData.Save();
	            }
	            base.Save();
	        	return;
			}
        	
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Logged before base.Save, while original values are still held for comparison.
            foreach (RouteTableTimes entity in this)
			{
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}

		    base.Save();
           	
           	if (changeLogsList.Count > 0) { DataLog.ProcessLog(changeLogsList); }
			
			DateTime endQuery = DateTime.UtcNow;
			// The row count is the collection count, including rows that had no changes.
			RouteTableTimes.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, Query.es.LastQuery);       
		}
		
	}
}
