/*
 * Loads ZonePolygon rows into an EntitySpaces entity collection. Rows can be loaded as pages
 * filtered by zone and status, or by client, status and the four bound values. They can also be
 * loaded through a primary-key load that picks dynamic SQL or a stored procedure from the
 * connection's access type. Every query-based path builds a ZonePolygonQuery and funnels into
 * Load(ZonePolygonQuery), which reconciles the database group between collection and query, wires
 * the query to this collection, times the load and stamps the group on each loaded entity. The
 * group number in forceDatabaseGroup is the shared state that selects connection names for the
 * collection, its queries and its entities.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// Abstract, so it is only instantiated through a derived collection type; it supplies the
	/// query building and load plumbing for that type.
	/// </summary>
	[Serializable]
	abstract public class esZonePolygonCollection : esEntityCollection<ZonePolygon>
	{			
		/// <summary>
		/// Database group number passed to GetSqlConnName to choose the connection name. Load
		/// treats a value above 0 as a forced group and 0 on a query as unset.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// The query most recently handed to Load, or the one created lazily by Query or
		/// GetDynamicQuery; the paging and count methods use locals of the same name instead.
		/// </summary>
		private ZonePolygonQuery query;

		#region Constructor
		public esZonePolygonCollection()
		{
            // forceDatabaseGroup is still 0 here because nothing has set it yet, so the name is
            // the read-write SQL1 name for the default group; ForceDataBaseGroup recomputes it
            // later.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZonePolygon", "Constructor");
		}
		#endregion

		/// <summary>
		/// Call this before loading: Load passes this group to queries that have none and to every
		/// loaded entity, and the collection's own connection name is rebuilt here to follow the
		/// group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal )
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZonePolygon", "ForceDataBaseGroup");
		}
		

		#region Meta Data (override)

		protected override IMetadata Meta
		{
			get { return ZonePolygonMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "ZonePolygonCollection";
		}

		#endregion
		
		#region ILoadEntityCollection Members
		
		#region LoadPageBy

		/// <summary>
		/// Loads a collection of ZonePolygon 
		/// </summary>
		/// <remarks>
		/// LoadPageBySortColumnPageSizePageNumber
		/// </remarks>
		/// <returns>Bool</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A fresh query per call that carries no group itself; Load copies the collection's
			// group onto it when one is forced.
			ZonePolygonQuery query = new ZonePolygonQuery();
			// Page size and number go straight to EntitySpaces paging, so pageSize 20 with
			// pageNumber 3 asks for page 3 at 20 rows per page.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty params array leaves the query unordered instead of calling OrderBy with
			// nothing.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of ZonePolygon 
		/// </summary>
		/// <remarks>
		/// LoadPageBySortColumnNamePageSizePageNumber
		/// </remarks>
		/// <returns>Bool</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ZonePolygonQuery query = new ZonePolygonQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only the empty string skips ordering; any other name is passed to OrderBy with the
			// given direction.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}

        /// <summary>
        /// Counts every row in the table rather than the rows loaded into this collection.
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime executionBegins = DateTime.UtcNow;

            ZonePolygonQuery query = new ZonePolygonQuery();
            // The count query is given the collection's group first, so it counts on the same
            // database group the collection loads from.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            // CountAll turns the query into a row count, read back as one scalar and unboxed to
            // int.
            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();

            DateTime executionEnds = DateTime.UtcNow;
            ZonePolygon.LogDatabasePerformance(executionBegins, executionEnds, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

		#endregion

		#region LoadPageByIdZoneZonePolygonStatus

		/// <summary>
		/// Loads a collection of ZonePolygon 
		/// </summary>
		/// <remarks>
		/// LoadPageByIdZoneZonePolygonStatusPageSizePageNumber
		/// </remarks>
		/// <param name="idZone"/>
		/// <param name="zonePolygonStatus"/>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <returns>Bool</returns>
		public virtual bool LoadPageByIdZoneZonePolygonStatus(System.Int64 idZone, System.Int32 zonePolygonStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ZonePolygonQuery query = new ZonePolygonQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// Both conditions in one Where call are combined with AND, so only rows of that zone
			// with exactly that status are loaded.
			query.Where(query.IdZone.Equal(idZone), query.ZonePolygonStatus.Equal(zonePolygonStatus));

			return this.Load(query);
		}
		
		/// <summary>
		/// Counts the ZonePolygon records 
		/// </summary>
		/// <param name="idZone"/>
		/// <param name="zonePolygonStatus"/>
		/// <returns>Int</returns>
		public virtual int GetRecordCountByIdZoneZonePolygonStatus(System.Int64 idZone, System.Int32 zonePolygonStatus)
		{
			DateTime executionBegins = DateTime.UtcNow;

			ZonePolygonQuery query = new ZonePolygonQuery();
			// This count query keeps the constructor's default connection name; it is not given
			// the collection's group as GetRecordCount's query is.
			query.es.CountAll = true;
			query.Where(query.IdZone.Equal(idZone), query.ZonePolygonStatus.Equal(zonePolygonStatus));

			int count = (int)query.ExecuteScalar();

			DateTime executionEnds = DateTime.UtcNow;
			ZonePolygon.LogDatabasePerformance(executionBegins, executionEnds, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
			
		/// <summary>
		/// Loads a collection of ZonePolygon 
		/// </summary>
		/// <remarks>
		/// LoadPageByIdZoneZonePolygonStatusPageSizePageNumber
		/// </remarks>
		/// <param name="idZone"/>
		/// <param name="zonePolygonStatus"/>
		/// <returns>Bool</returns>
		public virtual bool LoadPageByIdZoneZonePolygonStatus(System.Int64 idZone, System.Int32 zonePolygonStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ZonePolygonQuery query = new ZonePolygonQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdZone.Equal(idZone), query.ZonePolygonStatus.Equal(zonePolygonStatus));

			return this.Load(query);
		}
		#endregion

		#region LoadByIdZoneZonePolygonStatus

		/// <summary>
		/// Loads a collection of ZonePolygon 
		/// </summary>
		/// <remarks>
		/// LoadByPrimaryKeyStoreProcedure
		/// </remarks>
		/// <param name="idZone"/>
		/// <param name="zonePolygonStatus"/>
		/// <returns>Bool</returns>
		public virtual bool LoadByIdZoneZonePolygonStatus(System.Int64 idZone, System.Int32 zonePolygonStatus)
		{
			// The collection's connection picks the route: dynamic SQL builds a WHERE on both
			// columns, and any other access type calls the primary-key load stored procedure with
			// named parameters.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdZoneZonePolygonStatusDynamic(idZone, zonePolygonStatus);
			else
				return LoadByIdZoneZonePolygonStatusStoredProcedure(idZone, zonePolygonStatus);
		}
		
		private bool LoadByIdZoneZonePolygonStatusDynamic(System.Int64 idZone, System.Int32 zonePolygonStatus)
		{
			ZonePolygonQuery query = new ZonePolygonQuery();
			// The overloaded == on query items builds the same equality conditions as Equal does
			// in the paging methods.
			query.Where(query.IdZone == idZone, query.ZonePolygonStatus == zonePolygonStatus);

			return Load(query);
		}
		
		private bool LoadByIdZoneZonePolygonStatusStoredProcedure(System.Int64 idZone, System.Int32 zonePolygonStatus)
		{
			esParameters parms = new esParameters();
			// Parameter names must match the stored procedure's parameter names; the values are
			// passed as given.
			parms.Add("IdZone",idZone);			parms.Add("ZonePolygonStatus",zonePolygonStatus);
			// es.spLoadByPrimaryKey names the procedure; it is called with zone and status here,
			// and with client, status and the four bounds in the other load.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region LoadPageByIdClientZonePolygonStatusZonePolygonTopmostZonePolygonBottomMostZonePolygonLeftMostZonePolygonRightMost

		/// <summary>
		/// Loads a collection of ZonePolygon 
		/// </summary>
		/// <remarks>
		/// LoadPageByIdClientZonePolygonStatusZonePolygonTopmostZonePolygonBottomMostZonePolygonLeftMostZonePolygonRightMostPageSizePageNumber
		/// </remarks>
		/// <param name="idClient"/>
		/// <param name="zonePolygonStatus"/>
		/// <param name="zonePolygonTopmost"/>
		/// <param name="zonePolygonBottomMost"/>
		/// <param name="zonePolygonLeftMost"/>
		/// <param name="zonePolygonRightMost"/>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <returns>Bool</returns>
		public virtual bool LoadPageByIdClientZonePolygonStatusZonePolygonTopmostZonePolygonBottomMostZonePolygonLeftMostZonePolygonRightMost(System.Int64 idClient, System.Int32 zonePolygonStatus, System.Decimal zonePolygonTopmost, System.Decimal zonePolygonBottomMost, System.Decimal zonePolygonLeftMost, System.Decimal zonePolygonRightMost, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ZonePolygonQuery query = new ZonePolygonQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// Six equality conditions joined with AND; the four decimal bounds must equal the
			// stored values, so 45.10 matches a stored 45.1 but a rounded input will not.
			query.Where(query.IdClient.Equal(idClient), query.ZonePolygonStatus.Equal(zonePolygonStatus), query.ZonePolygonTopmost.Equal(zonePolygonTopmost), query.ZonePolygonBottomMost.Equal(zonePolygonBottomMost), query.ZonePolygonLeftMost.Equal(zonePolygonLeftMost), query.ZonePolygonRightMost.Equal(zonePolygonRightMost));

			return this.Load(query);
		}
		
		/// <summary>
		/// Counts the ZonePolygon records 
		/// </summary>
		/// <param name="idClient"/>
		/// <param name="zonePolygonStatus"/>
		/// <param name="zonePolygonTopmost"/>
		/// <param name="zonePolygonBottomMost"/>
		/// <param name="zonePolygonLeftMost"/>
		/// <param name="zonePolygonRightMost"/>
		/// <returns>Int</returns>
		public virtual int GetRecordCountByIdClientZonePolygonStatusZonePolygonTopmostZonePolygonBottomMostZonePolygonLeftMostZonePolygonRightMost(System.Int64 idClient, System.Int32 zonePolygonStatus, System.Decimal zonePolygonTopmost, System.Decimal zonePolygonBottomMost, System.Decimal zonePolygonLeftMost, System.Decimal zonePolygonRightMost)
		{
			DateTime executionBegins = DateTime.UtcNow;

			ZonePolygonQuery query = new ZonePolygonQuery();
			// Unlike GetRecordCount, this count query is not given the collection's group before
			// it runs.
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), query.ZonePolygonStatus.Equal(zonePolygonStatus), query.ZonePolygonTopmost.Equal(zonePolygonTopmost), query.ZonePolygonBottomMost.Equal(zonePolygonBottomMost), query.ZonePolygonLeftMost.Equal(zonePolygonLeftMost), query.ZonePolygonRightMost.Equal(zonePolygonRightMost));

			int count = (int)query.ExecuteScalar();

			DateTime executionEnds = DateTime.UtcNow;
			ZonePolygon.LogDatabasePerformance(executionBegins, executionEnds, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
			
		/// <summary>
		/// Loads a collection of ZonePolygon 
		/// </summary>
		/// <remarks>
		/// LoadPageByIdClientZonePolygonStatusZonePolygonTopmostZonePolygonBottomMostZonePolygonLeftMostZonePolygonRightMostPageSizePageNumber
		/// </remarks>
		/// <param name="idClient"/>
		/// <param name="zonePolygonStatus"/>
		/// <param name="zonePolygonTopmost"/>
		/// <param name="zonePolygonBottomMost"/>
		/// <param name="zonePolygonLeftMost"/>
		/// <param name="zonePolygonRightMost"/>
		/// <returns>Bool</returns>
		public virtual bool LoadPageByIdClientZonePolygonStatusZonePolygonTopmostZonePolygonBottomMostZonePolygonLeftMostZonePolygonRightMost(System.Int64 idClient, System.Int32 zonePolygonStatus, System.Decimal zonePolygonTopmost, System.Decimal zonePolygonBottomMost, System.Decimal zonePolygonLeftMost, System.Decimal zonePolygonRightMost, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ZonePolygonQuery query = new ZonePolygonQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.ZonePolygonStatus.Equal(zonePolygonStatus), query.ZonePolygonTopmost.Equal(zonePolygonTopmost), query.ZonePolygonBottomMost.Equal(zonePolygonBottomMost), query.ZonePolygonLeftMost.Equal(zonePolygonLeftMost), query.ZonePolygonRightMost.Equal(zonePolygonRightMost));

			return this.Load(query);
		}
		#endregion

		#region LoadByIdClientZonePolygonStatusZonePolygonTopmostZonePolygonBottomMostZonePolygonLeftMostZonePolygonRightMost

		/// <summary>
		/// Loads a collection of ZonePolygon 
		/// </summary>
		/// <remarks>
		/// LoadByPrimaryKeyStoreProcedure
		/// </remarks>
		/// <param name="idClient"/>
		/// <param name="zonePolygonStatus"/>
		/// <param name="zonePolygonTopmost"/>
		/// <param name="zonePolygonBottomMost"/>
		/// <param name="zonePolygonLeftMost"/>
		/// <param name="zonePolygonRightMost"/>
		/// <returns>Bool</returns>
		public virtual bool LoadByIdClientZonePolygonStatusZonePolygonTopmostZonePolygonBottomMostZonePolygonLeftMostZonePolygonRightMost(System.Int64 idClient, System.Int32 zonePolygonStatus, System.Decimal zonePolygonTopmost, System.Decimal zonePolygonBottomMost, System.Decimal zonePolygonLeftMost, System.Decimal zonePolygonRightMost)
		{
			// Same routing as the zone and status load: dynamic SQL gets six conditions, and any
			// other access type calls the stored procedure with six parameters.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientZonePolygonStatusZonePolygonTopmostZonePolygonBottomMostZonePolygonLeftMostZonePolygonRightMostDynamic(idClient, zonePolygonStatus, zonePolygonTopmost, zonePolygonBottomMost, zonePolygonLeftMost, zonePolygonRightMost);
			else
				return LoadByIdClientZonePolygonStatusZonePolygonTopmostZonePolygonBottomMostZonePolygonLeftMostZonePolygonRightMostStoredProcedure(idClient, zonePolygonStatus, zonePolygonTopmost, zonePolygonBottomMost, zonePolygonLeftMost, zonePolygonRightMost);
		}
		
		private bool LoadByIdClientZonePolygonStatusZonePolygonTopmostZonePolygonBottomMostZonePolygonLeftMostZonePolygonRightMostDynamic(System.Int64 idClient, System.Int32 zonePolygonStatus, System.Decimal zonePolygonTopmost, System.Decimal zonePolygonBottomMost, System.Decimal zonePolygonLeftMost, System.Decimal zonePolygonRightMost)
		{
			ZonePolygonQuery query = new ZonePolygonQuery();
			query.Where(query.IdClient == idClient, query.ZonePolygonStatus == zonePolygonStatus, query.ZonePolygonTopmost == zonePolygonTopmost, query.ZonePolygonBottomMost == zonePolygonBottomMost, query.ZonePolygonLeftMost == zonePolygonLeftMost, query.ZonePolygonRightMost == zonePolygonRightMost);

			return Load(query);
		}
		
		private bool LoadByIdClientZonePolygonStatusZonePolygonTopmostZonePolygonBottomMostZonePolygonLeftMostZonePolygonRightMostStoredProcedure(System.Int64 idClient, System.Int32 zonePolygonStatus, System.Decimal zonePolygonTopmost, System.Decimal zonePolygonBottomMost, System.Decimal zonePolygonLeftMost, System.Decimal zonePolygonRightMost)
		{
			esParameters parms = new esParameters();
			// Six named parameters, added in the same order as the method's arguments.
			parms.Add("IdClient",idClient);			parms.Add("ZonePolygonStatus",zonePolygonStatus);			parms.Add("ZonePolygonTopmost",zonePolygonTopmost);			parms.Add("ZonePolygonBottomMost",zonePolygonBottomMost);			parms.Add("ZonePolygonLeftMost",zonePolygonLeftMost);			parms.Add("ZonePolygonRightMost",zonePolygonRightMost);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#endregion	
		
		#region Dynamic Query Methods
		
		/// <summary>
		/// Kept out of designer property lists by Browsable(false). On first read it creates a
		/// query wired to this collection; after a Load it returns the query that Load received.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ZonePolygonQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new ZonePolygonQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Every query-based load ends here. Group handling, worked through: collection 2 with
		/// query 0 leaves both at 2; collection 2 with query 5 leaves the query at 5 and makes the
		/// collection 5; collection 0 with query 0 forces nothing and skips the entity loop.
		/// </summary>
		public bool Load(ZonePolygonQuery query)
		{
            DateTime executionBegins = DateTime.UtcNow;
			// Stored before InitQuery and the Query getter run, so Query returns this query
			// instead of creating a new one.
			this.query = query;
			// A query without a group first takes the collection's group. Must happen before the
			// loop below, because it decides which group the loaded rows get.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0) this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// The query's group wins, so later loads and counts through this collection use it
			// too. Forcing a group on the query in the line above also renames its connection to
			// the read-write SQL1 name.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = Query.Load();

            DateTime executionEnds = DateTime.UtcNow;
            // Logged after the load, so Count is the number of rows now in the collection.
            ZonePolygon.LogDatabasePerformance(executionBegins, executionEnds, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
            // Skipped when no group is forced, leaving each entity's own default connection.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (ZonePolygon obj in this)
                {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
			return retVal;
		}
		
		/// <summary>
		/// Same lazy creation as Query, for the EntitySpaces base class when it asks for the
		/// collection's query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new ZonePolygonQuery();
				InitQuery(query);
			}
			return query;
		}
		
		/// <summary>
		/// Runs for every query this collection loads, so loaded rows flow back through
		/// OnQueryLoaded. A connection already set on the query is kept, so a query the caller
		/// pointed elsewhere stays there.
		/// </summary>
		protected void InitQuery(ZonePolygonQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
            if (!query.es2.HasConnection) query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a ZonePolygonQuery.
			this.InitQuery((ZonePolygonQuery)query);
		}
		#endregion
	}
}
