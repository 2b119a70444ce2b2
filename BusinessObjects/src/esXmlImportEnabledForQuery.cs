/*
 * Builds dynamic queries over the XmlImportEnabledFor columns. The constructor names a read-only
 * connection, and ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each
 * re-resolve the name with a different SessionData selector, so the last call wins. The column
 * properties return typed esQueryItem objects used in Where and OrderBy clauses.
 */
using System;

using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esXmlImportEnabledForQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		public esXmlImportEnabledForQuery()
        {
            // forceDatabaseGroup is still 0 here.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "XmlImportEnabledFor", "Constructor");
        }

        internal int forceDatabaseGroup;
        
        /// <summary>
        /// The current group is used, so call ForceDataBaseGroup first to have the group take part.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "XmlImportEnabledFor", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "XmlImportEnabledFor", "ReadOnlyForceDb");
        }

        /// <summary>
        /// This also switches to the read-write selector, discarding any read-only choice made
        /// earlier.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,
                this.forceDatabaseGroup, "XmlImportEnabledFor", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 whatever forceDatabaseGroup holds, and leaves the field unchanged.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "XmlImportEnabledFor", "ForceSQL1CAREWHENUSED");
        }

		protected override EntitySpaces.Interfaces.IMetadata Meta
 		{
 			get
 			{
				return XmlImportEnabledForMetadata.Meta();
 			}
 		}

		public int GetRecordCount()
        {
            var start = System.DateTime.UtcNow;

            // CountAll is switched back off after a successful count, so the same query can later
            // load rows.
            this.es.CountAll = true;
            int val = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            var end = System.DateTime.UtcNow;
            XmlImportEnabledFor.LogDatabasePerformance(start, end, QueryTypes.RecordCount, val, this.es.LastQuery);

            return val;
        }

		public EntitySpaces.DynamicQuery.esQueryItem IdXmlImportEnabledFor
		{
			get
			{
				// Each access creates a new item bound to this query, typed Int64 to match the
				// column.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, XmlImportEnabledForMetadata.ColumnNames.IdXmlImportEnabledFor, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdXmlImportMappingRule
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, XmlImportEnabledForMetadata.ColumnNames.IdXmlImportMappingRule, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, XmlImportEnabledForMetadata.ColumnNames.IdClient, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem XmlImportEnabled
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, XmlImportEnabledForMetadata.ColumnNames.XmlImportEnabled, EntitySpaces.DynamicQuery.esSystemType.Boolean);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem XmlImportCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, XmlImportEnabledForMetadata.ColumnNames.XmlImportCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		} 
	}

}
