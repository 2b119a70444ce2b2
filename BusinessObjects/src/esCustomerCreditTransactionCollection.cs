/*
 * Loads pages, counts and filtered sets of CustomerCreditTransaction rows into an abstract entity
 * collection. Every load method builds a fresh CustomerCreditTransactionQuery, sets paging,
 * ordering and a where clause on it, and hands it to Load. Load makes that query the collection's
 * current one, wires it to the collection's connection and load callback, runs it, logs the
 * timing, and pushes any forced database group onto each loaded entity. Count methods run a
 * separate CountAll query through ExecuteScalar and log it the same way. The field
 * forceDatabaseGroup is shared by the collection, its query and its entities, and the query that
 * Load receives sets its value.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerCreditTransactionCollection : esEntityCollection<CustomerCreditTransaction>
	{
		#region Constructor

        /// <summary>
        /// Database group passed to GetSqlConnName. It is 0 at construction, and Load passes it on
        /// to entities only when it is above 0. Load overwrites it with the group of the query it
        /// is given.
        /// </summary>
        internal int forceDatabaseGroup = 0;
		/// <summary>
		/// The field initializer has already run, so the constructor always chooses the connection
		/// name with group 0; ForceDataBaseGroup recomputes it later.
		/// </summary>
		public esCustomerCreditTransactionCollection()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerCreditTransaction", "Constructor");
		}

        /// <summary>
        /// The group is stored first so the connection name below is computed with the new value;
        /// for example, 3 gives GetSqlConnName(SQL1, 3, ...). A later Load resets the field from
        /// its query, so a group set only here does not outlive the next load of a query built
        /// without it.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerCreditTransaction", "ForceDataBaseGroup");
        }

		#endregion
		
		#region Query Logic

		protected override IMetadata Meta
		{
			get
			{
				// Returns the shared metadata instance that CustomerCreditTransactionMetadata
				// builds once in its static initializer.
				return CustomerCreditTransactionMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "CustomerCreditTransactionCollection";
		}

		/// <summary>
		/// Loads one page of all rows with no filter. The page size and number go to the query
		/// unchecked. An empty orderByItem array adds no OrderBy call; an explicit null array makes
		/// the Length check throw NullReferenceException.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber,
                                       params esOrderByItem[] orderByItem)
		{
			CustomerCreditTransactionQuery query = new CustomerCreditTransactionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

            return this.Load(query);
		}
		
		/// <summary>
		/// Same unfiltered page load with one sort column. Only string.Empty skips the sort; a null
		/// columnName passes the check and reaches OrderBy.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber,
                                       string columnName, esOrderByDirection direction)
		{
			CustomerCreditTransactionQuery query = new CustomerCreditTransactionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		
		/// <summary>
		/// Counts all rows with a query forced to the collection's own database group. The scalar
		/// is unboxed as Int32, which throws InvalidCastException if the provider returns another
		/// type.
		/// </summary>
		virtual public int GetRecordCount()
		{
            DateTime before = DateTime.UtcNow;
			CustomerCreditTransactionQuery query = new CustomerCreditTransactionQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);           
			query.es.CountAll = true;
			Int32 count = (Int32) query.ExecuteScalar();

            DateTime timerAfter = DateTime.UtcNow;
            // The logged SQL text comes from the collection's own Query and not from the count
            // query; reading Query creates and initializes one if none exists yet.
            CustomerCreditTransaction.LogDatabasePerformance(before, timerAfter, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Loads one page filtered on all three columns together. IdClient and
		/// IdCustomerCreditBalance are nullable in the metadata, and rows holding NULL there never
		/// equal the given values, so such rows are never returned.
		/// </summary>
		virtual public bool LoadPageByIdClientIdCustomerCreditBalanceCustomerCreditTransactionStatus(long idClient, long idCustomerCreditBalance, System.Int32 customerCreditTransactionStatus, int pageSize, int pageNumber,
                                                                      params esOrderByItem[] orderByItem)
		{
			CustomerCreditTransactionQuery query = new CustomerCreditTransactionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;


			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdClient == idClient, query.IdCustomerCreditBalance == idCustomerCreditBalance, query.CustomerCreditTransactionStatus == customerCreditTransactionStatus);

			return this.Load(query);
		}
		
		/// <summary>
		/// Counts the rows that the matching filtered loads draw from. Unlike GetRecordCount it
		/// forces no group, so the query keeps the connection name its constructor picked from
		/// SessionData.SQL1RO with group 0.
		/// </summary>
		virtual public int GetRecordCountByIdClientIdCustomerCreditBalanceCustomerCreditTransactionStatus(long idClient, long idCustomerCreditBalance, System.Int32 customerCreditTransactionStatus)
		{
			
DateTime before = DateTime.UtcNow;
CustomerCreditTransactionQuery query = new CustomerCreditTransactionQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.IdCustomerCreditBalance == idCustomerCreditBalance, query.CustomerCreditTransactionStatus == customerCreditTransactionStatus);
Int32 count = (Int32) query.ExecuteScalar();

DateTime timerAfter = DateTime.UtcNow;
CustomerCreditTransaction.LogDatabasePerformance(before, timerAfter, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		/// <summary>
		/// Combines the single-column ordering rule of the unfiltered overload with the same
		/// three-column filter.
		/// </summary>
		virtual public bool LoadPageByIdClientIdCustomerCreditBalanceCustomerCreditTransactionStatus(long idClient, long idCustomerCreditBalance, System.Int32 customerCreditTransactionStatus, 
                                                                       int pageSize, int pageNumber, 
																	   string columnName, esOrderByDirection direction)
		{
			CustomerCreditTransactionQuery query = new CustomerCreditTransactionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdClient == idClient, query.IdCustomerCreditBalance == idCustomerCreditBalance, query.CustomerCreditTransactionStatus == customerCreditTransactionStatus);

			return this.Load(query);
		}


        /// <summary>
        /// Loads a collection of CustomerCreditTransaction 
        /// </summary>
        /// <remarks>
        /// Loads this collection based on the search criteria
        /// using a dynamic query, whatever the connection's access type.
        /// </remarks>
        /// <returns>Returns true if the load succeeded.</returns>
		virtual public bool LoadByIdClientIdCustomerCreditBalanceCustomerCreditTransactionStatus(long idClient, long idCustomerCreditBalance, System.Int32 customerCreditTransactionStatus)
		{
			// Either access type ends in the same dynamic query, as no stored procedure loads by
			// these columns.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientIdCustomerCreditBalanceCustomerCreditTransactionStatusDynamic(idClient, idCustomerCreditBalance, customerCreditTransactionStatus);
			else
				return LoadByIdClientIdCustomerCreditBalanceCustomerCreditTransactionStatusStoredProcedure(idClient, idCustomerCreditBalance, customerCreditTransactionStatus);
		}

		/// <summary>
		/// Loads a collection of CustomerCreditTransaction using a where clause
		/// </summary>
		/// <remarks>
		/// This version uses a dynamic query.
		/// </remarks>
        /// <returns>Returns true if the load succeeded.</returns>
		private bool LoadByIdClientIdCustomerCreditBalanceCustomerCreditTransactionStatusDynamic(long idClient, long idCustomerCreditBalance, System.Int32 customerCreditTransactionStatus)
		{
            // Loads every matching row at once, because no page size or page number is set.
            CustomerCreditTransactionQuery query = new CustomerCreditTransactionQuery();
			query.Where(query.IdClient == idClient, query.IdCustomerCreditBalance == idCustomerCreditBalance, query.CustomerCreditTransactionStatus == customerCreditTransactionStatus);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of CustomerCreditTransaction; falls back to the dynamic query.
		/// </summary>
        /// <returns>Returns true if the load succeeded.</returns>
        private bool LoadByIdClientIdCustomerCreditBalanceCustomerCreditTransactionStatusStoredProcedure(long idClient, long idCustomerCreditBalance, System.Int32 customerCreditTransactionStatus)
        {
			return LoadByIdClientIdCustomerCreditBalanceCustomerCreditTransactionStatusDynamic(idClient, idCustomerCreditBalance, customerCreditTransactionStatus);
        }


		/// <summary>
		/// Consignment version of the filtered page load: IdConsignment takes the place of
		/// IdCustomerCreditBalance, and the paging and ordering rules are the same.
		/// </summary>
		virtual public bool LoadPageByIdClientIdConsignmentCustomerCreditTransactionStatus(long idClient, long idConsignment, System.Int32 customerCreditTransactionStatus, int pageSize, int pageNumber,
                                                                      params esOrderByItem[] orderByItem)
		{
			CustomerCreditTransactionQuery query = new CustomerCreditTransactionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;


			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdClient == idClient, query.IdConsignment == idConsignment, query.CustomerCreditTransactionStatus == customerCreditTransactionStatus);

			return this.Load(query);
		}
		
		/// <summary>
		/// Counts with the same three filters; like the other filtered count, it forces no database
		/// group.
		/// </summary>
		virtual public int GetRecordCountByIdClientIdConsignmentCustomerCreditTransactionStatus(long idClient, long idConsignment, System.Int32 customerCreditTransactionStatus)
		{
			
DateTime before = DateTime.UtcNow;
CustomerCreditTransactionQuery query = new CustomerCreditTransactionQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.IdConsignment == idConsignment, query.CustomerCreditTransactionStatus == customerCreditTransactionStatus);
Int32 count = (Int32) query.ExecuteScalar();

DateTime timerAfter = DateTime.UtcNow;
CustomerCreditTransaction.LogDatabasePerformance(before, timerAfter, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		virtual public bool LoadPageByIdClientIdConsignmentCustomerCreditTransactionStatus(long idClient, long idConsignment, System.Int32 customerCreditTransactionStatus, 
                                                                       int pageSize, int pageNumber, 
																	   string columnName, esOrderByDirection direction)
		{
			CustomerCreditTransactionQuery query = new CustomerCreditTransactionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdClient == idClient, query.IdConsignment == idConsignment, query.CustomerCreditTransactionStatus == customerCreditTransactionStatus);

			return this.Load(query);
		}


        /// <summary>
        /// Loads a collection of CustomerCreditTransaction 
        /// </summary>
        /// <remarks>
        /// Loads this collection based on the search criteria
        /// using a dynamic query, whatever the connection's access type.
        /// </remarks>
        /// <returns>Returns true if the load succeeded.</returns>
		virtual public bool LoadByIdClientIdConsignmentCustomerCreditTransactionStatus(long idClient, long idConsignment, System.Int32 customerCreditTransactionStatus)
		{
			// Either access type ends in the same dynamic query, as no stored procedure loads by
			// these columns.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientIdConsignmentCustomerCreditTransactionStatusDynamic(idClient, idConsignment, customerCreditTransactionStatus);
			else
				return LoadByIdClientIdConsignmentCustomerCreditTransactionStatusStoredProcedure(idClient, idConsignment, customerCreditTransactionStatus);
		}

		/// <summary>
		/// Loads a collection of CustomerCreditTransaction using a where clause
		/// </summary>
		/// <remarks>
		/// This version uses a dynamic query.
		/// </remarks>
        /// <returns>Returns true if the load succeeded.</returns>
		private bool LoadByIdClientIdConsignmentCustomerCreditTransactionStatusDynamic(long idClient, long idConsignment, System.Int32 customerCreditTransactionStatus)
		{
            // All matching rows, no paging.
            CustomerCreditTransactionQuery query = new CustomerCreditTransactionQuery();
			query.Where(query.IdClient == idClient, query.IdConsignment == idConsignment, query.CustomerCreditTransactionStatus == customerCreditTransactionStatus);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of CustomerCreditTransaction; falls back to the dynamic query.
		/// </summary>
        /// <returns>Returns true if the load succeeded.</returns>
        private bool LoadByIdClientIdConsignmentCustomerCreditTransactionStatusStoredProcedure(long idClient, long idConsignment, System.Int32 customerCreditTransactionStatus)
        {
			return LoadByIdClientIdConsignmentCustomerCreditTransactionStatusDynamic(idClient, idConsignment, customerCreditTransactionStatus);
        }	
		#endregion
	
		/// <summary>
		/// Hidden from property grids. The query is created lazily and wired through InitQuery on
		/// first read, so callers never get null. Load and GetDynamicQuery replace or share this
		/// same backing field.
		/// </summary>
		[BrowsableAttribute( false )]
		public CustomerCreditTransactionQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CustomerCreditTransactionQuery();
					this.InitQuery(query);						
				}	

				return this.query;
			}
		}

        /// <summary>
        /// Makes the given query the collection's current one before running it, so later reads of
        /// Query and LastQuery refer to it. The timer covers InitQuery and the load, and the logged
        /// row count is the collection's Count afterwards. A query forced to group 2 leaves every
        /// loaded entity forced to 2, while group 0 leaves the entities untouched.
        /// </summary>
        public bool Load(CustomerCreditTransactionQuery query)
        {
            DateTime timerBefore = DateTime.UtcNow;

            this.query = query;
            this.forceDatabaseGroup = query.forceDatabaseGroup;
            this.InitQuery(this.query);
            bool successLoad = this.Query.Load();

            DateTime timerAfter = DateTime.UtcNow;
            CustomerCreditTransaction.LogDatabasePerformance(timerBefore, timerAfter, QueryTypes.Load, base.Count, this.Query.es.LastQuery);

            if (this.forceDatabaseGroup > 0)
            {
                foreach (CustomerCreditTransaction entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return successLoad;
        }
		
		#region Dynamic Query Support

		/// <summary>
		/// Backing field for Query; Load and GetDynamicQuery also set it.
		/// </summary>
		private CustomerCreditTransactionQuery query;

		/// <summary>
		/// Base-class hook that returns the current query, creating it the same way the Query
		/// getter does.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CustomerCreditTransactionQuery();
				this.InitQuery(query);
			}		
			
			return this.query;
		}

		/// <summary>
		/// Every query that loads into this collection passes through here, so its results reach
		/// OnQueryLoaded. A query that already has a connection keeps it; any other query borrows
		/// the collection's connection.
		/// </summary>
		protected void InitQuery(CustomerCreditTransactionQuery query)
		{
            query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if the base class passes in a query of another
		/// type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((CustomerCreditTransactionQuery)query);
		}

		#endregion	

    }
}
