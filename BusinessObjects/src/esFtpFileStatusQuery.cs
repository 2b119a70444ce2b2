using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpFileStatusQuery : esDynamicQuery
	{	
	    internal int forceDatabaseGroup = 0;

		public esFtpFileStatusQuery()
		{
			// Queries default to the read-only SQL1RO group. Loads that must see the latest writes
			// call ReadWriteDb.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO
			                                                                               , forceDatabaseGroup
			                                                                               , "FtpFileStatus"
			                                                                               , "Constructor");
		}
		
		/// <summary>
        /// Used when the query must run against the read/write SQL1 database group.
        /// </summary>
        public void ReadWriteDb()
        {
            // Uses the current forceDatabaseGroup, so calling ForceDataBaseGroup afterwards
            // switches back to SQL1 for that group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1
                                                                                            , forceDatabaseGroup
                                                                                            , "FtpFileStatus"
                                                                                            , "ReadWriteDb");
        }

        /// <summary>
        /// Used when we know the query is a readOnly query and we're trying to improve
        /// performance either through query stress reduction and/or through nolock
        /// or similar hints. and the user absolutely can not be wrong. We force them to
        /// always pull "latest" data when that's not absolutely true and the conditional
        /// hints should be used instead.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force
                                                                                            , forceDatabaseGroup
                                                                                            , "FtpFileStatus"
                                                                                            , "ReadOnlyForceDb");
        }

        /// <summary>
        /// Used to force this query to use a specific DataBase Group.
        /// This should only be used when the defaults provided by
        /// ReadWriteDb(), ReadOnlyForceDb() aren't to be used.
        /// </summary>
        /// <param name="databaseGroupEnumVal">Any past, present or future DataBase GroupEnum value.</param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // This always selects SQL1, so it overrides an earlier ReadOnlyForceDb or ReadWriteDb
            // choice. Order the calls so the connection you want is set last.
            forceDatabaseGroup = databaseGroupEnumVal;
            
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1
                                                                                            , forceDatabaseGroup
                                                                                            , "FtpFileStatus"
                                                                                            , "ForceDataBaseGroup");
        }
        
        /// <summary>
        /// Used when you absolutely must force the query to use the Primary SQL1
        /// databasegroup because replication may not have updated the SQL1RO
        /// db.  We use SQL1RO by default everywhere else and this database could
        /// potentially have replication latency even weeks behind.  Use wisely.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 explicitly, ignoring forceDatabaseGroup, and uses SQL1RO_Force rather
            // than SQL1.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force
                                                                                            , 0
                                                                                            , "FtpFileStatus"
                                                                                            , "ForceSQL1CAREWHENUSED");
        }
		#region IEntity Members
		protected override IMetadata Meta
		{
			get	{ return FtpFileStatusMetadata.Meta();}
		}
		#endregion
		
		
		/// <summary>
		/// Counts the records matched by this query using Count(*).
		/// </summary>
		/// <returns></returns>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			// CountAll is reset afterwards so the same query can still load rows. If ExecuteScalar
			// throws, the flag stays true.
			this.es.CountAll = true;
			int recordCount = (int) this.ExecuteScalar();
			this.es.CountAll = false;
		
			DateTime end = DateTime.UtcNow;
			
			FtpFileStatus.LogDatabasePerformance(start, end
			                                          , DataAccess.QueryTypes.RecordCount
			                                          , recordCount
			                                          , this.es.LastQuery);
			
			return recordCount;
		}	
		
		
    	/// <summary>
    	/// Each access returns a new query item bound to this query, so it can be used freely in
    	/// Where and OrderBy expressions.
    	/// </summary>
    	public EntitySpaces.DynamicQuery.esQueryItem IdFtpFileStatus
    	{
    	    get
    	    {
    			return new EntitySpaces.DynamicQuery.esQueryItem(this, FtpFileStatusMetadata.ColumnNames.IdFtpFileStatus, esSystemType.Int64);
    	    }
    	} 
    	
    	public EntitySpaces.DynamicQuery.esQueryItem FtpFileSubpath
    	{
    	    get
    	    {
    			return new EntitySpaces.DynamicQuery.esQueryItem(this, FtpFileStatusMetadata.ColumnNames.FtpFileSubpath, esSystemType.String);
    	    }
    	} 
    	
    	public EntitySpaces.DynamicQuery.esQueryItem FtpFileSize
    	{
    	    get
    	    {
    			return new EntitySpaces.DynamicQuery.esQueryItem(this, FtpFileStatusMetadata.ColumnNames.FtpFileSize, esSystemType.Int64);
    	    }
    	} 	
    	
	}
}
