/*
 * Builds filtered, counted or paged queries over PageHistory rows, and picks which named
 * connection they run on. Each connection method asks SessionData for a name from a setting
 * (SQL2RO, SQL2, SQL2RO_Force or SQL1RO_Force) plus the stored group, and the last call wins. The
 * column properties feed Where and OrderBy, as the collection's load methods use them.
 * GetRecordCount runs the same query as a count.
 */
namespace BusinessObjects
{
	using System;	
	using System.Data.Common;
	using System.Xml.Serialization;	
	using EntitySpaces;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;

	[Serializable]
	abstract public class esPageHistoryQuery : esDynamicQuery
	{
		/// <summary>
		/// Group number used in connection names; 0 until ForceDataBaseGroup sets it, and the
		/// collection's Load copies it back and hands its own group to queries still at 0.
		/// </summary>
		internal int forceDatabaseGroup;
		public esPageHistoryQuery() 
			: 
				base()
		{ 
			// The field is still 0 here, so a new query starts on the SQL2RO name for group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO,this.forceDatabaseGroup,"PageHistory","Constructor");
		}

		public void ReadWriteDb()
        {
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2,this.forceDatabaseGroup,"PageHistory","ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, this.forceDatabaseGroup, "PageHistory", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and moves to the SQL2 name, replacing any earlier ReadOnlyForceDb
		/// choice; call ReadOnlyForceDb after this to keep both the group and that setting.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2,this.forceDatabaseGroup,"PageHistory","ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
        {
			// Passes group 0 rather than the stored group, so a forced group has no effect on this
			// name.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "PageHistory", "ForceSQL1CAREWHENUSED");

		}
		#region Protected Abstract metadata override methods
		
		protected override IMetadata Meta
		{
			get
			{
				return PageHistoryMetadata.Meta();
			}
		}
			
		#endregion
		
		public int GetRecordCount()
		{
			DateTime dtStart = System.DateTime.UtcNow;
			
			// CountAll makes ExecuteScalar return the row count for the current Where clauses.
			this.es.CountAll = true;
			int result = (int)this.ExecuteScalar();
			// Reset so a later Load of this same query returns rows, not a count.
			this.es.CountAll = false;

			DateTime dtEnd = System.DateTime.UtcNow;
			PageHistory.LogDatabasePerformance(dtStart, dtEnd,DataAccess.QueryTypes.RecordCount,result,this.es.LastQuery);

			return result;
		}
        /// <summary>
        /// Each property builds a new item bound to this query, naming the column and its type, for
        /// use in Where and OrderBy.
        /// </summary>
        public esQueryItem IdPageHistory
        {
            get { return new esQueryItem(this, BusinessObjects.PageHistoryMetadata.ColumnNames.IdPageHistory, esSystemType.Int64); }
        }
        public esQueryItem IdPage
        {
            get { return new esQueryItem(this, BusinessObjects.PageHistoryMetadata.ColumnNames.IdPage, esSystemType.Int64); }
        }
        public esQueryItem IdUser
        {
            get { return new esQueryItem(this, BusinessObjects.PageHistoryMetadata.ColumnNames.IdUser, esSystemType.Int64); }
        }
        public esQueryItem PageHistoryTime
        {
            get { return new esQueryItem(this, BusinessObjects.PageHistoryMetadata.ColumnNames.PageHistoryTime, esSystemType.DateTime); }
        }
        public esQueryItem PageHistorySize
        {
            get { return new esQueryItem(this, BusinessObjects.PageHistoryMetadata.ColumnNames.PageHistorySize, esSystemType.Int64); }
        }
        public esQueryItem PageHistoryLoadTimeTicks
        {
            get { return new esQueryItem(this, BusinessObjects.PageHistoryMetadata.ColumnNames.PageHistoryLoadTimeTicks, esSystemType.Int64); }
        }
        public esQueryItem IdClient
        {
            get { return new esQueryItem(this, BusinessObjects.PageHistoryMetadata.ColumnNames.IdClient, esSystemType.Int64); }
        }
        public esQueryItem PageHistoryRequestSize
        {
            get { return new esQueryItem(this, BusinessObjects.PageHistoryMetadata.ColumnNames.PageHistoryRequestSize, esSystemType.Int64); }
        }
        public esQueryItem PageHistorySubPath
        {
            get { return new esQueryItem(this, BusinessObjects.PageHistoryMetadata.ColumnNames.PageHistorySubPath, esSystemType.String); }
        }
        public esQueryItem PageHistoryUserComment
        {
            get { return new esQueryItem(this, BusinessObjects.PageHistoryMetadata.ColumnNames.PageHistoryUserComment, esSystemType.String); }
        }
        public esQueryItem PageRequestFromIP
        {
            get { return new esQueryItem(this, BusinessObjects.PageHistoryMetadata.ColumnNames.PageRequestFromIP, esSystemType.String); }
        }
	}
}
