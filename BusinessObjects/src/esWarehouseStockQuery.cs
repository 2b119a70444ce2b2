/*
 * Query type for the WarehouseStock table; each column property returns a new query item bound to
 * this query, typed to match the shared metadata, for building Where and OrderBy clauses. The
 * connection name comes from DataAccess.SessionData: a new query starts on the SQL1RO name with
 * database group 0, and the switching methods replace it with the SQL1 or SQL1RO_Force name.
 * forceDatabaseGroup is internal so that the collection's Load can read it and pass it on to the
 * loaded entities.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
 
namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseStockQuery : esDynamicQuery
	{
		/// <summary>
		/// 0 means no forced group. ForceDataBaseGroup sets it, and ReadWriteDb and ReadOnlyForceDb
		/// reuse it when they rebuild the connection name.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esWarehouseStockQuery()
		{
			// Field initializers run before this body, so the group passed here is always 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "WarehouseStock", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseStock", "ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "WarehouseStock", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Stores the group and also moves the query to the SQL1 name. A query forced to a group
		/// after ReadOnlyForceDb therefore ends on SQL1, so the order of these calls matters.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseStock", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 regardless of the value stored in forceDatabaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "WarehouseStock", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return WarehouseStockMetadata.Meta();
			}
		}
		
		#region GetRecordCount - Row Count
		/// <summary>
		/// Gets the total row count
		/// </summary>
		/// <returns>the total row count</returns>
		public int GetRecordCount()
		{
			DateTime queryStart = System.DateTime.UtcNow;
    		
			// CountAll turns the next execution into a row count. It is reset afterwards so that a
			// later Load on the same query returns rows again.
			this.es.CountAll = true;
			int count = (int)base.ExecuteScalar();
			this.es.CountAll = false;
		    DateTime queryEnd = System.DateTime.UtcNow;
		
			WarehouseStock.LogDatabasePerformance(queryStart, queryEnd, (DataAccess.QueryTypes.RecordCount), count, this.es.LastQuery);
			return count;
		}
		#endregion

		
		
		public esQueryItem IdWarehouseStock
		{
			// Each access creates a new item bound to this query, and its esSystemType matches the
			// column's type in the metadata.
			get { return new esQueryItem(this, WarehouseStockMetadata.ColumnNames.IdWarehouseStock, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, WarehouseStockMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem IdWarehouse
		{
			get { return new esQueryItem(this, WarehouseStockMetadata.ColumnNames.IdWarehouse, esSystemType.Int64); }
		} 
		
		public esQueryItem IdStockServiceItem
		{
			get { return new esQueryItem(this, WarehouseStockMetadata.ColumnNames.IdStockServiceItem, esSystemType.Int64); }
		} 
		
		public esQueryItem WarehouseStockStatus
		{
			get { return new esQueryItem(this, WarehouseStockMetadata.ColumnNames.WarehouseStockStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem WarehouseStockCreatedDate
		{
			get { return new esQueryItem(this, WarehouseStockMetadata.ColumnNames.WarehouseStockCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem WarehouseStockCreatedByIdUser
		{
			get { return new esQueryItem(this, WarehouseStockMetadata.ColumnNames.WarehouseStockCreatedByIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem WarehouseStockOnShelfQty
		{
			get { return new esQueryItem(this, WarehouseStockMetadata.ColumnNames.WarehouseStockOnShelfQty, esSystemType.Decimal); }
		} 
		
		public esQueryItem WarehouseStockCommitedQty
		{
			get { return new esQueryItem(this, WarehouseStockMetadata.ColumnNames.WarehouseStockCommitedQty, esSystemType.Decimal); }
		} 
		
		public esQueryItem WarehouseStockOnHoldQty
		{
			get { return new esQueryItem(this, WarehouseStockMetadata.ColumnNames.WarehouseStockOnHoldQty, esSystemType.Decimal); }
		} 
		
		public esQueryItem WarehouseStockOnOrderQty
		{
			get { return new esQueryItem(this, WarehouseStockMetadata.ColumnNames.WarehouseStockOnOrderQty, esSystemType.Decimal); }
		} 
		
	}
}
