/*
 * Typed query over the same table, meant to be subclassed, with one esQueryItem per column for
 * building filters and selections. The constructor routes the query to a read-only connection, and
 * the routing methods swap the connection name; each call overwrites the last, so the last one
 * made before running the query wins. Column metadata comes from the shared AgentClientMapMetadata
 * instance. GetRecordCount runs the current query as a count and logs how long it took.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAgentClientMapQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; stays 0 unless ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esAgentClientMapQuery()
		{
			// The field initializer has already run, so the group here is always 0.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO,   forceDatabaseGroup,  "AgentClientMap", "Constructor");
		}

		#region MasterConnectionCode
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,   forceDatabaseGroup,  "AgentClientMap", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force,  forceDatabaseGroup, "AgentClientMap", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group for later routing calls and switches to the read-write connection for
		/// that group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AgentClientMap", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 directly and ignores any group stored by ForceDataBaseGroup.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force,  0, "AgentClientMap", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return AgentClientMapMetadata.Meta();
			}
		}
		#endregion

		#region Functions & GetRecordCount
		/// <summary>
		/// Turns on CountAll so ExecuteScalar returns a row count, then turns it off so the query
		/// can be run again for rows. The start and end times, the count and the last SQL text go
		/// to LogDatabasePerformance.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime mod1 = DateTime.UtcNow;
			// set the count to true
			this.es.CountAll = true;
			int records = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime mod2 = DateTime.UtcNow;
            AgentClientMap.LogDatabasePerformance(mod1, mod2, QueryTypes.RecordCount, records, this.es.LastQuery);
			return records;
		}
		#endregion

		#region Query Logic
		
		#region IdAgentClientMap
		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query; the column name and type match
		/// the metadata entry of the same name.
		/// </summary>
		public esQueryItem IdAgentClientMap
		{
			get
			{
                return new esQueryItem(this, "IdAgentClientMap", esSystemType.Int64);
			}
		}
		#endregion
		
		#region AgentIdClient
		public esQueryItem AgentIdClient
		{
			get
			{
                return new esQueryItem(this, "AgentIdClient", esSystemType.Int64);
			}
		}
		#endregion
		
		#region IdClient
		public esQueryItem IdClient
		{
			get
			{
                return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		}
		#endregion
		
		#region Status
		public esQueryItem Status
		{
			get
			{
                return new esQueryItem(this, "Status", esSystemType.Int32);
			}
		}
		#endregion
		
		#region AgentClientMapCreatedDate
		public esQueryItem AgentClientMapCreatedDate
		{
			get
			{
                return new esQueryItem(this, "AgentClientMapCreatedDate", esSystemType.DateTime);
			}
		}
		#endregion
		
		#region AgentClientMapCreatedIdUser
		public esQueryItem AgentClientMapCreatedIdUser
		{
			get
			{
                return new esQueryItem(this, "AgentClientMapCreatedIdUser", esSystemType.Int64);
			}
		}
		#endregion
		
		#region AgentLinkDortanixIdClient
		public esQueryItem AgentLinkDortanixIdClient
		{
			get
			{
                return new esQueryItem(this, "AgentLinkDortanixIdClient", esSystemType.Int64);
			}
		}
		#endregion
		
		#region AgentLinkDortanixUseTheirTransitTimes
		public esQueryItem AgentLinkDortanixUseTheirTransitTimes
		{
			get
			{
                return new esQueryItem(this, "AgentLinkDortanixUseTheirTransitTimes", esSystemType.Boolean);
			}
		}
		#endregion
		
		#endregion
	}
}
