/*
 * Builds dynamic queries against the ExportManifest table and chooses which named SQL connection
 * they run on. The constructor starts on the read-only SQL1RO connection with database group 0.
 * ReadWriteDb, ReadOnlyForceDb and ForceDataBaseGroup rename the connection, and the first two
 * reuse the group last stored by ForceDataBaseGroup. The column properties yield esQueryItem
 * values for Where and OrderBy clauses. GetRecordCount turns the query into a counted scalar and
 * logs its timing.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportManifestQuery : esDynamicQuery
	{
		/// <summary>
		/// The collection's Load reads this field and passes the group on to loaded entities when
		/// it is greater than 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esExportManifestQuery()
		{
			// forceDatabaseGroup is still 0 here, because field initializers run before the
			// constructor body.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ExportManifest", "Constructor");
		}

		/// <summary>
		/// Switches the query to the read/write connection.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportManifest", "ReadWriteDb");
		}

		/// <summary>
		/// Switches the query to the forced read-only connection.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ExportManifest", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Forces the connection to a specific database group.
		/// </summary>
		/// <param name="databaseGroupEnumVal">database group to use</param>
		public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Setting the group also switches to the read-write SQL1 connection. To use a
			// read-only connection in that group, call this before ReadOnlyForceDb.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportManifest", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Switches the query to the forced read-only connection without any database group.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 whatever forceDatabaseGroup holds, and leaves the stored group
			// unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ExportManifest", "ForceSQL1CAREWHENUSED");
		}

		#region Housekeeping methods
		override protected IMetadata Meta
		{
			get
			{
				return ExportManifestMetadata.Meta();
			}
		}

		public Int32 GetRecordCount()
		{
			Int32 databaseResult; 
			DateTime queryStart = DateTime.UtcNow; 
			base.es.CountAll = true; 
			databaseResult = (Int32)ExecuteScalar(); 
			// Reset so that a later Load on the same query returns rows instead of a count.
			base.es.CountAll = false; 
			DateTime queryEnd = DateTime.UtcNow; 
			ExportManifest.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, databaseResult, base.es.LastQuery); 
			return databaseResult; 
		}
		#endregion
		
		#region Parameters Region 
		
		public esQueryItem IdExportManifest
		{
			get
			{
				// Each access makes a new item tied to this query, named by the metadata column
				// constant and given the same system type as that column.
				return new esQueryItem(this, ExportManifestMetadata.ColumnNames.IdExportManifest, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdManifest
		{
			get
			{
				return new esQueryItem(this, ExportManifestMetadata.ColumnNames.IdManifest, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdExportRule
		{
			get
			{
				return new esQueryItem(this, ExportManifestMetadata.ColumnNames.IdExportRule, esSystemType.Int64);
			}
		}
		
		public esQueryItem ExportManifestCompleted
		{
			get
			{
				return new esQueryItem(this, ExportManifestMetadata.ColumnNames.ExportManifestCompleted, esSystemType.Boolean);
			}
		}
		
		public esQueryItem ExportManifestCreatedDate
		{
			get
			{
				return new esQueryItem(this, ExportManifestMetadata.ColumnNames.ExportManifestCreatedDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ExportManifestSuccessDate
		{
			get
			{
				return new esQueryItem(this, ExportManifestMetadata.ColumnNames.ExportManifestSuccessDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ExportManifestCancelledReason
		{
			get
			{
				return new esQueryItem(this, ExportManifestMetadata.ColumnNames.ExportManifestCancelledReason, esSystemType.String);
			}
		}

		#endregion

	}
}
