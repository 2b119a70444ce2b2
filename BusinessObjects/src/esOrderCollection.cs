using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using System.Xml.Serialization;

namespace BusinessObjects
{
	/// <summary>
	/// Generated base for the Order collection: every load builds a fresh OrderQuery, times it,
	/// logs it, and can be pinned to a chosen database group.
	/// </summary>
	[Serializable]
	abstract public class esOrderCollection : esEntityCollection<Order>
	{
		internal int forceDatabaseGroup;
		private OrderQuery query;

		public esOrderCollection()
		{
			// At construction time forceDatabaseGroup still holds its default of zero, so the
			// connection name is always resolved for group zero until ForceDataBaseGroup is
			// called.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Order", "Constructor");
		}

		/// <summary>
		/// Force the collection to load from a particular database group
		/// </summary>
		/// <param name="databaseGroupEnumVal">Specifies which database group/set of connection strings to use for the current query.
		/// Use a corresponding value from the various <code>DataAccess.*.Order</code> enumeration files.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored as well as applied so that later record counts and entity
			// fix-ups after a load use the same group.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is resolved again because the one chosen in the constructor was
			// for group zero.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Order", "ForceDataBaseGroup");
		}
		
		#region Housekeeping methods
		protected override IMetadata Meta
		{
			get { return OrderMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "OrderCollection";
		}
		#endregion

		#region GeneratedByMyGeneration  // Template="EntityCollection.Load.cs.vm"
		
		/// <summary>
		/// Query to load a paged collection from the database.
		/// </summary>
		/// <param name="pageSize">Number of records per page.</param>
		/// <param name="pageNumber">Page number, starting at 1.</param>
		/// <param name="orderByItem">One or more OrderByItems.
		/// Examples of how to use this parameter:
		/// coll.Query.LoadPageBy(100, 1,
		///		coll.Query.OrderBy(OrderMetadata.ColumnNames.ColumnName, esOrderByDirection.Descending));
		/// coll.Query.LoadPageBy(500, 25,
		///		coll.Query.OrderBy(OrderMetadata.ColumnNames.ColumnName, esOrderByDirection.Descending),
		///		coll.Query.OrderBy(OrderMetadata.ColumnNames.ColumnName2, esOrderByDirection.Ascending));</param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			OrderQuery query = new OrderQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty params array leaves the query without an ORDER BY, so the page order is
			// whatever the database returns.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}

		/// <summary>
		/// Query to load a paged collection from the database.
		/// </summary>
		/// <param name="pageSize">Number of records per page.</param>
		/// <param name="pageNumber">Page number, starting at 1.</param>
		/// <param name="columnName">Database ColumnName.</param>
		/// <param name="direction">Direction.</param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderQuery query = new OrderQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Ordering is applied only when a column name is given; otherwise the page is loaded
			// unordered.
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}


		/// <summary>
		/// Gets the total number of rows in the database for this query.
		/// </summary>
		/// <returns>Integer</returns>
		public virtual int GetRecordCount()
		{
			// The start and stop times are taken in UTC around the query so the logged duration is
			// not skewed by local clock changes.
			DateTime queryStart = System.DateTime.UtcNow;
			
			OrderQuery query = new OrderQuery();
			// The count query carries this collection's group, so it is routed to the same
			// database group as the loads.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// With CountAll set, ExecuteScalar returns the number of matching rows instead of
			// loading them, and the result is cast to int.
			query.es.CountAll = true;
			
			int count = (int)query.ExecuteScalar();

			DateTime queryStop = System.DateTime.UtcNow;
			Order.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		/// <summary>
		/// Loads a collection of Order from the database. Can Load with or without a filter.
		/// </summary>
		/// <param name="idOrder"></param>
		/// <param name="orderRemoteUniqueId"></param>
		/// <param name="pageSize">Number of records per page.</param>
		/// <param name="pageNumber">Page number, starting at 1. </param>
		/// <param name="orderByItem">Can be null. You can pass more than one.</param>
		/// <returns>Bool</returns>
		public virtual bool LoadPageByIdOrderOrderRemoteUniqueId(System.Int64 idOrder, string orderRemoteUniqueId, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			OrderQuery query = new OrderQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			// Both conditions are passed to one Where call, so a row must match the id and the
			// remote unique id together.
			query.Where(query.IdOrder.Equal(idOrder), query.OrderRemoteUniqueId.Equal(orderRemoteUniqueId));

			return this.Load(query);
		}

		/// <summary>
		/// Gets the total number of rows in the database for this filter.
		/// </summary>
		/// <param name="idOrder"></param>
		/// <param name="orderRemoteUniqueId"></param>
		/// <returns>Integer</returns>
		public virtual int GetRecordCountByIdOrderOrderRemoteUniqueId(System.Int64 idOrder, string orderRemoteUniqueId)
		{
			DateTime queryStart = System.DateTime.UtcNow;
			
			OrderQuery query = new OrderQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// The filter is the same as in the paged load, so this count gives the total needed to
			// work out how many pages exist, for example 250 rows at 100 per page gives 3 pages.
			query.Where(query.IdOrder.Equal(idOrder), query.OrderRemoteUniqueId.Equal(orderRemoteUniqueId));
			
			int count = (int)query.ExecuteScalar();

			DateTime queryStop = System.DateTime.UtcNow;
			Order.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}


		/// <summary>
		/// Loads a collection of Order from the database. Can Load with or without a filter.
		/// Paged Version.
		/// </summary>
		/// <param name="idOrder"></param>
		/// <param name="orderRemoteUniqueId"></param>
		/// <param name="pageSize">Number of records per page.</param>
		/// <param name="pageNumber">Page number, starting at 1. </param>
		/// <param name="columnName">Database ColumnName.</param>
		/// <param name="direction">Direction.</param>
		/// <returns>Bool</returns>
		public virtual bool LoadPageByIdOrderOrderRemoteUniqueId(System.Int64 idOrder, string orderRemoteUniqueId, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			OrderQuery query = new OrderQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);

			query.Where(query.IdOrder.Equal(idOrder), query.OrderRemoteUniqueId.Equal(orderRemoteUniqueId));

			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection of Order from the database.
		/// </summary>
		/// <param name="idOrder"></param>
		/// <param name="orderRemoteUniqueId"></param>
		/// <returns>Bool</returns>
		public virtual bool LoadByIdOrderOrderRemoteUniqueId(System.Int64 idOrder, string orderRemoteUniqueId) 
		{
			// The access type of this collection's connection decides the path: dynamic SQL builds
			// a Where query, and any other type calls the load stored procedure with named
			// parameters.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdOrderOrderRemoteUniqueIdDynamic(idOrder, orderRemoteUniqueId);
			return LoadByIdOrderOrderRemoteUniqueIdStoredProcedure(idOrder, orderRemoteUniqueId);
		}
		
		/// <summary>
		/// Loads a collection of Order from the database using a dynamic query.
		/// </summary>
		/// <param name="idOrder"></param>
		/// <param name="orderRemoteUniqueId"></param>
		/// <returns>Bool - True on success, False on failure. </returns>
		private bool LoadByIdOrderOrderRemoteUniqueIdDynamic(System.Int64 idOrder, string orderRemoteUniqueId)
		{
			OrderQuery query = new OrderQuery();

			query.Where(query.IdOrder == idOrder, query.OrderRemoteUniqueId == orderRemoteUniqueId);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of Order from the database using a stored procedure.
		/// </summary>
		/// <param name="idOrder"></param>
		/// <param name="orderRemoteUniqueId"></param>
		/// <returns>Bool - True on success, False on failure. </returns>
		private bool LoadByIdOrderOrderRemoteUniqueIdStoredProcedure(System.Int64 idOrder, string orderRemoteUniqueId)
		{
			esParameters parms = new esParameters();
			// The parameter names must match those of the stored procedure exactly, because they
			// are bound by name.
			parms.Add("IdOrder", idOrder);
			parms.Add("OrderRemoteUniqueId", orderRemoteUniqueId);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Loads a collection of Order from the database. Can Load with or without a filter.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="orderNumber"></param>
		/// <param name="pageSize">Number of records per page.</param>
		/// <param name="pageNumber">Page number, starting at 1. </param>
		/// <param name="orderByItem">Can be null. You can pass more than one.</param>
		/// <returns>Bool</returns>
		public virtual bool LoadPageByIdClientOrderNumber(System.Int64 idClient, string orderNumber, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			OrderQuery query = new OrderQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			// Both conditions are passed to one Where call, so a row must match the client and the
			// order number together.
			query.Where(query.IdClient.Equal(idClient), query.OrderNumber.Equal(orderNumber));

			return this.Load(query);
		}

		/// <summary>
		/// Gets the total number of rows in the database for this filter.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="orderNumber"></param>
		/// <returns>Integer</returns>
		public virtual int GetRecordCountByIdClientOrderNumber(System.Int64 idClient, string orderNumber)
		{
			DateTime queryStart = System.DateTime.UtcNow;
			
			OrderQuery query = new OrderQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), query.OrderNumber.Equal(orderNumber));
			
			int count = (int)query.ExecuteScalar();

			DateTime queryStop = System.DateTime.UtcNow;
			Order.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}


		/// <summary>
		/// Loads a collection of Order from the database. Can Load with or without a filter.
		/// Paged Version.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="orderNumber"></param>
		/// <param name="pageSize">Number of records per page.</param>
		/// <param name="pageNumber">Page number, starting at 1. </param>
		/// <param name="columnName">Database ColumnName.</param>
		/// <param name="direction">Direction.</param>
		/// <returns>Bool</returns>
		public virtual bool LoadPageByIdClientOrderNumber(System.Int64 idClient, string orderNumber, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			OrderQuery query = new OrderQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);

			query.Where(query.IdClient.Equal(idClient), query.OrderNumber.Equal(orderNumber));

			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection of Order from the database.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="orderNumber"></param>
		/// <returns>Bool</returns>
		public virtual bool LoadByIdClientOrderNumber(System.Int64 idClient, string orderNumber) 
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientOrderNumberDynamic(idClient, orderNumber);
			return LoadByIdClientOrderNumberStoredProcedure(idClient, orderNumber);
		}
		
		/// <summary>
		/// Loads a collection of Order from the database using a dynamic query.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="orderNumber"></param>
		/// <returns>Bool - True on success, False on failure. </returns>
		private bool LoadByIdClientOrderNumberDynamic(System.Int64 idClient, string orderNumber)
		{
			OrderQuery query = new OrderQuery();

			query.Where(query.IdClient == idClient, query.OrderNumber == orderNumber);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of Order from the database using a stored procedure.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="orderNumber"></param>
		/// <returns>Bool - True on success, False on failure. </returns>
		private bool LoadByIdClientOrderNumberStoredProcedure(System.Int64 idClient, string orderNumber)
		{
			esParameters parms = new esParameters();
			// The parameter names must match those of the stored procedure exactly, because they
			// are bound by name.
			parms.Add("IdClient", idClient);
			parms.Add("OrderNumber", orderNumber);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Loads a collection of Order from the database. Can Load with or without a filter.
		/// </summary>
		/// <param name="orderStatus"></param>
		/// <param name="orderType"></param>
		/// <param name="pageSize">Number of records per page.</param>
		/// <param name="pageNumber">Page number, starting at 1. </param>
		/// <param name="orderByItem">Can be null. You can pass more than one.</param>
		/// <returns>Bool</returns>
		public virtual bool LoadPageByOrderStatusOrderType(string orderStatus, System.Int32 orderType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			OrderQuery query = new OrderQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			// Both conditions are passed to one Where call, so a row must match the status and the
			// type together.
			query.Where(query.OrderStatus.Equal(orderStatus), query.OrderType.Equal(orderType));

			return this.Load(query);
		}

		/// <summary>
		/// Gets the total number of rows in the database for this filter.
		/// </summary>
		/// <param name="orderStatus"></param>
		/// <param name="orderType"></param>
		/// <returns>Integer</returns>
		public virtual int GetRecordCountByOrderStatusOrderType(string orderStatus, System.Int32 orderType)
		{
			DateTime queryStart = System.DateTime.UtcNow;
			
			OrderQuery query = new OrderQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.OrderStatus.Equal(orderStatus), query.OrderType.Equal(orderType));
			
			int count = (int)query.ExecuteScalar();

			DateTime queryStop = System.DateTime.UtcNow;
			Order.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}


		/// <summary>
		/// Loads a collection of Order from the database. Can Load with or without a filter.
		/// Paged Version.
		/// </summary>
		/// <param name="orderStatus"></param>
		/// <param name="orderType"></param>
		/// <param name="pageSize">Number of records per page.</param>
		/// <param name="pageNumber">Page number, starting at 1. </param>
		/// <param name="columnName">Database ColumnName.</param>
		/// <param name="direction">Direction.</param>
		/// <returns>Bool</returns>
		public virtual bool LoadPageByOrderStatusOrderType(string orderStatus, System.Int32 orderType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			OrderQuery query = new OrderQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);

			query.Where(query.OrderStatus.Equal(orderStatus), query.OrderType.Equal(orderType));

			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection of Order from the database.
		/// </summary>
		/// <param name="orderStatus"></param>
		/// <param name="orderType"></param>
		/// <returns>Bool</returns>
		public virtual bool LoadByOrderStatusOrderType(string orderStatus, System.Int32 orderType) 
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByOrderStatusOrderTypeDynamic(orderStatus, orderType);
			return LoadByOrderStatusOrderTypeStoredProcedure(orderStatus, orderType);
		}
		
		/// <summary>
		/// Loads a collection of Order from the database using a dynamic query.
		/// </summary>
		/// <param name="orderStatus"></param>
		/// <param name="orderType"></param>
		/// <returns>Bool - True on success, False on failure. </returns>
		private bool LoadByOrderStatusOrderTypeDynamic(string orderStatus, System.Int32 orderType)
		{
			OrderQuery query = new OrderQuery();

			query.Where(query.OrderStatus == orderStatus, query.OrderType == orderType);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of Order from the database using a stored procedure.
		/// </summary>
		/// <param name="orderStatus"></param>
		/// <param name="orderType"></param>
		/// <returns>Bool - True on success, False on failure. </returns>
		private bool LoadByOrderStatusOrderTypeStoredProcedure(string orderStatus, System.Int32 orderType)
		{
			esParameters parms = new esParameters();
			// The parameter names must match those of the stored procedure exactly, because they
			// are bound by name.
			parms.Add("OrderStatus", orderStatus);
			parms.Add("OrderType", orderType);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		#endregion
		
		#region IEnumerable<Order> Members

		#region Query Logic
		[BrowsableAttribute(false)]
		public OrderQuery Query
		{
			get
			{
		
				// The query is created lazily on first access and initialised once; later reads
				// return the same instance until Load replaces it.
				if(this.query == null)
				{
					this.query = new OrderQuery();
					InitQuery(this.query);
				}

				return this.query;			
			}
		}
		
		public bool Load(OrderQuery query)
		{
			DateTime queryStart = System.DateTime.UtcNow;
			
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			this.query = query;
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// The query has to be initialised before it runs so that the load callback is attached
			// and, if the query has no connection of its own, it borrows this collection's
			// connection.
			InitQuery(this.query);
			// This reads through the Query property, which now returns the query just assigned
			// rather than creating a new one.
			bool result = this.Query.Load();
			
			DateTime queryStop = System.DateTime.UtcNow;
			// The logged row count is the number of entities now held by the collection, so a
			// paged load logs the page size actually returned, not the total in the table.
			Order.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// fix up the database connection
			// for now only do this if somebody explicitly ForceDataBaseGroup()'d
			if (this.forceDatabaseGroup > 0)
				foreach (Order entity in this)
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Each loaded entity is given the same group only when a positive group is in effect;
			// with zero the entities keep whatever connection they were built with.
			return result;
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// The framework may ask for the query before Query has been read, so it is created and
			// initialised here in the same way.
			if(this.query == null)
			{
				this.query = new OrderQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(OrderQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection, such as one forced to another database group,
			// keeps it; only a query with none is joined to this collection's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection; // join on same connection
		}

		/// <summary>
		/// Queries the framework hooks up get the same callback and connection setup as those
		/// created here.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			InitQuery((OrderQuery)query);
		}
		#endregion

		#endregion

	}
}
