/*
 * Base query class for the SavedQueries table that chooses which database connection a query uses
 * and exposes each column as a query item. The constructor picks the read-only SQL1RO connection
 * for database group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED
 * each reset the connection name, so they take effect only for queries run after the call. Meta
 * links the query to the shared SavedQueriesMetadata instance, and GetRecordCount runs a count and
 * logs its timing.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esSavedQueriesQuery : esDynamicQuery
	{
		/// <summary>
		/// Starts at 0, so the constructor always asks for group 0; later lookups use the value set
		/// by ForceDataBaseGroup.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esSavedQueriesQuery() 
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "SavedQueries", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SavedQueries", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "SavedQueries", "ReadOnlyForceDb");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The group is stored before the lookup so the new value is passed, and later
			// ReadWriteDb or ReadOnlyForceDb calls reuse it.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SavedQueries", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 directly rather than the stored forceDatabaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "SavedQueries", "ForceSQL1CAREWHENUSED");
		}
		

		#region Meta Data Properties

		protected override IMetadata Meta
		{
			get
			{
				return SavedQueriesMetadata.Meta();
			}
		}
	    #endregion

		public int GetRecordCount() 
		{
			 // Performance logging. Start UTC time
			DateTime timeStart = DateTime.UtcNow; 

	        // CountAll makes the next execution return a row count; it is cleared afterwards so
	        // later runs of this query return rows again.
	        this.es.CountAll = true;
			int val = (int)this.ExecuteScalar();
			this.es.CountAll = false;

            // Performance logging. End UTC time
            DateTime timeEnd = DateTime.UtcNow; 
            // Logs the elapsed span, the count and the executed query text as a RecordCount entry.
            SavedQueries.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.RecordCount, val, this.es.LastQuery);

			return val;
		}

		public esQueryItem IdSavedQueries
		{
			get
			{
				// Each read makes a new item bound to this query, naming the column and its type
				// for building conditions or selections.
				return new esQueryItem(this, SavedQueriesMetadata.ColumnNames.IdSavedQueries, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, SavedQueriesMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdUser
		{
			get
			{
				return new esQueryItem(this, SavedQueriesMetadata.ColumnNames.IdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem SavedQueryName
		{
			get
			{
				return new esQueryItem(this, SavedQueriesMetadata.ColumnNames.SavedQueryName, esSystemType.String);
			}
		} 
		
		public esQueryItem SavedQueryCreatedDate
		{
			get
			{
				return new esQueryItem(this, SavedQueriesMetadata.ColumnNames.SavedQueryCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem SavedQueryStatus
		{
			get
			{
				return new esQueryItem(this, SavedQueriesMetadata.ColumnNames.SavedQueryStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem SavedQuery
		{
			get
			{
				return new esQueryItem(this, SavedQueriesMetadata.ColumnNames.SavedQuery, esSystemType.String);
			}
		} 
		
		public esQueryItem SavedQueryType
		{
			get
			{
				return new esQueryItem(this, SavedQueriesMetadata.ColumnNames.SavedQueryType, esSystemType.Int32);
			}
		} 
		
		public esQueryItem SavedQueryReportType
		{
			get
			{
				return new esQueryItem(this, SavedQueriesMetadata.ColumnNames.SavedQueryReportType, esSystemType.String);
			}
		} 
		
	}
}
