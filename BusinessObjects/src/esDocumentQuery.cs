/*
 * Builds Document queries whose constructor picks a connection name from SessionData. Several
 * methods switch that name between read-write, forced read-only and a forced database group. One
 * property per column yields a typed esQueryItem for Where and OrderBy conditions, and
 * GetRecordCount runs the query as a logged count.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using ES = EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDocumentQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// forceDatabaseGroup is 0 when this runs, since field initializers run before the
		/// constructor body, so new queries start on SQL1RO with no group.
		/// </summary>
		public esDocumentQuery()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "Document", "Constructor");
		}
		
        #region Force REAN or RWDB
        /// <summary>
        /// Each of these methods replaces the connection name, so the last one called decides it.
        /// Both keep the current group.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Document", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "Document", "ReadOnlyForceDb");
        }
        #endregion

        #region Force DatabaseGroup
        internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Always selects SQL1 along with the group. Calling ReadOnlyForceDb afterwards switches to
		/// SQL1RO_Force and keeps the group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Document", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Passes group 0 without changing forceDatabaseGroup, so a later ReadWriteDb or
        /// ReadOnlyForceDb uses the stored group again.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "Document", "ForceSQL1CAREWHENUSED");
        }
        #endregion

        #region Query Logic
        protected override IMetadata Meta
		{
			get
			{
                return DocumentMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
			System.DateTime start = System.DateTime.UtcNow;
						
			// CountAll is on only for the ExecuteScalar call and is switched off afterwards, so
			// the same query can then be loaded for rows.
			this.es.CountAll = true;
			int error = (int)this.ExecuteScalar();            			
			this.es.CountAll = false;
			
			System.DateTime end = System.DateTime.UtcNow;
			Document.LogDatabasePerformance(start, end, QueryTypes.RecordCount, error, base.es.LastQuery);     						
			return error;
		}
		
		/// <summary>
		/// Each read creates a new item bound to this query. It takes its column name from
		/// DocumentMetadata.ColumnNames and the same type as that column's metadata.
		/// </summary>
		public esQueryItem IdDocument
		{
			get { return new esQueryItem(this, DocumentMetadata.ColumnNames.IdDocument, esSystemType.Int64); }
		} 
		
		public esQueryItem IdFileLocation
		{
			get { return new esQueryItem(this, DocumentMetadata.ColumnNames.IdFileLocation, esSystemType.Int64); }
		} 
		
		public esQueryItem DocumentPK
		{
			get { return new esQueryItem(this, DocumentMetadata.ColumnNames.DocumentPK, esSystemType.Int64); }
		} 
		
		public esQueryItem DocumentTable
		{
			get { return new esQueryItem(this, DocumentMetadata.ColumnNames.DocumentTable, esSystemType.String); }
		} 
		
		public esQueryItem DocumentTag
		{
			get { return new esQueryItem(this, DocumentMetadata.ColumnNames.DocumentTag, esSystemType.String); }
		} 
		
		public esQueryItem DocumentSecurity
		{
			get { return new esQueryItem(this, DocumentMetadata.ColumnNames.DocumentSecurity, esSystemType.Int32); }
		} 
		
		public esQueryItem DocumentStatus
		{
			get { return new esQueryItem(this, DocumentMetadata.ColumnNames.DocumentStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem DocumentCreatedIdUser
		{
			get { return new esQueryItem(this, DocumentMetadata.ColumnNames.DocumentCreatedIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem DocumentCreatedDateTime
		{
			get { return new esQueryItem(this, DocumentMetadata.ColumnNames.DocumentCreatedDateTime, esSystemType.DateTime); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, DocumentMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		#endregion
		
	}
}
