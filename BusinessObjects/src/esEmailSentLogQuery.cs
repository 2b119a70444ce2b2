/*
 * Builds filters over the EmailSentLog table and chooses the connection they run on. The
 * constructor names it through SessionData with the SQL1RO selector and group 0, and the other
 * selector methods rename it. ReadWriteDb and ReadOnlyForceDb read forceDatabaseGroup, so
 * ForceDataBaseGroup should be called first. Column properties hand out esQueryItem objects for
 * Where and OrderBy, and GetRecordCount runs the filter as a count.
 */
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System;
using System.Data.SqlTypes;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'EmailSentLog' table
	/// </summary>

	[Serializable]
	abstract public class esEmailSentLogQuery : esDynamicQuery
	{
		/// <summary>
		/// The collection's Load copies this into itself and, when it is above 0, into each loaded
		/// entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esEmailSentLogQuery() 
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "EmailSentLog", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailSentLog", "ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "EmailSentLog", "ReadOnlyForceDb");
		}	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailSentLog", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Always passes group 0, whatever forceDatabaseGroup holds.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "EmailSentLog", "ForceSQL1CAREWHENUSED");
		}
		protected override IMetadata Meta
		{
			get { return EmailSentLogMetadata.Meta(); }
		}
		
		#region RecordCount - Dynamic
		/// <summary>
		/// 	Gets the number of total records w/o retrieving the actual data. Useful
		///		for when you only need the record count.
		/// </summary>
		/// <remarks>
		///		<code>
		///		EmailSentLogQuery query = new EmailSentLogQuery();
		///		System.Int32 count = query.GetRecordCount();
		///		</code>
		/// </remarks>
		/// <returns>Returns an integer value.</returns>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			// CountAll is switched off again after the scalar so the same query can still load
			// rows; the scalar is cast straight to Int32.
			this.es.CountAll = true;
			System.Int32 count = (System.Int32)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime stop = DateTime.UtcNow;
			EmailSentLog.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		#endregion	
		public esQueryItem IdEmailSentLog
		{
			// Each access builds a new item bound to this query and typed for the column's
			// comparisons.
			get { return new esQueryItem(this, EmailSentLogMetadata.ColumnNames.IdEmailSentLog, esSystemType.Int64); }
		}

		public esQueryItem IdEmailSent
		{
			get { return new esQueryItem(this, EmailSentLogMetadata.ColumnNames.IdEmailSent, esSystemType.Int64); }
		}

		public esQueryItem EmailSentLogDate
		{
			get { return new esQueryItem(this, EmailSentLogMetadata.ColumnNames.EmailSentLogDate, esSystemType.DateTime); }
		}

		public esQueryItem EmailSentLogNotes
		{
			get { return new esQueryItem(this, EmailSentLogMetadata.ColumnNames.EmailSentLogNotes, esSystemType.String); }
		}

	}
}
