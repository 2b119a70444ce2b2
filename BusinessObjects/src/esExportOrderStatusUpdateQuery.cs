/*
 * Base dynamic query for the ExportOrderStatusUpdate table. It exposes one typed query item per
 * column and picks its connection name through SessionData. A new query starts on the read-only
 * SQL1RO name with group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each overwrite Connection.Name, so whichever is called last decides the
 * connection. The collection's Load reads forceDatabaseGroup to align the collection and its
 * entities with the query's group.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportOrderStatusUpdateQuery : esDynamicQuery
	{
        /// <summary>
        /// 0 means no group. Of this class's methods, only ForceDataBaseGroup changes it.
        /// </summary>
        internal int forceDatabaseGroup;

		#region Constructor
	
		public esExportOrderStatusUpdateQuery() 
		{
            // The group is still 0 here, so the read-only name for the default group is chosen.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ExportOrderStatusUpdate", "Constructor");
		}

        public void ReadWriteDb()
        {
            // Uses whatever group is stored at the time of the call. A later call to
            // ForceDataBaseGroup sets the name again.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportOrderStatusUpdate", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ExportOrderStatusUpdate", "ReadOnlyForceDb");
        }

        /// <summary>
        /// This function forces the base object to specific database group.
        /// Will be ignored if not called.
        /// </summary>
        /// <param name="databaseGroupEnumVal">DatabaseGroupEnum</param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
			this.forceDatabaseGroup = (int)databaseGroupEnumVal;
            // Forcing a group also moves the query to the SQL1 name, replacing any read-only
            // choice made earlier.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportOrderStatusUpdate", "ForceDataBaseGroup");
        }

        /// <summary>
        /// This function forces the base object to SQL1.  Use with Great Care!
        /// Can also be used with ReadOnlyDb to further break out connection
        /// and not affect writers.
        /// </summary> 
        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 whatever forceDatabaseGroup holds and leaves that field unchanged. If
            // the group is 0 and the collection has a forced group, Load calls ForceDataBaseGroup,
            // which replaces this name.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ExportOrderStatusUpdate", "ForceSQL1CAREWHENUSED");
        }

	    #endregion
	
		override protected IMetadata Meta
		{
			get { return ExportOrderStatusUpdateMetadata.Meta();	}
		}	

	    public int GetRecordCount()
        {
            DateTime start = DateTime.UtcNow;
            // CountAll is turned off again afterwards so the same query can still load rows. If
            // ExecuteScalar throws, it stays on.
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;
            DateTime stop = DateTime.UtcNow;
            ExportOrderStatusUpdate.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
        }

		public esQueryItem IdExportOrderStatusUpdate
		{
			// Each access returns a new item bound to this query and to the column's name and
			// type. Comparing the item with == builds a filter condition for Where.
			get { return new esQueryItem(this, ExportOrderStatusUpdateMetadata.ColumnNames.IdExportOrderStatusUpdate, esSystemType.Int64); }
		} 
		
		public esQueryItem IdExportRule
		{
			get { return new esQueryItem(this, ExportOrderStatusUpdateMetadata.ColumnNames.IdExportRule, esSystemType.Int64); }
		} 
		
		public esQueryItem IdOrderStatusChange
		{
			get { return new esQueryItem(this, ExportOrderStatusUpdateMetadata.ColumnNames.IdOrderStatusChange, esSystemType.Int64); }
		} 
		
		public esQueryItem ExportOrderStatusUpdateComplete
		{
			get { return new esQueryItem(this, ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateComplete, esSystemType.Boolean); }
		} 
		
		public esQueryItem ExportOrderStatusUpdateCreatedDate
		{
			get { return new esQueryItem(this, ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem ExportOrderStatusUpdateSuccessDate
		{
			get { return new esQueryItem(this, ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateSuccessDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem ExportOrderStatusUpdateCancelledReason
		{
			get { return new esQueryItem(this, ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCancelledReason, esSystemType.String); }
		}

	}
}
