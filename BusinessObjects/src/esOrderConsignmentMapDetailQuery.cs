/*
 * Builds queries over OrderConsignmentMapDetail rows and chooses the database connection they run
 * on. The constructor picks the read-only SQL1RO connection for group 0. The connection methods
 * re-resolve the name from their connection kind and the stored forceDatabaseGroup, so the last
 * one called decides the connection. Each column property returns a new esQueryItem bound to this
 * query, used to build conditions such as IdConsignment.Equal(id). GetRecordCount turns the same
 * query into a count, then switches it back so it can load rows.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esOrderConsignmentMapDetailQuery : esDynamicQuery
	{
        /// <summary>
        /// Group used by every connection method except ForceSQL1CAREWHENUSED; the collection's
        /// Load copies it into the collection.
        /// </summary>
        internal Int32 forceDatabaseGroup = 0;

		public esOrderConsignmentMapDetailQuery()
		{
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "OrderConsignmentMapDetail", "Constructor");
		}

        public void ReadWriteDb()
        {
            // This keeps the current group, and calling ForceDataBaseGroup afterwards also ends on
            // SQL1.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderConsignmentMapDetail", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            // This uses the current group, so call ForceDataBaseGroup first and this method
            // second; in the reverse order the query ends on SQL1.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "OrderConsignmentMapDetail", "ReadOnlyForceDb");
        }

        public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
        {
            // The group is stored before the name is resolved, so ReadWriteDb and ReadOnlyForceDb
            // called later keep this group.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderConsignmentMapDetail", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // This always passes group 0 and leaves forceDatabaseGroup unchanged, so a later
            // collection Load still copies the stored group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "OrderConsignmentMapDetail", "ForceSQL1CAREWHENUSED");
        }

		protected override IMetadata Meta
		{
			get
			{
				return OrderConsignmentMapDetailMetadata.Meta();
			}
		}	

		public int GetRecordCount()
		{
		    DateTime dtBefore = DateTime.UtcNow;

			// CountAll is switched off again after the scalar call so the same query can later
			// load rows instead of a count.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

		    DateTime dtAfter = DateTime.UtcNow;
		    OrderConsignmentMapDetail.LogDatabasePerformance(dtBefore, dtAfter, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
		    return count;
		}
		
		public esQueryItem IdOrderConsignmentMapDetail
		{
			get
			{
				// Each access creates a new item. The id columns map to Int64, the status and
				// QuantityType to Int32, QuantityPacked to Decimal, and the pick fields to String.
				return new esQueryItem(this, OrderConsignmentMapDetailMetadata.ColumnNames.IdOrderConsignmentMapDetail, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdOrderConsignmentMap
		{
			get
			{
				return new esQueryItem(this, OrderConsignmentMapDetailMetadata.ColumnNames.IdOrderConsignmentMap, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdOrder
		{
			get
			{
				return new esQueryItem(this, OrderConsignmentMapDetailMetadata.ColumnNames.IdOrder, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdOrderDetail
		{
			get
			{
				return new esQueryItem(this, OrderConsignmentMapDetailMetadata.ColumnNames.IdOrderDetail, esSystemType.Int64);
			}
		} 
		
		public esQueryItem OrderConsignmentMapDetailStatus
		{
			get
			{
				return new esQueryItem(this, OrderConsignmentMapDetailMetadata.ColumnNames.OrderConsignmentMapDetailStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem IdConsignment
		{
			get
			{
				return new esQueryItem(this, OrderConsignmentMapDetailMetadata.ColumnNames.IdConsignment, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdConsignmentRowSummary
		{
			get
			{
				return new esQueryItem(this, OrderConsignmentMapDetailMetadata.ColumnNames.IdConsignmentRowSummary, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdStockServiceItem
		{
			get
			{
				return new esQueryItem(this, OrderConsignmentMapDetailMetadata.ColumnNames.IdStockServiceItem, esSystemType.Int64);
			}
		} 
		
		public esQueryItem QuantityPacked
		{
			get
			{
				return new esQueryItem(this, OrderConsignmentMapDetailMetadata.ColumnNames.QuantityPacked, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem QuantityType
		{
			get
			{
				return new esQueryItem(this, OrderConsignmentMapDetailMetadata.ColumnNames.QuantityType, esSystemType.Int32);
			}
		} 
		
		public esQueryItem QuantityPickLocation
		{
			get
			{
				return new esQueryItem(this, OrderConsignmentMapDetailMetadata.ColumnNames.QuantityPickLocation, esSystemType.String);
			}
		} 
		
		public esQueryItem QuantityPickComments
		{
			get
			{
				return new esQueryItem(this, OrderConsignmentMapDetailMetadata.ColumnNames.QuantityPickComments, esSystemType.String);
			}
		} 
		
	}
}
