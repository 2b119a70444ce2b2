/*
 * Builds dynamic queries against the ConsignmentManifestRow table and chooses which connection
 * they run on. A new query starts on the read-only connection with database group 0. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each rename the connection, and
 * the last call made wins. Column properties give typed items for filters and sorts, and
 * GetRecordCount runs the query as a count.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

/// <summary>
/// Represents the ConsignmentManifestRow table
/// </summary>

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentManifestRowQuery : esDynamicQuery
	{
        /// <summary>
        /// Database group passed to GetSqlConnName; 0 unless ForceDataBaseGroup sets it, and the
        /// collection copies it when it loads this query.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		public esConsignmentManifestRowQuery()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ConsignmentManifestRow", "Constructor");		
		}
        
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentManifestRow", "ReadWriteDb");		
        }

        /// <summary>
        /// Keeps the current database group but switches to the SQL1RO_Force connection, so calling
        /// it after ForceDataBaseGroup replaces that method's switch to SQL1.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ConsignmentManifestRow", "ReadOnlyForceDb");		
        }

        /// <summary>
        /// Stores the group first so the name lookup uses it, and always moves the query to the
        /// read-write SQL1 connection.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentManifestRow", "ForceDataBaseGroup");		
        }

        /// <summary>
        /// Passes group 0 whatever forceDatabaseGroup holds, but leaves the field unchanged for
        /// later calls.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ConsignmentManifestRow", "ForceSQL1CAREWHENUSED");		
        }

		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentManifestRowMetadata.Meta();
			}
		}
        
        public int GetRecordCount()
        {
            DateTime dtStart = DateTime.UtcNow;

            // CountAll turns the next execution into a row count; it is cleared afterwards so a
            // later Load returns rows, but it stays set if ExecuteScalar throws.
            this.es.CountAll = true;
            int count = (int)ExecuteScalar();
            this.es.CountAll = false;
            DateTime dtEnd = DateTime.UtcNow;

            ConsignmentManifestRow.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
        }	
	
		/// <summary>
		/// Each access builds a new esQueryItem bound to this query, naming the column from
		/// ColumnNames with the same type as the metadata.
		/// </summary>
		public esQueryItem IdConsignmentManifestRow
		{
			get { return new esQueryItem(this, ConsignmentManifestRowMetadata.ColumnNames.IdConsignmentManifestRow, esSystemType.Int64); }
		} 
		
		public esQueryItem IdConsignment
		{
			get { return new esQueryItem(this, ConsignmentManifestRowMetadata.ColumnNames.IdConsignment, esSystemType.Int64); }
		} 
		
		public esQueryItem ConsignmentManifestRowCreatedDate
		{
			get { return new esQueryItem(this, ConsignmentManifestRowMetadata.ColumnNames.ConsignmentManifestRowCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem ConsignmentManifestRowStatus
		{
			get { return new esQueryItem(this, ConsignmentManifestRowMetadata.ColumnNames.ConsignmentManifestRowStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem ConsignmentManifestRowCreatdIdUser
		{
			get { return new esQueryItem(this, ConsignmentManifestRowMetadata.ColumnNames.ConsignmentManifestRowCreatdIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem IdConsignmentManifest
		{
			get { return new esQueryItem(this, ConsignmentManifestRowMetadata.ColumnNames.IdConsignmentManifest, esSystemType.Int64); }
		} 

	}
}
