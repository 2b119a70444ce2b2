/*
 * Holds a loadable set of DangerousGoods rows and builds the queries that fill it: whole-table and
 * paged loads, loads filtered by IdClient or IdFileLocation, and row counts. Each load method
 * builds a fresh DangerousGoodsQuery and hands it to Load. Load makes it the collection's current
 * query, copies its database group, wires it through InitQuery, runs it, times and logs it, and
 * pushes a positive group onto every loaded entity. The connection name comes from SessionData for
 * a database group that ForceDataBaseGroup can change. Metadata comes from the shared
 * DangerousGoodsMetadata instance.
 */
using System;
using EntitySpaces.DynamicQuery;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
#pragma warning disable 1591

namespace BusinessObjects
{
	
	/// <summary>
	/// Encapsulates the 'DangerousGoods' collection
	/// </summary>

	[Serializable]
	public abstract class esDangerousGoodsCollection : esEntityCollection<DangerousGoods>
	{
		public esDangerousGoodsCollection()
		{
			// Field initializers run before the constructor body, so forceDatabaseGroup is still 0
			// here and the connection name is picked for the default group.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DangerousGoods", "Constructor");
		}
		
		/// <summary>
		/// The database group used for connection names. It stays 0 until ForceDataBaseGroup or
		/// Load sets it, and values above 0 are also pushed onto loaded entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// The current query, shared by Query, GetDynamicQuery and Load. It is created lazily, or
		/// replaced by the query passed to Load.
		/// </summary>
		private DangerousGoodsQuery _query;
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is recomputed with the new group. A later Load replaces this
			// group with the one held by its query.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "DangerousGoods", "ForceDataBaseGroup");
		}
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get  { return DangerousGoodsMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "DangerousGoodsCollection";			
		}
		
		#region LoadPageByStoredProcedure
		
		/// <summary>
		/// A fresh query has a group of 0 unless it is forced, so Load copies 0 into this
		/// collection and a group set earlier on the collection is not kept. Ordering is added only
		/// when at least one item is given.
		/// </summary>
		public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
            DangerousGoodsQuery q = new DangerousGoodsQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;				
			if (orderByItem.Length > 0) { q.OrderBy(orderByItem); }			
				
			return this.Load(q);
		}

		public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
            DangerousGoodsQuery q = new DangerousGoodsQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;				
			// An empty column name skips ordering; any other value goes to OrderBy as it is.
			if (columnName != String.Empty) { q.OrderBy(columnName, direction); }			
				
			return this.Load(q);
		}
		
		/// <summary>
		/// Gets the record count
		/// </summary>
		public virtual int GetRecordCount()
		{
			// Counts on a separate query, so the collection's rows and current query stay as they
			// are. ForceDataBaseGroup gives q this collection's group.
			DateTime startRecordCount = DateTime.UtcNow;
			DangerousGoodsQuery q = new DangerousGoodsQuery();
			q.ForceDataBaseGroup(forceDatabaseGroup);
			q.es.CountAll = true;
			// The cast unboxes, so the scalar must come back as an Int32.
			int count = (int)q.ExecuteScalar();
			
			DateTime endRecordCount = DateTime.UtcNow;
			// The logged text is read from this collection's Query, which holds the last loaded
			// query rather than q. If nothing was loaded, Query creates an empty one.
			DangerousGoods.LogDatabasePerformance(startRecordCount, endRecordCount, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		#endregion
				
		#region LoadPageByIdClientDynamic

		/// <summary>
		/// Uses the same paging as LoadPageBy plus a filter on IdClient; the page settings and the
		/// where clause combine on the one query.
		/// </summary>
		public virtual bool LoadPageByIdClient(Int64 idClient, Int32 pageSize, Int32 pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
            DangerousGoodsQuery q = new DangerousGoodsQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;				
			if (orderByItem.Length > 0) { q.OrderBy(orderByItem); }			
				
			q.Where(q.IdClient.Equal(idClient));
			return this.Load(q);
		}

		/// <summary>
		/// Gets the record count
		/// </summary>
		public virtual int GetRecordCountByIdClient(Int64 idClient)
		{
			// Unlike GetRecordCount, q keeps its own default group here and is not given this
			// collection's group.
			DateTime startRecordCount = DateTime.UtcNow;
			DangerousGoodsQuery q = new DangerousGoodsQuery();
			q.es.CountAll = true;
			q.Where(q.IdClient.Equal(idClient));
			int count = (int)q.ExecuteScalar();
			
			DateTime endRecordCount = DateTime.UtcNow;
			DangerousGoods.LogDatabasePerformance(startRecordCount, endRecordCount, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		public virtual bool LoadPageByIdClient(Int64 idClient, Int32 pageSize, Int32 pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
            DangerousGoodsQuery q = new DangerousGoodsQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;				
			if (columnName != String.Empty) { q.OrderBy(columnName, direction); }			
				
			q.Where(q.IdClient.Equal(idClient));
			return this.Load(q);
		}

		#endregion
		
		#region LoadByIdClientDynamic
		/// <summary>
		/// Loads all the DangerousGoods where IdClient matches, by dynamic SQL whatever the access type.
		/// </summary>
		/// <returns>Bool - True is the load was successful, otherwise False.</returns>		
		public virtual bool LoadByIdClient(Int64 idClient)
		{
			// Either access type ends in the same dynamic query, as no stored procedure loads by
			// IdClient. Both branches fill this collection.
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdClientDynamic(idClient);
			else
				return LoadByIdClientStoredProcedure(idClient);
		}
		
		/// <summary>
		/// Without paging, every row with this IdClient is loaded.
		/// </summary>
		private Boolean LoadByIdClientDynamic(Int64 idClient)
		{
            DangerousGoodsQuery q = new DangerousGoodsQuery();
			q.Where(q.IdClient == idClient);
			
			return this.Load(q);
		}
		
		private Boolean LoadByIdClientStoredProcedure(Int64 idClient)
		{
			// The stored-procedure path filters on IdClient through the same query as the dynamic
			// path.
			return LoadByIdClientDynamic(idClient);
		}
		
		
		#endregion
		
		#region LoadPageByIdFileLocationDynamic

		/// <summary>
		/// Mirrors LoadPageByIdClient, with the filter on IdFileLocation instead.
		/// </summary>
		public virtual bool LoadPageByIdFileLocation(Int64 idFileLocation, Int32 pageSize, Int32 pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
            DangerousGoodsQuery q = new DangerousGoodsQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;				
			if (orderByItem.Length > 0) { q.OrderBy(orderByItem); }			
				
			q.Where(q.IdFileLocation.Equal(idFileLocation));
			return this.Load(q);
		}

		/// <summary>
		/// Gets the record count
		/// </summary>
		public virtual int GetRecordCountByIdFileLocation(Int64 idFileLocation)
		{
			// As with the IdClient count, q uses its own default group, not the collection's.
			DateTime startRecordCount = DateTime.UtcNow;
			DangerousGoodsQuery q = new DangerousGoodsQuery();
			q.es.CountAll = true;
			q.Where(q.IdFileLocation.Equal(idFileLocation));
			int count = (int)q.ExecuteScalar();
			
			DateTime endRecordCount = DateTime.UtcNow;
			DangerousGoods.LogDatabasePerformance(startRecordCount, endRecordCount, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		public virtual bool LoadPageByIdFileLocation(Int64 idFileLocation, Int32 pageSize, Int32 pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
            DangerousGoodsQuery q = new DangerousGoodsQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;				
			if (columnName != String.Empty) { q.OrderBy(columnName, direction); }			
				
			q.Where(q.IdFileLocation.Equal(idFileLocation));
			return this.Load(q);
		}
		#endregion

		#region LoadByIdFileLocationDynamic
		/// <summary>
		/// Loads all the DangerousGoods where IdFileLocation matches, by dynamic SQL whatever the access type.
		/// </summary>
		/// <returns>Bool - True is the load was successful, otherwise False.</returns>		
		public virtual bool LoadByIdFileLocation(Int64 idFileLocation)
		{
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdFileLocationDynamic(idFileLocation);
			else
				return LoadByIdFileLocationStoredProcedure(idFileLocation);
		}
		
		private Boolean LoadByIdFileLocationDynamic(Int64 idFileLocation)
		{
            DangerousGoodsQuery q = new DangerousGoodsQuery();
			q.Where(q.IdFileLocation == idFileLocation);
			
			return this.Load(q);
		}
		
		private Boolean LoadByIdFileLocationStoredProcedure(Int64 idFileLocation)
		{
			// Filters on IdFileLocation through the same query as the dynamic path.
			return LoadByIdFileLocationDynamic(idFileLocation);
		}
		
		
		#endregion
		
		#region Query Logic
		protected void InitQuery(DangerousGoodsQuery query)
		{
			// The query calls OnQueryLoaded on this collection when it loads.
			query.OnLoadDelegate = OnQueryLoaded;			
						
			// A connection already present on the query is kept; otherwise the query shares the
			// collection's connection.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Lazily builds the query the same way as the Query property, so both return the same
		/// object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(_query == null)
			{
				_query = new DangerousGoodsQuery();
				this.InitQuery(_query);
			}
			
			return _query;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a
			// DangerousGoodsQuery.
			this.InitQuery((DangerousGoodsQuery)query);
		}
		
			
		[System.ComponentModel.Browsable(false)]
		public DangerousGoodsQuery Query
		{
			get
			{
				if(_query == null)
				{
					_query = new DangerousGoodsQuery();
					InitQuery(_query);
				}

				return _query;
			}
		}
		
		public bool Load(DangerousGoodsQuery query)
		{
			DateTime startLoad = DateTime.UtcNow;
			
			// _query is replaced first, so Query.Load below runs the passed query, and later reads
			// of Query and LastQuery see it.
			this._query = query;
			// The group moves from the query to the collection. A query given a group through
			// ForceDataBaseGroup therefore decides the group the entities receive.
			this.forceDatabaseGroup = this._query.forceDatabaseGroup;
			this.InitQuery(this._query);
			bool result = Query.Load();
			
			DateTime endLoad = DateTime.UtcNow;
			// this.Count is the number of rows in the collection after the load.
			DangerousGoods.LogDatabasePerformance(startLoad, endLoad, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Only groups above 0 are pushed; with 0 or less, each entity is left as loaded.
			if (forceDatabaseGroup > 0)
			{
				foreach (DangerousGoods entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return (result);
		}
		#endregion
	}
}
