/*
 * Loads AspNetUserLogins rows into a collection, either all matching a UserId or one page at a
 * time, and counts rows, timing and logging each database call. SessionData turns the database
 * group in forceDatabaseGroup into a connection name. That group moves between the collection, its
 * queries and the loaded entities. Every load passes through Load(AspNetUserLoginsQuery), which
 * keeps the query in the shared query field and wires it to this collection with InitQuery. Query
 * and GetDynamicQuery then return that same query object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    abstract public class esAspNetUserLoginsCollection : esEntityCollection<AspNetUserLogins>
    {
    	/// <summary>
    	/// Database group, where 0 means none is forced; it is set by ForceDataBaseGroup or taken
    	/// from the query in Load, and handed to count queries and to loaded entities.
    	/// </summary>
    	internal int forceDatabaseGroup = 0;
    
        public esAspNetUserLoginsCollection()
        {
    
    		// Field initializers run before the constructor body, so the group is still 0 here and
    		// the read-write (SQL1) connection name is resolved for the default group.
    		this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserLogins", "Constructor");
        }
    	
        /// <summary>
        /// Stores the group and resolves the connection name again, so later loads and counts use
        /// that group's database.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
    		this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserLogins", "ForceDataBaseGroup");
        }
    
        protected override IMetadata Meta
        {
            get
            {
                return AspNetUserLoginsMetadata.Meta();
            }
        }
        
        protected override System.String GetCollectionName()
        {
            return "AspNetUserLoginsCollection";
        }
        
        
        /// <summary>
        /// Pages are built without a forced group; Load gives the query this collection's group
        /// when one is forced, then copies the query's group over this collection's group.
        /// </summary>
        public virtual Boolean LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            AspNetUserLoginsQuery query = new AspNetUserLoginsQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
            // With no order items the params array is empty and the page keeps the query's default
            // order.
            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }
    			
            return this.Load(query);
        }
        
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            AspNetUserLoginsQuery query = new AspNetUserLoginsQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
            // An empty column name leaves the page unordered; any other name is passed to OrderBy
            // with the given direction.
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }
        	
        	return this.Load(query);
        }
        
        public virtual Int32 GetRecordCount()
        {
            DateTime start = DateTime.UtcNow;
    		
            AspNetUserLoginsQuery query = new AspNetUserLoginsQuery();
            // The count query is given this collection's group, so it
            // counts on the same group as the last load.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            // CountAll turns the query into a row count, which ExecuteScalar returns and the cast
            // reads as Int32.
            query.es.CountAll = true;
            Int32 count = (Int32)query.ExecuteScalar();
    		
            DateTime end = DateTime.UtcNow;
            // The elapsed time and the count are logged together with the text of the last query
            // run.
            AspNetUserLogins.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, Query.es.LastQuery);
    		
            return count;
        }
    	
        public virtual bool LoadPageByUserId(System.String userId, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            AspNetUserLoginsQuery query = new AspNetUserLoginsQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }
    			
            // The UserId filter is combined with the paging, so pageNumber counts only pages of
            // that user's rows.
            query.Where(query.UserId == userId);
            
            return this.Load(query);
        }
    				
    	public virtual int GetRecordCountByUserId(System.String userId)
        {
            DateTime start = DateTime.UtcNow;
    		
            AspNetUserLoginsQuery query = new AspNetUserLoginsQuery();
    		
            // Unlike GetRecordCount, no group is forced here, so the count uses the connection
            // name set by the query's constructor.
            query.es.CountAll = true;
            
    		query.Where(query.UserId == userId);
    		
            int count = (int)query.ExecuteScalar();
    		
            DateTime end = DateTime.UtcNow;
            AspNetUserLogins.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, Query.es.LastQuery);
    		
            return count;
        }
        
        public virtual bool LoadPageByUserId(System.String userId, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            AspNetUserLoginsQuery query = new AspNetUserLoginsQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }
        	
        	query.Where(query.UserId == userId);
        	
            return this.Load(query);
        }
    					            
    	public virtual bool LoadByUserId(System.String userId)
        {
            // The collection's own connection decides whether a dynamic query or the stored
            // procedure runs.
            if ( this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL )
            {
                return this.LoadByUserIdDynamic(userId);
            }
            else
            {
                return this.LoadByUserIdStoredProcedure(userId);
            }
        }
        
        private bool LoadByUserIdDynamic(System.String userId)
        {
            AspNetUserLoginsQuery query = new AspNetUserLoginsQuery();
            query.Where(query.UserId == userId);
            return this.Load(query);
        }
        
        private bool LoadByUserIdStoredProcedure(System.String userId)
        {
            esParameters parms = new esParameters();
            parms.Add("UserId", userId);
    
            // Only UserId is passed, under the stored procedure named by the metadata's
            // load-by-key entry.
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        		
        #region Query Logic
        /// <summary>
        /// Created on first use and wired to this collection; Load later replaces it with the query
        /// it is given.
        /// </summary>
        [BrowsableAttribute( false )]
        public AspNetUserLoginsQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new AspNetUserLoginsQuery();
    				this.InitQuery(query);
                }
    			
                return this.query;
            }
        }
        
        public Boolean Load(AspNetUserLoginsQuery query)
        {
            DateTime start = DateTime.UtcNow;
    		
            // The field is set first, so Query below returns this query and does not create a new
            // one.
            this.query = query;
    		// A query without a group first takes the collection's group, so it reads from that
    		// group's database.
    		if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
    		{
    			this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
    		}
    		// The collection always takes the query's group. For example, collection 2 and query 0
    		// gives the query 2; collection 2 and query 3 moves the collection to 3.
    		this.forceDatabaseGroup = this.query.forceDatabaseGroup;
    		this.InitQuery(this.query);
            bool success = this.Query.Load();
    		
            DateTime end = DateTime.UtcNow;
            // this.Count logs how many rows the load placed in the collection.
            AspNetUserLogins.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, Query.es.LastQuery);
    		
    		// Each loaded entity gets the group, so later work on it uses the same database it was
    		// read from.
    		if (this.forceDatabaseGroup > 0) 
    		{
    			foreach (AspNetUserLogins entity in this) 
    			{
    				entity.ForceDataBaseGroup(this.forceDatabaseGroup);
    			}
    		}
    		
            return success;
        }
    
        // Protected Methods 
        protected override esDynamicQuery GetDynamicQuery()
        {
            // Creates the query lazily in the same way as the Query property, so both return one
            // shared object.
            if (this.query == null)
            {
                this.query = new AspNetUserLoginsQuery();
    			this.InitQuery(query);
            }
            return this.query;
        }
    	
        /// <summary>
        /// OnLoadDelegate sends the query's results into this collection; the collection's
        /// connection is lent only to a query that has none.
        /// </summary>
        protected void InitQuery(AspNetUserLoginsQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }
    	
        protected override void HookupQuery(esDynamicQuery query)
        {
            // The cast throws if a query of another type is passed in.
            this.InitQuery((AspNetUserLoginsQuery)query);
        }
        #endregion
            	
        /// <summary>
        /// Shared by Query, GetDynamicQuery and Load, and replaced on every Load.
        /// </summary>
        private AspNetUserLoginsQuery query;
    }
}
