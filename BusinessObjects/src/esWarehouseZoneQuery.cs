/*
 * Base query type for WarehouseZone: it chooses which named SQL connection a query runs on and
 * exposes each table column as a typed esQueryItem for building filters. The connection name comes
 * from DataAccess.SessionData, keyed by a read-only or read-write role, a database group, the
 * entity name and the calling method. The constructor starts on the read-only role and the other
 * methods switch it, so the last one called wins. GetRecordCount runs the query as a count and
 * logs its timing.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseZoneQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to every connection lookup except ForceSQL1CAREWHENUSED; it stays
		/// 0 until ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esWarehouseZoneQuery() : base()
		{
			// Runs after the field initialisers, so the group used here is always 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "WarehouseZone", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseZone", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
	        this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "WarehouseZone", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Stores the group and also moves the query to the read-write role; call ReadOnlyForceDb
		/// afterwards to keep the new group on a read-only connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
	        this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseZone", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
	        // Passes group 0 instead of forceDatabaseGroup and leaves the stored group unchanged.
	        this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "WarehouseZone", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return WarehouseZoneMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Gets the Record Count for the query.
		/// </summary>
		public int GetRecordCount()
		{
            DateTime queryStart = DateTime.UtcNow;

            // CountAll turns the next execution into a row count, and the scalar result is cast to
            // int. The flag is cleared afterwards so that later loads of this same query return
            // rows again.
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            DateTime queryEnd = DateTime.UtcNow;
            // Logs the start and end times together with the SQL text of the count query.
            WarehouseZone.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
		}

		/// <summary>
		/// Each column getter returns a new esQueryItem tied to this query and typed for its
		/// column. These items are used in expressions such as query.IdWarehouseZone == 5 passed to
		/// Where.
		/// </summary>
		public esQueryItem IdWarehouseZone
		{
			get
			{
				return new esQueryItem(this, WarehouseZoneMetadata.ColumnNames.IdWarehouseZone, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, WarehouseZoneMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdWarehouse
		{
			get
			{
				return new esQueryItem(this, WarehouseZoneMetadata.ColumnNames.IdWarehouse, esSystemType.Int64);
			}
		} 
		
		public esQueryItem WarehouseZoneStatus
		{
			get
			{
				return new esQueryItem(this, WarehouseZoneMetadata.ColumnNames.WarehouseZoneStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem WarehouseZoneCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem WarehouseZoneCreatedDate
		{
			get
			{
				return new esQueryItem(this, WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem WarehouseZoneTitle
		{
			get
			{
				return new esQueryItem(this, WarehouseZoneMetadata.ColumnNames.WarehouseZoneTitle, esSystemType.String);
			}
		} 
		
		public esQueryItem WarehouseZoneMemo
		{
			get
			{
				return new esQueryItem(this, WarehouseZoneMetadata.ColumnNames.WarehouseZoneMemo, esSystemType.String);
			}
		} 
		
		public esQueryItem WarehouseZoneAisleList
		{
			get
			{
				return new esQueryItem(this, WarehouseZoneMetadata.ColumnNames.WarehouseZoneAisleList, esSystemType.String);
			}
		} 
		
		public esQueryItem WarehouseZoneMaxHeight
		{
			get
			{
				return new esQueryItem(this, WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxHeight, esSystemType.Int32);
			}
		} 
		
		public esQueryItem WarehouseZoneMaxPosition
		{
			get
			{
				return new esQueryItem(this, WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxPosition, esSystemType.Int32);
			}
		} 
		
		public esQueryItem WarehouseZoneDefaultIdWarehouseBinType
		{
			get
			{
				return new esQueryItem(this, WarehouseZoneMetadata.ColumnNames.WarehouseZoneDefaultIdWarehouseBinType, esSystemType.Int64);
			}
		} 
		
	}
}
