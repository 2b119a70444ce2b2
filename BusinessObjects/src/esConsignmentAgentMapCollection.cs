using System;
using System.Data;
using System.ComponentModel;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates a collection of ConsignmentAgentMap objects.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentAgentMapCollection : esEntityCollection<ConsignmentAgentMap>
	{
		/// <summary>
		/// 0 is the default group. It is passed into every connection-name lookup and copied onto
		/// loaded entities only when it is greater than 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esConsignmentAgentMapCollection()
		{
			// The connection name is settled at construction with the group still at 0. Only
			// ForceDataBaseGroup or a later Load with a query that forces a group changes the
			// group that is used.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentAgentMap", "Constructor"); // default to the SQL1 table
		}

		/// <summary>
		/// The group has to be set before a load or count runs. It changes the connection name for
		/// later queries and is not applied to entities already in the collection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
			forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is recomputed with the new group because the constructor's name
			// was built with group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentAgentMap", "ForceDataBaseGroup");
		}

		#region Protected - remaining methods

		protected override IMetadata Meta
		{
			get { return BusinessObjects.ConsignmentAgentMapMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "ConsignmentAgentMapCollection";
		}
		
		#endregion

		#region Query Logic
		/// <summary>
		/// Loads "esConsignmentAgentMapCollection" executing a dynamic query.
		///
		/// ExecuteReader() is called after passing the query object to dynamic query.
		///
		/// Returns false if no results are found.
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="orderByItem">Order by Criteria</param>
		/// Dynamic Queries are generally parameterized by passing in useful constraints to the query...

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			// The page size and page number go to the query unchecked. Their meaning, including
			// the first page number and the handling of 0, is left to EntitySpaces paging.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty params array means no ordering is added, and the row order within a page is
			// whatever the database returns.
			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}


			// Load attaches this new query to the collection and copies its group, which stays 0
			// because nothing set it here.
			return this.Load(query);
		}

		/// <summary>
		/// Loads "esConsignmentAgentMapCollection" executing a dynamic query.
		///
		/// ExecuteReader() is called after passing the query object to dynamic query.
		/// 
		/// Returns false if no results are found.
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="columnName">Column to sort by ( use WhereParameter.ColumnNames.* )</param>
		/// <param name="direction">Sort order</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name skips ordering. Any other value is handed to OrderBy as a
			// column name.
			if(columnName != string.Empty) 
			{
				query.OrderBy(columnName,direction);
			}

			// The result is false when no rows come back for this page, even if earlier pages have
			// rows.
			return this.Load(query);
		}
		
		/// <summary>
		/// Returns the number of records affect by the query
		/// </summary>
		public virtual int GetRecordCount()
		{
			// The UTC start time is taken before the query is built, so the logged interval
			// includes query construction.
			System.DateTime queryStart = System.DateTime.UtcNow;
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			// Unlike the count methods further down, this count forces the collection's current
			// group onto its own fresh query.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll turns the query into a COUNT, so ExecuteScalar returns one number instead
			// of rows.
			query.es.CountAll = true;
			// The scalar is cast directly to int. A provider that returns another numeric type
			// would make this cast throw.
			int count = (int)query.ExecuteScalar();
			System.DateTime queryEnd = System.DateTime.UtcNow;
			// The logged query text is read from the collection's Query property, not from the
			// local count query.
			ConsignmentAgentMap.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, 
				count, this.Query.es.LastQuery);
			return count;
		}

		#endregion

		#region Named LoadBy[...] methods

		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="orderByItem">Order by Criteria</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByConsignmentAgentMapStatus(int consignmentAgentMapStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}


			// Ordering is added before the filter. The order of these calls does not change the
			// meaning of the query.
			query.Where(query.ConsignmentAgentMapStatus.Equal(consignmentAgentMapStatus));

			return this.Load(query);
		}

		/// <summary>
		/// Returns the number of records affect by the query
		/// </summary>
		/// <remarks>
		/// Ignores any page number or page size 
		/// retrieving the count of all records affected.
		/// </remarks>
		public virtual int GetRecordCountByConsignmentAgentMapStatus(int consignmentAgentMapStatus)
		{			
			System.DateTime queryStart = System.DateTime.UtcNow;
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();

			// The count ignores paging. No page size or number is set, so all matching rows are
			// counted.
			query.es.CountAll = true;

			query.Where(query.ConsignmentAgentMapStatus.Equal(consignmentAgentMapStatus));

			// This count does not apply the collection's forced group to its query.
			int count = (int)query.ExecuteScalar();

			System.DateTime queryEnd = System.DateTime.UtcNow;
			ConsignmentAgentMap.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, 
				count, this.Query.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		///
		/// ExecuteReader() is called after passing the query object to dynamic query.
		/// 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="columnName">Column to sort by ( use WhereParameter.ColumnNames.* )</param>
		/// <param name="direction">Sort order</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByConsignmentAgentMapStatus(int consignmentAgentMapStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty) 
			{
				query.OrderBy(columnName,direction);
			}

			query.Where(query.ConsignmentAgentMapStatus.Equal(consignmentAgentMapStatus));

			return this.Load(query);
		}


		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// LoadBy methods determine whether to use a dynamic query or a stored procedure based on
		/// the SqlAccessType of the connection.
		/// </remarks>
		public virtual bool LoadByConsignmentAgentMapStatus(int consignmentAgentMapStatus)
		{
			// Any access type other than DynamicSQL goes to the StoredProcedure method, which runs
			// the same dynamic query.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByConsignmentAgentMapStatusDynamic(consignmentAgentMapStatus);
			else
				return LoadByConsignmentAgentMapStatusStoredProcedure(consignmentAgentMapStatus);
		}
	
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Dynamic Queries are generally parameterized by passing in useful constraints to the query...
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
        private bool LoadByConsignmentAgentMapStatusDynamic(int consignmentAgentMapStatus)
		{
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			// The overloaded == builds a filter condition for the query. It is not a C# boolean
			// comparison.
			query.Where(query.ConsignmentAgentMapStatus == consignmentAgentMapStatus);
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Stored procedures are parameterized to support features such as named and anonymous 
		/// parameter and default values. No stored procedure loads by this column, so the dynamic query is executed.
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		private bool LoadByConsignmentAgentMapStatusStoredProcedure(int consignmentAgentMapStatus)
        {		
			// The procedure named by spLoadByPrimaryKey does not take this column, so the load
			// runs through the dynamic query instead.
			return LoadByConsignmentAgentMapStatusDynamic(consignmentAgentMapStatus);
		}
				
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="orderByItem">Order by Criteria</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByParentIdConsignmentIdClientParent(long parentIdConsignment, long idClientParent, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}


			// Several conditions passed to one Where call are combined with AND, so a row must
			// match both the parent consignment and the parent client.
			query.Where(query.ParentIdConsignment.Equal(parentIdConsignment), 
					query.IdClientParent.Equal(idClientParent));

			return this.Load(query);
		}

		/// <summary>
		/// Returns the number of records affect by the query
		/// </summary>
		/// <remarks>
		/// Ignores any page number or page size 
		/// retrieving the count of all records affected.
		/// </remarks>
		public virtual int GetRecordCountByParentIdConsignmentIdClientParent(long parentIdConsignment, long idClientParent)
		{			
			System.DateTime queryStart = System.DateTime.UtcNow;
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();

			// This counts every row matching both keys, whatever page size a caller later uses to
			// load them.
			query.es.CountAll = true;

			query.Where(query.ParentIdConsignment.Equal(parentIdConsignment), 
					query.IdClientParent.Equal(idClientParent));

			int count = (int)query.ExecuteScalar();

			System.DateTime queryEnd = System.DateTime.UtcNow;
			ConsignmentAgentMap.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, 
				count, this.Query.es.LastQuery);

			return count;			
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		///
		/// ExecuteReader() is called after passing the query object to dynamic query.
		/// 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="columnName">Column to sort by ( use WhereParameter.ColumnNames.* )</param>
		/// <param name="direction">Sort order</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByParentIdConsignmentIdClientParent(long parentIdConsignment, long idClientParent, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty) 
			{
				query.OrderBy(columnName,direction);
			}

			query.Where(query.ParentIdConsignment.Equal(parentIdConsignment), 
					query.IdClientParent.Equal(idClientParent));

			return this.Load(query);
		}


		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// LoadBy methods determine whether to use a dynamic query or a stored procedure based on
		/// the SqlAccessType of the connection.
		/// </remarks>
		public virtual bool LoadByParentIdConsignmentIdClientParent(long parentIdConsignment, long idClientParent)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByParentIdConsignmentIdClientParentDynamic(parentIdConsignment, idClientParent);
			else
				return LoadByParentIdConsignmentIdClientParentStoredProcedure(parentIdConsignment, idClientParent);
		}
	
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Dynamic Queries are generally parameterized by passing in useful constraints to the query...
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
        private bool LoadByParentIdConsignmentIdClientParentDynamic(long parentIdConsignment, long idClientParent)
		{
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			// Both conditions must hold. This is the same filter as the paged load, without paging
			// or ordering.
			query.Where(query.ParentIdConsignment == parentIdConsignment,query.IdClientParent == idClientParent);
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Stored procedures are parameterized to support features such as named and anonymous 
		/// parameter and default values. No stored procedure loads by these columns, so the dynamic query is executed.
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		private bool LoadByParentIdConsignmentIdClientParentStoredProcedure(long parentIdConsignment, long idClientParent)
        {		
			// The procedure named by spLoadByPrimaryKey does not take these columns, so the load
			// runs through the dynamic query.
			return LoadByParentIdConsignmentIdClientParentDynamic(parentIdConsignment, idClientParent);
		}
				
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="orderByItem">Order by Criteria</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByAgentIdClientParentIdConsignmentIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatusConsignmentAgentMapCreated(long agentIdClient, long parentIdConsignment, long idClientParent, bool consignmentAgentMapPickupReq, int consignmentAgentMapStatus, System.DateTime consignmentAgentMapCreated, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}


			// All six conditions are combined with AND. The creation time is matched for equality,
			// so a value that differs by any fraction of a second matches no rows.
			query.Where(query.AgentIdClient.Equal(agentIdClient), 
					query.ParentIdConsignment.Equal(parentIdConsignment), 
					query.IdClientParent.Equal(idClientParent), 
					query.ConsignmentAgentMapPickupReq.Equal(consignmentAgentMapPickupReq), 
					query.ConsignmentAgentMapStatus.Equal(consignmentAgentMapStatus), 
					query.ConsignmentAgentMapCreated.Equal(consignmentAgentMapCreated));

			return this.Load(query);
		}

		/// <summary>
		/// Returns the number of records affect by the query
		/// </summary>
		/// <remarks>
		/// Ignores any page number or page size 
		/// retrieving the count of all records affected.
		/// </remarks>
		public virtual int GetRecordCountByAgentIdClientParentIdConsignmentIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatusConsignmentAgentMapCreated(long agentIdClient, long parentIdConsignment, long idClientParent, bool consignmentAgentMapPickupReq, int consignmentAgentMapStatus, System.DateTime consignmentAgentMapCreated)
		{			
			System.DateTime queryStart = System.DateTime.UtcNow;
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();

			query.es.CountAll = true;

			// Because the timestamp must match exactly, this count is usually 0 or a very small
			// number unless the caller passes a stored value.
			query.Where(query.AgentIdClient.Equal(agentIdClient), 
					query.ParentIdConsignment.Equal(parentIdConsignment), 
					query.IdClientParent.Equal(idClientParent), 
					query.ConsignmentAgentMapPickupReq.Equal(consignmentAgentMapPickupReq), 
					query.ConsignmentAgentMapStatus.Equal(consignmentAgentMapStatus), 
					query.ConsignmentAgentMapCreated.Equal(consignmentAgentMapCreated));

			int count = (int)query.ExecuteScalar();

			System.DateTime queryEnd = System.DateTime.UtcNow;
			ConsignmentAgentMap.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, 
				count, this.Query.es.LastQuery);

			return count;			
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		///
		/// ExecuteReader() is called after passing the query object to dynamic query.
		/// 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="columnName">Column to sort by ( use WhereParameter.ColumnNames.* )</param>
		/// <param name="direction">Sort order</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByAgentIdClientParentIdConsignmentIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatusConsignmentAgentMapCreated(long agentIdClient, long parentIdConsignment, long idClientParent, bool consignmentAgentMapPickupReq, int consignmentAgentMapStatus, System.DateTime consignmentAgentMapCreated, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty) 
			{
				query.OrderBy(columnName,direction);
			}

			query.Where(query.AgentIdClient.Equal(agentIdClient), 
					query.ParentIdConsignment.Equal(parentIdConsignment), 
					query.IdClientParent.Equal(idClientParent), 
					query.ConsignmentAgentMapPickupReq.Equal(consignmentAgentMapPickupReq), 
					query.ConsignmentAgentMapStatus.Equal(consignmentAgentMapStatus), 
					query.ConsignmentAgentMapCreated.Equal(consignmentAgentMapCreated));

			return this.Load(query);
		}


		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// LoadBy methods determine whether to use a dynamic query or a stored procedure based on
		/// the SqlAccessType of the connection.
		/// </remarks>
		public virtual bool LoadByAgentIdClientParentIdConsignmentIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatusConsignmentAgentMapCreated(long agentIdClient, long parentIdConsignment, long idClientParent, bool consignmentAgentMapPickupReq, int consignmentAgentMapStatus, System.DateTime consignmentAgentMapCreated)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByAgentIdClientParentIdConsignmentIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatusConsignmentAgentMapCreatedDynamic(agentIdClient, parentIdConsignment, idClientParent, consignmentAgentMapPickupReq, consignmentAgentMapStatus, consignmentAgentMapCreated);
			else
				return LoadByAgentIdClientParentIdConsignmentIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatusConsignmentAgentMapCreatedStoredProcedure(agentIdClient, parentIdConsignment, idClientParent, consignmentAgentMapPickupReq, consignmentAgentMapStatus, consignmentAgentMapCreated);
		}
	
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Dynamic Queries are generally parameterized by passing in useful constraints to the query...
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
        private bool LoadByAgentIdClientParentIdConsignmentIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatusConsignmentAgentMapCreatedDynamic(long agentIdClient, long parentIdConsignment, long idClientParent, bool consignmentAgentMapPickupReq, int consignmentAgentMapStatus, System.DateTime consignmentAgentMapCreated)
		{
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			// This is the same six-way AND filter as the paged version, including the exact match
			// on the creation time.
			query.Where(query.AgentIdClient == agentIdClient,query.ParentIdConsignment == parentIdConsignment,query.IdClientParent == idClientParent,query.ConsignmentAgentMapPickupReq == consignmentAgentMapPickupReq,query.ConsignmentAgentMapStatus == consignmentAgentMapStatus,query.ConsignmentAgentMapCreated == consignmentAgentMapCreated);
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Stored procedures are parameterized to support features such as named and anonymous 
		/// parameter and default values. The stored procedure will be executed when this method is called.
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		private bool LoadByAgentIdClientParentIdConsignmentIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatusConsignmentAgentMapCreatedStoredProcedure(long agentIdClient, long parentIdConsignment, long idClientParent, bool consignmentAgentMapPickupReq, int consignmentAgentMapStatus, System.DateTime consignmentAgentMapCreated)
        {		
			esParameters parms = new esParameters();
			// Six named parameters are passed. A bool and a DateTime are handed over as they are,
			// and their conversion to database types is left to the provider.
			parms.Add("AgentIdClient",agentIdClient);			parms.Add("ParentIdConsignment",parentIdConsignment);			parms.Add("IdClientParent",idClientParent);			parms.Add("ConsignmentAgentMapPickupReq",consignmentAgentMapPickupReq);			parms.Add("ConsignmentAgentMapStatus",consignmentAgentMapStatus);			parms.Add("ConsignmentAgentMapCreated",consignmentAgentMapCreated);			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="orderByItem">Order by Criteria</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByChildIdConsignmentCustomerIdClientIdClientChild(long childIdConsignment, long customerIdClient, long idClientChild, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}


			// The child-side keys are all required together. A row matches only when the child
			// consignment, customer client and child client all agree.
			query.Where(query.ChildIdConsignment.Equal(childIdConsignment), 
					query.CustomerIdClient.Equal(customerIdClient), 
					query.IdClientChild.Equal(idClientChild));

			return this.Load(query);
		}

		/// <summary>
		/// Returns the number of records affect by the query
		/// </summary>
		/// <remarks>
		/// Ignores any page number or page size 
		/// retrieving the count of all records affected.
		/// </remarks>
		public virtual int GetRecordCountByChildIdConsignmentCustomerIdClientIdClientChild(long childIdConsignment, long customerIdClient, long idClientChild)
		{			
			System.DateTime queryStart = System.DateTime.UtcNow;
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();

			query.es.CountAll = true;

			// The count uses the same three-key AND filter as the matching page loads.
			query.Where(query.ChildIdConsignment.Equal(childIdConsignment), 
					query.CustomerIdClient.Equal(customerIdClient), 
					query.IdClientChild.Equal(idClientChild));

			int count = (int)query.ExecuteScalar();

			System.DateTime queryEnd = System.DateTime.UtcNow;
			ConsignmentAgentMap.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, 
				count, this.Query.es.LastQuery);

			return count;			
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		///
		/// ExecuteReader() is called after passing the query object to dynamic query.
		/// 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="columnName">Column to sort by ( use WhereParameter.ColumnNames.* )</param>
		/// <param name="direction">Sort order</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByChildIdConsignmentCustomerIdClientIdClientChild(long childIdConsignment, long customerIdClient, long idClientChild, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty) 
			{
				query.OrderBy(columnName,direction);
			}

			query.Where(query.ChildIdConsignment.Equal(childIdConsignment), 
					query.CustomerIdClient.Equal(customerIdClient), 
					query.IdClientChild.Equal(idClientChild));

			return this.Load(query);
		}


		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// LoadBy methods determine whether to use a dynamic query or a stored procedure based on
		/// the SqlAccessType of the connection.
		/// </remarks>
		public virtual bool LoadByChildIdConsignmentCustomerIdClientIdClientChild(long childIdConsignment, long customerIdClient, long idClientChild)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByChildIdConsignmentCustomerIdClientIdClientChildDynamic(childIdConsignment, customerIdClient, idClientChild);
			else
				return LoadByChildIdConsignmentCustomerIdClientIdClientChildStoredProcedure(childIdConsignment, customerIdClient, idClientChild);
		}
	
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Dynamic Queries are generally parameterized by passing in useful constraints to the query...
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
        private bool LoadByChildIdConsignmentCustomerIdClientIdClientChildDynamic(long childIdConsignment, long customerIdClient, long idClientChild)
		{
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			// This is the same three-key AND filter, applied to the whole table with no paging.
			query.Where(query.ChildIdConsignment == childIdConsignment,query.CustomerIdClient == customerIdClient,query.IdClientChild == idClientChild);
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Stored procedures are parameterized to support features such as named and anonymous 
		/// parameter and default values. The stored procedure will be executed when this method is called.
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		private bool LoadByChildIdConsignmentCustomerIdClientIdClientChildStoredProcedure(long childIdConsignment, long customerIdClient, long idClientChild)
        {		
			esParameters parms = new esParameters();
			// The names of the child-side parameters must match the names the procedure expects.
			parms.Add("ChildIdConsignment",childIdConsignment);			parms.Add("CustomerIdClient",customerIdClient);			parms.Add("IdClientChild",idClientChild);			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="orderByItem">Order by Criteria</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByConsignmentExportCheckRequired(bool consignmentExportCheckRequired, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}


			// A bool filter splits the table into two sets. Passing false loads every row not
			// flagged for an export check.
			query.Where(query.ConsignmentExportCheckRequired.Equal(consignmentExportCheckRequired));

			return this.Load(query);
		}

		/// <summary>
		/// Returns the number of records affect by the query
		/// </summary>
		/// <remarks>
		/// Ignores any page number or page size 
		/// retrieving the count of all records affected.
		/// </remarks>
		public virtual int GetRecordCountByConsignmentExportCheckRequired(bool consignmentExportCheckRequired)
		{			
			System.DateTime queryStart = System.DateTime.UtcNow;
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();

			query.es.CountAll = true;

			// With a single flag column, the counts for true and false together cover every row in
			// which the column is not null.
			query.Where(query.ConsignmentExportCheckRequired.Equal(consignmentExportCheckRequired));

			int count = (int)query.ExecuteScalar();

			System.DateTime queryEnd = System.DateTime.UtcNow;
			ConsignmentAgentMap.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, 
				count, this.Query.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		///
		/// ExecuteReader() is called after passing the query object to dynamic query.
		/// 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="columnName">Column to sort by ( use WhereParameter.ColumnNames.* )</param>
		/// <param name="direction">Sort order</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByConsignmentExportCheckRequired(bool consignmentExportCheckRequired, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty) 
			{
				query.OrderBy(columnName,direction);
			}

			query.Where(query.ConsignmentExportCheckRequired.Equal(consignmentExportCheckRequired));

			return this.Load(query);
		}


		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// LoadBy methods determine whether to use a dynamic query or a stored procedure based on
		/// the SqlAccessType of the connection.
		/// </remarks>
		public virtual bool LoadByConsignmentExportCheckRequired(bool consignmentExportCheckRequired)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByConsignmentExportCheckRequiredDynamic(consignmentExportCheckRequired);
			else
				return LoadByConsignmentExportCheckRequiredStoredProcedure(consignmentExportCheckRequired);
		}
	
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Dynamic Queries are generally parameterized by passing in useful constraints to the query...
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
        private bool LoadByConsignmentExportCheckRequiredDynamic(bool consignmentExportCheckRequired)
		{
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			// A null flag in the database matches neither true nor false here.
			query.Where(query.ConsignmentExportCheckRequired == consignmentExportCheckRequired);
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Stored procedures are parameterized to support features such as named and anonymous 
		/// parameter and default values. The stored procedure will be executed when this method is called.
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		private bool LoadByConsignmentExportCheckRequiredStoredProcedure(bool consignmentExportCheckRequired)
        {		
			esParameters parms = new esParameters();
			// The flag is passed as a bool, and its mapping to a database type is left to the
			// provider.
			parms.Add("ConsignmentExportCheckRequired",consignmentExportCheckRequired);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="orderByItem">Order by Criteria</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatus(long idClientParent, bool consignmentAgentMapPickupReq, int consignmentAgentMapStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}


			// The parent client, the pickup flag and the status must all match together.
			query.Where(query.IdClientParent.Equal(idClientParent), 
					query.ConsignmentAgentMapPickupReq.Equal(consignmentAgentMapPickupReq), 
					query.ConsignmentAgentMapStatus.Equal(consignmentAgentMapStatus));

			return this.Load(query);
		}

		/// <summary>
		/// Returns the number of records affect by the query
		/// </summary>
		/// <remarks>
		/// Ignores any page number or page size 
		/// retrieving the count of all records affected.
		/// </remarks>
		public virtual int GetRecordCountByIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatus(long idClientParent, bool consignmentAgentMapPickupReq, int consignmentAgentMapStatus)
		{			
			System.DateTime queryStart = System.DateTime.UtcNow;
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();

			query.es.CountAll = true;

			// This count applies the same three conditions and ignores paging.
			query.Where(query.IdClientParent.Equal(idClientParent), 
					query.ConsignmentAgentMapPickupReq.Equal(consignmentAgentMapPickupReq), 
					query.ConsignmentAgentMapStatus.Equal(consignmentAgentMapStatus));

			int count = (int)query.ExecuteScalar();

			System.DateTime queryEnd = System.DateTime.UtcNow;
			ConsignmentAgentMap.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, 
				count, this.Query.es.LastQuery);

			return count;			
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		///
		/// ExecuteReader() is called after passing the query object to dynamic query.
		/// 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="columnName">Column to sort by ( use WhereParameter.ColumnNames.* )</param>
		/// <param name="direction">Sort order</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatus(long idClientParent, bool consignmentAgentMapPickupReq, int consignmentAgentMapStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty) 
			{
				query.OrderBy(columnName,direction);
			}

			query.Where(query.IdClientParent.Equal(idClientParent), 
					query.ConsignmentAgentMapPickupReq.Equal(consignmentAgentMapPickupReq), 
					query.ConsignmentAgentMapStatus.Equal(consignmentAgentMapStatus));

			return this.Load(query);
		}


		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// LoadBy methods determine whether to use a dynamic query or a stored procedure based on
		/// the SqlAccessType of the connection.
		/// </remarks>
		public virtual bool LoadByIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatus(long idClientParent, bool consignmentAgentMapPickupReq, int consignmentAgentMapStatus)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatusDynamic(idClientParent, consignmentAgentMapPickupReq, consignmentAgentMapStatus);
			else
				return LoadByIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatusStoredProcedure(idClientParent, consignmentAgentMapPickupReq, consignmentAgentMapStatus);
		}
	
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Dynamic Queries are generally parameterized by passing in useful constraints to the query...
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
        private bool LoadByIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatusDynamic(long idClientParent, bool consignmentAgentMapPickupReq, int consignmentAgentMapStatus)
		{
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			// This is the same three-way AND filter without paging.
			query.Where(query.IdClientParent == idClientParent,query.ConsignmentAgentMapPickupReq == consignmentAgentMapPickupReq,query.ConsignmentAgentMapStatus == consignmentAgentMapStatus);
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Stored procedures are parameterized to support features such as named and anonymous 
		/// parameter and default values. The stored procedure will be executed when this method is called.
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		private bool LoadByIdClientParentConsignmentAgentMapPickupReqConsignmentAgentMapStatusStoredProcedure(long idClientParent, bool consignmentAgentMapPickupReq, int consignmentAgentMapStatus)
        {		
			esParameters parms = new esParameters();
			// The three parameter names must line up with the names the stored procedure declares.
			parms.Add("IdClientParent",idClientParent);			parms.Add("ConsignmentAgentMapPickupReq",consignmentAgentMapPickupReq);			parms.Add("ConsignmentAgentMapStatus",consignmentAgentMapStatus);			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="orderByItem">Order by Criteria</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByParentIdConsignmentIdClientParentConsignmentAgentMapStatus(long parentIdConsignment, long idClientParent, int consignmentAgentMapStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}


			// The parent consignment, the parent client and the status must all match. This
			// narrows the two-key parent lookup to a single status.
			query.Where(query.ParentIdConsignment.Equal(parentIdConsignment), 
					query.IdClientParent.Equal(idClientParent), 
					query.ConsignmentAgentMapStatus.Equal(consignmentAgentMapStatus));

			return this.Load(query);
		}

		/// <summary>
		/// Returns the number of records affect by the query
		/// </summary>
		/// <remarks>
		/// Ignores any page number or page size 
		/// retrieving the count of all records affected.
		/// </remarks>
		public virtual int GetRecordCountByParentIdConsignmentIdClientParentConsignmentAgentMapStatus(long parentIdConsignment, long idClientParent, int consignmentAgentMapStatus)
		{			
			System.DateTime queryStart = System.DateTime.UtcNow;
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();

			query.es.CountAll = true;

			// This is the count counterpart of the three-key parent lookup, with no paging.
			query.Where(query.ParentIdConsignment.Equal(parentIdConsignment), 
					query.IdClientParent.Equal(idClientParent), 
					query.ConsignmentAgentMapStatus.Equal(consignmentAgentMapStatus));

			int count = (int)query.ExecuteScalar();

			System.DateTime queryEnd = System.DateTime.UtcNow;
			ConsignmentAgentMap.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, 
				count, this.Query.es.LastQuery);

			return count;			
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		///
		/// ExecuteReader() is called after passing the query object to dynamic query.
		/// 
		/// </summary>
		/// <param name="pageSize">Number of records per page</param>
		/// <param name="pageNumber">Page Number</param>
		/// <param name="columnName">Column to sort by ( use WhereParameter.ColumnNames.* )</param>
		/// <param name="direction">Sort order</param>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		public virtual bool LoadPageByParentIdConsignmentIdClientParentConsignmentAgentMapStatus(long parentIdConsignment, long idClientParent, int consignmentAgentMapStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Set up our query
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty) 
			{
				query.OrderBy(columnName,direction);
			}

			query.Where(query.ParentIdConsignment.Equal(parentIdConsignment), 
					query.IdClientParent.Equal(idClientParent), 
					query.ConsignmentAgentMapStatus.Equal(consignmentAgentMapStatus));

			return this.Load(query);
		}


		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// LoadBy methods determine whether to use a dynamic query or a stored procedure based on
		/// the SqlAccessType of the connection.
		/// </remarks>
		public virtual bool LoadByParentIdConsignmentIdClientParentConsignmentAgentMapStatus(long parentIdConsignment, long idClientParent, int consignmentAgentMapStatus)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByParentIdConsignmentIdClientParentConsignmentAgentMapStatusDynamic(parentIdConsignment, idClientParent, consignmentAgentMapStatus);
			else
				return LoadByParentIdConsignmentIdClientParentConsignmentAgentMapStatusStoredProcedure(parentIdConsignment, idClientParent, consignmentAgentMapStatus);
		}
	
		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Dynamic Queries are generally parameterized by passing in useful constraints to the query...
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
        private bool LoadByParentIdConsignmentIdClientParentConsignmentAgentMapStatusDynamic(long parentIdConsignment, long idClientParent, int consignmentAgentMapStatus)
		{
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			// This is the same three-key filter as the paged load, applied to the whole table.
			query.Where(query.ParentIdConsignment == parentIdConsignment,query.IdClientParent == idClientParent,query.ConsignmentAgentMapStatus == consignmentAgentMapStatus);
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection based on a the property. 
		/// </summary>
		/// <remarks>
		/// Stored procedures are parameterized to support features such as named and anonymous 
		/// parameter and default values. The stored procedure will be executed when this method is called.
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure or if no rows exist</returns>
		private bool LoadByParentIdConsignmentIdClientParentConsignmentAgentMapStatusStoredProcedure(long parentIdConsignment, long idClientParent, int consignmentAgentMapStatus)
        {		
			esParameters parms = new esParameters();
			// The names must match the procedure's parameters exactly, or the values will not
			// bind.
			parms.Add("ParentIdConsignment",parentIdConsignment);			parms.Add("IdClientParent",idClientParent);			parms.Add("ConsignmentAgentMapStatus",consignmentAgentMapStatus);			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		#endregion
		
		#region Properties
		
		/// <summary>
		/// The property is hidden from designers and property grids, so binding tools do not list
		/// it as data.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ConsignmentAgentMapQuery Query
		{
			get
			{
				// The query is created lazily and initialised once. Later reads return the same
				// instance until Load replaces it.
				if(null == query)
				{
					query = new ConsignmentAgentMapQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}

		/// <summary>
		/// Loads "esConsignmentAgentMapCollection" executing a dynamic query.
		///
		/// ExecuteReader() is called after passing the query object to dynamic query.
		/// 
		/// </summary>
		/// <param name="query">The query object.</param>
		/// <returns bool="">Returns true upon success, false upon failure or if no rows exist.</returns>
		public bool Load(ConsignmentAgentMapQuery query)
		{
			// The timer starts before the query is attached and initialised, so the logged
			// duration covers setup, the database round trip and the filling of the collection.
			// UtcNow keeps the interval free of local clock shifts. A start of 10:00:00.100 and an
			// end of 10:00:00.350 log 250 ms.
			System.DateTime queryStart = System.DateTime.UtcNow;
			// The passed query replaces whatever query the collection held before. From here on,
			// Query and GetDynamicQuery return this object, and the performance log reads its
			// LastQuery.
			this.query = query;
			// The database group travels with the query. A group set earlier through
			// ForceDataBaseGroup on the collection is overwritten by the query's own value, which
			// may be 0.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			// This has to run before Load so the query has the collection's load callback and a
			// connection. A query that already carries its own connection keeps it.
			this.InitQuery(this.query);

			bool retVal = Query.Load();
			System.DateTime queryEnd = System.DateTime.UtcNow;
			// The logged row count is the collection's Count after the load. When a page size is
			// set, that is the size of the page, not the total number of matches.
			ConsignmentAgentMap.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load,
				this.Count, this.Query.es.LastQuery);
			// A value of 0 or below means no forced group, and the loaded entities keep whatever
			// connection they were built with.
			if (forceDatabaseGroup > 0)
            {
				// Each loaded entity gets the same forced group, so later work on a single record
				// goes to the same database group as the load that produced it.
				foreach(ConsignmentAgentMap obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			// The value from the query's Load is returned unchanged. The logging and the
			// propagation of the group above do not affect it.
			return retVal;
		}

        protected override esDynamicQuery GetDynamicQuery()
		{
			// This mirrors the Query getter so the framework and callers share one query instance
			// with the same callback and connection.
			if(null == query)
			{
				query = new ConsignmentAgentMapQuery();
				this.InitQuery(query);
			}

			return query;
		}
			
		protected void InitQuery(ConsignmentAgentMapQuery query)
		{
			// The load callback is what moves rows from the query into this collection. Without
			// it, a query could execute and leave the collection empty.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// Only a query with no connection of its own is tied to the collection's connection,
			// so a query routed to a forced database group is not redirected.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if the framework hands over any query type other
		/// than ConsignmentAgentMapQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ConsignmentAgentMapQuery)query);
		}

		#endregion
		
		private ConsignmentAgentMapQuery query;
	}
}
