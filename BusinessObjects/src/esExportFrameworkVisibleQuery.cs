/*
 * Builds dynamic queries over the ExportFrameworkVisible columns and chooses which named SQL
 * connection they run on. A new query starts on the read-only SQL1RO connection. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite that name, so the
 * last one called wins.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportFrameworkVisibleQuery : esDynamicQuery
	{
		public esExportFrameworkVisibleQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO,this.forceDatabaseGroup,"ExportFrameworkVisible", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ExportFrameworkVisible", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,this.forceDatabaseGroup,"ExportFrameworkVisible", "ReadOnlyForceDb");
		}
		/// <summary>
		/// Besides storing the group, this switches to the read-write SQL1 name, so call
		/// ReadOnlyForceDb afterwards if a read-only forced connection is wanted.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ExportFrameworkVisible", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 whatever forceDatabaseGroup holds, and leaves that field unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,0,"ExportFrameworkVisible", "ForceSQL1CAREWHENUSED");
		}

		internal int forceDatabaseGroup;

		override protected IMetadata Meta
		{
			get { return ExportFrameworkVisibleMetadata.Meta(); }
		}
        #region Convenience Methods
        
            
        public int GetRecordCount()
        {
			
			DateTime dtStart = DateTime.UtcNow;
		
			// CountAll is reset after the scalar so that a later Load of this same query returns
			// rows instead of a count.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
		
            DateTime dtEnd = DateTime.UtcNow;
            
            // Logs the elapsed time, using the count as the row figure.
            ExportFrameworkVisible.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.es.LastQuery);
        
			return count;
        }
        #endregion
        

		
        public esQueryItem IdExportFrameworkVisiblity
        {
            get
            {
                // Each read builds a fresh esQueryItem bound to this query, typed Int64 for
                // comparisons such as Equal.
                return new esQueryItem(this, ExportFrameworkVisibleMetadata.ColumnNames.IdExportFrameworkVisiblity, esSystemType.Int64);
            }
        } 
        
        public esQueryItem IdClient
        {
            get
            {
                return new esQueryItem(this, ExportFrameworkVisibleMetadata.ColumnNames.IdClient, esSystemType.Int64);
            }
        } 
        
        public esQueryItem ExportFramework
        {
            get
            {
                return new esQueryItem(this, ExportFrameworkVisibleMetadata.ColumnNames.ExportFramework, esSystemType.String);
            }
        } 
        
        public esQueryItem ExportFrameworkIsVisible
        {
            get
            {
                return new esQueryItem(this, ExportFrameworkVisibleMetadata.ColumnNames.ExportFrameworkIsVisible, esSystemType.Boolean);
            }
        } 
        
	}
}
