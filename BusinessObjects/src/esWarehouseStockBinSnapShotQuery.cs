/*
 * Base query for snapshot rows. It starts on the read-only connection name, and its methods rename
 * the connection for read-write use, forced read-only use or a forced database group. Whichever of
 * these is called last decides the connection. The collection's Load reads the forced group stored
 * here, and one property per column yields a typed query item for filters and ordering.
 */
using System;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseStockBinSnapShotQuery : esDynamicQuery
	{
        /// <summary>
        /// Zero unless ForceDataBaseGroup is called; the collection's Load copies it.
        /// </summary>
        internal int forceDatabaseGroup;

		public esWarehouseStockBinSnapShotQuery()
		{
			// The group is still 0 here because nothing has set the field yet.
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "WarehouseStockBinSnapShot", "Constructor");
		}

		// Force RW connection
		public void ReadWriteDb()
		{
			// Uses whatever group is stored when called, so call ForceDataBaseGroup first if a
			// group is needed.
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockBinSnapShot", "ReadWriteDb");
		}

		// Force RO connection - regardless of db group
		public void ReadOnlyForceDb()
		{
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "WarehouseStockBinSnapShot", "ReadOnlyForceDb");
		}

        // Force database group
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
        {
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Also switches the name back to the read-write connection, which overrides an earlier
			// ReadOnlyForceDb call.
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockBinSnapShot", "ForceDataBaseGroup");
        }

        // Force for proc running CAREWHENUSED
        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 whatever group is stored.
            base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "WarehouseStockBinSnapShot", "ForceSQL1CAREWHENUSED");
		}

        override protected IMetadata Meta
		{
			get { return WarehouseStockBinSnapShotMetadata.Meta(); }
		}	
	
		public int GetRecordCount()
		{
            DateTime start = DateTime.UtcNow;

			es.CountAll = true;
			int count = (int)ExecuteScalar();
			// Reset after the count so the same query can later load rows instead of a count.
			es.CountAll = false;

            DateTime stop = DateTime.UtcNow;

            WarehouseStockBinSnapShot.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, base.es.LastQuery);

            return count;
		}
	

		public esQueryItem IdWarehouseStockBinSnapShot
		{
			// Each getter returns a new item tied to this query, with the column name from
			// ColumnNames and the same system type as the metadata column.
			get { return new esQueryItem(this, WarehouseStockBinSnapShotMetadata.ColumnNames.IdWarehouseStockBinSnapShot, esSystemType.Int64); }
		}

		public esQueryItem IdWarehouseStockBin
		{
			get { return new esQueryItem(this, WarehouseStockBinSnapShotMetadata.ColumnNames.IdWarehouseStockBin, esSystemType.Int64); }
		}

		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, WarehouseStockBinSnapShotMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}

		public esQueryItem WarehouseStockBinSnapShotStatus
		{
			get { return new esQueryItem(this, WarehouseStockBinSnapShotMetadata.ColumnNames.WarehouseStockBinSnapShotStatus, esSystemType.Int32); }
		}

		public esQueryItem WarehouseStockBinSnapShotDate
		{
			get { return new esQueryItem(this, WarehouseStockBinSnapShotMetadata.ColumnNames.WarehouseStockBinSnapShotDate, esSystemType.DateTime); }
		}

		public esQueryItem IdStockServiceItem
		{
			get { return new esQueryItem(this, WarehouseStockBinSnapShotMetadata.ColumnNames.IdStockServiceItem, esSystemType.Int64); }
		}

		public esQueryItem WarehouseStockBinSnapShotLevelFullItems
		{
			get { return new esQueryItem(this, WarehouseStockBinSnapShotMetadata.ColumnNames.WarehouseStockBinSnapShotLevelFullItems, esSystemType.Decimal); }
		}

		public esQueryItem WarehouseStockBinSnapShotBarcode
		{
			get { return new esQueryItem(this, WarehouseStockBinSnapShotMetadata.ColumnNames.WarehouseStockBinSnapShotBarcode, esSystemType.String); }
		}

		public esQueryItem WarehouseStockBinSnapShotLevelOpenUnits
		{
			get { return new esQueryItem(this, WarehouseStockBinSnapShotMetadata.ColumnNames.WarehouseStockBinSnapShotLevelOpenUnits, esSystemType.Decimal); }
		}
	}
}
