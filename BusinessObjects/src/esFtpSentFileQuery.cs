/*
 * Base dynamic query over the FtpSentFile table, whose column properties build esQueryItem
 * expressions for Where clauses. Each query starts on SessionData's read-only SQL1RO connection
 * name, and the methods switch it to read-write, forced read-only or another database group.
 * GetRecordCount runs a timed count and logs it the same way entity loads are logged.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpSentFileQuery : esDynamicQuery
    {
        /// <summary>
        /// Group used by ReadWriteDb and ReadOnlyForceDb, so ForceDataBaseGroup should come first;
        /// it also resets the name to read-write, which undoes an earlier ReadOnlyForceDb.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		public esFtpSentFileQuery() 
	    {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "FtpSentFile", "Constructor");
	    }
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSentFile", "ReadWriteDb");
        }
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "FtpSentFile", "ReadOnlyForceDb");
        }
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSentFile", "ForceDataBaseGroup");
        }
        public void ForceSQL1CAREWHENUSED()
        {
            // Uses group 0 whatever forceDatabaseGroup holds.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "FtpSentFile", "ForceSQL1CAREWHENUSED");
        }

		override protected IMetadata Meta
		{
			get
			{
				return FtpSentFileMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
            DateTime before = DateTime.UtcNow;
            // CountAll makes ExecuteScalar return the count of matching rows; it is switched off
            // again so later loads return rows.
            this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;
            DateTime after = DateTime.UtcNow;

            FtpSentFile.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
		}
		
		public esQueryItem IdFtpSentFile
		{
			get
			{
				// Each access builds a new item bound to this query, used in expressions such as
				// query.IdFtpSentFile == id.
				return new esQueryItem(this, FtpSentFileMetadata.ColumnNames.IdFtpSentFile, esSystemType.Int64);
			}
		}
				
		public esQueryItem IdFtpSent
		{
			get
			{
				return new esQueryItem(this, FtpSentFileMetadata.ColumnNames.IdFtpSent, esSystemType.Int64);
			}
		}
				
		public esQueryItem IdFileLocation
		{
			get
			{
				return new esQueryItem(this, FtpSentFileMetadata.ColumnNames.IdFileLocation, esSystemType.Int64);
			}
		}
				
		public esQueryItem FtpSentFileComplete
		{
			get
			{
				return new esQueryItem(this, FtpSentFileMetadata.ColumnNames.FtpSentFileComplete, esSystemType.Boolean);
			}
		}
				
		public esQueryItem FtpSentOverrideFileName
		{
			get
			{
				return new esQueryItem(this, FtpSentFileMetadata.ColumnNames.FtpSentOverrideFileName, esSystemType.String);
			}
		}
		
	}
}
