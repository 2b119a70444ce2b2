using System;
using System.Data;
using System.Data.SqlTypes; 
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection for WarehouseStock rows. Every loader funnels through
	/// Load(WarehouseStockQuery), which times the query, logs it and passes any forced database
	/// group on to each loaded entity.
	/// </summary>
	[Serializable]
	abstract public class esWarehouseStockCollection : esEntityCollection<WarehouseStock>
	{
		/// <summary>
		/// Zero means no forced database group. Load copies this value from the query it runs, so a
		/// group set on the query wins over one set here.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private WarehouseStockQuery query;
		public esWarehouseStockCollection()
		{
			// Runs during construction, while forceDatabaseGroup is still 0, so a new collection
			// always starts on the default read-write connection name.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseStock", "Constructor");
		}
		/// <summary>
		/// Sets the group and renames the collection's connection at once. Queries built later by
		/// the loaders still get their own connection name unless they are forced too.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseStock", "ForceDataBaseGroup");
		}
		protected override IMetadata Meta
		{
			get
			{
				return WarehouseStockMetadata.Meta();
			}
		}
		
		override protected string GetCollectionName()
		{
			return "WarehouseStockCollection";
		}
		
		
		
		#region LoadPageBy - Pagination Loader Collection
		/// <summary>
		/// Loads the collection one page at a time.
		/// </summary>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="orderByItem">Multi column accending and decending sort.</param>
		/// <returns>true if success</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// This new query has no group of its own, so Load gives it the collection's group, if
			// one is set, and the loaded entities follow that group.
			WarehouseStockQuery query = new WarehouseStockQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty params array leaves the order unset, and the page order is then whatever
			// the database returns.
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			return this.Load(query);
		}
		#endregion
		
		
		
		#region LoadPageByOrderBy - Pagination Loader Collection
		/// <summary>
		/// Loads the collection one page at a time.
		/// </summary>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="columnName">Sorting column.</param>
		/// <param name="direction">Ascending or Descending sort.</param>
		/// <returns>true if success</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WarehouseStockQuery query = new WarehouseStockQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only the empty string skips sorting. A null columnName is passed straight to
			// OrderBy.
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			return this.Load(query);
		}
		#endregion
		
		
		
		#region GetRecordCount - Row Count
		/// <summary>
		/// Gets the total row count
		/// </summary>
		/// <returns>the total row count</returns>
		public virtual int GetRecordCount()
		{
			// The clock starts before the query is built, so the logged time includes building the
			// query as well as running it.
			DateTime queryStart = System.DateTime.UtcNow;
    		
			WarehouseStockQuery query = new WarehouseStockQuery();
			// Of the count methods, only this one carries the collection's forced group over to
			// the count query. The filtered counts below use the query's default connection.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// With CountAll the scalar is the row count. The cast assumes the provider returns an
			// Int32, and any other boxed type throws InvalidCastException.
			int count = (int)query.ExecuteScalar();
		    DateTime queryEnd = System.DateTime.UtcNow;
		
			// The logged SQL comes from this.Query, the collection's own query, not from the count
			// query just run, so it may be empty or belong to an earlier load.
			WarehouseStock.LogDatabasePerformance(queryStart, queryEnd, (DataAccess.QueryTypes.RecordCount), count, this.Query.es.LastQuery);
			return count;
		}
		#endregion
		
		
		
		#region LoadPageByIdClientIdStockServiceItemWarehouseStockStatus - Pagination Loader Collection
		/// <summary>
		/// Loads the collection one page at a time.
		/// </summary>
		/// <param name="idClient">The value for the idClient parameter in the WHERE clause.</param>
		/// <param name="idStockServiceItem">The value for the idStockServiceItem parameter in the WHERE clause.</param>
		/// <param name="warehouseStockStatus">The value for the warehouseStockStatus parameter in the WHERE clause.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="orderByItem">Multi column accending and decending sort.</param>
		/// <returns>true if success</returns>
		public virtual bool LoadPageByIdClientIdStockServiceItemWarehouseStockStatus(long idClient, long idStockServiceItem, int warehouseStockStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			WarehouseStockQuery query = new WarehouseStockQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			// All three filters are joined with AND. Paging is applied to the filtered rows, so
			// pageNumber counts pages of matches only.
			query.Where(query.IdClient.Equal(idClient),query.IdStockServiceItem.Equal(idStockServiceItem),query.WarehouseStockStatus.Equal(warehouseStockStatus));
			return this.Load(query);
		}
		#endregion
		
		#region GetRecordCount - Row Count
		/// <summary>
		/// Gets the total row count
		/// </summary>
		/// <param name="idClient">The value for the idClient parameter in the WHERE clause.</param>
		/// <param name="idStockServiceItem">The value for the idStockServiceItem parameter in the WHERE clause.</param>
		/// <param name="warehouseStockStatus">The value for the warehouseStockStatus parameter in the WHERE clause.</param>
		/// <returns>the total row count</returns>
		public virtual int GetRecordCountByIdClientIdStockServiceItemWarehouseStockStatus(long idClient, long idStockServiceItem, int warehouseStockStatus)
		{
			DateTime queryStart = System.DateTime.UtcNow;
    		
			WarehouseStockQuery query = new WarehouseStockQuery();
			query.es.CountAll = true;
			// This count uses the same three filters as the matching LoadPage overload, so count
			// and pages agree only while no rows change between the two calls.
			query.Where(query.IdClient.Equal(idClient),query.IdStockServiceItem.Equal(idStockServiceItem),query.WarehouseStockStatus.Equal(warehouseStockStatus));
			int count = (int)query.ExecuteScalar();
		    DateTime queryEnd = System.DateTime.UtcNow;
		
			WarehouseStock.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion
			
		#region LoadPageByOrderBy - Pagination Loader Collection
		/// <summary>
		/// Loads the collection one page at a time.
		/// </summary>
		/// <param name="idClient">The value for the idClient parameter in the WHERE clause.</param>
		/// <param name="idStockServiceItem">The value for the idStockServiceItem parameter in the WHERE clause.</param>
		/// <param name="warehouseStockStatus">The value for the warehouseStockStatus parameter in the WHERE clause.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="columnName">Sorting column.</param>
		/// <param name="direction">Ascending or Descending sort.</param>
		/// <returns>true if success</returns>
		public virtual bool LoadPageByIdClientIdStockServiceItemWarehouseStockStatus(long idClient, long idStockServiceItem, int warehouseStockStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WarehouseStockQuery query = new WarehouseStockQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			query.Where(query.IdClient.Equal(idClient),query.IdStockServiceItem.Equal(idStockServiceItem),query.WarehouseStockStatus.Equal(warehouseStockStatus));
			return this.Load(query);
		}
		#endregion
		
		#region LoadByPrimaryKey
		/// <summary>
		/// Loads an entity collection W/ BusinessObjects.WarehouseStock.
		/// </summary>
		/// <param name="idClient">IdClient</param>
		/// <param name="idStockServiceItem">IdStockServiceItem</param>
		/// <param name="warehouseStockStatus">WarehouseStockStatus</param>
		/// <returns>Returns true on success, false if 0 rows loaded.</returns>
		public virtual bool LoadByIdClientIdStockServiceItemWarehouseStockStatus(long idClient, long idStockServiceItem, int warehouseStockStatus)
		{
			// Dynamic SQL builds a WHERE query. Any other access type calls the stored procedure.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientIdStockServiceItemWarehouseStockStatusDynamic(idClient, idStockServiceItem, warehouseStockStatus);
			else
				return this.LoadByIdClientIdStockServiceItemWarehouseStockStatusStoredProcedure(idClient, idStockServiceItem, warehouseStockStatus);
		}
		
		/// <summary>
		/// Loads an entity collection W/ BusinessObjects.WarehouseStock.
		/// </summary>
		/// <param name="idClient">IdClient</param>
		/// <param name="idStockServiceItem">IdStockServiceItem</param>
		/// <param name="warehouseStockStatus">WarehouseStockStatus</param>
		/// <returns>Returns true on success, false if 0 rows loaded.</returns>
		private bool LoadByIdClientIdStockServiceItemWarehouseStockStatusDynamic(long idClient, long idStockServiceItem, int warehouseStockStatus)
		{
			WarehouseStockQuery query = new WarehouseStockQuery();
		    // These == operators build query conditions, not C# comparisons. The result is one
		    // WHERE clause with every condition joined by AND.
		    query.Where(query.IdClient == idClient, query.IdStockServiceItem == idStockServiceItem, query.WarehouseStockStatus == warehouseStockStatus);
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity collection W/ BusinessObjects.WarehouseStock.
		/// </summary>
		/// <param name="idClient">IdClient</param>
		/// <param name="idStockServiceItem">IdStockServiceItem</param>
		/// <param name="warehouseStockStatus">WarehouseStockStatus</param>
		/// <returns>Returns true on success, false if 0 rows loaded.</returns>
		private bool LoadByIdClientIdStockServiceItemWarehouseStockStatusStoredProcedure(long idClient, long idStockServiceItem, int warehouseStockStatus)
		{
			// The parameter names must match the procedure's parameters. The procedure is the one
			// named for loading by primary key, but the primary key in the metadata is
			// IdWarehouseStock alone.
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);
			parms.Add("IdStockServiceItem",idStockServiceItem);
			parms.Add("WarehouseStockStatus",warehouseStockStatus);
			// Returns false when no row matches, so an empty result is not an error.
			return Load(esQueryType.StoredProcedure,this.es.spLoadByPrimaryKey,parms);
		}
		#endregion
		
		#region LoadPageByIdClientIdWarehouseIdStockServiceItemWarehouseStockStatus - Pagination Loader Collection
		/// <summary>
		/// Loads the collection one page at a time.
		/// </summary>
		/// <param name="idClient">The value for the idClient parameter in the WHERE clause.</param>
		/// <param name="idWarehouse">The value for the idWarehouse parameter in the WHERE clause.</param>
		/// <param name="idStockServiceItem">The value for the idStockServiceItem parameter in the WHERE clause.</param>
		/// <param name="warehouseStockStatus">The value for the warehouseStockStatus parameter in the WHERE clause.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="orderByItem">Multi column accending and decending sort.</param>
		/// <returns>true if success</returns>
		public virtual bool LoadPageByIdClientIdWarehouseIdStockServiceItemWarehouseStockStatus(long idClient, long idWarehouse, long idStockServiceItem, int warehouseStockStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			WarehouseStockQuery query = new WarehouseStockQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			query.Where(query.IdClient.Equal(idClient),query.IdWarehouse.Equal(idWarehouse),query.IdStockServiceItem.Equal(idStockServiceItem),query.WarehouseStockStatus.Equal(warehouseStockStatus));
			return this.Load(query);
		}
		#endregion
		
		#region GetRecordCount - Row Count
		/// <summary>
		/// Gets the total row count
		/// </summary>
		/// <param name="idClient">The value for the idClient parameter in the WHERE clause.</param>
		/// <param name="idWarehouse">The value for the idWarehouse parameter in the WHERE clause.</param>
		/// <param name="idStockServiceItem">The value for the idStockServiceItem parameter in the WHERE clause.</param>
		/// <param name="warehouseStockStatus">The value for the warehouseStockStatus parameter in the WHERE clause.</param>
		/// <returns>the total row count</returns>
		public virtual int GetRecordCountByIdClientIdWarehouseIdStockServiceItemWarehouseStockStatus(long idClient, long idWarehouse, long idStockServiceItem, int warehouseStockStatus)
		{
			DateTime queryStart = System.DateTime.UtcNow;
    		
			WarehouseStockQuery query = new WarehouseStockQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient),query.IdWarehouse.Equal(idWarehouse),query.IdStockServiceItem.Equal(idStockServiceItem),query.WarehouseStockStatus.Equal(warehouseStockStatus));
			int count = (int)query.ExecuteScalar();
		    DateTime queryEnd = System.DateTime.UtcNow;
		
			WarehouseStock.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion
			
		#region LoadPageByOrderBy - Pagination Loader Collection
		/// <summary>
		/// Loads the collection one page at a time.
		/// </summary>
		/// <param name="idClient">The value for the idClient parameter in the WHERE clause.</param>
		/// <param name="idWarehouse">The value for the idWarehouse parameter in the WHERE clause.</param>
		/// <param name="idStockServiceItem">The value for the idStockServiceItem parameter in the WHERE clause.</param>
		/// <param name="warehouseStockStatus">The value for the warehouseStockStatus parameter in the WHERE clause.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="columnName">Sorting column.</param>
		/// <param name="direction">Ascending or Descending sort.</param>
		/// <returns>true if success</returns>
		public virtual bool LoadPageByIdClientIdWarehouseIdStockServiceItemWarehouseStockStatus(long idClient, long idWarehouse, long idStockServiceItem, int warehouseStockStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WarehouseStockQuery query = new WarehouseStockQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			query.Where(query.IdClient.Equal(idClient),query.IdWarehouse.Equal(idWarehouse),query.IdStockServiceItem.Equal(idStockServiceItem),query.WarehouseStockStatus.Equal(warehouseStockStatus));
			return this.Load(query);
		}
		#endregion
		
		#region LoadByPrimaryKey
		/// <summary>
		/// Loads an entity collection W/ BusinessObjects.WarehouseStock.
		/// </summary>
		/// <param name="idClient">IdClient</param>
		/// <param name="idWarehouse">IdWarehouse</param>
		/// <param name="idStockServiceItem">IdStockServiceItem</param>
		/// <param name="warehouseStockStatus">WarehouseStockStatus</param>
		/// <returns>Returns true on success, false if 0 rows loaded.</returns>
		public virtual bool LoadByIdClientIdWarehouseIdStockServiceItemWarehouseStockStatus(long idClient, long idWarehouse, long idStockServiceItem, int warehouseStockStatus)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientIdWarehouseIdStockServiceItemWarehouseStockStatusDynamic(idClient, idWarehouse, idStockServiceItem, warehouseStockStatus);
			else
				return this.LoadByIdClientIdWarehouseIdStockServiceItemWarehouseStockStatusStoredProcedure(idClient, idWarehouse, idStockServiceItem, warehouseStockStatus);
		}
		
		/// <summary>
		/// Loads an entity collection W/ BusinessObjects.WarehouseStock.
		/// </summary>
		/// <param name="idClient">IdClient</param>
		/// <param name="idWarehouse">IdWarehouse</param>
		/// <param name="idStockServiceItem">IdStockServiceItem</param>
		/// <param name="warehouseStockStatus">WarehouseStockStatus</param>
		/// <returns>Returns true on success, false if 0 rows loaded.</returns>
		private bool LoadByIdClientIdWarehouseIdStockServiceItemWarehouseStockStatusDynamic(long idClient, long idWarehouse, long idStockServiceItem, int warehouseStockStatus)
		{
			WarehouseStockQuery query = new WarehouseStockQuery();
		    query.Where(query.IdClient == idClient, query.IdWarehouse == idWarehouse, query.IdStockServiceItem == idStockServiceItem, query.WarehouseStockStatus == warehouseStockStatus);
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity collection W/ BusinessObjects.WarehouseStock.
		/// </summary>
		/// <param name="idClient">IdClient</param>
		/// <param name="idWarehouse">IdWarehouse</param>
		/// <param name="idStockServiceItem">IdStockServiceItem</param>
		/// <param name="warehouseStockStatus">WarehouseStockStatus</param>
		/// <returns>Returns true on success, false if 0 rows loaded.</returns>
		private bool LoadByIdClientIdWarehouseIdStockServiceItemWarehouseStockStatusStoredProcedure(long idClient, long idWarehouse, long idStockServiceItem, int warehouseStockStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);
			parms.Add("IdWarehouse",idWarehouse);
			parms.Add("IdStockServiceItem",idStockServiceItem);
			parms.Add("WarehouseStockStatus",warehouseStockStatus);
			return Load(esQueryType.StoredProcedure,this.es.spLoadByPrimaryKey,parms);
		}
		#endregion
		
		[BrowsableAttribute( false )]
		public WarehouseStockQuery Query
		{
			get
			{
				// Created lazily and wired through InitQuery, so reading Query never returns null.
				if(this.query == null)
				{
					this.query = new WarehouseStockQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		
		
		
		public bool Load(WarehouseStockQuery query)
		{
			DateTime queryStart = System.DateTime.UtcNow;
    		
			// Replaces the stored query, so later reads of Query and LastQuery refer to this
			// query.
			this.query = query;
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0) this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Runs through the Query property, which now returns the query assigned just above.
			bool result = Query.Load();
		    DateTime queryEnd = System.DateTime.UtcNow;
		
			// Logs this.Count after the load, which is the number of rows on the page and not the
			// total.
			WarehouseStock.LogDatabasePerformance(queryStart, queryEnd, (DataAccess.QueryTypes.Load), this.Count, this.Query.es.LastQuery);
			
			// Entities are forced only for positive groups. With 0 they keep the connection they
			// were given.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (WarehouseStock entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return result;
		}
	
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new WarehouseStockQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(WarehouseStockQuery query)
		{
			// Sends the loaded rows back into this collection. Without it the query would run but
			// the collection would stay empty.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query, such as a read-only name, is kept. Only a
			// query without one gets the collection's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The framework calls this for queries that do not come through Load, so those queries get
		/// the same callback and connection.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((WarehouseStockQuery)query);
		}
	}
}
