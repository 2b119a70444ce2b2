/*
 * Builds dynamic queries over the FtpDownload columns and chooses the connection they run on by
 * name through SessionData.GetSqlConnName. A new query starts on the read-only connection for
 * group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each
 * overwrite that name, so the last one called decides the connection. The column properties return
 * query items that serve in Where and OrderBy clauses.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpDownloadQuery : esDynamicQuery
	{
		/// <summary>
		/// Read by ReadWriteDb and ReadOnlyForceDb, and copied into a collection when the
		/// collection loads this query.
		/// </summary>
		internal int forceDatabaseGroup;
		
		
		#region Constructor
		public esFtpDownloadQuery() : base()
		{
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "FtpDownload", "Constructor");
        }
		#endregion
		
        public void ReadWriteDb()
        {
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FtpDownload", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "FtpDownload", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Always switches to the read-write connection. To keep the group but read from the forced
        /// read-only connection, call ReadOnlyForceDb afterwards.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
			this.forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FtpDownload", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Uses group 0 whatever forceDatabaseGroup holds.
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "FtpDownload", "ForceSQL1CAREWHENUSED");
        }
		
		#region IMetadata Members

		override protected IMetadata Meta
		{
			get { return FtpDownloadMetadata.Meta(); }
		}

		#endregion
	
		#region Performance LogEntry Methods
		
		/// <summary>
		/// Gets a record count based upon the Dynamic API's query logic.
		/// </summary>
		/// <returns>An integer value.</returns>
		public int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;

			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// CountAll is switched off again after the count, so the same query can still load
			// rows.
			this.es.CountAll = false;

			DateTime stopTime = DateTime.UtcNow;
			FtpDownload.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}		
		#endregion
		
		#region esQueryItem Members
		
        public esQueryItem IdFtpDownload
        {
            // Each access makes a new item tied to this query, carrying the column name and its
            // system type.
            get { return new esQueryItem(this, FtpDownloadMetadata.ColumnNames.IdFtpDownload, esSystemType.Int64); }
        }

        public esQueryItem FtpDownloadDate
        {
            get { return new esQueryItem(this, FtpDownloadMetadata.ColumnNames.FtpDownloadDate, esSystemType.DateTime); }
        }

        public esQueryItem IdFileLocation
        {
            get { return new esQueryItem(this, FtpDownloadMetadata.ColumnNames.IdFileLocation, esSystemType.Int64); }
        }

        public esQueryItem FtpDownloadStatus
        {
            get { return new esQueryItem(this, FtpDownloadMetadata.ColumnNames.FtpDownloadStatus, esSystemType.Int32); }
        }

        public esQueryItem IdFtpServer
        {
            get { return new esQueryItem(this, FtpDownloadMetadata.ColumnNames.IdFtpServer, esSystemType.Int64); }
        }

        public esQueryItem IdImportRule
        {
            get { return new esQueryItem(this, FtpDownloadMetadata.ColumnNames.IdImportRule, esSystemType.Int64); }
        }

        public esQueryItem FtpDownloadOriginalFileName
        {
            get { return new esQueryItem(this, FtpDownloadMetadata.ColumnNames.FtpDownloadOriginalFileName, esSystemType.String); }
        }

		#endregion
		
	}
}
