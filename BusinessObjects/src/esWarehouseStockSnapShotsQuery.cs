/*
 * Builds queries on the WarehouseStockSnapShots table by exposing its columns as query items, and
 * chooses which database connection the query runs on. A new query starts on the read-only
 * connection name. ReadWriteDb, ReadOnlyForceDb and ForceDataBaseGroup switch the connection name
 * through SessionData, and ForceSQL1CAREWHENUSED does the same with a fixed group. GetRecordCount
 * turns the query into a count and logs its timing.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseStockSnapShotsQuery : esDynamicQuery
	{
		/// <summary>
		/// Defaults to zero. It is read by every connection switch below, so set it through
		/// ForceDataBaseGroup before calling ReadWriteDb or ReadOnlyForceDb.
		/// </summary>
		internal int forceDatabaseGroup;

		public esWarehouseStockSnapShotsQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "WarehouseStockSnapShots", "Constructor");
		}

			public void ReadWriteDb()
			{
				this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockSnapShots", "ReadWriteDb");
			}
			
			public void ReadOnlyForceDb()
			{
				this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "WarehouseStockSnapShots", "ReadOnlyForceDb");
			}

			public void ForceDataBaseGroup(int databaseGroupEnumVal)
			{
				forceDatabaseGroup = databaseGroupEnumVal;
				// Setting a group also moves the query onto the read-write SQL1 name, dropping any
				// read-only choice made earlier.
				this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockSnapShots", "ForceDataBaseGroup");
			}

			public void ForceSQL1CAREWHENUSED()
			{
				// Passes group 0 whatever forceDatabaseGroup holds, and leaves the field itself
				// unchanged.
				this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "WarehouseStockSnapShots", "ForceSQL1CAREWHENUSED");
			}
		

		override protected IMetadata Meta
		{
			get
			{
				return WarehouseStockSnapShotsMetadata.Meta();
			}
		}	
		
		#region GetRecordCount

		public int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
			
			// CountAll makes ExecuteScalar return a row count for the current conditions, not
			// rows.
			this.es.CountAll = true;

			int count = (int)this.ExecuteScalar();

			// Turned off again so that a later Load on this same query returns rows, not a count.
			this.es.CountAll = false;
			
			DateTime dtEnd = DateTime.UtcNow;
			WarehouseStockSnapShots.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		
		#endregion	

		public esQueryItem IdWarehouseStockSnapShots
		{
			// Each access builds a new item bound to this query and to the column's type, so items
			// can be used in Where and OrderBy.
			get { return new esQueryItem(this, "IdWarehouseStockSnapShots", esSystemType.Int64); }
		} 

		public esQueryItem IdWarehouseStock
		{
			get { return new esQueryItem(this, "IdWarehouseStock", esSystemType.Int64); }
		} 

		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		} 

		public esQueryItem WarehouseStockSnapShotDate
		{
			get { return new esQueryItem(this, "WarehouseStockSnapShotDate", esSystemType.DateTime); }
		} 

		public esQueryItem WarehouseStockSnapShotStatus
		{
			get { return new esQueryItem(this, "WarehouseStockSnapShotStatus", esSystemType.Int32); }
		} 

		public esQueryItem IdStockServiceItem
		{
			get { return new esQueryItem(this, "IdStockServiceItem", esSystemType.Int64); }
		} 

		public esQueryItem WarehouseStockSnapShotLevelFullLocations
		{
			get { return new esQueryItem(this, "WarehouseStockSnapShotLevelFullLocations", esSystemType.Int32); }
		} 

		public esQueryItem WarehouseStockSnapShotLevelFullItems
		{
			get { return new esQueryItem(this, "WarehouseStockSnapShotLevelFullItems", esSystemType.Decimal); }
		} 

		public esQueryItem WarehouseStockSnapShotLevelOpenUnits
		{
			get { return new esQueryItem(this, "WarehouseStockSnapShotLevelOpenUnits", esSystemType.Decimal); }
		}
	}
}
