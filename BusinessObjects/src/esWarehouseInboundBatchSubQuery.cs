/*
 * Builds dynamic queries over WarehouseInboundBatchSub and chooses which named connection they run
 * on. The constructor starts with the SQL1RO selector. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite the connection name, so the last
 * call wins. The column properties hand out esQueryItem objects that callers combine in Where and
 * OrderBy, and GetRecordCount runs the same query as a count.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esWarehouseInboundBatchSubQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used by every connection-name lookup except ForceSQL1CAREWHENUSED, which passes 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esWarehouseInboundBatchSubQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "WarehouseInboundBatchSub", "Constructor");
		}

		/// <summary>
		/// Reads forceDatabaseGroup, so call ForceDataBaseGroup first, as the entity's
		/// LoadByPrimaryKeyDynamic does.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseInboundBatchSub", "ReadWriteDb");
		}
        
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "WarehouseInboundBatchSub", "ReadOnlyForceDb");
        }

		/// <summary>
		/// Also switches to the SQL1 selector, which undoes an earlier ReadOnlyForceDb.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatchSub", "ForceDataBaseGroup");
		}
		
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "WarehouseInboundBatchSub", "ForceSQL1CAREWHENUSED");
        }

		#region Protected Read-Only Properties
		
		protected override IMetadata Meta
		{
			get
			{
				return WarehouseInboundBatchSubMetadata.Meta();
			}
		}
		#endregion

		#region GetRecordCount
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			// CountAll is reset after the scalar call so the query can still load rows. If
			// ExecuteScalar throws, CountAll stays set.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime stop = DateTime.UtcNow;
			WarehouseInboundBatchSub.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		#endregion

		#region esQueryItem Members

			
		/// <summary>
		/// Maps to WarehouseInboundBatchSub.IdWarehouseInboundBatchSub
		/// </summary>
		public esQueryItem IdWarehouseInboundBatchSub
		{
			get
			{
				// Returns a new item on each access, bound to this query, for use such as
				// query.Where(query.IdWarehouseInboundBatchSub == id).
				return new esQueryItem(this, WarehouseInboundBatchSubMetadata.ColumnNames.IdWarehouseInboundBatchSub, esSystemType.Int64);
			}
		} 
			
		/// <summary>
		/// Maps to WarehouseInboundBatchSub.WarehouseBatchSubBarcode
		/// </summary>
		public esQueryItem WarehouseBatchSubBarcode
		{
			get
			{
				return new esQueryItem(this, WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubBarcode, esSystemType.String);
			}
		} 
			
		/// <summary>
		/// Maps to WarehouseInboundBatchSub.IdWarehouseInboundBatch
		/// </summary>
		public esQueryItem IdWarehouseInboundBatch
		{
			get
			{
				return new esQueryItem(this, WarehouseInboundBatchSubMetadata.ColumnNames.IdWarehouseInboundBatch, esSystemType.Int64);
			}
		} 
			
		/// <summary>
		/// Maps to WarehouseInboundBatchSub.WarehouseBatchSubOriginalQuantity
		/// </summary>
		public esQueryItem WarehouseBatchSubOriginalQuantity
		{
			get
			{
				return new esQueryItem(this, WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubOriginalQuantity, esSystemType.Decimal);
			}
		} 
		
		#endregion
	
	}
}
