/*
 * Builds dynamic queries against the ExportInvoice table and chooses which named connection they
 * run on. The constructor starts on the read-only SQL1RO connection. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace the connection name, so whichever is
 * called last wins. Column properties hand out query items for Where and OrderBy clauses, and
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
	/// Encapsulates the 'ExportInvoice' table
	/// </summary>

	[Serializable]
	abstract public class esExportInvoiceQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it stays 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esExportInvoiceQuery()
		{
			// The field initializer has already run, so the group passed here is always 0.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ExportInvoice", "Constructor");
		}
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportInvoice", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ExportInvoice", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Besides storing the group, this switches to the read-write SQL1 connection. Call
			// ReadOnlyForceDb afterwards to keep the group but use the forced read-only
			// connection.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportInvoice", "ForceDataBaseGroup");
		}
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 regardless of forceDatabaseGroup.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ExportInvoice", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get
			{
				return ExportInvoiceMetadata.Meta();
			}
		}

		public int GetRecordCount()
		{
			DateTime execStart = System.DateTime.UtcNow;
			// CountAll turns the query into a row count. It is reset afterwards so later loads
			// return rows, but an exception from ExecuteScalar leaves it set and skips the
			// logging.
			this.es.CountAll = true;
			int cnt = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime execEnd = System.DateTime.UtcNow;
			ExportInvoice.LogDatabasePerformance(execStart, execEnd, QueryTypes.RecordCount, cnt, this.es.LastQuery);
			return cnt;
		}

		public esQueryItem IdExportInvoice
		{
			get
			{
				// Each get returns a new item bound to this query, for use in expressions such as
				// query.IdInvoice == 5.
				return new esQueryItem(this, ExportInvoiceMetadata.ColumnNames.IdExportInvoice, esSystemType.Int64);
			}
		}

		public esQueryItem IdInvoice
		{
			get
			{
				return new esQueryItem(this, ExportInvoiceMetadata.ColumnNames.IdInvoice, esSystemType.Int64);
			}
		}

		public esQueryItem IdExportRule
		{
			get
			{
				return new esQueryItem(this, ExportInvoiceMetadata.ColumnNames.IdExportRule, esSystemType.Int64);
			}
		}

		public esQueryItem ExportInvoiceCompleted
		{
			get
			{
				return new esQueryItem(this, ExportInvoiceMetadata.ColumnNames.ExportInvoiceCompleted, esSystemType.Boolean);
			}
		}

		public esQueryItem ExportInvoiceCreatedDate
		{
			get
			{
				return new esQueryItem(this, ExportInvoiceMetadata.ColumnNames.ExportInvoiceCreatedDate, esSystemType.DateTime);
			}
		}

		public esQueryItem ExportInvoiceSuccessDate
		{
			get
			{
				return new esQueryItem(this, ExportInvoiceMetadata.ColumnNames.ExportInvoiceSuccessDate, esSystemType.DateTime);
			}
		}

		public esQueryItem ExportInvoiceCancelledReason
		{
			get
			{
				return new esQueryItem(this, ExportInvoiceMetadata.ColumnNames.ExportInvoiceCancelledReason, esSystemType.String);
			}
		}

	}
}
