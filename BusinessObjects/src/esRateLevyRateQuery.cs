/*
 * Builds queries over RateLevyRate rows, exposing each column as an esQueryItem for where and
 * order-by expressions. The connection name starts on the read-only SQL1RO group. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup or ForceSQL1CAREWHENUSED switch it, each resolving a name
 * from DataAccess.SessionData, and they must run before the query executes. GetRecordCount runs a
 * count and logs its timing.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateLevyRateQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used in every name resolution here except ForceSQL1CAREWHENUSED, which always
		/// passes 0. The collection reads it after a load.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esRateLevyRateQuery() 
		{
			// forceDatabaseGroup is still 0 here, so new queries start on the read-only SQL1RO
			// name with group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RateLevyRate", "Constructor");
		}


		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateLevyRate", "ReadWriteDb");
		}


		/// <summary>
		/// Custom Database Selection.  Cannot call this method after a Query has executed. ReadOnlyForceDb test.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RateLevyRate", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Force Data Base Group
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Besides storing the group, this moves the query onto the read-write SQL1 name,
			// replacing any earlier read-only choice.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateLevyRate", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Custom Database Selection.  Cannot call this method after a Query has executed. RO Properties override Collection Property.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Ignores forceDatabaseGroup and resolves the forced read-only name for group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "RateLevyRate", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get
			{
				return RateLevyRateMetadata.Meta();
			}
		}

		/// <summary>
		/// Returns only the CountAll column. Query is run with CountAll set to true.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			// CountAll makes the query return a single count. It is reset afterwards so a later
			// Load on this query returns rows again.
			this.es.CountAll = true;
			int val = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime end = DateTime.UtcNow;
			BusinessObjects.RateLevyRate.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, val, this.es.LastQuery);

			return val;
		}


		public esQueryItem IdRateLevyRate
		{
			get
			{
				// Each access builds a new item bound to this query, column and type. A comparison
				// such as IdRateLevyRate == id therefore adds a condition to this query.
				return new esQueryItem(this, RateLevyRateMetadata.ColumnNames.IdRateLevyRate, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdRateLevy
		{
			get
			{
				return new esQueryItem(this, RateLevyRateMetadata.ColumnNames.IdRateLevy, esSystemType.Int64);
			}
		}
		
		public esQueryItem RateLevyRateCreatedDate
		{
			get
			{
				return new esQueryItem(this, RateLevyRateMetadata.ColumnNames.RateLevyRateCreatedDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem RateLevyRateCreatedByIdUser
		{
			get
			{
				return new esQueryItem(this, RateLevyRateMetadata.ColumnNames.RateLevyRateCreatedByIdUser, esSystemType.Int64);
			}
		}
		
		public esQueryItem RateLevyRateStatus
		{
			get
			{
				return new esQueryItem(this, RateLevyRateMetadata.ColumnNames.RateLevyRateStatus, esSystemType.Int32);
			}
		}
		
		public esQueryItem RateLevyRate
		{
			get
			{
				return new esQueryItem(this, RateLevyRateMetadata.ColumnNames.RateLevyRate, esSystemType.Decimal);
			}
		}
		
		public esQueryItem RateLevyRateStartDate
		{
			get
			{
				return new esQueryItem(this, RateLevyRateMetadata.ColumnNames.RateLevyRateStartDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem RateLevyRateEndDate
		{
			get
			{
				return new esQueryItem(this, RateLevyRateMetadata.ColumnNames.RateLevyRateEndDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, RateLevyRateMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		}
		
		public esQueryItem RateLevyRateType
		{
			get
			{
				return new esQueryItem(this, RateLevyRateMetadata.ColumnNames.RateLevyRateType, esSystemType.Int32);
			}
		}

	}
}
