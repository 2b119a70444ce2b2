/*
 * An abstract EntitySpaces dynamic query over FtpSent. It starts on the read-only SQL1RO name, and
 * the switching methods resolve the name again through SessionData: ReadWriteDb and
 * ForceDataBaseGroup use SQL1, and ReadOnlyForceDb uses SQL1RO_Force, each with the stored group.
 * Column properties return esQueryItem values typed to each column for building Where and OrderBy
 * clauses. GetRecordCount runs the query as a count.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

//////////////////////////////////////////////////////////////////////////////
// DataAccess EntitySpaces DynamicQuery API
//////////////////////////////////////////////////////////////////////////////
namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpSentQuery : esDynamicQuery
	{
		public esFtpSentQuery()
		{
            // The group is still 0 here, so the starting name is the read-only one without a
            // forced group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "FtpSent", "Constructor");
		}

		/// <summary>
		/// ReadWriteDb and ReadOnlyForceDb read this field, so call ForceDataBaseGroup first;
		/// calling ForceDataBaseGroup afterwards switches the name back to SQL1.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public void ReadWriteDb()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "FtpSent", "ReadOnlyForceDb");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
            // This passes group 0 instead of forceDatabaseGroup, together with the SQL1RO_Force
            // name.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "FtpSent", "ForceSQL1CAREWHENUSED");
		}
        override protected IMetadata Meta
        {
            get
            {
                return FtpSentMetadata.Meta();
            }
        }

        /// <summary>
        /// Retrieves the records count that would otherwise be returned for any Load() method executed
        /// using the assigned query.
        /// </summary>
        /// <returns>Integer</returns>
        public int GetRecordCount()
        {
			DateTime startDateTime = DateTime.UtcNow;
			// CountAll is set only for this call and cleared after ExecuteScalar, so a later Load
			// on the same query returns rows again.
			this.es.CountAll = true;
			int rowCount = (int)ExecuteScalar();
		    this.es.CountAll = false;
            DateTime stopDateTime = DateTime.UtcNow;
            // The logged text is this query's es.LastQuery, recorded as type RecordCount along
            // with the count.
            BusinessObjects.FtpSent.LogDatabasePerformance(startDateTime, stopDateTime, DataAccess.QueryTypes.RecordCount, rowCount, this.es.LastQuery);
            return rowCount;
		}
		
		#region Parameters
	
		public EntitySpaces.DynamicQuery.esQueryItem IdFtpSent
		{
			// Each read creates a new item bound to this query that carries the column's
			// esSystemType, Int64 for this key.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, FtpSentMetadata.ColumnNames.IdFtpSent, esSystemType.Int64); }
		} 

		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, FtpSentMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 

		public EntitySpaces.DynamicQuery.esQueryItem FtpSentStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, FtpSentMetadata.ColumnNames.FtpSentStatus, esSystemType.Int32); }
		} 

		public EntitySpaces.DynamicQuery.esQueryItem FtpSentCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, FtpSentMetadata.ColumnNames.FtpSentCreatedDate, esSystemType.DateTime); }
		} 

		public EntitySpaces.DynamicQuery.esQueryItem FtpSentCreatedIdUser
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, FtpSentMetadata.ColumnNames.FtpSentCreatedIdUser, esSystemType.Int64); }
		} 

		public EntitySpaces.DynamicQuery.esQueryItem IdExportRule
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, FtpSentMetadata.ColumnNames.IdExportRule, esSystemType.Int64); }
		} 

		public EntitySpaces.DynamicQuery.esQueryItem FtpServerSettings
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, FtpSentMetadata.ColumnNames.FtpServerSettings, esSystemType.String); }
		} 
		
		#endregion
		
	}
}
