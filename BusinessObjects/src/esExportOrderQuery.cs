/*
 * Base query for the ExportOrder table. It chooses the named database connection the query runs
 * on, counts matching rows with timing logged, and exposes one typed query item per column for
 * building conditions. The constructor sets a connection name and each routing method overwrites
 * it, so the last call before execution decides the database.
 */
using System;
using System.Data.Common;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportOrderQuery: esDynamicQuery
	{

        /// <summary>
        /// Group passed to SessionData when a connection name is built; it is 0 until
        /// ForceDataBaseGroup sets it, so the constructor always uses group 0.
        /// </summary>
        internal int forceDatabaseGroup;
        #region Forced Database Group Enabled Methods
        public esExportOrderQuery()
        {
            // Defaults the query to the read-only SQL1RO connection.
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ExportOrder", "Constructor");
        }

        /// <summary>
        /// Marking Query as ReadWrite will cause it to run against the write database.
        /// </summary>
        public void ReadWriteDb()
        {
            // Uses the group stored by ForceDataBaseGroup, so call that first when a non-zero
            // group is wanted; otherwise group 0 applies.
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportOrder", "ReadWriteDb");
        }
        /// <summary>
        /// Marking Query as ReadOnlyForce will cause it to run against the forced Read Only database.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ExportOrder", "ReadOnlyForceDb");
        }
        /// <summary>
        /// Must be called after the class is instantiated and before any other method is called.  Assigns the query connection to read/write.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // The group is stored before the name is built so that later ReadWriteDb or
            // ReadOnlyForceDb calls keep it; this call also switches to the read/write SQL1
            // connection, replacing an earlier ReadOnlyForceDb choice.
            forceDatabaseGroup = databaseGroupEnumVal;
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportOrder", "ForceDataBaseGroup");	
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 rather than forceDatabaseGroup, so a group set by ForceDataBaseGroup
            // does not apply here.
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ExportOrder", "ForceSQL1CAREWHENUSED");
        }
        #endregion
		protected override IMetadata Meta
		{
			get
			{
				return ExportOrderMetadata.Meta();
			}
		}	
		
		#region Query Logic
		
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
            // With CountAll set, the scalar result is unboxed as the int count. The flag is
            // cleared afterwards so it does not carry over into later executions of this query.
            es.CountAll = true;

			int count = (int)this.ExecuteScalar();
			es.CountAll = false;
			
			DateTime stop = DateTime.UtcNow;
			// Timing covers only the scalar call, and the count and es.LastQuery are passed to the
			// logger.
			ExportOrder.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, es.LastQuery);
			return count;
		}
		#endregion
		
		#region QueryItem
		
		/// <summary>
		/// Each accessor returns a new item bound to this query, pairing the name from
		/// ExportOrderMetadata.ColumnNames with the esSystemType the metadata declares for that
		/// column.
		/// </summary>
		public esQueryItem IdExportOrder
		{
			get
			{
				return new esQueryItem(this, ExportOrderMetadata.ColumnNames.IdExportOrder, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdExportRule
		{
			get
			{
				return new esQueryItem(this, ExportOrderMetadata.ColumnNames.IdExportRule, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdOrder
		{
			get
			{
				return new esQueryItem(this, ExportOrderMetadata.ColumnNames.IdOrder, esSystemType.Int64);
			}
		}
		
		public esQueryItem ExportOrderComplete
		{
			get
			{
				return new esQueryItem(this, ExportOrderMetadata.ColumnNames.ExportOrderComplete, esSystemType.Boolean);
			}
		}
		
		public esQueryItem ExportOrderCreatedDate
		{
			get
			{
				return new esQueryItem(this, ExportOrderMetadata.ColumnNames.ExportOrderCreatedDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ExportOrderSuccessDate
		{
			get
			{
				return new esQueryItem(this, ExportOrderMetadata.ColumnNames.ExportOrderSuccessDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ExportOrderCancelledReason
		{
			get
			{
				return new esQueryItem(this, ExportOrderMetadata.ColumnNames.ExportOrderCancelledReason, esSystemType.String);
			}
		}
		
		public esQueryItem ExportOrderReqkey
		{
			get
			{
				return new esQueryItem(this, ExportOrderMetadata.ColumnNames.ExportOrderReqkey, esSystemType.String);
			}
		}

        #endregion

    }

}
