/*
 * Builds dynamic queries against the ExportLog table and picks the named connection they run on.
 * The constructor starts on the read-only SQL2RO connection, and the other connection methods
 * overwrite the name, so the last call decides. Column properties supply query items, and
 * GetRecordCount runs the query as a count.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ExportLog' table
	/// </summary>

	[Serializable]
	abstract public class esExportLogQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;
		public esExportLogQuery()
		{
			// forceDatabaseGroup is still 0 here, so any other group must be set later with
			// ForceDataBaseGroup.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2RO, forceDatabaseGroup, "ExportLog", "Constructor");
		}
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "ExportLog", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2RO_Force, forceDatabaseGroup, "ExportLog", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Also moves the query to the read-write SQL2 connection; esExportLog calls
			// ReadWriteDb right after this, which selects the same kind of connection.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "ExportLog", "ForceDataBaseGroup");
		}
		public void ForceSQL1CAREWHENUSED()
		{
			// Unlike the other methods in this class, this uses the SQL1RO_Force name and group 0.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ExportLog", "ForceSQL1CAREWHENUSED");
		}
		protected override IMetadata Meta
		{
			get
			{
				return ExportLogMetadata.Meta();
			}
		}

		public int GetRecordCount()
		{
			DateTime execStart = System.DateTime.UtcNow;
			// Reset afterwards so a later Load returns rows; an exception from ExecuteScalar
			// leaves it set.
			this.es.CountAll = true;
			int cnt = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime execEnd = System.DateTime.UtcNow;
			ExportLog.LogDatabasePerformance(execStart, execEnd, QueryTypes.RecordCount, cnt, this.es.LastQuery);
			return cnt;
		}

		public esQueryItem IdExportLog
		{
			get
			{
				// Returns a new item on each get, as in query.IdExportLog == idExportLog in
				// esExportLog's primary key load.
				return new esQueryItem(this, ExportLogMetadata.ColumnNames.IdExportLog, esSystemType.Int64);
			}
		}

		public esQueryItem ExportTableId
		{
			get
			{
				return new esQueryItem(this, ExportLogMetadata.ColumnNames.ExportTableId, esSystemType.Int64);
			}
		}

		public esQueryItem ExportTableName
		{
			get
			{
				return new esQueryItem(this, ExportLogMetadata.ColumnNames.ExportTableName, esSystemType.String);
			}
		}

		public esQueryItem ExportLogDate
		{
			get
			{
				return new esQueryItem(this, ExportLogMetadata.ColumnNames.ExportLogDate, esSystemType.DateTime);
			}
		}

		public esQueryItem ExportLogNote
		{
			get
			{
				return new esQueryItem(this, ExportLogMetadata.ColumnNames.ExportLogNote, esSystemType.String);
			}
		}

	}
}
