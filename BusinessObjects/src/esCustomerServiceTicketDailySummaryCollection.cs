/*
 * Loads and counts daily customer-service ticket summary rows through EntitySpaces queries. Rows
 * can be loaded by page, by client, report date and user, or by client, report date and customer
 * client. Every load funnels into Load(query), which adopts the query as the collection's current
 * query, settles the database group between collection and query, runs it and logs the timing. The
 * count methods build a separate query, run a scalar count and log it. The forced database group
 * is shared by the collection, its queries and the loaded entities, and it only reaches queries
 * built here if it is set before they are built or loaded.
 */
using System;
using System.Data;
#region EntitySpaces Namespaces
using EntitySpaces.Interfaces;

using DataAccess;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
#endregion

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerServiceTicketDailySummaryCollection : esEntityCollection<CustomerServiceTicketDailySummary>
	{
		#region Protected Members
		/// <summary>
		/// Current query. It stays null until Query or GetDynamicQuery creates one, and Load
		/// replaces it with whatever query is passed in.
		/// </summary>
		private CustomerServiceTicketDailySummaryQuery query;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Database group, where 0 means none is forced. Load and the keyed counts pass it on only
		/// when it is above 0, while GetRecordCount always passes it. Load can also overwrite it
		/// with the query's group.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// The field is still 0 here, so a new collection starts on the SQL1 connection name with
		/// no forced group.
		/// </summary>
		public esCustomerServiceTicketDailySummaryCollection() 
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
			    DataAccess.SessionData.SQL1, 
			    forceDatabaseGroup, 
			    "CustomerServiceTicketDailySummary", 
			    "Constructor");
		}
		
		/// <summary>
		/// Updates the field and the collection's own connection name only; a query the collection
		/// already holds is not touched until it goes through Load.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
    	{
        	forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
			    DataAccess.SessionData.SQL1, 
				forceDatabaseGroup,	
			    "CustomerServiceTicketDailySummary", 
                "ForceDataBaseGroup");
    	}
	
		
		protected override IMetadata Meta
		{
			get
			{
				return CustomerServiceTicketDailySummaryMetadata.Meta();
			}
		}	
		
		protected override string GetCollectionName()
		{
			return "CustomerServiceTicketDailySummaryCollection";
		}
		#endregion
		
		#region Paging Support
		/// <summary>
		/// With no order items, no OrderBy is added. The new query carries no group of its own, so
		/// Load gives it the collection's group if one is forced.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			CustomerServiceTicketDailySummaryQuery q = new CustomerServiceTicketDailySummaryQuery();
			q.es.PageSize = pageSize; q.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				q.OrderBy(orderByItem); 
			return Load(q);
		}
		
		/// <summary>
		/// Only the empty string skips ordering; any other value, null included, is handed to
		/// OrderBy.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			CustomerServiceTicketDailySummaryQuery q = new CustomerServiceTicketDailySummaryQuery();
			q.es.PageSize = pageSize; q.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
				q.OrderBy(columnName, direction); 
			return Load(q);
		}
		
		/// <summary>
		/// Passes the group even when it is 0, which still recomputes the count query's connection
		/// name with SQL1 in place of the read-only name its constructor chose. The unboxing cast
		/// requires the scalar to be an int.
		/// </summary>
		public virtual int GetRecordCount() 
		{
		    DateTime utcStart = System.DateTime.UtcNow;
			
			CustomerServiceTicketDailySummaryQuery query = new CustomerServiceTicketDailySummaryQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int val = (int)query.ExecuteScalar();

            DateTime utcEnd = System.DateTime.UtcNow;
	        CustomerServiceTicketDailySummary.LogDatabasePerformance(utcStart, utcEnd, DataAccess.QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			
			return val;
		}
		
		/// <summary>
		/// Where takes the three conditions together, so only rows that match the client, the
		/// report date and the user are loaded, one page at a time.
		/// </summary>
		public virtual bool LoadPageByIdClientCustomerServiceTicketDailyReportDateIdUser(long idClient, System.DateTime customerServiceTicketDailyReportDate, long idUser, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CustomerServiceTicketDailySummaryQuery q = new CustomerServiceTicketDailySummaryQuery();
			
			q.es.PageSize = pageSize; q.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
				q.OrderBy(orderByItem); 
			
			q.Where(q.IdClient.Equal(idClient), q.CustomerServiceTicketDailyReportDate.Equal(customerServiceTicketDailyReportDate), q.IdUser.Equal(idUser));
			
			return Load(q);
		}
		
		public virtual int GetRecordCountByIdClientCustomerServiceTicketDailyReportDateIdUser(long idClient, System.DateTime customerServiceTicketDailyReportDate, long idUser) 
		{
		    DateTime utcStart = System.DateTime.UtcNow;
		    
			CustomerServiceTicketDailySummaryQuery q = new CustomerServiceTicketDailySummaryQuery();
			// This count query is built fresh and is given the collection's forced group.
			if (forceDatabaseGroup > 0) q.ForceDataBaseGroup(forceDatabaseGroup);
			// With no group forced, this query keeps the read-only connection name set by its
			// constructor.
			q.es.CountAll = true;
			
			q.Where(q.IdClient.Equal(idClient), q.CustomerServiceTicketDailyReportDate.Equal(customerServiceTicketDailyReportDate), q.IdUser.Equal(idUser));
			
			int val = (int)q.ExecuteScalar();

            DateTime utcEnd = System.DateTime.UtcNow;
	        CustomerServiceTicketDailySummary.LogDatabasePerformance(utcStart, utcEnd, DataAccess.QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			
			return val;
		}
			
		public virtual bool LoadPageByIdClientCustomerServiceTicketDailyReportDateIdUser(long idClient, System.DateTime customerServiceTicketDailyReportDate, long idUser, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			CustomerServiceTicketDailySummaryQuery q = new CustomerServiceTicketDailySummaryQuery();
			
			q.es.PageSize = pageSize; q.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
				q.OrderBy(columnName, direction); 
			
			q.Where(q.IdClient.Equal(idClient), q.CustomerServiceTicketDailyReportDate.Equal(customerServiceTicketDailyReportDate), q.IdUser.Equal(idUser));
			
			return Load(q);
		}
		#endregion

		#region Load (By Keys)
		/// <summary>
		/// Dynamic SQL builds the filter in code; any other access type runs the same dynamic
		/// query with the same three values.
		/// </summary>
		public virtual bool LoadByIdClientCustomerServiceTicketDailyReportDateIdUser(long idClient, System.DateTime customerServiceTicketDailyReportDate, long idUser)
		{
			
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientCustomerServiceTicketDailyReportDateIdUserDynamic(idClient, customerServiceTicketDailyReportDate, idUser);
			else
				return this.LoadByIdClientCustomerServiceTicketDailyReportDateIdUserStoredProcedure(idClient, customerServiceTicketDailyReportDate, idUser);
		}

		private bool LoadByIdClientCustomerServiceTicketDailyReportDateIdUserDynamic(long idClient, System.DateTime customerServiceTicketDailyReportDate, long idUser)
		{
            CustomerServiceTicketDailySummaryQuery q = new CustomerServiceTicketDailySummaryQuery();
			// Uses the == operators on the query items, where the paging loads use Equal. No page
			// size is set here.
			q.Where(q.IdClient == idClient, q.CustomerServiceTicketDailyReportDate == customerServiceTicketDailyReportDate, q.IdUser == idUser);
			
			return Load(q);
		}
		
		private bool LoadByIdClientCustomerServiceTicketDailyReportDateIdUserStoredProcedure(long idClient, System.DateTime customerServiceTicketDailyReportDate, long idUser)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientCustomerServiceTicketDailyReportDateIdUserDynamic(idClient, customerServiceTicketDailyReportDate, idUser);
		}
			
		/// <summary>
		/// Same as the user-keyed paging load, except that the third filter is on the customer
		/// client column.
		/// </summary>
		public virtual bool LoadPageByIdClientCustomerServiceTicketDailyReportDateCustomerIdClient(long idClient, System.DateTime customerServiceTicketDailyReportDate, long customerIdClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CustomerServiceTicketDailySummaryQuery q = new CustomerServiceTicketDailySummaryQuery();
			
			q.es.PageSize = pageSize; q.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
				q.OrderBy(orderByItem); 
			
			q.Where(q.IdClient.Equal(idClient), q.CustomerServiceTicketDailyReportDate.Equal(customerServiceTicketDailyReportDate), q.CustomerIdClient.Equal(customerIdClient));
			
			return Load(q);
		}
		
		public virtual int GetRecordCountByIdClientCustomerServiceTicketDailyReportDateCustomerIdClient(long idClient, System.DateTime customerServiceTicketDailyReportDate, long customerIdClient) 
		{
		    DateTime utcStart = System.DateTime.UtcNow;
		    
			CustomerServiceTicketDailySummaryQuery q = new CustomerServiceTicketDailySummaryQuery();
			// As in the user-keyed count, a group is passed on only when one is forced; otherwise
			// the read-only name stays.
			if (forceDatabaseGroup > 0) q.ForceDataBaseGroup(forceDatabaseGroup);
			q.es.CountAll = true;
			
			q.Where(q.IdClient.Equal(idClient), q.CustomerServiceTicketDailyReportDate.Equal(customerServiceTicketDailyReportDate), q.CustomerIdClient.Equal(customerIdClient));
			
			int val = (int)q.ExecuteScalar();

            DateTime utcEnd = System.DateTime.UtcNow;
	        CustomerServiceTicketDailySummary.LogDatabasePerformance(utcStart, utcEnd, DataAccess.QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			
			return val;
		}
			
		public virtual bool LoadPageByIdClientCustomerServiceTicketDailyReportDateCustomerIdClient(long idClient, System.DateTime customerServiceTicketDailyReportDate, long customerIdClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			CustomerServiceTicketDailySummaryQuery q = new CustomerServiceTicketDailySummaryQuery();
			
			q.es.PageSize = pageSize; q.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
				q.OrderBy(columnName, direction); 
			
			q.Where(q.IdClient.Equal(idClient), q.CustomerServiceTicketDailyReportDate.Equal(customerServiceTicketDailyReportDate), q.CustomerIdClient.Equal(customerIdClient));
			
			return Load(q);
		}
		
		/// <summary>
		/// Runs the dynamic query for either access type, in the same way as the user-keyed load.
		/// </summary>
		public virtual bool LoadByIdClientCustomerServiceTicketDailyReportDateCustomerIdClient(long idClient, System.DateTime customerServiceTicketDailyReportDate, long customerIdClient)
		{
			
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientCustomerServiceTicketDailyReportDateCustomerIdClientDynamic(idClient, customerServiceTicketDailyReportDate, customerIdClient);
			else
				return this.LoadByIdClientCustomerServiceTicketDailyReportDateCustomerIdClientStoredProcedure(idClient, customerServiceTicketDailyReportDate, customerIdClient);
		}

		private bool LoadByIdClientCustomerServiceTicketDailyReportDateCustomerIdClientDynamic(long idClient, System.DateTime customerServiceTicketDailyReportDate, long customerIdClient)
		{
            CustomerServiceTicketDailySummaryQuery q = new CustomerServiceTicketDailySummaryQuery();
			// Same filter shape as the user-keyed dynamic load, with the customer client in the
			// third place.
			q.Where(q.IdClient == idClient, q.CustomerServiceTicketDailyReportDate == customerServiceTicketDailyReportDate, q.CustomerIdClient == customerIdClient);
			
			return Load(q);
		}
		
		private bool LoadByIdClientCustomerServiceTicketDailyReportDateCustomerIdClientStoredProcedure(long idClient, System.DateTime customerServiceTicketDailyReportDate, long customerIdClient)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientCustomerServiceTicketDailyReportDateCustomerIdClientDynamic(idClient, customerServiceTicketDailyReportDate, customerIdClient);
		}
		#endregion
		
		#region Dynamic Query 2.0
	    #region Standard Dynamic Query Based Methods
	    /// <summary>
	    /// Browsable(false) hides the property from designer property grids. The query is created
	    /// on first access and wired to this collection through InitQuery.
	    /// </summary>
	    [System.ComponentModel.Browsable(false)] 
	    public CustomerServiceTicketDailySummaryQuery Query
	    {
	        get
	        {
	            if(query == null)
	            {
	                query = new CustomerServiceTicketDailySummaryQuery();
	                InitQuery(query);
	            }
	            return query;
	        }
	    }
	    
	    public bool Load(CustomerServiceTicketDailySummaryQuery query)
	    {
		    DateTime utcStart = System.DateTime.UtcNow;
		    
	        // The query is stored first, because Query.Load() below reads it back through the
	        // Query property.
	        this.query = query;
	        // A query with no forced group first takes the group set earlier on the collection;
	        // the collection then takes the query's group, which carries over below to every
	        // loaded entity.
	        if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
	            this.query.ForceDataBaseGroup(forceDatabaseGroup);
	        // Examples: with collection group 2 and query group 0, the query is forced to 2 and
	        // the collection stays 2. With collection 0 and query 3, the collection becomes 3.
	        // With collection 2 and query 3, the collection becomes 3.
	        forceDatabaseGroup = this.query.forceDatabaseGroup;
	        // Wires the load callback and, if needed, the connection onto the query that is about
	        // to run.
	        InitQuery(this.query);
	        
	        bool val = Query.Load();
	        
            DateTime utcEnd = System.DateTime.UtcNow;
	        // Logs the number of rows now in the collection as the result count.
	        CustomerServiceTicketDailySummary.LogDatabasePerformance(utcStart, utcEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
	        
	        // Each loaded entity is given the same group. With 0, nothing is forced on the
	        // entities.
	        if (forceDatabaseGroup > 0)
	        {
	            foreach (CustomerServiceTicketDailySummary el in this)
	            {
	                el.ForceDataBaseGroup(forceDatabaseGroup);
	            }
	        }
	        
	        return val;
	    }
	    
	    /// <summary>
	    /// Uses the same lazy creation as the Query property, exposed to the base type through this
	    /// override.
	    /// </summary>
	    override protected esDynamicQuery GetDynamicQuery()
	    {
	        if(query == null)
	        {
	            query = new CustomerServiceTicketDailySummaryQuery();
	            InitQuery(query);
	        }
	        return query;
	    }

	    #endregion
		
	    /// <summary>
	    /// Points the query's load callback at this collection's OnQueryLoaded. The collection's
	    /// connection is assigned only when the query reports no connection of its own.
	    /// </summary>
	    protected void InitQuery(CustomerServiceTicketDailySummaryQuery query)
	    {
		    query.OnLoadDelegate = this.OnQueryLoaded;
		    if (!query.es2.HasConnection)
		    {
		        query.es2.Connection = ((IEntityCollection)this).Connection;
		    }
	    }
	    
	    #region Query Logic
	    /// <summary>
	    /// The cast throws InvalidCastException for any query that is not a
	    /// CustomerServiceTicketDailySummaryQuery.
	    /// </summary>
	    protected override void HookupQuery(esDynamicQuery query)
	    {
	        this.InitQuery((CustomerServiceTicketDailySummaryQuery)query);
	    }
	    #endregion
		
		#endregion
		
	}
}
