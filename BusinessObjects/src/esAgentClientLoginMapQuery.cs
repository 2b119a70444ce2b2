/*
 * Query base for the AgentClientLoginMap table. Each column getter returns a new Int64 query item
 * bound to this query. The other methods switch the connection name among read-only, read-write
 * and forced read-only choices from DataAccess.SessionData for a database group. The constructor
 * starts on the read-only name with group 0, and each later call overwrites the name, so the last
 * call before execution wins.
 */
using System;
using EntitySpaces.Interfaces;
using BusinessObjects;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAgentClientLoginMapQuery : esDynamicQuery
	{
	    internal int forceDatabaseGroup;
		public esAgentClientLoginMapQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "AgentClientLoginMap", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AgentClientLoginMap", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "AgentClientLoginMap", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Switches to the read-write name for the new group. To read from a forced group, call
		/// this before ReadOnlyForceDb, because the reverse order ends on read-write.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AgentClientLoginMap", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Always uses group 0, whatever forceDatabaseGroup holds.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "AgentClientLoginMap", "ForceSQL1CAREWHENUSED");
		}
		
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			// CountAll is reset after the scalar runs, so the same query can then load rows.
			this.es.CountAll = true;
			int value = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime finish = DateTime.UtcNow;
			AgentClientLoginMap.LogDatabasePerformance(start, finish, DataAccess.QueryTypes.RecordCount, value, this.es.LastQuery); 
			return value;
		}
		
		protected override IMetadata Meta
		{
			get	{ return BusinessObjects.AgentClientLoginMapMetadata.Meta(); }
		}
		#region Query Logic
		
		#region IdAgentClientLoginMap
		public esQueryItem IdAgentClientLoginMap
		{
			get { return new esQueryItem(this, AgentClientLoginMapMetadata.ColumnNames.IdAgentClientLoginMap, esSystemType.Int64); }
		}

		#endregion
			
		#region IdAgentClientMap
		public esQueryItem IdAgentClientMap
		{
			get { return new esQueryItem(this, AgentClientLoginMapMetadata.ColumnNames.IdAgentClientMap, esSystemType.Int64); }
		}

		#endregion
			
		#region IdUserClient
		public esQueryItem IdUserClient
		{
			get { return new esQueryItem(this, AgentClientLoginMapMetadata.ColumnNames.IdUserClient, esSystemType.Int64); }
		}

		#endregion
		
		#endregion
	}
}
