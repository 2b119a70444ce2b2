/*
 * Builds typed query objects for the HistoryUser table and picks the named connection they run on.
 * Each connection change asks SessionData.Instance.GetSqlConnName for a name from a connection
 * kind, the stored database group, the table and a caller tag. The group is read at call time, so
 * ForceDataBaseGroup must run before ReadWriteDb or ReadOnlyForceDb to affect them.
 */
namespace BusinessObjects {
	using System;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;
	using DataAccess;

	[Serializable]
	abstract public class esHistoryUserQuery : EntitySpaces.Interfaces.esDynamicQuery 
	{
        /// <summary>
        /// Zero until ForceDataBaseGroup sets it, so the constructor always passes group 0.
        /// </summary>
        internal int forceDatabaseGroup;

		public esHistoryUserQuery() {
			// New queries start on the read-only kind; the entity's key load switches to
			// read/write with ReadWriteDb.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "HistoryUser", "Constructor");
		}

		/// <summary>
		/// Alter the Connection Property to the Read/Write Database.
		/// Paints all queryies hence forth done this object with the Read/Write connection string.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "HistoryUser", "ReadWriteDb");
		}

		/// <summary>
		/// Alter the Connection Property to the Read/Force Database.
		/// Paints all queryies hence forth done this object with the Read/Force connection string.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "HistoryUser", "ReadOnlyForceDb");
		}

		/// <summary>
		/// This can be changed to any DatabaseGroup enum value in ddlEnums.cs
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Setting a group also moves the query to the read/write kind, replacing an earlier
			// ReadOnlyForceDb choice.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "HistoryUser", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 instead of the stored group, so a forced group is ignored here.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "HistoryUser", "ForceSQL1CAREWHENUSED");
		}

		#region Housekeeping methods

		override protected IMetadata Meta 
		{
			get { return HistoryUserMetadata.Meta(); }
		}

		public int GetRecordCount() 
		{
			DateTime queryStarted = DateTime.UtcNow;
			// CountAll makes ExecuteScalar return a row count; resetting it afterwards lets a
			// later Load on this query return rows.
			this.es.CountAll = true;			
			int count = (int) this.ExecuteScalar();
			this.es.CountAll = false;
            DateTime queryFinished = DateTime.UtcNow;
            HistoryUser.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;  
		}
		#endregion
		
 		#region Query Properties
		
		/// <summary>
		/// Each access builds a new item bound to this query and column, used in Where and OrderBy
		/// conditions.
		/// </summary>
		public esQueryItem IdHistoryUser
		{
			get { return new esQueryItem(this, HistoryUserMetadata.ColumnNames.IdHistoryUser, esSystemType.Int64); }
		} 
		
		public esQueryItem IdUser
		{
			get { return new esQueryItem(this, HistoryUserMetadata.ColumnNames.IdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, HistoryUserMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem HistoryUserDate
		{
			get { return new esQueryItem(this, HistoryUserMetadata.ColumnNames.HistoryUserDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem HistoryUserType
		{
			get { return new esQueryItem(this, HistoryUserMetadata.ColumnNames.HistoryUserType, esSystemType.Int32); }
		} 
		
		public esQueryItem HistoryUserActivity
		{
			get { return new esQueryItem(this, HistoryUserMetadata.ColumnNames.HistoryUserActivity, esSystemType.Int32); }
		}

		public esQueryItem HistoryUserIdPk
		{
			get { return new esQueryItem(this, HistoryUserMetadata.ColumnNames.HistoryUserIdPk, esSystemType.Int64); }
		}

		#endregion
	}
}
