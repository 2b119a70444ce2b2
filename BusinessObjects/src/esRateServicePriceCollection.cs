/*
 * Loads RateServicePrice rows into a collection and counts them, either by page, by status, route
 * and type, or by route id. Every load method builds a new RateServicePriceQuery and hands it to
 * Load. Load stores it as the collection's query, wires it through InitQuery, runs it and logs the
 * elapsed time and row count. It then pushes any forced database group on to each loaded entity.
 * The count methods run a CountAll scalar query instead and log it the same way, and connection
 * names come from SessionData.GetSqlConnName keyed by SQL1 and the forced group.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServicePriceCollection : esEntityCollection<RateServicePrice>
	{
		#region Constructor
		
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// connection name is always first resolved for group 0; ForceDataBaseGroup resolves it
		/// again later.
		/// </summary>
		public esRateServicePriceCollection() 
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServicePrice", "Constructor");
		}

		#endregion 
		
		#region ForceDataBaseGroup Method
		
		/// <summary>
		/// Values above 0 are copied by Load to every loaded entity; Load also overwrites this
		/// field with the query's own value.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Stores the group, then resolves the connection name again with it; the value is passed
		/// on unchecked.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServicePrice", "ForceDataBaseGroup");
		}

		#endregion
		
		#region esTodos Methods
		
		protected override IMetadata Meta 
		{
			get { return RateServicePriceMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "RateServicePriceCollection";
		}
		
		#region LoadPageBy - Dynamic API
		
		/// <summary>
		/// Paging values go straight into the query's es settings, and an empty orderByItem array
		/// leaves the query unordered; the new query has group 0, so Load resets forceDatabaseGroup
		/// to 0.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServicePriceQuery query = new RateServicePriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		/// <summary>
		/// An empty columnName skips ordering; any other value is passed to OrderBy with the given
		/// direction.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServicePriceQuery query = new RateServicePriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			return this.Load(query);
		}

		/// <summary>
		/// Unlike the filtered counts, this query is given the collection's forced group before the
		/// scalar runs; the (int) cast unboxes, so the scalar must come back as an int.
		/// </summary>
		virtual public int GetRecordCount()
		{
			DateTime _performanceLoggingStart = DateTime.UtcNow;

			RateServicePriceQuery query = new RateServicePriceQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			
			
			DateTime _performanceLoggingEnd = DateTime.UtcNow;
			RateServicePrice.LogDatabasePerformance(_performanceLoggingStart, _performanceLoggingEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
		
			return count;
		}
		#endregion
		
		#region LoadPageByRateServicePriceStatusIdRateServiceRouteRateServicePriceType - Dynamic API
		
		/// <summary>
		/// Adds the three equality conditions in a single Where call after paging and ordering are
		/// set.
		/// </summary>
		virtual public bool LoadPageByRateServicePriceStatusIdRateServiceRouteRateServicePriceType(int rateServicePriceStatus, long idRateServiceRoute, int rateServicePriceType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServicePriceQuery query = new RateServicePriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);
            	query.Where(query.RateServicePriceStatus == rateServicePriceStatus, query.IdRateServiceRoute == idRateServiceRoute, query.RateServicePriceType == rateServicePriceType);
			return this.Load(query);
		}

		virtual public int GetRecordCountByRateServicePriceStatusIdRateServiceRouteRateServicePriceType(int rateServicePriceStatus, long idRateServiceRoute, int rateServicePriceType)
		{
			DateTime _performanceLoggingStart = DateTime.UtcNow;

            	RateServicePriceQuery query = new RateServicePriceQuery();
			query.es.CountAll = true;
			query.Where(query.RateServicePriceStatus == rateServicePriceStatus, query.IdRateServiceRoute == idRateServiceRoute, query.RateServicePriceType == rateServicePriceType);

			int count = (int)query.ExecuteScalar();
			
			
			DateTime _performanceLoggingEnd = DateTime.UtcNow;
			RateServicePrice.LogDatabasePerformance(_performanceLoggingStart, _performanceLoggingEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
		
			return count;
		}
		
		virtual public bool LoadPageByRateServicePriceStatusIdRateServiceRouteRateServicePriceType(int rateServicePriceStatus, long idRateServiceRoute, int rateServicePriceType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServicePriceQuery query = new RateServicePriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
            	query.Where(query.RateServicePriceStatus == rateServicePriceStatus, query.IdRateServiceRoute == idRateServiceRoute, query.RateServicePriceType == rateServicePriceType);
			return this.Load(query);
		}
		
		#endregion
		
		#region LoadByRateServicePriceStatusIdRateServiceRouteRateServicePriceType - Full Primary Key
		
		/// <summary>
		/// Not paged, so every row matching the three values is loaded, and Load's result is
		/// returned.
		/// </summary>
		virtual public bool LoadByRateServicePriceStatusIdRateServiceRouteRateServicePriceType(int rateServicePriceStatus, long idRateServiceRoute, int rateServicePriceType)
		{
			// Either access type ends in the same dynamic query, as no stored procedure loads by
			// these three columns.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByRateServicePriceStatusIdRateServiceRouteRateServicePriceTypeDynamic(rateServicePriceStatus, idRateServiceRoute, rateServicePriceType);
			else
				return this.LoadByRateServicePriceStatusIdRateServiceRouteRateServicePriceTypeStoredProcedure(rateServicePriceStatus, idRateServiceRoute, rateServicePriceType);
		}
		
		private bool LoadByRateServicePriceStatusIdRateServiceRouteRateServicePriceTypeDynamic(int rateServicePriceStatus, long idRateServiceRoute, int rateServicePriceType)
		{
			RateServicePriceQuery query = new RateServicePriceQuery();
			query.Where(query.RateServicePriceStatus == rateServicePriceStatus, query.IdRateServiceRoute == idRateServiceRoute, query.RateServicePriceType == rateServicePriceType);
			return this.Load(query);
		}
		
		private bool LoadByRateServicePriceStatusIdRateServiceRouteRateServicePriceTypeStoredProcedure(int rateServicePriceStatus, long idRateServiceRoute, int rateServicePriceType)
		{
			return this.LoadByRateServicePriceStatusIdRateServiceRouteRateServicePriceTypeDynamic(rateServicePriceStatus, idRateServiceRoute, rateServicePriceType);
		}
		
		#endregion
		

		
		#region LoadPageByIdRateServiceRoute - Dynamic API
		
		virtual public bool LoadPageByIdRateServiceRoute(long idRateServiceRoute, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServicePriceQuery query = new RateServicePriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);
            	query.Where(query.IdRateServiceRoute == idRateServiceRoute);
			return this.Load(query);
		}

		virtual public int GetRecordCountByIdRateServiceRoute(long idRateServiceRoute)
		{
			DateTime _performanceLoggingStart = DateTime.UtcNow;

            	RateServicePriceQuery query = new RateServicePriceQuery();
			query.es.CountAll = true;
			query.Where(query.IdRateServiceRoute == idRateServiceRoute);

			int count = (int)query.ExecuteScalar();
			
			
			DateTime _performanceLoggingEnd = DateTime.UtcNow;
			RateServicePrice.LogDatabasePerformance(_performanceLoggingStart, _performanceLoggingEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
		
			return count;
		}
		
		virtual public bool LoadPageByIdRateServiceRoute(long idRateServiceRoute, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServicePriceQuery query = new RateServicePriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
            	query.Where(query.IdRateServiceRoute == idRateServiceRoute);
			return this.Load(query);
		}
		
		#endregion
		
		#region LoadByIdRateServiceRoute - Full Primary Key
		
		/// <summary>
		/// Both branches end in LoadByIdRateServiceRouteDynamic, so the access type does not change
		/// which rows load.
		/// </summary>
		virtual public bool LoadByIdRateServiceRoute(long idRateServiceRoute)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdRateServiceRouteDynamic(idRateServiceRoute);
			else
				return this.LoadByIdRateServiceRouteStoredProcedure(idRateServiceRoute);
		}
		
		private bool LoadByIdRateServiceRouteDynamic(long idRateServiceRoute)
		{
			RateServicePriceQuery query = new RateServicePriceQuery();
			query.Where(query.IdRateServiceRoute == idRateServiceRoute);
			return this.Load(query);
		}
		
		private bool LoadByIdRateServiceRouteStoredProcedure(long idRateServiceRoute)
		{
			// spLoadByPrimaryKey takes only the IdRateServicePrice key, so a load by the route id
			// goes through the dynamic query.
			return this.LoadByIdRateServiceRouteDynamic(idRateServiceRoute);
		}
		
		#endregion
		
		#endregion
		
		#region Query Logic

		/// <summary>
		/// Created on first read and wired through InitQuery; after Load it returns the query last
		/// passed in, and the logging reads LastQuery from it.
		/// </summary>
		[BrowsableAttribute( false )]
		public RateServicePriceQuery Query 
		{
			get
			{
				if(this.query == null)
				{
					this.query = new RateServicePriceQuery();
					InitQuery(query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// this.query is replaced before InitQuery so that the Query getter used below returns the
		/// passed query instead of creating a new one.
		/// </summary>
		public bool Load(RateServicePriceQuery query)
		{
			DateTime _performanceLoggingStart = DateTime.UtcNow;
			
			this.query = query;

			// The group always follows the query, so a group set earlier with ForceDataBaseGroup
			// is overwritten; queries built in this class carry 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);

			bool retval = this.Query.Load();			
			DateTime _performanceLoggingEnd = DateTime.UtcNow;
			// base.Count is read after the load, so the logged number is the collection's row
			// count once the query has run.
			RateServicePrice.LogDatabasePerformance(_performanceLoggingStart, _performanceLoggingEnd, QueryTypes.Load, base.Count, this.Query.es.LastQuery);

			// Only groups above 0 are copied, one call per loaded entity; with 0 the loop is
			// skipped.
			if(this.forceDatabaseGroup > 0)
			{
				foreach(RateServicePrice obj in this)
				{
					obj.ForceDataBaseGroup( this.forceDatabaseGroup );
				}
			}

			return retval;
		}


		/// <summary>
		/// Uses the same lazy creation as the Query getter, for callers that ask the base class for
		/// its query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new RateServicePriceQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		/// <summary>
		/// Each query the collection uses passes through here: its load results go to
		/// OnQueryLoaded, and the collection's connection is assigned only when the query has none,
		/// so a connection already set on the query is kept.
		/// </summary>
		protected void InitQuery(RateServicePriceQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;  
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if it is given any other query type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((RateServicePriceQuery)query);
		}

		#endregion

		/// <summary>
		/// Backing field for Query; it stays null until Query, GetDynamicQuery or Load sets it.
		/// </summary>
		private RateServicePriceQuery query = null;
	}
}
