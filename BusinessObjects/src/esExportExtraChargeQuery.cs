using System;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
    /// <summary>
    /// Abstract base for ExportExtraCharge queries; by default they run on the read-only
    /// connection.
    /// </summary>
    [Serializable]
	abstract public class esExportExtraChargeQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;
		public esExportExtraChargeQuery()
		{			
			// forceDatabaseGroup is still 0 here, so the default read-only connection is used.
			this.es2.Connection.Name= DataAccess.SessionData.Instance.GetSqlConnName(
						DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ExportExtraCharge", "Constructor");
			
		}

		///<summary>
		///Routes the query to the read/write SQL connection.
		///</summary>
		public void ReadWriteDb()
		{
		
			// Keeps any group already forced on this query.
			this.es2.Connection.Name= DataAccess.SessionData.Instance.GetSqlConnName(
						DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportExtraCharge", "ReadWriteDb");

		}

		///<summary>
		///Routes the query to the forced read-only SQL connection.
		///</summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name= DataAccess.SessionData.Instance.GetSqlConnName(
						DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ExportExtraCharge", "ReadOnlyForceDb");

		}

		///<summary>
		///Use for SqlConnection to force query to a specific database group on SQL1
		///databaseGroupEnumVal is your enum value
		///</summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		
			// Store the group before the name is built, since the name depends on it; this also
			// moves the query to SQL1.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name= DataAccess.SessionData.Instance.GetSqlConnName(
						DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportExtraCharge", "ForceDataBaseGroup");

		}
		///<summary>
		///Use for SqlConnection to force query to SQL1 database. This can be useful incase the DbTarget is wrong but you need
		/// to do this query only to SQL1
		///</summary>
		public void ForceSQL1CAREWHENUSED()
		{
		
			// Group 0 is passed, so this ignores any group forced on this query.
			this.es2.Connection.Name= DataAccess.SessionData.Instance.GetSqlConnName(
						DataAccess.SessionData.SQL1RO_Force, 0, "ExportExtraCharge", "ForceSQL1CAREWHENUSED");

		}
		protected override IMetadata Meta
		{
			get { return ExportExtraChargeMetadata.Meta(); }
		}

		public int GetRecordCount()
		{
			DateTime d = System.DateTime.UtcNow;

			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Reset so that a later Load on the same query returns rows instead of a count.
			this.es.CountAll = false;

			DateTime d2 = System.DateTime.UtcNow;

			ExportExtraCharge.LogDatabasePerformance(d, d2, QueryTypes.RecordCount, count, base.es.LastQuery);
			return count;
		}

		public esQueryItem IdExportExtraCharge
		{
			get { return new esQueryItem(this, "IdExportExtraCharge", esSystemType.Int64); }
		}

		public esQueryItem IdConsignmentExtraCharge
		{
			get { return new esQueryItem(this, "IdConsignmentExtraCharge", esSystemType.Int64); }
		}

		public esQueryItem IdExportRule
		{
			get { return new esQueryItem(this, "IdExportRule", esSystemType.Int64); }
		}

		public esQueryItem ExportExtraChargeComplete
		{
			get { return new esQueryItem(this, "ExportExtraChargeComplete", esSystemType.Boolean); }
		}

		public esQueryItem ExportExtraChargeCreatedDate
		{
			get { return new esQueryItem(this, "ExportExtraChargeCreatedDate", esSystemType.DateTime); }
		}

		public esQueryItem ExportExtraChargeSuccessDate
		{
			get { return new esQueryItem(this, "ExportExtraChargeSuccessDate", esSystemType.DateTime); }
		}

		public esQueryItem ExportCancelledReason
		{
			get { return new esQueryItem(this, "ExportCancelledReason", esSystemType.String); }
		}
	}
}
