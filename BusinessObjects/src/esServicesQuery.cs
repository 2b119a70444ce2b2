/*
 * Builds and runs queries against the Services table, choosing a connection name through
 * GetSqlConnName. A new query starts on SQL1RO with group 0. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite that name, so the last one called
 * wins. The column properties return esQueryItem objects used to build conditions and ordering.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esServicesQuery : esDynamicQuery
	{
		/// <summary>
		/// Kept so that ReadWriteDb and ReadOnlyForceDb reuse a forced group. Call
		/// ForceDataBaseGroup before them, since it also sets the SQL1 name.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esServicesQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "Services", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Services", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "Services", "ReadOnlyForceDb");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Services", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Always passes group 0, whatever forceDatabaseGroup holds, and leaves that field
			// unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Services", "ForceSQL1CAREWHENUSED");
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return ServicesMetadata.Meta();
			}
		}

		public int GetRecordCount()
		{
			DateTime t1 = DateTime.UtcNow;
			// CountAll is switched off again afterwards so the same query can still load rows; if
			// ExecuteScalar throws, it stays on.
			es.CountAll = true;

			int count = (int)this.ExecuteScalar();

			es.CountAll = false;
			DateTime t2 = DateTime.UtcNow;
			Services.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.RecordCount, count, es.LastQuery);
			return count;
		}

		#region Query Columns
		
		public esQueryItem IdServices
		{
			get
			{
				// Each access returns a new item bound to this query and typed Int64, for use in
				// Where and OrderBy.
				return new esQueryItem(this, ServicesMetadata.ColumnNames.IdServices, esSystemType.Int64);
			}
		}
		
		public esQueryItem ServiceName
		{
			get
			{
				return new esQueryItem(this, ServicesMetadata.ColumnNames.ServiceName, esSystemType.String);
			}
		}
		
		public esQueryItem ServiceDescription
		{
			get
			{
				return new esQueryItem(this, ServicesMetadata.ColumnNames.ServiceDescription, esSystemType.String);
			}
		}
		
		public esQueryItem ServicesCreatedDateTime
		{
			get
			{
				return new esQueryItem(this, ServicesMetadata.ColumnNames.ServicesCreatedDateTime, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ServicesNextRunDateTime
		{
			get
			{
				return new esQueryItem(this, ServicesMetadata.ColumnNames.ServicesNextRunDateTime, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ServicesLastRunDateTime
		{
			get
			{
				return new esQueryItem(this, ServicesMetadata.ColumnNames.ServicesLastRunDateTime, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ServiceStatus
		{
			get
			{
				return new esQueryItem(this, ServicesMetadata.ColumnNames.ServiceStatus, esSystemType.String);
			}
		} 
		
		public esQueryItem ServicesHeartBeatDateTime
		{
			get
			{
				return new esQueryItem(this, ServicesMetadata.ColumnNames.ServicesHeartBeatDateTime, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ServicePriority
		{
			get
			{
				return new esQueryItem(this, ServicesMetadata.ColumnNames.ServicePriority, esSystemType.Int32);
			}
		}
		
		public esQueryItem ServiceRunOnServer
		{
			get
			{
				return new esQueryItem(this, ServicesMetadata.ColumnNames.ServiceRunOnServer, esSystemType.String);
			}
		}
		#endregion
		
	}
}
