/*
 * Provides the typed dynamic query base for the WarehouseStockMovementBatch table. Each column is
 * exposed as an esQueryItem for building Where clauses. Each query picks its connection name from
 * DataAccess.SessionData. It starts on the SQL1RO name, and ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite that name. Whichever of these
 * methods is called last decides the connection. GetRecordCount runs a COUNT query and logs its
 * timing.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseStockMovementBatchQuery : esDynamicQuery
	{
		public esWarehouseStockMovementBatchQuery()
		{

			// forceDatabaseGroup is still 0 here, so a new query targets the SQL1RO name for group
			// 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "WarehouseStockMovementBatch", "Constructor");

		}	
	
		public void ReadWriteDb()
		{

			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockMovementBatch", "ReadWriteDb");

		}
		
		public void ReadOnlyForceDb()
		{

			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "WarehouseStockMovementBatch", "ReadOnlyForceDb");

		}
		
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Setting the group also switches the connection to SQL1. To read through the forced group
		/// with read-only forcing, call ReadOnlyForceDb after this method.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
				
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockMovementBatch", "ForceDataBaseGroup");
				
		}

		public void ForceSQL1CAREWHENUSED()
		{

			// Uses group 0 whatever forceDatabaseGroup holds.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "WarehouseStockMovementBatch", "ForceSQL1CAREWHENUSED");

		}
		

		#region Metadata	
		
		override protected IMetadata Meta
		{
			get
			{
				return WarehouseStockMovementBatchMetadata.Meta();
			}
		}
		#endregion

		#region QueryItemFromName

		/// <summary>
		/// A new query item is built on each access and bound to this query and its column name.
		/// </summary>
		public esQueryItem IdWarehouseStockMovementBatch
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementBatchMetadata.ColumnNames.IdWarehouseStockMovementBatch, esSystemType.Int64);
			}
		}

		public esQueryItem IdWarehouse
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementBatchMetadata.ColumnNames.IdWarehouse, esSystemType.Int64);
			}
		}

		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementBatchMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		}

		public esQueryItem WarehouseStockMovementBatchBarcode
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchBarcode, esSystemType.String);
			}
		}

		public esQueryItem WarehouseStockMovementBatchCreatedDate
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchCreatedDate, esSystemType.DateTime);
			}
		}

		public esQueryItem WarehouseStockMovementBatchCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchCreatedIdUser, esSystemType.Int64);
			}
		}

		#endregion

		#region Extended Methods

		/// <summary>
		/// Issues a SELECT COUNT(*) query to the database,
		/// and returns the record count.
		/// </summary>
		public int GetRecordCount()
		{
			// CountAll is turned on only around ExecuteScalar and turned off again afterwards, so
			// later loads on this query return rows, not a count. The count is also logged as the
			// row total.
			DateTime dtStart = DateTime.UtcNow;
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
	        DateTime dtStop = DateTime.UtcNow;

			BusinessObjects.WarehouseStockMovementBatch.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		#endregion
	}
}
