/*
 * Builds dynamic queries over the WarehouseStockBin table, where each column property yields an
 * esQueryItem for use in Where and OrderBy. The constructor starts on the read-only SQL1RO
 * connection name. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each
 * resolve a name for a different connection kind, and the last one called decides the connection.
 * GetRecordCount runs a count on this query and logs how long it took.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseStockBinQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		public esWarehouseStockBinQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO,forceDatabaseGroup,"WarehouseStockBin","Constructor");
		}
	
		/// <summary>
		/// Group used by ReadWriteDb and ReadOnlyForceDb, and copied by the collection's Load; set
		/// it through ForceDataBaseGroup before calling those two.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"WarehouseStockBin","ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,forceDatabaseGroup,"WarehouseStockBin","ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Stores the group and also switches to the SQL1 kind. Call ReadOnlyForceDb afterwards to
		/// get the forced read-only kind for that group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = (int)databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"WarehouseStockBin","ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Always resolves with group 0, whatever forceDatabaseGroup holds.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,0,"WarehouseStockBin","ForceSQL1CAREWHENUSED");
		}
	
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return WarehouseStockBinMetadata.Meta();
			}
		}	
		
       	
		/// <summary>
		/// CountAll is on only around the scalar call and reset afterwards, so the same query can
		/// still load rows. If ExecuteScalar throws, CountAll is left set.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			this.es.CountAll = true;
			int val = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime end = DateTime.UtcNow;
			WarehouseStockBin.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, val, this.es.LastQuery);
			return val;
		}
		
		#region Parameters
		/// <summary>
		/// Each access creates a new item bound to this query, named and typed for the matching
		/// column.
		/// </summary>
		public esQueryItem IdWarehouseStockBin
		{
			get { return new esQueryItem(this, "IdWarehouseStockBin", esSystemType.Int64 ); }
		} 
		
		public esQueryItem IdWarehouseBin
		{
			get { return new esQueryItem(this, "IdWarehouseBin", esSystemType.Int64 ); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64 ); }
		} 
		
		public esQueryItem IdStockServiceItem
		{
			get { return new esQueryItem(this, "IdStockServiceItem", esSystemType.Int64 ); }
		} 
		
		public esQueryItem IdWarehouseInboundBatchSub
		{
			get { return new esQueryItem(this, "IdWarehouseInboundBatchSub", esSystemType.Int64 ); }
		} 
		
		public esQueryItem WarehouseStockBinStatus
		{
			get { return new esQueryItem(this, "WarehouseStockBinStatus", esSystemType.Int32 ); }
		} 
		
		public esQueryItem WarehouseStockBinCreatedDate
		{
			get { return new esQueryItem(this, "WarehouseStockBinCreatedDate", esSystemType.DateTime ); }
		} 
		
		public esQueryItem WarehouseStockBinCreatedBy
		{
			get { return new esQueryItem(this, "WarehouseStockBinCreatedBy", esSystemType.Int64 ); }
		} 
		
		public esQueryItem WarehouseStockBinLastPickDate
		{
			get { return new esQueryItem(this, "WarehouseStockBinLastPickDate", esSystemType.DateTime ); }
		} 
		
		public esQueryItem WarehouseStockBinUnitQuantity
		{
			get { return new esQueryItem(this, "WarehouseStockBinUnitQuantity", esSystemType.Decimal ); }
		} 
		
		#endregion
		
	    #region Helpers
	    #endregion
	}
}
