/*
 * Loads sets of CustomerServiceFileLink entities page by page, by ticket and status, or by file
 * location, and counts rows with the same filters. Each load builds a CustomerServiceFileLinkQuery
 * and hands it to Load(query). Load caches the query, reconciles the database group between
 * collection and query, and wires the query's callback and connection through InitQuery. It then
 * runs the query, logs timing through CustomerServiceFileLink.LogDatabasePerformance, and pushes
 * any forced group onto each loaded entity. The LoadBy methods choose a dynamic query or a stored
 * procedure from the connection's SqlAccessType. Connection names come from
 * DataAccess.SessionData, keyed by the forced group.
 */
using System;
using System.Data;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esCustomerServiceFileLinkCollection : esEntityCollection<CustomerServiceFileLink>
	{
        /// <summary>
        /// Zero means no group is forced. Load takes the group of the query it is given when that
        /// query forces one.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        /// <summary>
        /// Cached query shared by Query, GetDynamicQuery and Load; Load replaces it with the query
        /// it is given.
        /// </summary>
        private CustomerServiceFileLinkQuery query;

		#region Constructor

        /// <summary>
        /// Field initializers run before this body, so forceDatabaseGroup is still 0 when the
        /// connection name is first chosen.
        /// </summary>
        public esCustomerServiceFileLinkCollection()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceFileLink", "Constructor");
        }

        /// <summary>
        /// Call this before loading. The new group changes the collection's connection name and is
        /// pushed onto the next query Load receives, if that query forces no group of its own.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceFileLink", "ForceDataBaseGroup");
        }

		#endregion

		#region MetaData
		
		
		
		protected override IMetadata Meta
		{
			get { return CustomerServiceFileLinkMetadata.Meta(); }
		}

		#endregion
		
		#region GetCollectionName
		
		protected override string GetCollectionName()
		{
			return "CustomerServiceFileLinkCollection";
		}
		
		#endregion

		#region LoadPageBy

		/// <summary>
		/// pageSize and pageNumber pass straight to the query's paging, and an empty orderByItem
		/// array leaves the query unordered. The query has no filter, so pages are drawn from the
		/// whole table.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			CustomerServiceFileLinkQuery query = new CustomerServiceFileLinkQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			CustomerServiceFileLinkQuery query = new CustomerServiceFileLinkQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an exactly empty string skips ordering.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}
        #endregion
		
		#region GetRecordCount
		
		/// <summary>
		/// Counts all rows with a fresh query bound to the collection's group. The ExecuteScalar
		/// result is cast to int, so the count must fit in Int32. The elapsed time, the count and a
		/// query text go to LogDatabasePerformance.
		/// </summary>
		public virtual int GetRecordCount()
		{
            DateTime start = DateTime.UtcNow;
			CustomerServiceFileLinkQuery query = new CustomerServiceFileLinkQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();
            DateTime stop = DateTime.UtcNow;
            CustomerServiceFileLink.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		#endregion
		
		#region LoadPageByIdCustomerServiceTicketCustomerServiceFileLinkStatus
		
		public virtual bool LoadPageByIdCustomerServiceTicketCustomerServiceFileLinkStatus(long idCustomerServiceTicket, int customerServiceFileLinkStatus, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			CustomerServiceFileLinkQuery query = new CustomerServiceFileLinkQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// Both conditions go into one Where call, so the page is filtered on ticket and status
			// together.
			query.Where(query.IdCustomerServiceTicket.Equal(idCustomerServiceTicket), query.CustomerServiceFileLinkStatus.Equal(customerServiceFileLinkStatus));
			
			return this.Load(query);
		}

		/// <summary>
		/// Uses the same filter as the paged load, with CountAll making the query return a row
		/// count instead of rows.
		/// </summary>
		public virtual int GetRecordCountByIdCustomerServiceTicketCustomerServiceFileLinkStatus(long idCustomerServiceTicket, int customerServiceFileLinkStatus)
		{
            DateTime start = DateTime.UtcNow;
			CustomerServiceFileLinkQuery query = new CustomerServiceFileLinkQuery();
			query.Where(query.IdCustomerServiceTicket.Equal(idCustomerServiceTicket), query.CustomerServiceFileLinkStatus.Equal(customerServiceFileLinkStatus));
			query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();
            DateTime stop = DateTime.UtcNow;
            CustomerServiceFileLink.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}

		public virtual bool LoadPageByIdCustomerServiceTicketCustomerServiceFileLinkStatus(long idCustomerServiceTicket, int customerServiceFileLinkStatus, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			CustomerServiceFileLinkQuery query = new CustomerServiceFileLinkQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdCustomerServiceTicket.Equal(idCustomerServiceTicket), query.CustomerServiceFileLinkStatus.Equal(customerServiceFileLinkStatus));
			
			return this.Load(query);
		}

		/// <summary>
		/// When the access type is DynamicSQL, this builds a query. Any other access type calls the
		/// stored procedure named by es.spLoadByPrimaryKey with named parameters.
		/// </summary>
		public virtual bool LoadByIdCustomerServiceTicketCustomerServiceFileLinkStatus(long idCustomerServiceTicket, int customerServiceFileLinkStatus)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdCustomerServiceTicketCustomerServiceFileLinkStatusDynamic(idCustomerServiceTicket, customerServiceFileLinkStatus);
			else
				return this.LoadByIdCustomerServiceTicketCustomerServiceFileLinkStatusStoredProcedure(idCustomerServiceTicket, customerServiceFileLinkStatus);
		}

		private bool LoadByIdCustomerServiceTicketCustomerServiceFileLinkStatusDynamic(long idCustomerServiceTicket, int customerServiceFileLinkStatus)
		{
			CustomerServiceFileLinkQuery query = new CustomerServiceFileLinkQuery();
			// == on an esQueryItem builds a comparison condition rather than comparing values, so
			// this filters the same way as Equal.
			query.Where(query.IdCustomerServiceTicket == idCustomerServiceTicket, query.CustomerServiceFileLinkStatus == customerServiceFileLinkStatus);
			
			return this.Load(query);
		}

		private bool LoadByIdCustomerServiceTicketCustomerServiceFileLinkStatusStoredProcedure(long idCustomerServiceTicket, int customerServiceFileLinkStatus)
		{
			esParameters parms = new esParameters();
			// Parameter names are the column names and must match the stored procedure's parameter
			// names.
			parms.Add("IdCustomerServiceTicket",idCustomerServiceTicket);			parms.Add("CustomerServiceFileLinkStatus",customerServiceFileLinkStatus);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
        #endregion
		
		#region LoadPageByIdFileLocation
		
		public virtual bool LoadPageByIdFileLocation(long idFileLocation, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			CustomerServiceFileLinkQuery query = new CustomerServiceFileLinkQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdFileLocation.Equal(idFileLocation));
			
			return this.Load(query);
		}

		public virtual int GetRecordCountByIdFileLocation(long idFileLocation)
		{
            DateTime start = DateTime.UtcNow;
			CustomerServiceFileLinkQuery query = new CustomerServiceFileLinkQuery();
			query.Where(query.IdFileLocation.Equal(idFileLocation));
			query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();
            DateTime stop = DateTime.UtcNow;
            CustomerServiceFileLink.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}

		public virtual bool LoadPageByIdFileLocation(long idFileLocation, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			CustomerServiceFileLinkQuery query = new CustomerServiceFileLinkQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdFileLocation.Equal(idFileLocation));
			
			return this.Load(query);
		}

		public virtual bool LoadByIdFileLocation(long idFileLocation)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdFileLocationDynamic(idFileLocation);
			else
				return this.LoadByIdFileLocationStoredProcedure(idFileLocation);
		}

		private bool LoadByIdFileLocationDynamic(long idFileLocation)
		{
			CustomerServiceFileLinkQuery query = new CustomerServiceFileLinkQuery();
			query.Where(query.IdFileLocation == idFileLocation);
			
			return this.Load(query);
		}

		private bool LoadByIdFileLocationStoredProcedure(long idFileLocation)
		{
			esParameters parms = new esParameters();
			parms.Add("IdFileLocation",idFileLocation);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
        #endregion
        #region Query logic

        /// <summary>
        /// Created lazily on first read and wired by InitQuery. Browsable(false) hides it from
        /// designer property grids.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public CustomerServiceFileLinkQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CustomerServiceFileLinkQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Example: with the collection forced to group 3 and a fresh query at group 0, the query
		/// is forced to 3, the collection stays 3, and each loaded entity is forced to 3. With the
		/// collection at 0 and the query forced to 2, the collection adopts 2. With both at 0, no
		/// entity is forced.
		/// </summary>
		public bool Load(CustomerServiceFileLinkQuery query)
		{
            DateTime start = DateTime.UtcNow;

			this.query = query;
            // A query with no forced group first takes the group set earlier on the collection;
            // the collection then takes the query's group.
            if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
                this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// InitQuery must run before loading so the query reports rows back to OnQueryLoaded
			// and has a connection.
			this.InitQuery(this.query);
			// this.Query returns the query just assigned, since it is no longer null.
			bool retVal = this.Query.Load();

            DateTime stop = DateTime.UtcNow;
            // this.Count is read after loading, so the log records the number of entities loaded.
            CustomerServiceFileLink.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

            if (this.forceDatabaseGroup > 0)
            {
                // Force the Database on all entities of this collection
                foreach (CustomerServiceFileLink entity in this)
                {
                    // Each entity receives the same group the load used.
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return retVal;
		}

        /// <summary>
        /// Base EntitySpaces code reaches the query through here; it is created and wired on
        /// demand, like Query.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new CustomerServiceFileLinkQuery();
                this.InitQuery(this.query);
            }

            return this.query;
        }

        /// <summary>
        /// The load callback is set on every call. The collection's connection is supplied only
        /// when the query has none, so a query that already has one keeps it.
        /// </summary>
        protected void InitQuery(CustomerServiceFileLinkQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;

            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.Connection;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the base passes any other query type.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((CustomerServiceFileLinkQuery)query);
        }

        #endregion


	}
}
