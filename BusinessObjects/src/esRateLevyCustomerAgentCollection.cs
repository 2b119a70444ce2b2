/*
 * Base class for a collection of RateLevyCustomerAgent rows. Each query it runs loads a page, or
 * all rows for a client and status pair, or counts rows. The collection's connection name comes
 * from SessionData and can be chosen again for a forced database group. Every load goes through
 * Load, which settles which database group the query, the collection and each loaded entity use,
 * and then logs the timing. Stored-procedure access for the client and status loader falls back to
 * the same dynamic query.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateLevyCustomerAgentCollection : esEntityCollection<RateLevyCustomerAgent>
	{
		/// <summary>
		/// Database group for this collection. It is 0 by default, and after each Load it equals
		/// the group of the query that ran.
		/// </summary>
		internal int forceDatabaseGroup;
		public esRateLevyCustomerAgentCollection()
		{
            // The group is still 0 when this runs, so construction always uses the default group.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateLevyCustomerAgent", "Constructor");
		}
		
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // Sets the group that Load passes to any query which carries none of its own.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateLevyCustomerAgent", "ForceDataBaseGroup");
        }
		#region Properties
        protected override IMetadata Meta
        {
            get 
            { 
                return RateLevyCustomerAgentMetadata.Meta();
            }
        }
		#endregion
		
		#region Methods

		#region LoadPageBy   
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Page size and page number go on the query. The database group is left to Load.
			RateLevyCustomerAgentQuery query = new RateLevyCustomerAgentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
	
			// Sorting is added only when at least one order item is given.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		/// <summary>
		/// EntitySpaces.NET - Hokey high-level convenience method (but it has its place)
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, System.String columnName, esOrderByDirection direction)
		{
			RateLevyCustomerAgentQuery query = new RateLevyCustomerAgentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only String.Empty skips sorting. Any other value is passed to OrderBy as a column
			// name.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		#endregion

		#region GetRecordCount
		/// <summary>
		/// EntitySpaces.NET - Gets the count of all RateLevyCustomerAgent records
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime dtBefore = DateTime.UtcNow;
			RateLevyCustomerAgentQuery query = new RateLevyCustomerAgentQuery();
			// The count query is pinned to the collection's database group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll makes ExecuteScalar return a row count, which is cast to int.
			query.es.CountAll = true;

			int count = (int)query.ExecuteScalar();
			DateTime dtAfter = DateTime.UtcNow;
			// The logged SQL text is read from the collection's Query property, which is created
			// at this point if nothing has been loaded yet.
			RateLevyCustomerAgent.LogDatabasePerformance(dtBefore, dtAfter, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		#endregion		
		
		#region LoadBy... Full Name Derived from the WHERE clause   
		
		#region LoadPageByIdClientRateLevyCustomerAgentStatus
		
		/// <summary>
		/// Loads a page of records for the given client and status.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="rateLevyCustomerAgentStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		public virtual bool LoadPageByIdClientRateLevyCustomerAgentStatus(System.Int64 idClient, System.Int32 rateLevyCustomerAgentStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateLevyCustomerAgentQuery query = new RateLevyCustomerAgentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
	
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Filters on both the client id and the status before paging.
			query.Where(query.IdClient.Equal(idClient),
						query.RateLevyCustomerAgentStatus.Equal(rateLevyCustomerAgentStatus));
			
			return this.Load(query);
		}
		
		/// <summary>
		/// EntitySpaces.NET - Hokey high-level convenience method (but it has its place)
		/// </summary>
		public virtual int GetRecordCountByIdClientRateLevyCustomerAgentStatus(System.Int64 idClient, System.Int32 rateLevyCustomerAgentStatus)
		{
			DateTime dtBefore = DateTime.UtcNow;
			RateLevyCustomerAgentQuery query = new RateLevyCustomerAgentQuery();
			
			// Counts rows for the same client and status filter that the paged loaders use.
			query.es.CountAll = true;
			
			query.Where(query.IdClient.Equal(idClient),
						query.RateLevyCustomerAgentStatus.Equal(rateLevyCustomerAgentStatus));

			int count = (int)query.ExecuteScalar();
			DateTime dtAfter = DateTime.UtcNow;
			RateLevyCustomerAgent.LogDatabasePerformance(dtBefore, dtAfter, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}		
		
		/// <summary>
		/// EntitySpaces.NET - Hokey high-level convenience method (but it has its place)
		/// </summary>
		public virtual bool LoadPageByIdClientRateLevyCustomerAgentStatus(System.Int64 idClient, System.Int32 rateLevyCustomerAgentStatus, int pageSize, int pageNumber, System.String columnName, esOrderByDirection direction)
		{
			RateLevyCustomerAgentQuery query = new RateLevyCustomerAgentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient),
						query.RateLevyCustomerAgentStatus.Equal(rateLevyCustomerAgentStatus));
			
			// Same filter as the paged overload, with sorting by one named column.
			return this.Load(query);;
		}
		
		#endregion		
		
		#region LoadByIdClientRateLevyCustomerAgentStatus
		
		/// <summary>
		/// Loads all records for the given client and status.
		/// </summary>
		public virtual bool LoadByIdClientRateLevyCustomerAgentStatus(System.Int64 idClient, System.Int32 rateLevyCustomerAgentStatus)
		{
		    // Both branches end in the same dynamic query, because the stored-procedure method
		    // calls the dynamic one.
		    if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
		    {
		        return LoadByIdClientRateLevyCustomerAgentStatusDynamic(idClient, rateLevyCustomerAgentStatus);
		    }
		    else
		    {
		        return LoadByIdClientRateLevyCustomerAgentStatusStoredProcedure(idClient, rateLevyCustomerAgentStatus);
		    }
		}

        private bool LoadByIdClientRateLevyCustomerAgentStatusDynamic(System.Int64 idClient, System.Int32 rateLevyCustomerAgentStatus)
		{
			RateLevyCustomerAgentQuery query = new RateLevyCustomerAgentQuery ();
			// The == operators build the same equality comparisons that Equal builds in the paged
			// loaders.
			query.Where(query.IdClient == idClient, query.RateLevyCustomerAgentStatus == rateLevyCustomerAgentStatus);
			
			return this.Load(query);
		}
	
		private bool LoadByIdClientRateLevyCustomerAgentStatusStoredProcedure(System.Int64 idClient, System.Int32 rateLevyCustomerAgentStatus)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientRateLevyCustomerAgentStatusDynamic(idClient, rateLevyCustomerAgentStatus);
		}		
		#endregion
		
    	#endregion 

		#region Overrides
		override protected String GetCollectionName()
		{
			// Fixed name returned to EntitySpaces for this collection.
			return "RateLevyCustomerAgentCollection";
		}
		#endregion
		
		private RateLevyCustomerAgentQuery query;
		#endregion
		
		#region Query Logic
		protected void InitQuery(RateLevyCustomerAgentQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				// A query that has no connection takes the collection's connection, and one that
				// has a connection keeps it.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		#endregion

		#region Dynamic Query Logic
		
		[BrowsableAttribute( false )]
        public RateLevyCustomerAgentQuery Query
        {
            get
            {
                // Created on first use and linked to this collection through InitQuery.
                if (query == null)
                {
                    query = new RateLevyCustomerAgentQuery();
                    InitQuery(query);
                }

                return query;
            }    
        }

        public bool Load(RateLevyCustomerAgentQuery query)
        {
			DateTime dtBefore = DateTime.UtcNow;
			this.query = query;
            // The group is taken from the query, unless the query carries none and the
            // collection has one forced, which is then passed to the query.
            if (this.query.forceDatabaseGroup == 0 && this.forceDatabaseGroup > 0)
            {
                this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            }
            // Example: the collection is forced to 2 and the query carries 0, so the query becomes
            // 2 and the collection stays 2. If the query already carries 3, the collection becomes
            // 3.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(this.query);
            bool retVal = this.Query.Load();
			DateTime dtAfter = DateTime.UtcNow;
			// The row count passed to the log is the number of entities now in the collection.
			RateLevyCustomerAgent.LogDatabasePerformance(dtBefore, dtAfter, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Each loaded entity is given the same group, so its connection name matches the one
			// the load used. When the group is 0 the entities keep the name chosen by their
			// constructor.
			if (this.forceDatabaseGroup > 0)
            {
                foreach (RateLevyCustomerAgent rateLevyCustomerAgent in this)
                {
                    rateLevyCustomerAgent.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }
			return retVal;
        }
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			// Same first-use creation as Query, for EntitySpaces code that asks for the dynamic
			// query.
			if (query == null)
			{
				query = new RateLevyCustomerAgentQuery();
				InitQuery(query);
			}
			return query;
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a
			// RateLevyCustomerAgentQuery.
			InitQuery((RateLevyCustomerAgentQuery)query);
		}
		
		#endregion
		
    }
}
