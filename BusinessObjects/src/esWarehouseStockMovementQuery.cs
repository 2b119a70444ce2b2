/*
 * Base query for the WarehouseStockMovement table. It exposes one esQueryItem per column for
 * building conditions and chooses its connection name from SessionData. The constructor starts on
 * the read-only SQL1RO connection. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each replace that name, so the last one called decides the connection. The
 * collection's Load reads forceDatabaseGroup and copies it to the loaded entities.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseStockMovementQuery : esDynamicQuery
	{
		/// <summary>
		/// forceDatabaseGroup is still 0 here, because field initializers run before this body.
		/// </summary>
		public esWarehouseStockMovementQuery()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "WarehouseStockMovement", "Constructor");
		}
		
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseStockMovement", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "WarehouseStockMovement", "ReadOnlyForceDb");
        }
        
        /// <summary>
        /// Only ForceDataBaseGroup sets this field. ReadWriteDb and ReadOnlyForceDb pass its
        /// current value, ForceSQL1CAREWHENUSED passes 0, and none of them change it.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// Also moves the query to the SQL1 connection, replacing any read-only choice made
        /// earlier.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseStockMovement", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Passes group 0 regardless of forceDatabaseGroup and leaves that field unchanged.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "WarehouseStockMovement", "ForceSQL1CAREWHENUSED");
        }

		protected override IMetadata Meta
		{
			get
			{
				return WarehouseStockMovementMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Turns CountAll on for one scalar execution and then off again, so the same query can
		/// still load rows afterwards. If ExecuteScalar throws, CountAll stays on.
		/// </summary>
		public int GetRecordCount()
        {
            DateTime start = DateTime.UtcNow;

            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            DateTime end = DateTime.UtcNow;
            WarehouseStockMovement.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
            
            return count;
        }
		 
		/// <summary>
		/// Each getter returns a new item bound to this query; its column name and system type must
		/// agree with the metadata constructor.
		/// </summary>
		public esQueryItem IdWarehouseStockMovement
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockMovement, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdWarehouseStockMovementBatch
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockMovementBatch, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdStockServiceItem
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.IdStockServiceItem, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdOrder
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.IdOrder, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdWarehouseStockBinFrom
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockBinFrom, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdWarehouseStockBinTo
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockBinTo, esSystemType.Int64);
			}
		} 
		
		public esQueryItem WarehouseStockMovementCreatedBy
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementCreatedBy, esSystemType.Int64);
			}
		} 
		
		public esQueryItem WarehouseStockMovementCreatedDate
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem WarehouseStockMovementStatus
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem WarehouseStockMovementType
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementType, esSystemType.Int32);
			}
		} 
		
		public esQueryItem WarehouseStockMovementUnitQuanity
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementUnitQuanity, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem WarehouseStockMovementComment
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementComment, esSystemType.String);
			}
		} 
		
		public esQueryItem WarehouseStockMovementBarcode
		{
			get
			{
				return new esQueryItem(this, WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementBarcode, esSystemType.String);
			}
		} 
		
	}
}
