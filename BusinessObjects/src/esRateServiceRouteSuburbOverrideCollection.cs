/*
 * Loads and counts rows of the override table into a typed EntitySpaces collection, running each
 * call on a named SQL connection that SessionData picks from an access kind and a database group.
 * Every loader builds a query, optionally with page size, page number, ordering and four equality
 * filters, and passes it to Load(query). Load makes that query the collection's current one,
 * adopts the query's database group, wires the query's load callback and connection to this
 * collection, then times and logs the load. When the adopted group is above zero, Load pushes it
 * onto each loaded entity. The count methods run a CountAll scalar query instead of filling the
 * collection.
 */
using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceRouteSuburbOverrideCollection : esEntityCollection<RateServiceRouteSuburbOverride>
	{
		/// <summary>
		/// Database group handed to SessionData when naming the connection. It is 0 at
		/// construction, set by ForceDataBaseGroup, and overwritten on every Load(query) with the
		/// query's own value.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esRateServiceRouteSuburbOverrideCollection()
		{
			// Runs after the field initializer, so the name is resolved with group 0 and the
			// read-write SQL1 kind.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteSuburbOverride", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Re-resolves the connection name. Entities loaded later also receive this group,
			// unless a Load(query) whose query carries a different group replaces it.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteSuburbOverride", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return RateServiceRouteSuburbOverrideMetadata.Meta();
			}
		}	
		
		protected override string GetCollectionName()
		{
			return "RateServiceRouteSuburbOverrideCollection";
		} 
		
		#region LoadPageBy... Convenience Methods
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            RateServiceRouteSuburbOverrideQuery query = new RateServiceRouteSuburbOverrideQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty orderByItem array leaves the query unordered.
			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);

            return Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            RateServiceRouteSuburbOverrideQuery query = new RateServiceRouteSuburbOverrideQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only the exact empty string skips ordering; any other value, null included, is
			// passed to OrderBy.
			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);

            return Load(query);
		}

		#endregion
		
		#region GetRecordCount
		
		public virtual int GetRecordCount()
		{
			DateTime timerStart = System.DateTime.UtcNow;
			RateServiceRouteSuburbOverrideQuery query = new RateServiceRouteSuburbOverrideQuery();
			// Counts every row without loading any; the count query is first given this
			// collection's forced group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.CountAll = true;

			int count = (int)query.ExecuteScalar();
			
			DateTime timerStop = System.DateTime.UtcNow;

           RateServiceRouteSuburbOverride.LogDatabasePerformance(timerStart, timerStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion

		#region LoadPageBy... Convenience Methods
		/// <summary>
		/// Loads one page of rows where IdRate, IdSuburbs, status and type all equal the given
		/// values. For example, idRate 5, idSuburbs 12, status 1 and type 2 selects only the rows
		/// matching all four.
		/// </summary>
		public virtual bool LoadPageByIdRateIdSuburbsRateServiceRouteSuburbOverrideStatusRateServiceRouteSuburbOverrideType(long idRate, long idSuburbs, int rateServiceRouteSuburbOverrideStatus, int rateServiceRouteSuburbOverrideType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            RateServiceRouteSuburbOverrideQuery query = new RateServiceRouteSuburbOverrideQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);

            query.Where(query.IdRate.Equal(idRate), 
                        query.IdSuburbs.Equal(idSuburbs), 
                        query.RateServiceRouteSuburbOverrideStatus.Equal(rateServiceRouteSuburbOverrideStatus), 
                        query.RateServiceRouteSuburbOverrideType.Equal(rateServiceRouteSuburbOverrideType));

            return Load(query);
		}
		
		/// <summary>
		/// Counts the rows matching the same four equalities as the paged loaders, without paging
		/// and without loading entities.
		/// </summary>
		public virtual int GetRecordCountByIdRateIdSuburbsRateServiceRouteSuburbOverrideStatusRateServiceRouteSuburbOverrideType(long idRate, long idSuburbs, int rateServiceRouteSuburbOverrideStatus, int rateServiceRouteSuburbOverrideType)
		{
			DateTime timerStart = System.DateTime.UtcNow;
			RateServiceRouteSuburbOverrideQuery query = new RateServiceRouteSuburbOverrideQuery();
			query.es.CountAll = true;

            query.Where(query.IdRate.Equal(idRate), 
                        query.IdSuburbs.Equal(idSuburbs), 
                        query.RateServiceRouteSuburbOverrideStatus.Equal(rateServiceRouteSuburbOverrideStatus), 
                        query.RateServiceRouteSuburbOverrideType.Equal(rateServiceRouteSuburbOverrideType));
    		int count = (int)query.ExecuteScalar();
			
			DateTime timerStop = System.DateTime.UtcNow;

            RateServiceRouteSuburbOverride.LogDatabasePerformance(timerStart, timerStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		public virtual bool LoadPageByIdRateIdSuburbsRateServiceRouteSuburbOverrideStatusRateServiceRouteSuburbOverrideType(long idRate, long idSuburbs, int rateServiceRouteSuburbOverrideStatus, int rateServiceRouteSuburbOverrideType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            RateServiceRouteSuburbOverrideQuery query = new RateServiceRouteSuburbOverrideQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);

            query.Where(query.IdRate.Equal(idRate), 
                        query.IdSuburbs.Equal(idSuburbs), 
                        query.RateServiceRouteSuburbOverrideStatus.Equal(rateServiceRouteSuburbOverrideStatus), 
                        query.RateServiceRouteSuburbOverrideType.Equal(rateServiceRouteSuburbOverrideType));

            return Load(query);
		}

		#endregion

		#region Load By... Convenience methods
		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType: DynamicSQL builds a filtered
		/// query, while any other value calls a stored procedure with the four values as named
		/// parameters.
		/// </summary>
		public virtual bool LoadByIdRateIdSuburbsRateServiceRouteSuburbOverrideStatusRateServiceRouteSuburbOverrideType(long idRate, long idSuburbs, int rateServiceRouteSuburbOverrideStatus, int rateServiceRouteSuburbOverrideType) 
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdRateIdSuburbsRateServiceRouteSuburbOverrideStatusRateServiceRouteSuburbOverrideTypeDynamic(idRate, idSuburbs, rateServiceRouteSuburbOverrideStatus, rateServiceRouteSuburbOverrideType);
			else
				return this.LoadByIdRateIdSuburbsRateServiceRouteSuburbOverrideStatusRateServiceRouteSuburbOverrideTypeStoredProcedure(idRate, idSuburbs, rateServiceRouteSuburbOverrideStatus, rateServiceRouteSuburbOverrideType);
		}

		private bool LoadByIdRateIdSuburbsRateServiceRouteSuburbOverrideStatusRateServiceRouteSuburbOverrideTypeDynamic(long idRate, long idSuburbs, int rateServiceRouteSuburbOverrideStatus, int rateServiceRouteSuburbOverrideType)
		{
            RateServiceRouteSuburbOverrideQuery query = new RateServiceRouteSuburbOverrideQuery();
      	  	
			// The == operators on the query items build the same equality conditions that Equal
			// builds in the paged methods.
			query.Where(query.IdRate == idRate,
						query.IdSuburbs == idSuburbs,
						query.RateServiceRouteSuburbOverrideStatus == rateServiceRouteSuburbOverrideStatus,
						query.RateServiceRouteSuburbOverrideType == rateServiceRouteSuburbOverrideType);
						
			return this.Load(query);

		}

		private bool LoadByIdRateIdSuburbsRateServiceRouteSuburbOverrideStatusRateServiceRouteSuburbOverrideTypeStoredProcedure(long idRate, long idSuburbs, int rateServiceRouteSuburbOverrideStatus, int rateServiceRouteSuburbOverrideType)
		{
			esParameters parms = new esParameters();
			parms.Add("IdRate", idRate);			parms.Add("IdSuburbs", idSuburbs);			parms.Add("RateServiceRouteSuburbOverrideStatus", rateServiceRouteSuburbOverrideStatus);			parms.Add("RateServiceRouteSuburbOverrideType", rateServiceRouteSuburbOverrideType);
			// The procedure named by es.spLoadByPrimaryKey receives these four values under the
			// parameter names added above.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
			
		}

		#endregion
		
		#region Dynamic Query Methods
		
		/// <summary>
		/// Created and wired through InitQuery on first access. After Load(query), it returns the
		/// query that was passed to Load.
		/// </summary>
		[BrowsableAttribute(false)]
		public RateServiceRouteSuburbOverrideQuery Query
		{
			get 
			{ 
				if(this.query == null)
				{
					this.query = new RateServiceRouteSuburbOverrideQuery();
					this.InitQuery(query);
				}
				return this.query; 
			}
		}
		
		
		public bool Load(RateServiceRouteSuburbOverrideQuery query)
		{			
			DateTime timerStart = System.DateTime.UtcNow;

			// The order matters: the query becomes the current one before InitQuery and
			// Query.Load(), so this.Query below refers to it and its rows reach this collection
			// through OnQueryLoaded.
			this.query = query;
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(query);
			bool retVal = this.Query.Load();

			DateTime timerStop = System.DateTime.UtcNow;

            // Logs the elapsed UTC time, the number of entities now in the collection and the last
            // executed query.
            RateServiceRouteSuburbOverride.LogDatabasePerformance(timerStart, timerStop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// if being forced then pass the database group down to each RateServiceRouteSuburbOverride entity in the collection
			if(this.forceDatabaseGroup > 0)
			{
				foreach(RateServiceRouteSuburbOverride entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return retVal;
		}

		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The framework passes a base-typed query; the cast throws InvalidCastException for
			// any query that is not a RateServiceRouteSuburbOverrideQuery.
			InitQuery((RateServiceRouteSuburbOverrideQuery)query);
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new RateServiceRouteSuburbOverrideQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(RateServiceRouteSuburbOverrideQuery query)
		{
			// Routes loaded rows back into this collection. The collection's connection is copied
			// only when the query has none, so a query that already has a connection keeps it.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		#endregion
		
		/// <summary>
		/// Current query shared by Query, GetDynamicQuery and Load; it is null until one of them
		/// sets it.
		/// </summary>
		private RateServiceRouteSuburbOverrideQuery query;
	}
}
