/*
 * Builds queries on the ProcessFlowOverride table: typed column items feed Where and OrderBy
 * conditions, a method counts rows, and several methods choose the connection name the query runs
 * on. The constructor starts on the SQL1RO name. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup
 * and ForceSQL1CAREWHENUSED each replace that name, so whichever ran last before execution decides
 * the connection. The collection's Load reads forceDatabaseGroup from the query to pick the group
 * for loaded entities.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ProcessFlowOverride' table
	/// </summary>

	[Serializable]
	public abstract class esProcessFlowOverrideQuery : esDynamicQuery
	{
		#region Constructor
		public esProcessFlowOverrideQuery()
		{
            // forceDatabaseGroup is still 0 here, so the group 0 read-only name is used.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ProcessFlowOverride", "Constructor");
		}
        
        public void ReadWriteDb()
        {
            // Keeps the current group and switches only the connection kind, to SQL1.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ProcessFlowOverride", "ReadWriteDb");
        }
        
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ProcessFlowOverride", "ReadOnlyForceDb");
        }
        
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // Stores the group and also switches to the SQL1 name, so an earlier read-only choice
            // is replaced.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ProcessFlowOverride", "ForceDataBaseGroup");
        }
        
        public void ForceSQL1CAREWHENUSED()
        {
            // Uses group 0 whatever forceDatabaseGroup holds, and leaves that field unchanged.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ProcessFlowOverride", "ForceSQL1CAREWHENUSED");
        }
        
        /// <summary>
        /// Read by the collection's Load, which passes the group on to loaded entities.
        /// </summary>
        internal int forceDatabaseGroup;

		#endregion
		
		override protected IMetadata Meta
		{
			get { return ProcessFlowOverrideMetadata.Meta(); }
		}	
		
		public Int32 GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
			
			// CountAll is cleared after the scalar so this same query can still load rows; if
			// ExecuteScalar throws, it stays set.
			this.es.CountAll = true;
			// The cast unboxes, so the scalar must be a boxed Int32.
			Int32 val = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime dtEnd = DateTime.UtcNow;
            ProcessFlowOverride.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount,
                                                       val, this.es.LastQuery);
			
			return val;
		}				
		
		#region Explicit and Advanced Query Model
		
		#region Helper Properties

		public esQueryItem IdProcessFlowOverride
		{
			// Each getter returns a new esQueryItem bound to this query and typed with the
			// column's esSystemType; for example, IdClient is Int64 and ProcessFlowOverrideStatus
			// is Int32.
			get { return new esQueryItem(this, ProcessFlowOverrideMetadata.ColumnNames.IdProcessFlowOverride, esSystemType.Int64); }
		}	
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, ProcessFlowOverrideMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}	
		
		public esQueryItem ProcessFlowOverrideStatus
		{
			get { return new esQueryItem(this, ProcessFlowOverrideMetadata.ColumnNames.ProcessFlowOverrideStatus, esSystemType.Int32); }
		}	
		
		public esQueryItem ProcessFlowOverrideCreatedDate
		{
			get { return new esQueryItem(this, ProcessFlowOverrideMetadata.ColumnNames.ProcessFlowOverrideCreatedDate, esSystemType.DateTime); }
		}	
		
		public esQueryItem ProcessFlowOverrideCreatedIdUser
		{
			get { return new esQueryItem(this, ProcessFlowOverrideMetadata.ColumnNames.ProcessFlowOverrideCreatedIdUser, esSystemType.Int64); }
		}	
		
		public esQueryItem ProcessFlowOverrideTitle
		{
			get { return new esQueryItem(this, ProcessFlowOverrideMetadata.ColumnNames.ProcessFlowOverrideTitle, esSystemType.String); }
		}	
		
		public esQueryItem ProcessFlowOverrideDescription
		{
			get { return new esQueryItem(this, ProcessFlowOverrideMetadata.ColumnNames.ProcessFlowOverrideDescription, esSystemType.String); }
		}	
		
		public esQueryItem ProcessFlowOverrideFilter
		{
			get { return new esQueryItem(this, ProcessFlowOverrideMetadata.ColumnNames.ProcessFlowOverrideFilter, esSystemType.String); }
		}	
		
		public esQueryItem ProcessFlowOverrideEventType
		{
			get { return new esQueryItem(this, ProcessFlowOverrideMetadata.ColumnNames.ProcessFlowOverrideEventType, esSystemType.Int32); }
		}	
		
		public esQueryItem ProcessFlowOverrideNextStatus
		{
			get { return new esQueryItem(this, ProcessFlowOverrideMetadata.ColumnNames.ProcessFlowOverrideNextStatus, esSystemType.Int32); }
		}	
		
		#endregion
		
		#endregion
	}
}
