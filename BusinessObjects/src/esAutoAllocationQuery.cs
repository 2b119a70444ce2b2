/*
 * Base query over the AutoAllocation table that picks its connection name from SessionData and
 * exposes one esQueryItem per column for building filters and ordering. A new query starts on the
 * SQL1RO connection name with group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each overwrite that name, so the last one called decides the connection.
 * ForceDataBaseGroup also stores the group, which the collection's Load reads and passes on to
 * loaded entities. GetRecordCount runs the query in count mode and then switches count mode off
 * again.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esAutoAllocationQuery : esDynamicQuery
	{
		/// <summary>
		/// Group stored by ForceDataBaseGroup and passed along by the connection switches; 0 means
		/// none is forced, and the collection's Load only acts on values above 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esAutoAllocationQuery()
		{
			// Runs after the field initializer, so the group passed here is 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "AutoAllocation", "Constructor");
		}

		public void ReadWriteDb()
		{
			// Keeps the current group but switches to the SQL1 setting.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AutoAllocation", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			// Keeps the current group but switches to the SQL1RO_Force setting; a later
			// ForceDataBaseGroup call replaces this with SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "AutoAllocation", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AutoAllocation", "ForceDataBaseGroup");
		}

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 whatever forceDatabaseGroup holds and leaves that field unchanged, so
            // a later Load still sees the stored group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "AutoAllocation", "ForceSQL1CAREWHENUSED");
        }

		#region Protected Members

		protected override IMetadata Meta
		{
			get { return AutoAllocationMetadata.Meta(); }
		}		
		#endregion

		#region Overrides

		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

            // CountAll is on only for this call: with it set, ExecuteScalar returns the count, and
            // it is switched off afterwards so later executions of this query are not counts.
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

			DateTime end = DateTime.UtcNow;

			AutoAllocation.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		#endregion
		
		#region Dynamic Query Info Accessors

		/// <summary>
		/// Each accessor returns a new esQueryItem bound to this query, carrying the column name
		/// from ColumnNames and the same esSystemType the metadata gives that column.
		/// </summary>
		public esQueryItem IdAutoAllocation
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.IdAutoAllocation, esSystemType.Long); }
		}
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.IdClient, esSystemType.Long); }
		}
		
		public esQueryItem AutoAllocationPriority
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.AutoAllocationPriority, esSystemType.Int); }
		}
		
		public esQueryItem AutoAllocationRule
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.AutoAllocationRule, esSystemType.String); }
		}
		
		public esQueryItem IdUser
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.IdUser, esSystemType.Long); }
		}
		
		public esQueryItem AgentIdClient
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.AgentIdClient, esSystemType.Long); }
		}
		
		public esQueryItem AutoAllocationTitle
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.AutoAllocationTitle, esSystemType.String); }
		}
		
		public esQueryItem AutoAllocationStatus
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.AutoAllocationStatus, esSystemType.Int); }
		}
		
		public esQueryItem AutoAllocationType
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.AutoAllocationType, esSystemType.String); }
		}
		
		public esQueryItem AutoAllocationCreatedDate
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.AutoAllocationCreatedDate, esSystemType.DateTime); }
		}
		
		public esQueryItem AutoAllocationCreatedIdUser
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.AutoAllocationCreatedIdUser, esSystemType.Long); }
		}
		
		public esQueryItem DeliveryTriggerEvent
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.DeliveryTriggerEvent, esSystemType.Int); }
		}
		
		public esQueryItem AutoAllocationStartPeriod
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.AutoAllocationStartPeriod, esSystemType.DateTime); }
		}
		
		public esQueryItem AutoAllocationEndPeriod
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.AutoAllocationEndPeriod, esSystemType.DateTime); }
		}
		
		public esQueryItem AutoAllocationMemo
		{
			get { return new esQueryItem(this, AutoAllocationMetadata.ColumnNames.AutoAllocationMemo, esSystemType.String); }
		}
		#endregion	
	}
}
