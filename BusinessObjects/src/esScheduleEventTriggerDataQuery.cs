/*
 * Builds dynamic queries on the ScheduleEventTriggerData table and picks their connection through
 * SessionData.GetSqlConnName. The constructor starts on the SQL1RO name with group 0, and
 * ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace that
 * name. The collection reads forceDatabaseGroup back when it loads a query. Column properties hand
 * out esQueryItem objects for Where and OrderBy.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esScheduleEventTriggerDataQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;
	
		public esScheduleEventTriggerDataQuery() : base()
		{
			this.es2.Connection.Name =
				((string)DataAccess.SessionData.Instance.GetSqlConnName(
					DataAccess.SessionData.SQL1RO, 
				    forceDatabaseGroup, "ScheduleEventTriggerData", "Constructor"));
		}
		/// <summary>
		/// Keeps the stored group, so call ForceDataBaseGroup first when both are needed.
		/// </summary>
		public void ReadWriteDb() 
		{
			this.es2.Connection.Name =
				((string)DataAccess.SessionData.Instance.GetSqlConnName(
					DataAccess.SessionData.SQL1, 
				    forceDatabaseGroup, "ScheduleEventTriggerData", "ReadWriteDb"));
		}
		public void ReadOnlyForceDb() 
		{
			this.es2.Connection.Name =
				((string)DataAccess.SessionData.Instance.GetSqlConnName(
					DataAccess.SessionData.SQL1RO_Force, 
				    forceDatabaseGroup, "ScheduleEventTriggerData", "ReadOnlyForceDb"));
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name =
				((string)DataAccess.SessionData.Instance.GetSqlConnName(
					DataAccess.SessionData.SQL1, 
				    forceDatabaseGroup, "ScheduleEventTriggerData", "ForceDataBaseGroup"));
		}
		/// <summary>
		/// Always passes group 0 and leaves forceDatabaseGroup untouched.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = ((string)DataAccess.SessionData.Instance.GetSqlConnName(
					DataAccess.SessionData.SQL1RO_Force, 0,
				    "ScheduleEventTriggerData", "ForceSQL1CAREWHENUSED"));
		} 
		
		protected override IMetadata Meta
		{
			get
			{
				return ScheduleEventTriggerDataMetadata.Meta();
			}
		}
		public int GetRecordCount()
		{
			var logNow = DateTime.UtcNow;
			this.es.CountAll = true;
			int val = (int)this.ExecuteScalar();
			// CountAll is reset so that the same query can still load rows afterwards.
			this.es.CountAll = false;
			var logNow2 = DateTime.UtcNow;
			ScheduleEventTriggerData.LogDatabasePerformance(logNow, logNow2, QueryTypes.RecordCount, val, this.es.LastQuery);
			return val;
		}
		
		public esQueryItem IdScheduleEventTriggerData
		{
			get
			{
				// A new item bound to this query is made on each access, and its column name must
				// match the metadata.
				return new esQueryItem(this, "IdScheduleEventTriggerData", esSystemType.Int64);
			}
		}
		
		public esQueryItem IdScheduleEventTrigger
		{
			get
			{
				return new esQueryItem(this, "IdScheduleEventTrigger", esSystemType.Int64);
			}
		}
		
		public esQueryItem ScheduleEventTable
		{
			get
			{
				return new esQueryItem(this, "ScheduleEventTable", esSystemType.Int32);
			}
		}
		
		public esQueryItem ScheduleEventFkId
		{
			get
			{
				return new esQueryItem(this, "ScheduleEventFkId", esSystemType.Int64);
			}
		}
		
		public esQueryItem IdScheduleEvent
		{
			get
			{
				return new esQueryItem(this, "IdScheduleEvent", esSystemType.Int64);
			}
		}
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		}
	}
}
