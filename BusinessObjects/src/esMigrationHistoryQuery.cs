/*
 * Base dynamic query for the __MigrationHistory table. It starts on the read-only connection name
 * for group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each
 * recompute the connection name through SessionData, so the last one called wins. Its column
 * properties produce esQueryItem values for Where and OrderBy. GetRecordCount runs the query as a
 * count and logs the timing.
 */
using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'MigrationHistory' table
	/// </summary>

	[Serializable]
	abstract public class esMigrationHistoryQuery : esDynamicQuery
	{
		#region Override
		/// <summary>
		/// The collection's Load reads this group to place loaded entities in the same database
		/// group.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#endregion
		#region Constructor
		public esMigrationHistoryQuery() 
		{
			// Starts on the read-only connection name for group 0.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "MigrationHistory", "Constructor");
		}
		#endregion
	
		#region ReadWriteDb
		public void ReadWriteDb ()
		{
			// Uses the current group, so call ForceDataBaseGroup first if a group is needed.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "MigrationHistory", "ReadWriteDb");
		}
		#endregion
        #region ReadOnlyForceDb
        public void ReadOnlyForceDb()
        {
            // The read-only force connection for the current group.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "MigrationHistory", "ReadOnlyForceDb");
        }
        #endregion
        #region ForceDbGroup
        public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Also switches to the read-write SQL1 name. For example, calling this after
			// ReadOnlyForceDb undoes the read-only choice unless ReadOnlyForceDb is called again.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "MigrationHistory", "ForceDataBaseGroup");
		}
		#endregion
       #region ForceSql1CareWhenUsed
        public void ForceSQL1CAREWHENUSED()
        {
            // Always group 0, whatever forceDatabaseGroup holds; the field itself is left
            // unchanged.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "MigrationHistory", "ForceSQL1CAREWHENUSED");
        }
        #endregion

        #region IMetadata Members
		protected override IMetadata Meta
		{
			get
			{
				return MigrationHistoryMetadata.Meta();
			}
		}
        #endregion
		#region Utility Functions
		public int GetRecordCount()
        {
            DateTime startTime = DateTime.UtcNow;
            // CountAll makes ExecuteScalar return the row count. It is switched off afterwards so
            // the same query can still load rows. If ExecuteScalar throws, it stays on.
            this.es.CountAll = true;
            int count = (Int32)this.ExecuteScalar();
            this.es.CountAll = false;
            DateTime endTime = DateTime.UtcNow;
            MigrationHistory.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
        }

		#endregion

        #region DynamicQuery
        public esQueryItem MigrationId
		{
			// Each access builds a new item bound to this query; comparing it with a value
			// produces a Where condition.
			get { return new esQueryItem(this, MigrationHistoryMetadata.ColumnNames.MigrationId, esSystemType.String); }
		} 
				
		public esQueryItem ContextKey
		{
			get { return new esQueryItem(this, MigrationHistoryMetadata.ColumnNames.ContextKey, esSystemType.String); }
		} 
				
		public esQueryItem Model
		{
			// The Model column as a byte-array query item.
			get { return new esQueryItem(this, MigrationHistoryMetadata.ColumnNames.Model, esSystemType.ByteArray); }
		} 
				
		public esQueryItem ProductVersion
		{
			get { return new esQueryItem(this, MigrationHistoryMetadata.ColumnNames.ProductVersion, esSystemType.String); }
		} 
		
		#endregion
    }
}
