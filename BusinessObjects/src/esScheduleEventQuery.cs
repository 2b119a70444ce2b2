using System;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esScheduleEventQuery : esDynamicQuery
	{
		/// <summary>
		/// Group passed to GetSqlConnName; 0 means no group is forced. Only ForceDataBaseGroup
		/// changes it, and ReadWriteDb and ReadOnlyForceDb keep using whatever value it holds.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// esScheduleEventQuery Constructor
		/// </summary>
		public esScheduleEventQuery()
		{
			// Every query starts on the SQL1RO connection with no group forced, because
			// forceDatabaseGroup is still 0 here; call ReadWriteDb, ReadOnlyForceDb or
			// ForceDataBaseGroup before running it to send it elsewhere.
			this.es2.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ScheduleEvent", "Constructor");
		}

		///<summary>
		///To force the query to execute on Database 1.SQL1.RW
		///</summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEvent", "ReadWriteDb");
		}

		///<summary>
		///To force the query to execute on Database 1.SQL1.RO_Force
		///<para>despite anything else. This can be used in special edge cases where we need</para>
		///<para>to preview the data before committing a logical group of write operations</para>
		///<para>to a database.</para>
		///</summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ScheduleEvent", "ReadOnlyForceDb");
		}

		///<summary>
		///To force the query to execute on Database 1.SQL1.X and the specific enum value given.
		///<para>Example: ((int)global::DataAccess.DbGroupsLogic.AggregatedIndexDbGroupVals.INTRADAY_DATABASEGROUP_01)</para>
		///<para>This can be used in work flow that has auto-parallelism, where everything</para>
		///<para>should be 100% isolated - this is only for more advanced users. Typically</para>
		///<para>you should force database group in the select procedure, and leave all other</para>
		///<para>queries normal. Note this only works with the auto-parallelism (database group system)</para>
		///</summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be set before the connection name is built, because GetSqlConnName
			// reads it on the next line. The value also stays for any later ReadWriteDb or
			// ReadOnlyForceDb call.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEvent", "ForceDataBaseGroup");
		}

		///<summary>
		///To force the query to execute on Database 1.SQL1.RO or the Database 1.SQL1.RO_Force
		///<para>depending on where it's needed in the workflow. This is for advanced users</para>
		///<para>and what is needed is mixing write operations with reads commingling all</para>
		///<para>on the same SQL Server database - typically grandfathered in stored procs</para>
		///<para>that are not databasegroup aware. Do NOT force database group in this case.</para>
		///</summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// This always passes group 0 and ignores forceDatabaseGroup, so a group forced earlier
			// does not carry into this connection name.
			this.es2.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL1RO_Force, 0, "ScheduleEvent", "ForceSQL1CAREWHENUSED");
		}
		#region Dynamic Query Support
		override protected IMetadata Meta
		{
			get { return ScheduleEventMetadata.Meta(); }
		}
		#endregion		
		
		/// <summary>
		/// Useful for Paging when you need to know the total amount of records to page you through.
		/// This will count the records in the query. This method will also respect all parameters
		/// you set in the Where, Select, GroupBy and Order By methods.
		/// </summary>
		/// <returns>Total number of records in the query.</returns>
		public int GetRecordCount()
		{
		DateTime tsQueryStart = DateTime.UtcNow;
			// CountAll turns the query into a count for ExecuteScalar and is switched off again
			// afterwards. If ExecuteScalar throws, CountAll stays true and no timing is logged.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
		DateTime tsQueryEnd = DateTime.UtcNow;
			// Logs the elapsed UTC time together with the count and the SQL text of the last
			// query.
			ScheduleEvent.LogDatabasePerformance(tsQueryStart, tsQueryEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}		
	
		#region esQueryItem

		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query. The esSystemType given here
		/// must match the type of the column in ScheduleEventMetadata.
		/// </summary>
		public esQueryItem IdScheduleEvent
		{
		get
			{
				return new esQueryItem(this, ScheduleEventMetadata.ColumnNames.IdScheduleEvent, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
		get
			{
				return new esQueryItem(this, ScheduleEventMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ScheduleEventTimetableDto
		{
		get
			{
				return new esQueryItem(this, ScheduleEventMetadata.ColumnNames.ScheduleEventTimetableDto, esSystemType.String);
			}
		} 
		
		public esQueryItem ScheduleEventTable
		{
		get
			{
				return new esQueryItem(this, ScheduleEventMetadata.ColumnNames.ScheduleEventTable, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ScheduleEventFkId
		{
		get
			{
				return new esQueryItem(this, ScheduleEventMetadata.ColumnNames.ScheduleEventFkId, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ScheduleEventStatus
		{
		get
			{
				return new esQueryItem(this, ScheduleEventMetadata.ColumnNames.ScheduleEventStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ScheduleEventCreatedDate
		{
		get
			{
				return new esQueryItem(this, ScheduleEventMetadata.ColumnNames.ScheduleEventCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ScheduleEventCreatedIdUser
		{
		get
			{
				return new esQueryItem(this, ScheduleEventMetadata.ColumnNames.ScheduleEventCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ScheduleEventNextRunTime
		{
		get
			{
				return new esQueryItem(this, ScheduleEventMetadata.ColumnNames.ScheduleEventNextRunTime, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ScheduleEventOtherInfo
		{
		get
			{
				return new esQueryItem(this, ScheduleEventMetadata.ColumnNames.ScheduleEventOtherInfo, esSystemType.String);
			}
		} 
		
		#endregion
		
	}
}
