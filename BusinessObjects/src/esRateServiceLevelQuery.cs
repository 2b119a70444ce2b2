/*
 * Serves as the base for typed dynamic queries over RateServiceLevel: it chooses a named SQL
 * connection, exposes each column as a query item and counts rows while logging timing. A new
 * query starts on the read-only connection. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each overwrite the connection name, so the last of these called before
 * execution decides the connection. Column and table metadata come from the shared
 * RateServiceLevelMetadata instance.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceLevelQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to each connection lookup except ForceSQL1CAREWHENUSED; it stays 0
		/// until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;

		public esRateServiceLevelQuery()
		{
			// forceDatabaseGroup is still 0 here, since nothing can set it before the constructor
			// runs.
			this.es2.Connection.Name = (DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RateServiceLevel", "Constructor"));
		}

		public void ReadWriteDb()
		{
		    this.es2.Connection.Name = (DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceLevel", "ReadWriteDb"));
		}

		public void ReadOnlyForceDb()
		{
		    this.es2.Connection.Name = (DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RateServiceLevel", "ReadOnlyForceDb"));
		}

		/// <summary>
		/// Stores the group and also switches to the read-write connection; a later ReadOnlyForceDb
		/// call keeps the group but moves to the forced read-only connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		    forceDatabaseGroup = databaseGroupEnumVal;
		    this.es2.Connection.Name = (DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceLevel", "ForceDataBaseGroup"));
		}

		public void ForceSQL1CAREWHENUSED()
		{
		    // Passes group 0 whatever forceDatabaseGroup holds.
		    this.es2.Connection.Name = (DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0 , "RateServiceLevel", "ForceSQL1CAREWHENUSED"));
		}

		override protected IMetadata Meta
		{
			get { return RateServiceLevelMetadata.Meta(); }
		}

		public int GetRecordCount()
		{
                DateTime start = DateTime.UtcNow;
			// CountAll makes this execution return a row count instead of rows; it is cleared
			// afterwards so later executions of this query fetch rows again.
			this.es.CountAll = true;
			int toReturn = (int)ExecuteScalar();
			this.es.CountAll = false;

                DateTime end = DateTime.UtcNow;
                // Logs the start and end times, the count and the SQL text taken from LastQuery.
                RateServiceLevel.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, toReturn, this.es.LastQuery);

			return toReturn;
		}
		
		/// <summary>
		/// Each column property returns a new item bound to this query, carrying the column name
		/// from ColumnNames and its system type.
		/// </summary>
		public esQueryItem IdRateServiceLevel
		{
			get { return new esQueryItem(this, RateServiceLevelMetadata.ColumnNames.IdRateServiceLevel, esSystemType.Int64); }
		} 
		
		public esQueryItem IdRateSchedule
		{
			get { return new esQueryItem(this, RateServiceLevelMetadata.ColumnNames.IdRateSchedule, esSystemType.Int64); }
		} 
		
		public esQueryItem IdRate
		{
			get { return new esQueryItem(this, RateServiceLevelMetadata.ColumnNames.IdRate, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, RateServiceLevelMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem RateServiceLevelCreatedDate
		{
			get { return new esQueryItem(this, RateServiceLevelMetadata.ColumnNames.RateServiceLevelCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem RateServiceLevelCreatedIdUser
		{
			get { return new esQueryItem(this, RateServiceLevelMetadata.ColumnNames.RateServiceLevelCreatedIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem RateServiceLevelDefault
		{
			get { return new esQueryItem(this, RateServiceLevelMetadata.ColumnNames.RateServiceLevelDefault, esSystemType.Boolean); }
		} 
		
		public esQueryItem RateServiceLevelStatus
		{
			get { return new esQueryItem(this, RateServiceLevelMetadata.ColumnNames.RateServiceLevelStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem RateServiceLevelTitle
		{
			get { return new esQueryItem(this, RateServiceLevelMetadata.ColumnNames.RateServiceLevelTitle, esSystemType.String); }
		} 
		
	}
}
