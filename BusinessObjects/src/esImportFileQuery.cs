/*
 * Builds dynamic queries against the ImportFile table, exposing one typed query item per column
 * and routing the query to a named SQL connection chosen through SessionData. A new query starts
 * on the SQL1RO connection for database group 0. Each routing method overwrites the connection
 * name, so the last one called before execution decides where the query runs. Meta ties the query
 * to the shared ImportFileMetadata, and GetRecordCount counts the rows matched by the current
 * clauses and logs the timing.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esImportFileQuery : esDynamicQuery
	{
        /// <summary>
        /// Database group passed to every GetSqlConnName call except ForceSQL1CAREWHENUSED; it is 0
        /// until ForceDataBaseGroup sets it, including while the constructor runs.
        /// </summary>
        internal int forceDatabaseGroup;

		public esImportFileQuery(): base()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "ImportFile", "Constructor");
		}	

		// --- Full Read/Write SQL-1
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportFile", "ReadWriteDb");
		}

		// --- Force Read/Only SQL-1
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ImportFile", "ReadOnlyForceDb");
        }

		// --- Force Connection To SQL1 Data Group
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // Stored first so this call and any later ReadWriteDb or ReadOnlyForceDb call use the
            // new group; this call also moves the query onto the read-write SQL1 connection.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportFile", "ForceDataBaseGroup");
        }

		// --- Force Read/Only On Original DB (SQL-1)
        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 directly, ignoring forceDatabaseGroup, and leaves the stored group
            // unchanged for later routing calls.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ImportFile", "ForceSQL1CAREWHENUSED");
        }

		override protected IMetadata Meta
		{
			get
			{
				return ImportFileMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Performs COUNT(*) on the query, filtered by its clauses.
		/// </summary>
		public int GetRecordCount()
		{
			// Timing spans only the scalar execution, and both timestamps are UTC.
			DateTime started = DateTime.UtcNow;

			// With CountAll set, ExecuteScalar returns the row count. The flag is cleared again so
			// that later executions of the same query object are not counts.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime completed = DateTime.UtcNow;
			// Logs the start and end times, the count, and the SQL text of the query that just
			// ran.
			ImportFile.LogDatabasePerformance(started, completed, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query; its name and esSystemType
		/// match the same column in ImportFileMetadata.
		/// </summary>
		public esQueryItem IdImportFile
		{
			get
			{
				return new esQueryItem(this, "IdImportFile", esSystemType.Int64);
			}
		}

		public esQueryItem ImportFileDate
		{
			get
			{
				return new esQueryItem(this, "ImportFileDate", esSystemType.DateTime);
			}
		}

		public esQueryItem IdFileLocation
		{
			get
			{
				return new esQueryItem(this, "IdFileLocation", esSystemType.Int64);
			}
		}

		public esQueryItem ImportFileStatus
		{
			get
			{
				return new esQueryItem(this, "ImportFileStatus", esSystemType.Int32);
			}
		}

		public esQueryItem IdImportRule
		{
			get
			{
				return new esQueryItem(this, "IdImportRule", esSystemType.Int64);
			}
		}

		public esQueryItem ImportFileFirstCompletedDate
		{
			get
			{
				return new esQueryItem(this, "ImportFileFirstCompletedDate", esSystemType.DateTime);
			}
		}

		public esQueryItem ImportFileNotes
		{
			get
			{
				return new esQueryItem(this, "ImportFileNotes", esSystemType.String);
			}
		}

		public esQueryItem ImportRuleType
		{
			get
			{
				return new esQueryItem(this, "ImportRuleType", esSystemType.Int32);
			}
		}

		public esQueryItem IdManifest
		{
			get
			{
				return new esQueryItem(this, "IdManifest", esSystemType.Int64);
			}
		}

		public esQueryItem ImportFramework
		{
			get
			{
				return new esQueryItem(this, "ImportFramework", esSystemType.Int32);
			}
		}

		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		}

		public esQueryItem SuccessCount
		{
			get
			{
				return new esQueryItem(this, "SuccessCount", esSystemType.Int32);
			}
		}

		public esQueryItem FailedCount
		{
			get
			{
				return new esQueryItem(this, "FailedCount", esSystemType.Int32);
			}
		}

		public esQueryItem ImportFileOriginalFileName
		{
			get
			{
				return new esQueryItem(this, "ImportFileOriginalFileName", esSystemType.String);
			}
		}

		public esQueryItem ImportFileAttempt
		{
			get
			{
				return new esQueryItem(this, "ImportFileAttempt", esSystemType.Int32);
			}
		}

		public esQueryItem ImportFileLastFailedReaons
		{
			get
			{
				return new esQueryItem(this, "ImportFileLastFailedReaons", esSystemType.String);
			}
		}
	}
}
