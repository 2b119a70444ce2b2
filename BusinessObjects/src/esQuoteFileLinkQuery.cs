/*
 * Base for dynamic queries over QuoteFileLink: it ties its metadata to the shared
 * QuoteFileLinkMetadata instance and picks the named connection the query runs on. The constructor
 * asks SessionData for an SQL1RO connection name in database group 0. Each switching method
 * overwrites that name, so the last one called before execution decides where the query runs.
 * GetRecordCount runs the built query as a count and logs its timing, and the query item
 * properties give typed column references for building clauses.
 */
using System;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esQuoteFileLinkQuery : esDynamicQuery
	{
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return QuoteFileLinkMetadata.Meta(); }
		}

        /// <summary>
        /// Field initializers run before the constructor body, so the constructor always asks for
        /// group 0. Only ForceDataBaseGroup changes this value, and ReadWriteDb and ReadOnlyForceDb
        /// reuse whatever it holds.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        public esQuoteFileLinkQuery()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "QuoteFileLink", "Constructor");
        }
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteFileLink", "ReadWriteDb");
        }
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "QuoteFileLink", "ReadOnlyForceDb");
        }
        /// <summary>
        /// Stores the group and also switches to the SQL1 connection; calling ReadOnlyForceDb
        /// afterwards keeps the group but moves to SQL1RO_Force.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteFileLink", "ForceDataBaseGroup");
        }
        /// <summary>
        /// Always passes group 0 and ignores any group stored by ForceDataBaseGroup.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "QuoteFileLink", "ForceSQL1CAREWHENUSED");
        }

        /// <summary>
        /// Setting CountAll makes ExecuteScalar return a count for the current clauses. It is
        /// cleared afterwards so that later loads of this same query return rows again. The start
        /// and end UTC times go to the log along with the count and the generated SQL.
        /// </summary>
        public int GetRecordCount()
        {
            System.DateTime time = System.DateTime.UtcNow;
            this.es.CountAll = true;
            int recordCount = (System.Int32)this.ExecuteScalar();
            this.es.CountAll = false;
            System.DateTime time2 = System.DateTime.UtcNow;
            QuoteFileLink.LogDatabasePerformance(time, time2, DataAccess.QueryTypes.RecordCount, recordCount, this.es.LastQuery);
            return recordCount;
        }
		
		#region esQueryItems
		
		/// <summary>
		/// Each getter returns a new item tied to this query that carries the column name and type;
		/// for example, query.Where(query.IdQuote.Equal(5)) filters on that column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdQuoteFileLink
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, QuoteFileLinkMetadata.ColumnNames.IdQuoteFileLink, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdQuote
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, QuoteFileLinkMetadata.ColumnNames.IdQuote, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdFileLocation
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, QuoteFileLinkMetadata.ColumnNames.IdFileLocation, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem QuoteFileLinkTitle
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkTitle, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem QuoteFileLinkNotes
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkNotes, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem QuoteFileLinkCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem QuoteFileLinkCreatedIdUser
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkCreatedIdUser, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem QuoteFileLinkStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkStatus, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		#endregion
        
	}
}
