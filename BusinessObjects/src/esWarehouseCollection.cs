/*
 * Loads sets of Warehouse rows into an EntitySpaces collection: by page, by client and status, or
 * by client, status and vehicle. It also counts matching rows. Every loader builds a fresh
 * WarehouseQuery, passes the collection's forced database group on when that group is above zero,
 * and ends in Load(WarehouseQuery). Load keeps the query as the collection's current one, copies
 * its group back, hooks it to the collection, runs it, logs timing through
 * Warehouse.LogDatabasePerformance and pushes the group onto each loaded entity. The count methods
 * run CountAll scalar queries and log in the same way.
 */
using System;
using BusinessObjects;
using DataAccess;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'Warehouse' table
	/// </summary>

	[Serializable]
	public abstract class esWarehouseCollection : esEntityCollection<Warehouse>
	{
		#region Constructor & ForceDataBaseGroup

		public esWarehouseCollection()
		{
			// forceDatabaseGroup is still 0 here, so the name is built for SQL1 with no forced
			// group; a WarehouseQuery's constructor starts on SQL1RO instead.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Warehouse", "Constructor");
		}

		/// <summary>
		/// Stores the group and rebuilds the connection name. Later loaders copy the group into
		/// their new queries only when it is above zero.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Warehouse", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Zero means no forced group. Load overwrites this field with the loaded query's group, so
		/// loading a query built without a group resets it to 0.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// The current query. Load sets it, and Query and GetDynamicQuery create it lazily; Query
		/// reads it both to run the load and to supply LastQuery for the log calls.
		/// </summary>
		private WarehouseQuery query;

		#endregion

		#region IMetadata Methods

		protected override IMetadata Meta
		{
			get
			{
				return WarehouseMetadata.Meta();
			}
		}

		#endregion
		
		#region ToString Method

		protected override string GetCollectionName()
		{
			return "WarehouseCollection";
		}

		#endregion
		
		#region LoadPageBy Overloads

		
		/// <summary>
		/// Builds a fresh query and gives it the collection's forced database group, if any.
		/// An empty orderByItem array leaves the page order to the database.
		/// </summary>
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			WarehouseQuery query = new WarehouseQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return Load(query);
		}
		
		public virtual bool LoadPageBy(System.Int32 pageSize,System.Int32 pageNumber, String columnName, esOrderByDirection direction)
		{
			WarehouseQuery query = new WarehouseQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only the empty string skips ordering; a null columnName is passed on to OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return Load(query);
		}

		#endregion
		
		#region GetRecordCount Method

		/// <summary>
		/// Counts every Warehouse row. ForceDataBaseGroup is called even when the group is 0, which
		/// moves this query from the SQL1RO name to SQL1; the loaders skip that call at 0.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime executeTime = DateTime.UtcNow;
			WarehouseQuery query = new WarehouseQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast unboxes, so the scalar must come back as a boxed Int32; any other type
			// throws InvalidCastException.
			int count = (int)query.ExecuteScalar();
			DateTime finishedTime = DateTime.UtcNow;
			// The logged text is the LastQuery of the collection's Query property, that is, the
			// current query (created here if there is none), not the count query built above.
			Warehouse.LogDatabasePerformance(
					executeTime, 
					finishedTime,
					QueryTypes.RecordCount, 
					count, 
					Query.es.LastQuery);

			return count;
		}
		
		#endregion
		
		#region LoadPageByIdClientWarehouseStatus Functions
		
		/// <summary>
		/// Filters on IdClient and WarehouseStatus being equal to the arguments. Paging, ordering
		/// and group handling work as in LoadPageBy.
		/// </summary>
		public virtual bool LoadPageByIdClientWarehouseStatus(System.Int64 idClient, System.Int32 warehouseStatus, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			WarehouseQuery query = new WarehouseQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.WarehouseStatus.Equal(warehouseStatus));
			
			return Load(query);
		}
		
		/// <summary>
		/// Like GetRecordCount, this count runs on a new query that is given this collection's
		/// forced group, if any.
		/// </summary>
		public virtual int GetRecordCountByIdClientWarehouseStatus(System.Int64 idClient, System.Int32 warehouseStatus)
		{
			DateTime executeTime = DateTime.UtcNow;
			WarehouseQuery query = new WarehouseQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), query.WarehouseStatus.Equal(warehouseStatus));
			
			int count = (int)query.ExecuteScalar();
			DateTime finishedTime = DateTime.UtcNow;
			Warehouse.LogDatabasePerformance(
					executeTime, 
					finishedTime,
					QueryTypes.RecordCount, 
					count, 
					Query.es.LastQuery);

			return count;
		}
		
		
		/// <summary>
		/// Column-name overload of the filtered page load; the same empty-string rule applies to
		/// columnName.
		/// </summary>
		public virtual bool LoadPageByIdClientWarehouseStatus(System.Int64 idClient, System.Int32 warehouseStatus, System.Int32 pageSize,System.Int32 pageNumber, String columnName, esOrderByDirection direction)
		{
			WarehouseQuery query = new WarehouseQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.WarehouseStatus.Equal(warehouseStatus));
			
			return Load(query);
		}
		
		#endregion
		
		#region LoadByConstraint Functions
		
		/// <summary>
		/// Load an WarehouseCollection object from the database based on a collection of constraint values.
		/// Whether SqlAccessType is DynamicSQL or StoredProcedure, calls <see cref="LoadByIdClientWarehouseStatusDynamic"/> which allows you to retrieve
		/// records based on a collection of dynamic constraint values.
		/// </summary>
		
		// Convenience method that provides a shorter syntax
		public virtual bool LoadByIdClientWarehouseStatus(System.Int64 idClient, System.Int32 warehouseStatus)
		{
			// Under DynamicSQL and stored-procedure access alike the filter is built as a query.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientWarehouseStatusDynamic(idClient, warehouseStatus);
			else
				return this.LoadByIdClientWarehouseStatusStoredProcedure(idClient, warehouseStatus);
		}
		
		/// <summary>
		/// Central load path. Storing the query in this.query first makes the Query property return
		/// this same query, so Query.Load() runs the filter that was passed in. The timing log
		/// records base.Count, the number of rows now in the collection.
		/// </summary>
		public bool Load(WarehouseQuery query)
		{
			DateTime executeTime = DateTime.UtcNow;
			this.query = query;
			// The query's group replaces the collection's, even when it is 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Attaches OnQueryLoaded and, if the query has no connection yet, the collection's
			// connection.
			this.InitQuery(this.query);

			bool result = Query.Load();
			DateTime finishedTime = DateTime.UtcNow;
			Warehouse.LogDatabasePerformance(
					executeTime, 
					finishedTime,
					QueryTypes.Load, 
					base.Count, 
					Query.es.LastQuery);

			// Force DataBaseGroup if set
			if (this.forceDatabaseGroup > 0)
			{
				// Passes the group to every loaded entity through its ForceDataBaseGroup.
				foreach (Warehouse entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return result;
		}
	
		/// <summary>
		/// Override for the base class: returns the current query, or creates and hooks a new one.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new WarehouseQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		/// <summary>
		/// OnLoadDelegate routes loaded data to base.OnQueryLoaded. A query that already has a
		/// connection keeps it.
		/// </summary>
		protected void InitQuery(WarehouseQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException for any query that is not a WarehouseQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((WarehouseQuery)query);
		}

		/// <summary>
		/// BrowsableAttribute(false) hides the property from designer property grids.
		/// </summary>
		[BrowsableAttribute(false)]
		public WarehouseQuery Query
		{ 
			get
			{
				if (this.query == null)
				{
					this.query = new WarehouseQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}

		#endregion

		#region LoadByConstraint Functions

		/// <summary>
		/// Uses the == operator overloads on esQueryItem instead of Equal; both build an equality
		/// condition. The query carries the forced group when it is above zero.
		/// </summary>
		private bool LoadByIdClientWarehouseStatusDynamic(System.Int64 idClient, System.Int32 warehouseStatus)
		{
			WarehouseQuery query = new WarehouseQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.Where(query.IdClient == idClient, query.WarehouseStatus == warehouseStatus);
			return Load(query);
		}
		
		private bool LoadByIdClientWarehouseStatusStoredProcedure(System.Int64 idClient, System.Int32 warehouseStatus)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientWarehouseStatusDynamic(idClient, warehouseStatus);
		}

		#endregion

		
		#region LoadPageByIdClientWarehouseStatusIdVehicle Functions
		
		/// <summary>
		/// Adds IdVehicle to the client and status filter; paging, ordering and group handling
		/// match LoadPageByIdClientWarehouseStatus.
		/// </summary>
		public virtual bool LoadPageByIdClientWarehouseStatusIdVehicle(System.Int64 idClient, System.Int32 warehouseStatus, System.Int64 idVehicle, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			WarehouseQuery query = new WarehouseQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.WarehouseStatus.Equal(warehouseStatus), query.IdVehicle.Equal(idVehicle));
			
			return Load(query);
		}
		
		/// <summary>
		/// Like GetRecordCount, this count runs on a new query that is given this collection's
		/// forced group, if any.
		/// </summary>
		public virtual int GetRecordCountByIdClientWarehouseStatusIdVehicle(System.Int64 idClient, System.Int32 warehouseStatus, System.Int64 idVehicle)
		{
			DateTime executeTime = DateTime.UtcNow;
			WarehouseQuery query = new WarehouseQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), query.WarehouseStatus.Equal(warehouseStatus), query.IdVehicle.Equal(idVehicle));
			
			int count = (int)query.ExecuteScalar();
			DateTime finishedTime = DateTime.UtcNow;
			Warehouse.LogDatabasePerformance(
					executeTime, 
					finishedTime,
					QueryTypes.RecordCount, 
					count, 
					Query.es.LastQuery);

			return count;
		}
		
		
		/// <summary>
		/// Column-name overload; an empty columnName skips ordering, as in the other overloads.
		/// </summary>
		public virtual bool LoadPageByIdClientWarehouseStatusIdVehicle(System.Int64 idClient, System.Int32 warehouseStatus, System.Int64 idVehicle, System.Int32 pageSize,System.Int32 pageNumber, String columnName, esOrderByDirection direction)
		{
			WarehouseQuery query = new WarehouseQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.WarehouseStatus.Equal(warehouseStatus), query.IdVehicle.Equal(idVehicle));
			
			return Load(query);
		}
		
		#endregion
		
		#region LoadByConstraint Functions
		
		/// <summary>
		/// Load an WarehouseCollection object from the database based on a collection of constraint values.
		/// Whether SqlAccessType is DynamicSQL or StoredProcedure, calls <see cref="LoadByIdClientWarehouseStatusIdVehicleDynamic"/> which allows you to retrieve
		/// records based on a collection of dynamic constraint values.
		/// </summary>
		
		// Convenience method that provides a shorter syntax
		public virtual bool LoadByIdClientWarehouseStatusIdVehicle(System.Int64 idClient, System.Int32 warehouseStatus, System.Int64 idVehicle)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientWarehouseStatusIdVehicleDynamic(idClient, warehouseStatus, idVehicle);
			else
				return this.LoadByIdClientWarehouseStatusIdVehicleStoredProcedure(idClient, warehouseStatus, idVehicle);
		}

		#endregion

		#region LoadByConstraint Functions

		/// <summary>
		/// The three equality conditions go into one Where call before Load runs the query.
		/// </summary>
		private bool LoadByIdClientWarehouseStatusIdVehicleDynamic(System.Int64 idClient, System.Int32 warehouseStatus, System.Int64 idVehicle)
		{
			WarehouseQuery query = new WarehouseQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.Where(query.IdClient == idClient, query.WarehouseStatus == warehouseStatus, query.IdVehicle == idVehicle);
			return Load(query);
		}
		
		private bool LoadByIdClientWarehouseStatusIdVehicleStoredProcedure(System.Int64 idClient, System.Int32 warehouseStatus, System.Int64 idVehicle)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientWarehouseStatusIdVehicleDynamic(idClient, warehouseStatus, idVehicle);
		}

		#endregion

	}
}
