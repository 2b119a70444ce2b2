/*
 * Builds dynamic queries over the ScheduleEventTrigger table. Each column property returns a new
 * esQueryItem bound to this query, for use in Where and OrderBy, and GetRecordCount runs the query
 * as a count. The connection name is chosen through SessionData.GetSqlConnName. The constructor
 * picks SQL1RO, and the other methods switch to SQL1, SQL1RO_Force or a forced database group.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esScheduleEventTriggerQuery : esDynamicQuery
	{		
		public esScheduleEventTriggerQuery()
		{
			// Field initializers run first, so the group used here is 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ScheduleEventTrigger", "Constructor");
		}

		#region Private Methods, Properties
			
        internal int forceDatabaseGroup = 0;
		
        // This is used by esDataSource
		protected override IMetadata Meta
		{
			get { return ScheduleEventTriggerMetadata.Meta(); }
		}
		#endregion		

		#region GetRecordCount
        /// <summary>
        /// CountAll is switched on only for this call and reset afterwards, so the same query can
        /// still load rows. The scalar result is unboxed as Int32.
        /// </summary>
        public int GetRecordCount()
        {
            DateTime dt1 = DateTime.UtcNow; //Logging Peformance - Start

            this.es.CountAll = true;
			int count = (Int32)ExecuteScalar();
            this.es.CountAll = false;
 
            DateTime dt2 = DateTime.UtcNow; //Logging Peformance - Done
            ScheduleEventTrigger.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount,
            					count, this.es.LastQuery); //Logging Peformance - Record
 
			return count;
        }
        #endregion
        
		#region Metadata
		/// <summary>
		/// Every read creates a new item carrying this query, the column name and its system type.
		/// </summary>
		public esQueryItem IdScheduleEventTrigger
		{
			get { return new esQueryItem(this, ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEventTrigger, esSystemType.Int64); }
		}
		
		public esQueryItem ScheduleEventTriggerCreatedDate
		{
			get { return new esQueryItem(this, ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventTriggerCreatedDate, esSystemType.DateTime); }
		}
		
		public esQueryItem IdScheduleEvent
		{
			get { return new esQueryItem(this, ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEvent, esSystemType.Int64); }
		}
		
		public esQueryItem ScheduleEventTriggerCount
		{
			get { return new esQueryItem(this, ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventTriggerCount, esSystemType.Int32); }
		}
		
		public esQueryItem ScheduleEventErrorNotes
		{
			get { return new esQueryItem(this, ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventErrorNotes, esSystemType.String); }
		}
		
		#endregion

        /// <summary>
        /// Uses the stored group, so call ForceDataBaseGroup first if a group is needed;
        /// ForceDataBaseGroup itself already selects SQL1.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTrigger", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
            					DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ScheduleEventTrigger", "ReadOnlyForceDb");
        }

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
            							DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTrigger", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Uses group 0 and SQL1RO_Force whatever group was forced earlier.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
            					DataAccess.SessionData.SQL1RO_Force, 0, "ScheduleEventTrigger", "ForceSQL1CAREWHENUSED");
        }
	}
}
