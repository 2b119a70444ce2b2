/*
 * Base collection of ZoneMappingName entities that loads rows through ZoneMappingNameQuery
 * objects. Each paging, counting and status-and-zone loader builds its own query, sets paging,
 * ordering or filters, and either runs it as a count or hands it to Load. Load stores the query,
 * takes its database group, wires it to the collection, runs it and logs timing with the row
 * count. It then moves each loaded entity to that group when the group is above 0. Query and
 * GetDynamicQuery create the query field lazily, and Load replaces that same field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esZoneMappingNameCollection : esEntityCollection<ZoneMappingName>
	{
		/// <summary>
		/// Force use of another database instance.  Used with SessionData.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		private ZoneMappingNameQuery query;
		
		public esZoneMappingNameCollection()
		{
			// The group is 0 here; Load later takes the group of whatever query it runs.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ZoneMappingName", "Constructor");
		}

		/// <summary>
		/// Switch to another database instance.  Used with SessionData.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ZoneMappingName", "ForceDataBaseGroup");
		}

		override protected IMetadata Meta
		{
			get { return ZoneMappingNameMetadata.Meta(); }
		}
		
		override protected string GetCollectionName()
		{
			return "ZoneMappingNameCollection";
		}
				
		#region Foreign Load Logic

		#region Load
		
		/// <summary>
		/// Load the records (using a paging mechanism / self generated sql) from the database. This is the simple implementation, use Query Piece for advanced features.
		/// </summary>
		/// <returns>Whether records were fetched from the database</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// This query is not forced onto a group, so Load resets the collection's group to 0.
			ZoneMappingNameQuery query = new ZoneMappingNameQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Ordering is added only when items are passed; an empty params array leaves the query
			// unordered.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return Load(query);
		}
		
		/// <summary>
		/// Load the records (using a paging mechanism / self generated sql) from the database. This is the simple implementation, use Query Piece for advanced features.
		/// </summary>
		/// <returns>Whether records were fetched from the database</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ZoneMappingNameQuery query = new ZoneMappingNameQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an empty name skips ordering.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return Load(query);
		}
		
		/// <summary>
		/// Calculates the number of records that will be returned by a loader.
		/// </summary>
		virtual public int GetRecordCount()
		{
			
			
			
			// Counts the whole table on the collection's current group: with CountAll set,
			// ExecuteScalar returns the count, which is cast to int and logged with its timing.
			DateTime start = System.DateTime.UtcNow;
			
			ZoneMappingNameQuery query = new ZoneMappingNameQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

			DateTime end = System.DateTime.UtcNow;
			ZoneMappingName.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, query.es.LastQuery);
			
			return count;
		}

		virtual public bool LoadPageByZoneMappingStatusIdZone(Int32 zoneMappingStatus, Int64 idZone, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ZoneMappingNameQuery query = new ZoneMappingNameQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			// Rows must match both the given status and zone, and paging applies to that filtered
			// set.
			query.Where(query.ZoneMappingStatus == zoneMappingStatus, query.IdZone == idZone);

			return Load(query);
		}
		
		/// <summary>
		/// Calculates the number of records that will be returned by a loader.
		/// </summary>
		virtual public int GetRecordCountByZoneMappingStatusIdZone(Int32 zoneMappingStatus, Int64 idZone)
		{
			
			
			
			// Unlike GetRecordCount, this query is not forced onto the collection's group, so it
			// counts on the query's default connection.
			DateTime start = System.DateTime.UtcNow;
			
			ZoneMappingNameQuery query = new ZoneMappingNameQuery();
			query.es.CountAll = true;
			query.Where(query.ZoneMappingStatus == zoneMappingStatus, query.IdZone == idZone);

			int count = (int)query.ExecuteScalar();

			DateTime end = System.DateTime.UtcNow;
			ZoneMappingName.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, query.es.LastQuery);
			
			return count;
		}
		
		virtual public bool LoadPageByZoneMappingStatusIdZone(Int32 zoneMappingStatus, Int64 idZone, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ZoneMappingNameQuery query = new ZoneMappingNameQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.ZoneMappingStatus == zoneMappingStatus, query.IdZone == idZone);

			return Load(query);
		}
		
		
		/// <summary>
		/// The access type chooses the path, but both paths end in the same dynamic query.
		/// </summary>
		virtual public bool LoadByZoneMappingStatusIdZone(Int32 zoneMappingStatus, Int64 idZone)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByZoneMappingStatusIdZoneDynamic(zoneMappingStatus, idZone);
			else
				return LoadByZoneMappingStatusIdZoneStoredProcedure(zoneMappingStatus, idZone);
		}

		private bool LoadByZoneMappingStatusIdZoneDynamic(Int32 zoneMappingStatus, Int64 idZone)
		{
			ZoneMappingNameQuery query = new ZoneMappingNameQuery();
			
			query.Where(query.ZoneMappingStatus == zoneMappingStatus, query.IdZone == idZone);

			return Load(query);
		}

		private bool LoadByZoneMappingStatusIdZoneStoredProcedure(Int32 zoneMappingStatus, Int64 idZone)
		{
			// No procedure loads by status and zone, so the dynamic query is used.
			return LoadByZoneMappingStatusIdZoneDynamic(zoneMappingStatus, idZone);
		}
		#endregion
		
		#endregion

		/// <summary>
		/// Returns the stored query, creating and wiring it on first use, so the base class and
		/// Query share one object.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ZoneMappingNameQuery();
				this.InitQuery(query);
			}		
			return this.query;
		}		
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public ZoneMappingNameQuery Query
		{
			get 
			{
				if (this.query == null)
				{
					this.query = new ZoneMappingNameQuery();
					this.InitQuery(query);
				}																
				return this.query; 
			}
		}
		
		/// <summary>
		/// Example: a query forced to group 2 sets the collection's group to 2, and after loading
		/// each entity gets ForceDataBaseGroup(2), so its own connection names point at group 2. A
		/// group of 0 leaves entities as constructed.
		/// </summary>
		public bool Load(ZoneMappingNameQuery query)
		{
			DateTime start = System.DateTime.UtcNow;

			this.query = query;
			this.forceDatabaseGroup = (int)this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			
			bool r = this.Query.Load();
			
			DateTime end = System.DateTime.UtcNow;
			// The logged count is the number of entities in the collection after the load.
			ZoneMappingName.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			if (this.forceDatabaseGroup > 0)
			{
				foreach (ZoneMappingName obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return r;
		}
		#endregion
		
		/// <summary>
		/// Unlike the entity's version, this checks and sets the connection on the passed query
		/// itself.
		/// </summary>
		protected void InitQuery(ZoneMappingNameQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}		
		}
		
		/// <summary>
		/// Receives the base class's dynamic query; the cast throws InvalidCastException for any
		/// other query type.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
            InitQuery((ZoneMappingNameQuery)query);
		}
	}
}
