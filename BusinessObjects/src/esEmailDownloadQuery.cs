/*
 * Provides a filterable query over EmailDownload columns, with methods that switch which named
 * connection it runs against. A new query defaults to the read-only connection key. It can be
 * switched to read-write, forced read-only, or a forced database group, and the stored group is
 * reused by each switch. GetRecordCount runs the query as a count and then restores row loading,
 * so the same query can still be loaded afterwards.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;




namespace BusinessObjects
{
	[Serializable]
	abstract public class esEmailDownloadQuery : esDynamicQuery
	{
		/// <summary>
		/// Read by the collection's Load, which copies it to the collection and on to the loaded
		/// entities. It is 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		public esEmailDownloadQuery() :base()
		{
			this.es2.Connection.Name = (DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "EmailDownload", "Constructor"));
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = (DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EmailDownload", "ReadWriteDb"));
		}
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = (DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "EmailDownload", "ReadOnlyForceDb"));
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group also moves the query onto the read-write key SQL1, not a read-only
			// one.
			this.es2.Connection.Name = (DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EmailDownload", "ForceDataBaseGroup"));
		}
		public void ForceSQL1CAREWHENUSED()
		{
			// Always passes group 0, whatever group was forced earlier.
			this.es2.Connection.Name = (DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "EmailDownload", "ForceSQL1CAREWHENUSED"));
		}
		protected override IMetadata Meta
		{
            get { return EmailDownloadMetadata.Meta(); }
		}

		public int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Clearing CountAll again lets a later Load on this same query return rows instead of
			// a count.
			this.es.CountAll = false;
            DateTime queryEnd = DateTime.UtcNow;
            EmailDownload.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
		}

		/// <summary>
		/// Each accessor builds a new esQueryItem that names the column and its type. Comparisons
		/// such as EmailDownloadStatus == 3 then turn into Where conditions on this query.
		/// </summary>
		public esQueryItem IdEmailDownload
		{
			get { return new esQueryItem(this, "IdEmailDownload", esSystemType.Int64); }
		} 

		public esQueryItem EmailDownloadDate
		{
			get { return new esQueryItem(this, "EmailDownloadDate", esSystemType.DateTime); }
		} 

		public esQueryItem IdEmailAccount
		{
			get { return new esQueryItem(this, "IdEmailAccount", esSystemType.Int64); }
		} 

		public esQueryItem EmailDownloadStatus
		{
			get { return new esQueryItem(this, "EmailDownloadStatus", esSystemType.Int32); }
		} 

		public esQueryItem IdFileLocation
		{
			get { return new esQueryItem(this, "IdFileLocation", esSystemType.Int64); }
		} 

		public esQueryItem EmailTo
		{
			get { return new esQueryItem(this, "EmailTo", esSystemType.String); }
		} 

		public esQueryItem EmailDownloadType
		{
			get { return new esQueryItem(this, "EmailDownloadType", esSystemType.Int32); }
		} 

		public esQueryItem EmailFrom
		{
			get { return new esQueryItem(this, "EmailFrom", esSystemType.String); }
		} 

		public esQueryItem EmailSubject
		{
			get { return new esQueryItem(this, "EmailSubject", esSystemType.String); }
		} 

	}
}
