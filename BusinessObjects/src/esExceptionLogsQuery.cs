/*
 * Base dynamic query for ExceptionLogs that picks its connection name from `SessionData` and
 * exposes one query item per column for building filters and ordering. A new query starts on the
 * read-only SQL2RO name with group 0. `ReadWriteDb`, `ReadOnlyForceDb`, `ForceDataBaseGroup` and
 * `ForceSQL1CAREWHENUSED` each overwrite that name, so the last call decides which database runs
 * the query. `GetRecordCount` runs the query as a count and logs the timing.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExceptionLogsQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used by every name lookup here except `ForceSQL1CAREWHENUSED`.
		/// `esExceptionLogsCollection.Load` copies it into the collection.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esExceptionLogsQuery()
		{
			this.es2.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL2RO, this.forceDatabaseGroup, "ExceptionLogs", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ExceptionLogs", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL2RO_Force, this.forceDatabaseGroup, "ExceptionLogs", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// This call also switches to the read-write SQL2 name. To read from the forced group
		/// read-only, call `ReadOnlyForceDb` afterwards.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ExceptionLogs", "ForceDataBaseGroup");
		}

		
		public void ForceSQL1CAREWHENUSED()
		{
			// Always uses group 0, whatever `forceDatabaseGroup` holds.
			this.es2.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL1RO_Force, 0, "ExceptionLogs", "ForceSQL1CAREWHENUSED");
		}		
		

		protected override IMetadata Meta
		{
			get
			{
				return ExceptionLogsMetadata.Meta();
			}
		}		

		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			// `CountAll` makes `ExecuteScalar` return the row count. The flag is cleared only
			// after `ExecuteScalar` returns, so later loads return rows again.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime end = DateTime.UtcNow;
			ExceptionLogs.LogDatabasePerformance(start, end, global::DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;			
		}			
		
		public esQueryItem IdExceptionLogs
		{
			// Each access builds a new item bound to this query, for use in `Where` and `OrderBy`
			// expressions such as `query.IdExceptionLogs == id`.
			get { return new esQueryItem(this, ExceptionLogsMetadata.ColumnNames.IdExceptionLogs, esSystemType.Int64); }
		}
		
		public esQueryItem ExceptionClassName
		{
			get { return new esQueryItem(this, ExceptionLogsMetadata.ColumnNames.ExceptionClassName, esSystemType.String); }
		}
		
		public esQueryItem ExceptionMethodName
		{
			get { return new esQueryItem(this, ExceptionLogsMetadata.ColumnNames.ExceptionMethodName, esSystemType.String); }
		}
		
		public esQueryItem ExceptionDescription
		{
			get { return new esQueryItem(this, ExceptionLogsMetadata.ColumnNames.ExceptionDescription, esSystemType.String); }
		}
		
		public esQueryItem ExceptionStackTrace
		{
			get { return new esQueryItem(this, ExceptionLogsMetadata.ColumnNames.ExceptionStackTrace, esSystemType.String); }
		}
		
		public esQueryItem ExceptionCreatedDateTime
		{
			get { return new esQueryItem(this, ExceptionLogsMetadata.ColumnNames.ExceptionCreatedDateTime, esSystemType.DateTime); }
		}
		
		public esQueryItem ExceptionNumber
		{
			get { return new esQueryItem(this, ExceptionLogsMetadata.ColumnNames.ExceptionNumber, esSystemType.String); }
		}
	}
}
