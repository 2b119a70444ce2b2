/*
 * Loads sets of ConsignmentReportableCosts rows into an EntitySpaces collection: all rows, one
 * page, or rows filtered on IdClient with IdConsignment, or on IdClient with cost type and cost
 * FK. Each load builds a new ConsignmentReportableCostsQuery and hands it to Load(query). Load
 * stores the query, adopts its database group, runs it and logs the timing with the row count. It
 * then pushes any positive group onto every loaded entity. Count methods run a CountAll query
 * through ExecuteScalar and are logged the same way. The connection name is resolved from
 * SessionData at construction and again on each ForceDataBaseGroup call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentReportableCostsCollection : esEntityCollection<ConsignmentReportableCosts>
	{
		/// <summary>
		/// Field initializers run first, so the group is 0 here and the connection name for the
		/// default group is used.
		/// </summary>
		public esConsignmentReportableCostsCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                                                                                     this.forceDatabaseGroup,
                                                                                     "ConsignmentReportableCosts",
                                                                                     "Constructor");
		}

        /// <summary>
        /// Group copied from the last query given to Load and passed on to the entities after
        /// loading; ForceDataBaseGroup also sets it.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// Current query, created on demand by Query or GetDynamicQuery, or replaced by Load.
        /// </summary>
        private ConsignmentReportableCostsQuery query;

        /// <summary>
        /// Re-resolves the collection's connection name; a later Load overwrites this group with
        /// the value the query carries.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                                                                                     this.forceDatabaseGroup,
                                                                                     "ConsignmentReportableCosts",
                                                                                     "ForceDataBaseGroup");
        }


		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentReportableCostsMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "ConsignmentReportableCostsCollection";
		} 
		
        #region LoadPageBy
        /// <summary>
        /// Loads an entire ConsignmentReportableCostsCollection from persistent storage. 
        /// Essentially the same as LoadAll except that you can specify how many rows to load
        /// and on which page.
        /// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The new query is not given this collection's group, so Load takes whatever group the
			// query itself carries.
			ConsignmentReportableCostsQuery myQuery = new ConsignmentReportableCostsQuery();
			myQuery.es.PageSize = pageSize;
			myQuery.es.PageNumber = pageNumber;
			
			// Ordering is applied only when at least one order item is given.
			if (orderByItem.Length > 0)
			{
				myQuery.OrderBy(orderByItem);
			}
			
			return this.Load(myQuery);
		}
		
        /// <summary>
        /// Loads an entire ConsignmentReportableCostsCollection from persistent storage. 
        /// Essentially the same as LoadAll except that you can specify how many rows to load.
        /// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentReportableCostsQuery myQuery = new ConsignmentReportableCostsQuery();
			myQuery.es.PageSize = pageSize;
			myQuery.es.PageNumber = pageNumber;
			
			// Only an empty string skips ordering here.
			if (columnName != String.Empty)
			{
				myQuery.OrderBy(columnName, direction);
			}
			
			return this.Load(myQuery);
		}
		#endregion
		
		public virtual int GetRecordCount()
		{
			System.DateTime startTime = System.DateTime.UtcNow;
			
			ConsignmentReportableCostsQuery myQuery = new ConsignmentReportableCostsQuery();
			// Every count here takes the collection's forced group.
			myQuery.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll turns the query into a row count, and the scalar result is cast to int.
			myQuery.es.CountAll = true;

			int count = (int)myQuery.ExecuteScalar();
        		
			System.DateTime stopTime = System.DateTime.UtcNow;
        	ConsignmentReportableCosts.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount,count, this.Query.es.LastQuery);
			
			return count;
		}	

		#region LoadPageByIdClientIdConsignment

		/// <summary>
		/// Loads a collection of ConsignmentReportableCosts via a DynamicQuery object. 
		/// </summary>

		public virtual bool LoadPageByIdClientIdConsignment(System.Int64 idClient, System.Int64 idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentReportableCostsQuery myQuery = new ConsignmentReportableCostsQuery();
			myQuery.es.PageSize = pageSize;
			myQuery.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				myQuery.OrderBy(orderByItem);
			}
			
			// Both conditions go into one Where call, so the page holds only rows that match both
			// the client and the consignment.
			myQuery.Where(myQuery.IdClient.Equal(idClient) ,myQuery.IdConsignment.Equal(idConsignment) );
			
			return this.Load(myQuery);
		}
		#endregion

		#region GetRecordCountByIdClientIdConsignment

		/// <summary>
		/// Gets the number of rows in the ConsignmentReportableCostsCollection collection.
		/// </summary>
		public virtual int GetRecordCountByIdClientIdConsignment(System.Int64 idClient, System.Int64 idConsignment)
		{
			System.DateTime startTime = System.DateTime.UtcNow;
			
			ConsignmentReportableCostsQuery myQuery = new ConsignmentReportableCostsQuery();
			// Here the group is passed on only when it is positive; a group of 0 leaves the query
			// at its own default.
			if (forceDatabaseGroup > 0) myQuery.ForceDataBaseGroup(forceDatabaseGroup);
			myQuery.es.CountAll = true;
			myQuery.Where(myQuery.IdClient.Equal(idClient) ,myQuery.IdConsignment.Equal(idConsignment) );

			int count = (int)myQuery.ExecuteScalar();
        		
			System.DateTime stopTime = System.DateTime.UtcNow;
        	// The logged count is the matching row count rather than a number of loaded rows.
        	ConsignmentReportableCosts.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount,count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion
		
		#region LoadPageByIdClientIdConsignment

		/// <summary>
		/// Loads a collection of ConsignmentReportableCosts via a DynamicQuery object
		/// </summary>
		public virtual bool LoadPageByIdClientIdConsignment(System.Int64 idClient, System.Int64 idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentReportableCostsQuery myQuery = new ConsignmentReportableCostsQuery();
			myQuery.es.PageSize = pageSize;
			myQuery.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				myQuery.OrderBy(columnName, direction);
			}
			
			myQuery.Where(myQuery.IdClient.Equal(idClient) ,myQuery.IdConsignment.Equal(idConsignment) );
			
			return this.Load(myQuery);
		}
		#endregion

		
		public virtual bool LoadByIdClientIdConsignment(System.Int64 idClient, System.Int64 idConsignment)
		{
			// Dispatches on the collection's SqlAccessType, as the entity's primary-key load does.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientIdConsignmentDynamic(idClient, idConsignment);
			else
				return this.LoadByIdClientIdConsignmentStoredProcedure(idClient, idConsignment);
		}

		#region LoadByIdClientIdConsignmentDynamic
		
		private bool LoadByIdClientIdConsignmentDynamic(System.Int64 idClient, System.Int64 idConsignment)
		{
			ConsignmentReportableCostsQuery myQuery = new ConsignmentReportableCostsQuery();
			// This load is unpaged: it loads every row whose IdClient and IdConsignment equal the
			// given values, for example client 7 and consignment 42.
			myQuery.Where(myQuery.IdClient == idClient, myQuery.IdConsignment == idConsignment);
			return this.Load(myQuery);
		}
		#endregion

		#region LoadByIdClientIdConsignmentStoredProcedure
		
		private bool LoadByIdClientIdConsignmentStoredProcedure(System.Int64 idClient, System.Int64 idConsignment)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("IdConsignment", idConsignment);

			// Calls the procedure named by es.spLoadByPrimaryKey with IdClient and IdConsignment
			// parameters, so that procedure must accept those names.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		#region LoadPageByIdClientConsignmentReportableCostTypeConsignmentReportableCostFK

		/// <summary>
		/// Loads a collection of ConsignmentReportableCosts via a DynamicQuery object. 
		/// </summary>

		public virtual bool LoadPageByIdClientConsignmentReportableCostTypeConsignmentReportableCostFK(System.Int64 idClient, System.Int32 consignmentReportableCostType, System.Int64 consignmentReportableCostFK, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentReportableCostsQuery myQuery = new ConsignmentReportableCostsQuery();
			myQuery.es.PageSize = pageSize;
			myQuery.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				myQuery.OrderBy(orderByItem);
			}
			
			// Three conditions are passed together, so a row must match the client, the cost type
			// and the cost FK.
			myQuery.Where(myQuery.IdClient.Equal(idClient) ,myQuery.ConsignmentReportableCostType.Equal(consignmentReportableCostType) ,myQuery.ConsignmentReportableCostFK.Equal(consignmentReportableCostFK) );
			
			return this.Load(myQuery);
		}
		#endregion

		#region GetRecordCountByIdClientConsignmentReportableCostTypeConsignmentReportableCostFK

		/// <summary>
		/// Gets the number of rows in the ConsignmentReportableCostsCollection collection.
		/// </summary>
		public virtual int GetRecordCountByIdClientConsignmentReportableCostTypeConsignmentReportableCostFK(System.Int64 idClient, System.Int32 consignmentReportableCostType, System.Int64 consignmentReportableCostFK)
		{
			System.DateTime startTime = System.DateTime.UtcNow;
			
			ConsignmentReportableCostsQuery myQuery = new ConsignmentReportableCostsQuery();
			if (forceDatabaseGroup > 0) myQuery.ForceDataBaseGroup(forceDatabaseGroup);
			myQuery.es.CountAll = true;
			// Same positive-only group rule as the other filtered count.
			myQuery.Where(myQuery.IdClient.Equal(idClient) ,myQuery.ConsignmentReportableCostType.Equal(consignmentReportableCostType) ,myQuery.ConsignmentReportableCostFK.Equal(consignmentReportableCostFK) );

			int count = (int)myQuery.ExecuteScalar();
        		
			System.DateTime stopTime = System.DateTime.UtcNow;
        	ConsignmentReportableCosts.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount,count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion
		
		#region LoadPageByIdClientConsignmentReportableCostTypeConsignmentReportableCostFK

		/// <summary>
		/// Loads a collection of ConsignmentReportableCosts via a DynamicQuery object
		/// </summary>
		public virtual bool LoadPageByIdClientConsignmentReportableCostTypeConsignmentReportableCostFK(System.Int64 idClient, System.Int32 consignmentReportableCostType, System.Int64 consignmentReportableCostFK, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentReportableCostsQuery myQuery = new ConsignmentReportableCostsQuery();
			myQuery.es.PageSize = pageSize;
			myQuery.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				myQuery.OrderBy(columnName, direction);
			}
			
			myQuery.Where(myQuery.IdClient.Equal(idClient) ,myQuery.ConsignmentReportableCostType.Equal(consignmentReportableCostType) ,myQuery.ConsignmentReportableCostFK.Equal(consignmentReportableCostFK) );
			
			return this.Load(myQuery);
		}
		#endregion

		
		public virtual bool LoadByIdClientConsignmentReportableCostTypeConsignmentReportableCostFK(System.Int64 idClient, System.Int32 consignmentReportableCostType, System.Int64 consignmentReportableCostFK)
		{
			// Chooses between the dynamic query and the stored procedure for the three-column
			// filter.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientConsignmentReportableCostTypeConsignmentReportableCostFKDynamic(idClient, consignmentReportableCostType, consignmentReportableCostFK);
			else
				return this.LoadByIdClientConsignmentReportableCostTypeConsignmentReportableCostFKStoredProcedure(idClient, consignmentReportableCostType, consignmentReportableCostFK);
		}

		#region LoadByIdClientConsignmentReportableCostTypeConsignmentReportableCostFKDynamic
		
		private bool LoadByIdClientConsignmentReportableCostTypeConsignmentReportableCostFKDynamic(System.Int64 idClient, System.Int32 consignmentReportableCostType, System.Int64 consignmentReportableCostFK)
		{
			ConsignmentReportableCostsQuery myQuery = new ConsignmentReportableCostsQuery();
			myQuery.Where(myQuery.IdClient == idClient, myQuery.ConsignmentReportableCostType == consignmentReportableCostType, myQuery.ConsignmentReportableCostFK == consignmentReportableCostFK);
			return this.Load(myQuery);
		}
		#endregion

		#region LoadByIdClientConsignmentReportableCostTypeConsignmentReportableCostFKStoredProcedure
		
		private bool LoadByIdClientConsignmentReportableCostTypeConsignmentReportableCostFKStoredProcedure(System.Int64 idClient, System.Int32 consignmentReportableCostType, System.Int64 consignmentReportableCostFK)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ConsignmentReportableCostType", consignmentReportableCostType);
			parms.Add("ConsignmentReportableCostFK", consignmentReportableCostFK);

			// Uses the same procedure name as the other stored-procedure load, but with three
			// parameters whose names must match the procedure's.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion



	    #region Obsolete

        /// <summary>
		/// Gets the ConsignmentReportableCostsQuery object. If the object is null then a new object is created.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ConsignmentReportableCostsQuery Query
		{
			// Built on first access and wired through InitQuery, which supplies the collection's
			// connection if the new query has none.
			get
			{
				if (this.query == null)
				{
					this.query = new ConsignmentReportableCostsQuery();
					InitQuery(query);
				}
				return this.query;
			}
		}
		
        /// <summary>
        /// The order of steps matters: the group is taken from the query before it runs, and each
        /// loaded entity then gets the same group. A query forced to group 2 leaves every loaded
        /// entity resolving its connection for group 2.
        /// </summary>
        public bool Load(ConsignmentReportableCostsQuery query)
        {
            System.DateTime startTime = System.DateTime.UtcNow;
            this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(this.query);
		
            bool retVal = this.Query.Load();
            System.DateTime stopTime = System.DateTime.UtcNow;
            ConsignmentReportableCosts.LogDatabasePerformance(startTime, stopTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// A group of 0 or less is not pushed, so the entities keep the connection names
			// resolved in their constructors.
			if (this.forceDatabaseGroup > 0)
			{
				foreach(ConsignmentReportableCosts entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}			
			
			return retVal;
        }

		#endregion

        // EntitySpaces Dynamic Query Interface Implementation
        // Required for building dynamic SQL statements
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ConsignmentReportableCostsQuery();
				InitQuery(query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Routes loaded rows into OnQueryLoaded, and assigns the collection's connection only when
		/// the query has none.
		/// </summary>
		protected void InitQuery(ConsignmentReportableCostsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		
  		/// <summary>
  		/// The base class passes its query here; the cast throws InvalidCastException for any other
  		/// query type.
  		/// </summary>
  		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ConsignmentReportableCostsQuery)query);
		}
	}
}
