/*
 * Builds dynamic queries over AspNetUserLogins. Column items such as UserId feed Where and
 * OrderBy, and GetRecordCount counts the rows that match. The connection name comes from
 * SessionData and combines an access mode with the database group. Queries read-only (SQL1RO) by
 * default; they can switch to read-write (SQL1) or SQL1RO_Force. The collection's Load reads
 * forceDatabaseGroup to pass a group between the collection and the query.
 */
using System;
using System.Data.SqlClient;

using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    abstract public class esAspNetUserLoginsQuery : esDynamicQuery
    {
    	internal int forceDatabaseGroup = 0;
    	
        public esAspNetUserLoginsQuery() : base()
        {
    
    		// A new query starts read-only, with the group still 0.
    		this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "AspNetUserLogins", "Constructor");
        }
    
        /// <summary>
        /// Reads the current group, so call it after ForceDataBaseGroup, which itself replaces the
        /// connection name.
        /// </summary>
        public void ReadWriteDb()
        {
    		this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserLogins", "ReadWriteDb");
        }
        
        public void ReadOnlyForceDb()
        {
    		this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "AspNetUserLogins", "ReadOnlyForceDb");
        }
    		
        /// <summary>
        /// Storing a group also switches the query to the read-write connection for that group.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
    		this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserLogins", "ForceDataBaseGroup");
        }
    	
    	public void ForceSQL1CAREWHENUSED()
        {
    		// Passes group 0 rather than the stored field, and leaves forceDatabaseGroup
    		// unchanged.
    		this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "AspNetUserLogins", "ForceSQL1CAREWHENUSED");
        }
    						
        override protected IMetadata Meta
        {
            get
            {
                return AspNetUserLoginsMetadata.Meta();
            }
        }
    	
    	public Int32 GetRecordCount()
        {
            DateTime start = DateTime.UtcNow;
    		
            this.es.CountAll = true;
            Int32 count = (Int32)this.ExecuteScalar();
            // CountAll is cleared again so the same query can still be loaded as rows after
            // counting.
            this.es.CountAll = false;
    		
            DateTime end = DateTime.UtcNow;
            AspNetUserLogins.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.es.LastQuery);
    		
            return count;
        }
    	
    
    	/// <summary>
    	/// Each access makes a new item bound to this query, used in expressions such as
    	/// query.UserId == userId.
    	/// </summary>
    	public esQueryItem UserId
    	{
    		get
    		{
    			return new esQueryItem(this, "UserId", esSystemType.String);
    		}
    	} 
    	
    	public esQueryItem LoginProvider
    	{
    		get
    		{
    			return new esQueryItem(this, "LoginProvider", esSystemType.String);
    		}
    	} 
    	
    	public esQueryItem ProviderKey
    	{
    		get
    		{
    			return new esQueryItem(this, "ProviderKey", esSystemType.String);
    		}
    	} 
    		
    }
}
