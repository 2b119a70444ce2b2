/*
 * Base query type for the ConsignmentAgentMap table. It picks the named SQL connection the query
 * runs on and exposes one query item per column for building filters and selections. A new query
 * starts on the read-only connection (SQL1RO). ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup
 * and ForceSQL1CAREWHENUSED each overwrite the connection name, so the last one called wins.
 * Column metadata comes from the shared ConsignmentAgentMapMetadata instance, and GetRecordCount
 * runs a count query and logs its timing.
 */
using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;


using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentAgentMapQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		/// <summary>
		/// forceDatabaseGroup is still 0 at this point, so every new query starts on SQL1RO with
		/// group 0.
		/// </summary>
		public esConsignmentAgentMapQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO, forceDatabaseGroup,
				"ConsignmentAgentMap", "Constructor");
		}

		/// <summary>
		/// Switches to SQL1 using the stored group; call ForceDataBaseGroup first if a specific
		/// group is wanted.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup,
				"ConsignmentAgentMap", "ReadWriteDb");
		}

		/// <summary>
		/// Switches to SQL1RO_Force using the stored group, so calling this after
		/// ForceDataBaseGroup keeps that group while moving off SQL1.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup,
				"ConsignmentAgentMap", "ReadOnlyForceDb");
		}


		
		/// <summary>
		/// Stores the group and then selects SQL1, so this also switches the query to the
		/// read-write connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup,
				"ConsignmentAgentMap", "ForceDataBaseGroup");
		}
		
		
		/// <summary>
		/// Passes group 0 literally, ignoring any group stored by ForceDataBaseGroup, and leaves
		/// forceDatabaseGroup unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, 0,
				"ConsignmentAgentMap", "ForceSQL1CAREWHENUSED");
		}

		/// <summary>
		/// Returns the shared metadata instance, so every query of this type sees the same column
		/// definitions.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ConsignmentAgentMapMetadata.Meta(); }
		}
		
		/// <summary>
		/// Setting CountAll makes ExecuteScalar return a row count. It is reset afterward so the
		/// same query object can be executed normally again.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime _queryStart = DateTime.UtcNow;
			this.es.CountAll = true;
			
			int count = (int) this.ExecuteScalar();

			// Not reached if ExecuteScalar throws; in that case CountAll stays set and nothing is
			// logged.
			this.es.CountAll = false;
			DateTime _queryStop = DateTime.UtcNow;
			// Both times are UTC and cover only the count query; LastQuery supplies the SQL text
			// that was run.
			ConsignmentAgentMap.LogDatabasePerformance(_queryStart, _queryStop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}

		
		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query, with the column name from
		/// ConsignmentAgentMapMetadata.ColumnNames and the matching esSystemType; every column
		/// below follows the same pattern.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdConsignmentAgentMap
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.IdConsignmentAgentMap, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ParentIdConsignment
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.ParentIdConsignment, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ChildIdConsignment
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.ChildIdConsignment, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ConsignmentAgentMapStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapStatus, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ConsignmentAgentMapCreated
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapCreated, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ConsignmentAgentMapIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapIdUser, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem AgentIdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.AgentIdClient, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ConsignmentAgentMapPickupReq
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapPickupReq, EntitySpaces.DynamicQuery.esSystemType.Boolean);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClientParent
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.IdClientParent, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem CustomerIdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.CustomerIdClient, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClientChild
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.IdClientChild, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ConsignmentExportCheckRequired
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.ConsignmentExportCheckRequired, EntitySpaces.DynamicQuery.esSystemType.Boolean);
			}
		}
		
		/// <summary>
		/// Typed String, matching the varchar column limited to 500 characters in the metadata.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetTempComment
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentAgentMapMetadata.ColumnNames.RunsheetTempComment, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
	}
}
