using System;
using System.Data;
using System.Data.Common;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'StockServiceItem' table
	/// </summary>
	[Serializable]
	abstract public class esStockServiceItemCollection : esEntityCollection<StockServiceItem>
	{
		/// <summary>
		/// Database group used to pick the connection name; 0 means no forced group, and Load only
		/// pushes a group down to loaded items when this is above 0.
		/// </summary>
		internal int forceDatabaseGroup;
		private StockServiceItemQuery query;
		
		/// <summary>
		/// The constructor runs before any group can be forced, so forceDatabaseGroup is still 0
		/// here and the connection is named for the default read-write group (SQL1).
		/// </summary>
		public esStockServiceItemCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "StockServiceItem", "Constructor");
		}

		/// <summary>
		/// Renames this collection's connection for the given group. Queries built later by the
		/// LoadPage and LoadBy methods take this value when loaded, unless they carry their own
		/// group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{ 
      this.forceDatabaseGroup = databaseGroupEnumVal; 
      this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "StockServiceItem", "ForceDataBaseGroup");
		}		

		protected override IMetadata Meta 
		{ 
			get { return StockServiceItemMetadata.Meta(); } 
		}

		protected override string GetCollectionName()
		{
			return "StockServiceItemCollection";
		}			
			
		#region LoadPageByParameters
		
		/// <summary>
		/// pageNumber and pageSize go straight to the query with no range check. An empty
		/// orderByItem array adds no ORDER BY, so the page order is left to the database.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            StockServiceItemQuery query = new StockServiceItemQuery();		    

		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
		    if(orderByItem.Length!=0) query.OrderBy(orderByItem);
						
			return this.Load(query);
		}
		/// <summary>
		/// An empty columnName skips ordering. A null columnName is not equal to string.Empty, so
		/// it would still be passed to OrderBy.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            StockServiceItemQuery query = new StockServiceItemQuery(); 
		    
		    query.es.PageSize = pageSize;			
		    query.es.PageNumber = pageNumber;
		    if(columnName != string.Empty) query.OrderBy(columnName, direction);			

			return this.Load(query);
		}
		
		public virtual int GetRecordCount()
		{
			// The timing covers the whole count round trip and is logged together with the row
			// count.
			System.DateTime dtStart = System.DateTime.UtcNow;
			StockServiceItemQuery query = new StockServiceItemQuery();
			// Only this count copies the collection's forced group onto its query, so it runs on
			// the same group as the collection. The filtered counts below use the query's default
			// connection instead.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// ExecuteScalar returns object, and the direct cast assumes the provider hands back a
			// boxed Int32 for the count; any other numeric type would throw InvalidCastException.
			System.Int32 count = (System.Int32)query.ExecuteScalar();
											
			System.DateTime dtStop = System.DateTime.UtcNow;
			// LastQuery is read from this.Query, the collection's cached query, not from the local
			// count query, so the logged SQL may not be the one that produced count.
			StockServiceItem.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion
		
		#region LoadPageByIdClientStockServiceItemStatus
		
		/// <summary>
		/// Both filters are combined with AND, so only items of that client in that exact status
		/// are paged.
		/// </summary>
		virtual public bool LoadPageByIdClientStockServiceItemStatus(System.Int64 idClient, System.Int32 stockServiceItemStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            StockServiceItemQuery query = new StockServiceItemQuery();		    

		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;

			query.Where(query.IdClient.Equal(idClient), query.StockServiceItemStatus.Equal(stockServiceItemStatus));

		    if(orderByItem.Length!=0) query.OrderBy(orderByItem);
						
			return this.Load(query);
		}
		
		/// <summary>
		/// This takes no paging arguments, so the count stays the total matching rows, which
		/// callers can use to work out the number of pages for the paged loads above.
		/// </summary>
		public virtual int GetRecordCountByIdClientStockServiceItemStatus(System.Int64 idClient, System.Int32 stockServiceItemStatus)
		{
			System.DateTime dtStart = System.DateTime.UtcNow;
			StockServiceItemQuery query = new StockServiceItemQuery();		    

			query.es.CountAll = true;

			query.Where(query.IdClient.Equal(idClient), query.StockServiceItemStatus.Equal(stockServiceItemStatus));

			System.Int32 count = (System.Int32)query.ExecuteScalar();
											
			System.DateTime dtStop = System.DateTime.UtcNow;
			StockServiceItem.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Here OrderBy is set before Where, unlike the params overload. The query is only built at
		/// Load time, so the order of these calls does not change the result.
		/// </summary>
		virtual public bool LoadPageByIdClientStockServiceItemStatus(System.Int64 idClient, System.Int32 stockServiceItemStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            StockServiceItemQuery query = new StockServiceItemQuery(); 
		    
		    query.es.PageSize = pageSize;			
		    query.es.PageNumber = pageNumber;
		    if(columnName != string.Empty) query.OrderBy(columnName, direction);			

			query.Where(query.IdClient.Equal(idClient), query.StockServiceItemStatus.Equal(stockServiceItemStatus));

		    return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of StockServiceItem objects from the current database¸
		/// using esProviderFactory
		/// </summary>
		/// <returns>Returns
		///		true - if the load was successful
		///		false - nothing is loaded, perhaps due to an error or no records meeting the filter criteria.
		///	</returns>
		/// <remarks>A dynamic query is used to pull the records.</remarks>
		public virtual bool LoadByIdClientStockServiceItemStatus(System.Int64 idClient, System.Int32 stockServiceItemStatus)
		{
			// Dynamic SQL builds the filter in code; any other access type falls back to the
			// stored procedure path, which depends on the configured procedure accepting these
			// parameter names.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientStockServiceItemStatusDynamic(idClient, stockServiceItemStatus);
			else
				return this.LoadByIdClientStockServiceItemStatusStoredProcedure(idClient, stockServiceItemStatus);
		}

		/// <summary>
		/// Loads a collection of StockServiceItem objects from the current database by a dynamic query¸
		/// using esProviderFactory
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="stockServiceItemStatus"></param>
		/// <returns>Returns
		///		true - if the load was successful
		///		false - nothing is loaded, perhaps due to an error or no records meeting the filter criteria.
		///	</returns>
		private bool LoadByIdClientStockServiceItemStatusDynamic(System.Int64 idClient, System.Int32 stockServiceItemStatus)
		{		
			StockServiceItemQuery query = new StockServiceItemQuery();
			
			query.Where(query.IdClient == idClient, query.StockServiceItemStatus == stockServiceItemStatus);
			
			return this.Load(query);
		}
    
        /// <summary>
        /// Loads a collection of StockServiceItemCollection objects from the current database by way of a stored procedure found in EntitySpaces.config
        /// using esProviderFactory in a manner such that the business objects properties are not bound to the results.  This method is useful
        /// if you want to strictly enforce loading a collection with a read only result set.
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="stockServiceItemStatus"></param>
        /// <returns>
        /// Returns
        ///		true - if the load was successful
        ///		false - nothing is loaded, perhaps due to an error or no records meeting the filter criteria.
        /// </returns>
		private bool LoadByIdClientStockServiceItemStatusStoredProcedure(System.Int64 idClient, System.Int32 stockServiceItemStatus)
		{
			// Parameter names must match the stored procedure's parameter names exactly, since
			// they are bound by name.
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);
			parms.Add("StockServiceItemStatus",stockServiceItemStatus);
			
			// This loads through spLoadByPrimaryKey while passing filter parameters, so that
			// procedure must accept IdClient and StockServiceItemStatus.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		

		#endregion

		#region LoadPageByIdClientStockServiceItemStatusStockItemSearchField
		
		/// <summary>
		/// The search field is matched with Equal, so this is an exact match and not a partial or
		/// LIKE search.
		/// </summary>
		virtual public bool LoadPageByIdClientStockServiceItemStatusStockItemSearchField(System.Int64 idClient, System.Int32 stockServiceItemStatus, System.String stockItemSearchField, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            StockServiceItemQuery query = new StockServiceItemQuery();		    

		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;

			query.Where(query.IdClient.Equal(idClient), query.StockServiceItemStatus.Equal(stockServiceItemStatus), query.StockItemSearchField.Equal(stockItemSearchField));

		    if(orderByItem.Length!=0) query.OrderBy(orderByItem);
						
			return this.Load(query);
		}
		
		/// <summary>
		/// Uses the same three filters as the paged load, so the count and the pages agree.
		/// </summary>
		public virtual int GetRecordCountByIdClientStockServiceItemStatusStockItemSearchField(System.Int64 idClient, System.Int32 stockServiceItemStatus, System.String stockItemSearchField)
		{
			System.DateTime dtStart = System.DateTime.UtcNow;
			StockServiceItemQuery query = new StockServiceItemQuery();		    

			query.es.CountAll = true;

			query.Where(query.IdClient.Equal(idClient), query.StockServiceItemStatus.Equal(stockServiceItemStatus), query.StockItemSearchField.Equal(stockItemSearchField));

			System.Int32 count = (System.Int32)query.ExecuteScalar();
											
			System.DateTime dtStop = System.DateTime.UtcNow;
			StockServiceItem.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		virtual public bool LoadPageByIdClientStockServiceItemStatusStockItemSearchField(System.Int64 idClient, System.Int32 stockServiceItemStatus, System.String stockItemSearchField, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            StockServiceItemQuery query = new StockServiceItemQuery(); 
		    
		    query.es.PageSize = pageSize;			
		    query.es.PageNumber = pageNumber;
		    if(columnName != string.Empty) query.OrderBy(columnName, direction);			

			query.Where(query.IdClient.Equal(idClient), query.StockServiceItemStatus.Equal(stockServiceItemStatus), query.StockItemSearchField.Equal(stockItemSearchField));

		    return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of StockServiceItem objects from the current database¸
		/// using esProviderFactory
		/// </summary>
		/// <returns>Returns
		///		true - if the load was successful
		///		false - nothing is loaded, perhaps due to an error or no records meeting the filter criteria.
		///	</returns>
		/// <remarks>A dynamic query is used to pull the records.</remarks>
		public virtual bool LoadByIdClientStockServiceItemStatusStockItemSearchField(System.Int64 idClient, System.Int32 stockServiceItemStatus, System.String stockItemSearchField)
		{
			// Same split as the two-filter load: dynamic SQL versus the configured stored
			// procedure.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientStockServiceItemStatusStockItemSearchFieldDynamic(idClient, stockServiceItemStatus, stockItemSearchField);
			else
				return this.LoadByIdClientStockServiceItemStatusStockItemSearchFieldStoredProcedure(idClient, stockServiceItemStatus, stockItemSearchField);
		}

		/// <summary>
		/// Loads a collection of StockServiceItem objects from the current database by a dynamic query¸
		/// using esProviderFactory
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="stockServiceItemStatus"></param>
		/// <param name="stockItemSearchField"></param>
		/// <returns>Returns
		///		true - if the load was successful
		///		false - nothing is loaded, perhaps due to an error or no records meeting the filter criteria.
		///	</returns>
		private bool LoadByIdClientStockServiceItemStatusStockItemSearchFieldDynamic(System.Int64 idClient, System.Int32 stockServiceItemStatus, System.String stockItemSearchField)
		{		
			StockServiceItemQuery query = new StockServiceItemQuery();
			
			query.Where(query.IdClient == idClient, query.StockServiceItemStatus == stockServiceItemStatus, query.StockItemSearchField == stockItemSearchField);
			
			return this.Load(query);
		}
    
        /// <summary>
        /// Loads a collection of StockServiceItemCollection objects from the current database by way of a stored procedure found in EntitySpaces.config
        /// using esProviderFactory in a manner such that the business objects properties are not bound to the results.  This method is useful
        /// if you want to strictly enforce loading a collection with a read only result set.
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="stockServiceItemStatus"></param>
        /// <param name="stockItemSearchField"></param>
        /// <returns>
        /// Returns
        ///		true - if the load was successful
        ///		false - nothing is loaded, perhaps due to an error or no records meeting the filter criteria.
        /// </returns>
		private bool LoadByIdClientStockServiceItemStatusStockItemSearchFieldStoredProcedure(System.Int64 idClient, System.Int32 stockServiceItemStatus, System.String stockItemSearchField)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);
			parms.Add("StockServiceItemStatus",stockServiceItemStatus);
			parms.Add("StockItemSearchField",stockItemSearchField);
			
			// The stored procedure call uses spLoadByPrimaryKey here as well, now with three named
			// parameters.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		

		#endregion

		#region Query Logic
		/// <summary>
		/// 	Used internally by the entity's hierarchical properties.
		/// </summary>	
		[System.ComponentModel.Browsable(false)]
		public StockServiceItemQuery Query
		{
			get
			{
				// Lazily created so the collection always has a query to hand to the framework;
				// InitQuery attaches the load callback and the connection.
				if(this.query == null)
				{
					this.query = new StockServiceItemQuery();
					this.InitQuery(query);
				}

				return this.query;
			}		
		}
		
		/// <summary>
		/// Loads a collection of StockServiceItem objects from the current database based on a query¸
		/// using dyanmic SQL query and a dynamic connection string
		/// </summary>
		/// <param name="query"></param>
		/// <returns>Returns
		///		true - if the load was successful
		///		false - nothing is loaded, perhaps due to an error or no records meeting the filter criteria.
		///	</returns>	
		public bool Load(StockServiceItemQuery query)
		{	
		    System.DateTime dtStart = System.DateTime.UtcNow;
			// The passed query replaces the cached one, and its forced group overwrites the
			// collection's group. A query carrying 0 takes the group set earlier through
			// ForceDataBaseGroup.
			this.query = query;
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0) this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Loads through this.Query, which is now the query just assigned, so this.Count below
			// reflects the rows it returned.
			bool success = this.Query.Load();
			
			System.DateTime dtStop = System.DateTime.UtcNow;
			StockServiceItem.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Each loaded entity gets the same group, so later saves or reloads of single items go
			// to the same database group.
			if (this.forceDatabaseGroup > 0) 
			{ 
				foreach (StockServiceItem obj in this) 
				{ 
					obj.ForceDataBaseGroup(this.forceDatabaseGroup); 
				} 
			} 
			return success;
		}

		/// <summary>
		/// Same lazy creation as Query, kept so the framework's own dynamic query hook never
		/// receives null.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			#pragma warning disable 612,618
			if (this.query == null)
			{
				this.query = new StockServiceItemQuery();
				this.InitQuery(this.query);
			}

			return this.query;
			#pragma warning restore 612,618
		}
		
		/// <summary>
		/// 	Used internally. For advanced users. Do not call directly.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		protected void InitQuery(StockServiceItemQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;
						
			// The collection's connection is only copied in when the query has none. A query that
			// already carries a read-only or forced connection keeps it, so Load honours its
			// routing.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if the framework passes a query of any other type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((StockServiceItemQuery)query);
		}
		#endregion			
	}
}
