/*
 * Query builder for the FtpSentLog table. It exposes one typed query item per column and chooses
 * the connection name through DataAccess.SessionData. A new query uses the read-only connection.
 * ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace the
 * connection name, so the last call made wins.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpSentLogQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;
		public esFtpSentLogQuery() : base()
		{
			// forceDatabaseGroup is 0 here, since field initializers run before the constructor
			// body.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "FtpSentLog", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			// Keeps whatever group was forced before this call.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FtpSentLog", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "FtpSentLog", "ReadOnlyForceDb");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Also switches to the read-write connection, so it undoes an earlier ReadOnlyForceDb;
			// call that again afterward to read in the group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FtpSentLog", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Always passes group 0, ignoring any forced group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "FtpSentLog", "ForceSQL1CAREWHENUSED");
		}

		#region IMetadata

		protected override IMetadata Meta
		{
			get { return BusinessObjects.FtpSentLogMetadata.Meta(); }
		}
		#endregion
		
		public int GetRecordCount()
		{
			 DateTime startQuery = DateTime.UtcNow;

			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Resetting CountAll lets the same query object be loaded normally afterward.
			this.es.CountAll = false;

			DateTime endQuery = DateTime.UtcNow;

			FtpSentLog.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}

        #region Parameters

        public esQueryItem IdFtpSentLog
        {
            // Each access returns a new item bound to this query, used in expressions such as
            // Where(query.IdFtpSentLog == id).
            get { return new esQueryItem(this, FtpSentLogMetadata.ColumnNames.IdFtpSentLog, esSystemType.Int64); }
        }

        public esQueryItem IdFtpSent
        {
            get { return new esQueryItem(this, FtpSentLogMetadata.ColumnNames.IdFtpSent, esSystemType.Int64); }
        }

        public esQueryItem FtpSentLogDate
        {
            get { return new esQueryItem(this, FtpSentLogMetadata.ColumnNames.FtpSentLogDate, esSystemType.DateTime); }
        }

        public esQueryItem FtpSentLogNotes
        {
            get { return new esQueryItem(this, FtpSentLogMetadata.ColumnNames.FtpSentLogNotes, esSystemType.String); }
        }

        #endregion

	}
}
