using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base dynamic query for OrderAgentMap. By default it reads from the SQL1RO read-only
	/// connection.
	/// </summary>
	[Serializable]
	abstract public class esOrderAgentMapQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		public esOrderAgentMapQuery()
		{
			// forceDatabaseGroup is zero at this point, so the read-only connection is for the
			// default group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "OrderAgentMap", "Constructor");
		}
		
		internal int forceDatabaseGroup;
		
		// This causes this object to use the ReadWrite connection even if the
		// qry is SELECT. It is used to select from the SQL1 instance of the database
		// even when SQL1 is the read only database.
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "ReadWriteDb");
		}
		
		// This causes this object to use the ReadOnly connection even if the
		// connection is configured to use ReadWrite. SQL2 is always ReadOnly so
		// SQL2 instance will be unaffected. It is used to select from the
		// SQL1 instance of the database when SQL1 is the read only database.
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "OrderAgentMap", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Sets the group and also switches to the SQL1 read-write connection. Calling
		/// ReadOnlyForceDb afterwards restores a read-only route for that group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Uses the forced read-only connection with group 0, ignoring any group set before on this
		/// query.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "OrderAgentMap", "ForceSQL1CAREWHENUSED");
		}
		
		protected override IMetadata Meta
		{
			get { return OrderAgentMapMetadata.Meta(); }
		}

		/// <summary>
		/// Counts the rows matching the current where clause. CountAll is reset afterwards so the
		/// same query can still be loaded as rows.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime stop = DateTime.UtcNow;
			OrderAgentMap.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		
		#region Properties
		
		public esQueryItem IdOrderAgentMap
		{
			get { return new esQueryItem(this, "IdOrderAgentMap", esSystemType.Int64); }
		}
		
		public esQueryItem ParentIdOrder
		{
			get { return new esQueryItem(this, "ParentIdOrder", esSystemType.Int64); }
		}
		
		public esQueryItem ChildIdOrder
		{
			get { return new esQueryItem(this, "ChildIdOrder", esSystemType.Int64); }
		}
		
		public esQueryItem OrderAgentMapStatus
		{
			get { return new esQueryItem(this, "OrderAgentMapStatus", esSystemType.Int32); }
		}
		
		public esQueryItem OrderAgentMapCreated
		{
			get { return new esQueryItem(this, "OrderAgentMapCreated", esSystemType.DateTime); }
		}
		
		public esQueryItem OrderAgentMapIdUser
		{
			get { return new esQueryItem(this, "OrderAgentMapIdUser", esSystemType.Int64); }
		}
		
		public esQueryItem AgentIdClient
		{
			get { return new esQueryItem(this, "AgentIdClient", esSystemType.Int64); }
		}
		
		public esQueryItem IdClientParent
		{
			get { return new esQueryItem(this, "IdClientParent", esSystemType.Int64); }
		}
		
		public esQueryItem CustomerIdClient
		{
			get { return new esQueryItem(this, "CustomerIdClient", esSystemType.Int64); }
		}
		
		public esQueryItem IdClientChild
		{
			get { return new esQueryItem(this, "IdClientChild", esSystemType.Int64); }
		}
		
		public esQueryItem OrderExportCheckRequired
		{
			get { return new esQueryItem(this, "OrderExportCheckRequired", esSystemType.Boolean); }
		}
		#endregion

	}
}
