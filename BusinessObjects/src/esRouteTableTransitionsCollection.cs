using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace          BusinessObjects
{
	/// <summary>
	/// Collection of RouteTableTransitions with paged and filtered loads, record counts, query
	/// timing logs and database-group routing.
	/// </summary>
	[Serializable]
	abstract public class esRouteTableTransitionsCollection : esEntityCollection<RouteTableTransitions>
	{
		public esRouteTableTransitionsCollection()
        {
			// This is the database group specified in your Settings (esSettings.config)
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( 
										DataAccess.SessionData.SQL1,
										forceDatabaseGroup, 
										"RouteTableTransitions",
										"Constructor"); 
        }
		
        /// <summary>
        /// Load overwrites this with the group of the query it is given.
        /// </summary>
        internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// In the event that your application requires the use of multiple database types or different database groups
		/// this method allows you to dynamically set your database group at run-time. Please be cautious when using this
		/// method and make sure you are setting it to the correct database group required. For more information
		/// about multiple database groups, please review the product documentation.
		/// </summary>
		/// <param name="databaseGroupEnumVal">
		/// An enum value that is declared within your DataAccess.SessionData class that defines the different database types within the application.
		/// </param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			// This is the database group specified in your Settings (esSettings.config)
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( 
										DataAccess.SessionData.SQL1,
										this.forceDatabaseGroup, 
										"RouteTableTransitions",
										"ForceDataBaseGroup"); 
		}
				
		#region MetadataStuff

        override protected IMetadata Meta
        {
            get { return RouteTableTransitionsMetadata.Meta(); }
        }
        #endregion
        
        protected override string GetCollectionName()
        {
            return "RouteTableTransitionsCollection";
        }	
        
        #region LoadPageBy
		/// <summary>
		/// 	Loads a collection of RouteTableTransitions records from the database by paging.
		/// </summary>
		/// <param name="pageSize">Number of records in a page.</param>
		/// <param name="pageNumber">Which page to load.</param>
		/// <param name="orderByItem">Built in Order By Items.</param>
		/// <returns>Returns true is successful, false otherwise.</returns>
		public virtual bool LoadPageBy (int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RouteTableTransitionsQuery query = new RouteTableTransitionsQuery();
			// PageNumber is passed to EntitySpaces unchanged. Its base depends on the library, so
			// a value tested on one page is only safe if the same convention is kept.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			// Passing no order items leaves the page order up to the database.
			if (orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
			
		    // The new query has forceDatabaseGroup 0, so Load resets this collection's forced
		    // group to 0.
		    return Load(query);			
		}
		#endregion

		#region LoadPageBy overload #1
		/// <summary>
		/// 	Loads a collection of RouteTableTransitions records from the database by paging.
		/// </summary>
		/// <param name="pageSize">Number of records in a page.</param>
		/// <param name="pageNumber">Which page to load.</param>
		/// <param name="columnName">Column to order by.</param>
		/// <param name="direction">Order direction.</param>
		/// <returns>Returns true is successful, false otherwise.</returns>
		public virtual bool LoadPageBy (int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    RouteTableTransitionsQuery query = new RouteTableTransitionsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;				
		
			// Only String.Empty skips the ordering. A null columnName is passed on to OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy( columnName, direction);
			}
			
			return Load(query);
		}
		#endregion
				
		
		#region GetRecordCount
		/// <summary>
		/// 	Returns the number of records in the database of your Query.
		/// </summary>
		/// <returns>Number</returns>
		public virtual int GetRecordCount()
		{			
		    DateTime start1 = DateTime.UtcNow;
            RouteTableTransitionsQuery query = new RouteTableTransitionsQuery();
			// A count with no filter, over the whole table, using this collection's group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
			// The cast assumes the scalar comes back as an Int32. A driver that returns another
			// numeric type would make the unboxing throw.
			int count = (int)query.ExecuteScalar();
            DateTime stop1 = DateTime.UtcNow;
            RouteTableTransitions.LogDatabasePerformance(start1, stop1, 
                                DataAccess.QueryTypes.RecordCount,
                                count, 
                                this.Query.es.LastQuery);
			return count;
		}
		#endregion
		
		#region LoadPageByRouteTableTransitionStatusIdRouteTable
		/// <summary>
		/// 	Loads a collection of RouteTableTransitions records from the database using a paged query.
		/// </summary>
		/// <param name="pageSize">Number of records in a page.</param>
		/// <param name="pageNumber">Which page to load.</param>
		/// <param name="orderByItem">Built in Order By Items.</param>
		/// <returns>Returns true is successful, false otherwise.</returns>
		public virtual bool LoadPageByRouteTableTransitionStatusIdRouteTable(int routeTableTransitionStatus, System.Int64 idRouteTable, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			RouteTableTransitionsQuery query = new RouteTableTransitionsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0) {
				query.OrderBy(orderByItem);
			}
			
			// Both conditions are passed to one Where and must both hold.
			query.Where(query.RouteTableTransitionStatus == routeTableTransitionStatus, query.IdRouteTable == idRouteTable);
			
		    return Load(query);
		}
		#endregion

		
		#region GetRecordCountByRouteTableTransitionStatusIdRouteTable
		/// <summary>
		/// 	Returns the number of records in the database of your Query.
		/// </summary>
		/// <returns>Number</returns>
		public virtual int GetRecordCountByRouteTableTransitionStatusIdRouteTable(int routeTableTransitionStatus, System.Int64 idRouteTable)
		{			
		    DateTime start1 = DateTime.UtcNow;
            // Like GetRecordCount, this query uses this collection's forced group.
            RouteTableTransitionsQuery query = new RouteTableTransitionsQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

            query.es.CountAll = true;
            query.Where(query.RouteTableTransitionStatus == routeTableTransitionStatus, query.IdRouteTable == idRouteTable);
			
			int count = (int)query.ExecuteScalar();
            DateTime stop1 = DateTime.UtcNow;
            RouteTableTransitions.LogDatabasePerformance(start1, stop1, 
                                DataAccess.QueryTypes.RecordCount,
                                count, 
                                this.Query.es.LastQuery);
			return count;
		}
		#endregion
	
		#region LoadPageByRouteTableTransitionStatusIdRouteTable overload #1
		/// <summary>
		/// 	Loads a collection of RouteTableTransitions records from the database using a paged query.
		/// </summary>
		/// <param name="pageSize">Number of records in a page.</param>
		/// <param name="pageNumber">Which page to load.</param>
		/// <param name="columnName">Column to order by.</param>
		/// <param name="direction">Order direction.</param>
		/// <returns>Returns true is successful, false otherwise.</returns>
		public virtual bool LoadPageByRouteTableTransitionStatusIdRouteTable(int routeTableTransitionStatus, System.Int64 idRouteTable, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			RouteTableTransitionsQuery query = new RouteTableTransitionsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty) {
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.RouteTableTransitionStatus == routeTableTransitionStatus, query.IdRouteTable == idRouteTable);
			
		    return Load(query);
		}
		#endregion

		#region LoadByRouteTableTransitionStatusIdRouteTable
		/// <summary>
		/// 	Loads a collection of RouteTableTransitions from the database by status and route table.
		/// </summary>
		/// <returns>Returns true is successful, false otherwise.</returns>
		public virtual bool LoadByRouteTableTransitionStatusIdRouteTable(int routeTableTransitionStatus, System.Int64 idRouteTable) 
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByRouteTableTransitionStatusIdRouteTableDynamic(routeTableTransitionStatus, idRouteTable);
			else
				return this.LoadByRouteTableTransitionStatusIdRouteTableStoredProcedure(routeTableTransitionStatus, idRouteTable);
		}
		
		private bool LoadByRouteTableTransitionStatusIdRouteTableDynamic(int routeTableTransitionStatus, System.Int64 idRouteTable)
		{
            RouteTableTransitionsQuery query = new RouteTableTransitionsQuery();
            query.Where(query.RouteTableTransitionStatus == routeTableTransitionStatus, query.IdRouteTable == idRouteTable);
			
            return Load(query);
        }
        	
		private bool LoadByRouteTableTransitionStatusIdRouteTableStoredProcedure(int routeTableTransitionStatus, System.Int64 idRouteTable)
		{
			esParameters parms = new esParameters();
			parms.Add("RouteTableTransitionStatus", routeTableTransitionStatus);
			parms.Add("IdRouteTable", idRouteTable);

			// Sends the status and route-table parameters to the procedure named by
			// spLoadByPrimaryKey.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
		#endregion
		
		
		#region Dynamic Query object
		[BrowsableAttribute( false )]
		public RouteTableTransitionsQuery Query
		{
			get
			{
				// Created lazily. HookupQuery and GetDynamicQuery also go through InitQuery.
				if (query == null)
				{
					query = new RouteTableTransitionsQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}
		#endregion
		
		private RouteTableTransitionsQuery query;
		
		/// <summary>
		/// 	Used to load a collection of RouteTableTransitions objects.
		/// </summary>
		/// <param name="query">Provides an object model for specifying the query.</param>
		/// <returns>Returns true if successful.</returns>
		public bool Load(RouteTableTransitionsQuery query)
		{
            DateTime start1 = DateTime.UtcNow;
			this.query = query;
			// The collection takes on the query's group, so every Load path resets the group to
			// that of the query passed in.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();

            System.DateTime stop1 = DateTime.UtcNow;
            RouteTableTransitions.LogDatabasePerformance(start1, stop1, 
                                DataAccess.QueryTypes.Load,
                                this.Count, 
                                this.Query.es.LastQuery);

			// Entities are created with the default group. They are re-pointed only when a
			// non-default group was forced, so that later saves use it.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (RouteTableTransitions entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return retVal;
		}
		
		#region Query Logic
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Reuses the cached query, so filters set earlier through Query stay in effect for
			// operations the base class drives.
			if (query == null)
			{
				query = new RouteTableTransitionsQuery();
				this.InitQuery(query);
			}

			return query;
		}

        protected void InitQuery(RouteTableTransitionsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
        protected override void HookupQuery(esDynamicQuery query)
        {
			// The cast throws InvalidCastException if the base class passes any other query type.
			this.InitQuery((RouteTableTransitionsQuery)query);
        }
		#endregion
	}
}
