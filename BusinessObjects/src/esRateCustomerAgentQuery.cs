/*
 * Query builder for RateCustomerAgent that exposes each column as a typed esQueryItem and chooses
 * which SessionData connection name the query runs on. A new query starts on the read-only name
 * for group 0; ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each
 * replace that name, so whichever of them is called last before execution decides the connection.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateCustomerAgentQuery : esDynamicQuery
	{
		public esRateCustomerAgentQuery()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RateCustomerAgent", "Constructor");
		}

		public void ReadWriteDb()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateCustomerAgent", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RateCustomerAgent", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and also switches to the read-write name, so calling it after
		/// ReadOnlyForceDb undoes the read-only choice; calling ReadOnlyForceDb afterwards keeps
		/// the stored group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateCustomerAgent", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Uses group 0 whatever forceDatabaseGroup holds, and leaves that field unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "RateCustomerAgent", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get { return RateCustomerAgentMetadata.Meta(); }
		}

		/// <summary>
		/// CountAll is reset after the scalar so the same query can later load rows; if
		/// ExecuteScalar throws, CountAll stays true.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			base.es.CountAll = true;
			int count = (int) ExecuteScalar();
			base.es.CountAll = false;
			DateTime end = DateTime.UtcNow;
			RateCustomerAgent.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, base.es.LastQuery);
			return count;
		}

		#region QueryItemFromName

		/// <summary>
		/// Each access returns a new esQueryItem bound to this query and typed to match the column
		/// metadata.
		/// </summary>
		public esQueryItem IdRateCustomerAgent
		{
			get { return new esQueryItem(this, RateCustomerAgentMetadata.ColumnNames.IdRateCustomerAgent, esSystemType.Int64); }
		}

		public esQueryItem RateCustomerAgentStatus
		{
			get { return new esQueryItem(this, RateCustomerAgentMetadata.ColumnNames.RateCustomerAgentStatus, esSystemType.Int32); }
		}

		public esQueryItem CustomerAgentIdClient
		{
			get { return new esQueryItem(this, RateCustomerAgentMetadata.ColumnNames.CustomerAgentIdClient, esSystemType.Int64); }
		}

		public esQueryItem CustomerAgentLimit
		{
			get { return new esQueryItem(this, RateCustomerAgentMetadata.ColumnNames.CustomerAgentLimit, esSystemType.Int32); }
		}

		public esQueryItem IdRate
		{
			get { return new esQueryItem(this, RateCustomerAgentMetadata.ColumnNames.IdRate, esSystemType.Int64); }
		}

		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, RateCustomerAgentMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}

		#endregion

		internal int forceDatabaseGroup;
	}

}
