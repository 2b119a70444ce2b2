/*
 * Builds filters on DortanixTicketFile columns and picks which connection name the query runs on.
 * It starts on the read-only name for group 0. ReadWriteDb, ReadOnlyForceDb and ForceDataBaseGroup
 * each replace the name and the last call wins, so force the group before choosing read-only.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Query for DortanixTicketFile that defaults to the read-only connection.
	/// </summary>
	[Serializable]
	public abstract class esDortanixTicketFileQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;

		public esDortanixTicketFileQuery()
		{
			// forceDatabaseGroup is still 0 here, since its initializer runs before the
			// constructor body.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "DortanixTicketFile", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTicketFile", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "DortanixTicketFile", "ReadOnlyForceDb");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stores the group and resets to the read-write name, undoing an earlier
			// ReadOnlyForceDb.
			forceDatabaseGroup= databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTicketFile", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 regardless of any forced group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "DortanixTicketFile", "ForceSQL1CAREWHENUSED");
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return DortanixTicketFileMetadata.Meta();
			}
		}	
		
		#region Quick Access Methods
		
		public int GetRecordCount()
		{
			DateTime dt1 = DateTime.UtcNow;

			// CountAll is reset after the scalar call so the same query can still load rows.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime dt2 = DateTime.UtcNow;
			DortanixTicketFile.LogDatabasePerformance(dt1, dt2,DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
			
		}
				#endregion

		#region Database Column Names

		/// <summary>
		/// Each read builds a new item bound to this query, for use in Where and OrderBy, as in the
		/// entity's primary-key load.
		/// </summary>
		public esQueryItem IdDortanixTicketFile
		{
			get
			{
				return new esQueryItem(this, DortanixTicketFileMetadata.ColumnNames.IdDortanixTicketFile, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdFileLocation
		{
			get
			{
				return new esQueryItem(this, DortanixTicketFileMetadata.ColumnNames.IdFileLocation, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdDortanixTicket
		{
			get
			{
				return new esQueryItem(this, DortanixTicketFileMetadata.ColumnNames.IdDortanixTicket, esSystemType.Int64);
			}
		} 
		
		public esQueryItem MelnodexTicketFileCreatedDate
		{
			get
			{
				return new esQueryItem(this, DortanixTicketFileMetadata.ColumnNames.MelnodexTicketFileCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem DortanixTicketFileCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, DortanixTicketFileMetadata.ColumnNames.DortanixTicketFileCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		#endregion
	}
}
