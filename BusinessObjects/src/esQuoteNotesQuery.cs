/*
 * Defines the abstract dynamic query over QuoteNotes, whose connection name comes from
 * DataAccess.SessionData. It starts on the SQL1RO name. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace that name, so the last call wins. The
 * typed esQueryItem properties supply column terms for Where and OrderBy, and GetRecordCount runs
 * a count and logs its timing.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esQuoteNotesQuery : esDynamicQuery
	{
		#region Constructors
	
		public esQuoteNotesQuery()
		{
		    string connectionElement = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "QuoteNotes", "Constructor");
            this.es2.Connection.Name = connectionElement;
		}

	    internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Uses the stored group, so call ForceDataBaseGroup before this method.
		/// </summary>
		public void ReadWriteDb()
		{
		    string connectionElement = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteNotes", "ReadWriteDb");
			this.es2.Connection.Name = connectionElement;
		}
		
		public void ReadOnlyForceDb()
		{
		    string connectionElement = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "QuoteNotes", "ReadOnlyForceDb");
			this.es2.Connection.Name = connectionElement;
		}
		
		/// <summary>
		/// Besides storing the group, this switches to the SQL1 name, replacing any name set
		/// earlier by ReadOnlyForceDb.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
						
		    string connectionElement = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteNotes", "ForceDataBaseGroup");
			this.es2.Connection.Name = connectionElement;
		}
		
		/// <summary>
		/// Always passes group 0, whatever forceDatabaseGroup holds.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
		    string connectionElement = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "QuoteNotes", "ForceSQL1CAREWHENUSED");
			this.es2.Connection.Name = connectionElement;
		}
		#endregion

		#region GetRecordCount
		
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

		    // CountAll is reset after the scalar so that later loads on this query return rows
		    // again; an exception from ExecuteScalar leaves it set.
		    es.CountAll = true;

			int count = (int)this.ExecuteScalar();

			es.CountAll = false;

			DateTime stop = DateTime.UtcNow;
			QuoteNotes.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, es.LastQuery);

			return count;
		}
		#endregion
		
		#region Properties Collection
		/// <summary>
		/// Each access returns a new esQueryItem bound to this query and typed for its column, as
		/// in query.Where(query.IdQuoteNotes == 5).
		/// </summary>
		public esQueryItem IdQuoteNotes
		{
			get { return new esQueryItem(this, QuoteNotesMetadata.ColumnNames.IdQuoteNotes, esSystemType.Int64); }
		} 
		
		public esQueryItem IdQuote
		{
			get { return new esQueryItem(this, QuoteNotesMetadata.ColumnNames.IdQuote, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, QuoteNotesMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem QuoteNoteCreatedByIdUser
		{
			get { return new esQueryItem(this, QuoteNotesMetadata.ColumnNames.QuoteNoteCreatedByIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem QuoteNoteCreatedDateTime
		{
			get { return new esQueryItem(this, QuoteNotesMetadata.ColumnNames.QuoteNoteCreatedDateTime, esSystemType.DateTime); }
		} 
		
		public esQueryItem QuoteNoteStatus
		{
			get { return new esQueryItem(this, QuoteNotesMetadata.ColumnNames.QuoteNoteStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem QuoteNote
		{
			get { return new esQueryItem(this, QuoteNotesMetadata.ColumnNames.QuoteNote, esSystemType.String); }
		} 
		
		public esQueryItem QuoteNoteIdTimeZone
		{
			get { return new esQueryItem(this, QuoteNotesMetadata.ColumnNames.QuoteNoteIdTimeZone, esSystemType.Int64); }
		} 
		
		#endregion

	#region Protected Properties
	
	protected override IMetadata Meta
	{
		get { return QuoteNotesMetadata.Meta(); }
	}
	#endregion
	}
}
