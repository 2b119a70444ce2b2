/*
 * Base query type for the CardfileFileLinks table. It picks a named SQL connection from session
 * data, optionally pinned to a database group, and exposes one typed query item per column plus a
 * timed row count. The constructor starts on the SQL1RO connection, and the other methods replace
 * the connection name. The group stored by ForceDataBaseGroup carries into later ReadWriteDb and
 * ReadOnlyForceDb calls.
 */
using System;
using EntitySpaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCardfileFileLinksQuery : esDynamicQuery
	{
		/// <summary>
		/// Still 0 when the constructor runs, because field initializers run before the constructor
		/// body.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esCardfileFileLinksQuery () : base() 
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
			DataAccess.SessionData.SQL1RO, 
			this.forceDatabaseGroup, 
			"CardfileFileLinks", 
			"Constructor");
		}
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, 
				this.forceDatabaseGroup, 
				"CardfileFileLinks", 
				"ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, 
				this.forceDatabaseGroup, 
				"CardfileFileLinks", 
				"ReadOnlyForceDb");
		}
		/// <summary>
		/// Stores the group and resets the mode to SQL1, so call it before ReadOnlyForceDb if that
		/// mode should apply to the chosen group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, 
				this.forceDatabaseGroup, 
				"CardfileFileLinks", 
				"ForceDataBaseGroup");
		}
		/// <summary>
		/// Passes group 0 directly and leaves forceDatabaseGroup unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, 
				0, 
				"CardfileFileLinks", 
				"ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return CardfileFileLinksMetadata.Meta();
			}
		}
		
		public int GetRecordCount()
		{			
			System.DateTime timeBefore = System.DateTime.UtcNow;
			// CountAll turns the query into a count and is cleared afterwards so the same object
			// can load rows; if ExecuteScalar throws, the reset is skipped. The cast unboxes, so a
			// result that is not a boxed Int32 throws InvalidCastException.
			this.es.CountAll = true;
			int scalar = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			System.DateTime timeAfter = System.DateTime.UtcNow;
			// Logs the start and end UTC times, the count and the executed SQL.
			CardfileFileLinks.LogDatabasePerformance(
			   timeBefore,
			   timeAfter,
			   DataAccess.QueryTypes.RecordCount, 
			   scalar,
			   this.es.LastQuery);
			return scalar;
		}
		
		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query, with the column name and type
		/// matching the metadata.
		/// </summary>
		public esQueryItem IdCardfileFileLinks
		{
			get { return new esQueryItem(this, CardfileFileLinksMetadata.ColumnNames.IdCardfileFileLinks, esSystemType.Int64); }
		} 
		
		public esQueryItem CardfileId
		{
			get { return new esQueryItem(this, CardfileFileLinksMetadata.ColumnNames.CardfileId, esSystemType.Int64); }
		} 
		
		public esQueryItem CardfileEntityType
		{
			get { return new esQueryItem(this, CardfileFileLinksMetadata.ColumnNames.CardfileEntityType, esSystemType.Int32); }
		} 
		
		public esQueryItem IdFileLocation
		{
			get { return new esQueryItem(this, CardfileFileLinksMetadata.ColumnNames.IdFileLocation, esSystemType.Int64); }
		} 
		
		public esQueryItem CardfileFileLinkTitle
		{
			get { return new esQueryItem(this, CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkTitle, esSystemType.String); }
		} 
		
		public esQueryItem CardfileFileLinkNotes
		{
			get { return new esQueryItem(this, CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkNotes, esSystemType.String); }
		} 
		
		public esQueryItem CardfileFileLinkCreatedDate
		{
			get { return new esQueryItem(this, CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem CardfileFileLinkCreatedIdUser
		{
			get { return new esQueryItem(this, CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkCreatedIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem CardfileFileLinkStatus
		{
			get { return new esQueryItem(this, CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkStatus, esSystemType.Int32); }
		} 
		
	}
}
