/*
 * Base collection for RateServiceRouteLinks entities. It picks a named SQL connection through
 * SessionData, builds RateServiceRouteLinksQuery objects for paged, filtered and counting loads,
 * and runs them through Load. Load makes the query the collection's current query, takes the
 * query's forced database group, wires the query to this collection, runs it, logs timing, and
 * pushes any positive group onto each loaded entity. The counting methods run a CountAll query
 * through ExecuteScalar and log timing the same way. Each filtered lookup matches four columns at
 * once: client, status, and either the FromIdZone/ToIdZone pair or the RateToUse pair.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceRouteLinksCollection : esEntityCollection<RateServiceRouteLinks>
	{
		#region Constructor, ForceDataBaseGroup

		public esRateServiceRouteLinksCollection()
		{
			// forceDatabaseGroup still holds its default of 0 here, so the name is chosen for the
			// SQL1 key with group 0. The query constructor uses SQL1RO instead.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteLinks", "Constructor");
		}
		
		/// <summary>
		/// The field is assigned before the name is recomputed, because GetSqlConnName reads the
		/// new value. Load later replaces the field with the group carried by whatever query it is
		/// given.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteLinks", "ForceDataBaseGroup");
		}
		
		internal int forceDatabaseGroup;
		
		#endregion
		
		#region Protected Properties
		
		protected override IMetadata Meta
		{
			get
			{
				return RateServiceRouteLinksMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "RateServiceRouteLinksCollection";
		}
		
		#endregion
        
		#region LoadPageBy
		
		/// <summary>
		/// An empty orderByItem array leaves the query unordered. For example, pageSize 20 with
		/// pageNumber 3 asks the provider for the third page of 20 rows.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// This new query is not given this collection's group, and Load then copies the
			// query's forceDatabaseGroup onto the collection.
			RateServiceRouteLinksQuery query = new RateServiceRouteLinksQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceRouteLinksQuery query = new RateServiceRouteLinksQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty columnName skips ordering. Any other value, including one that names no
			// column, is passed to OrderBy as it stands.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}

		#endregion
		
        #region GetRecordCount

		/// <summary>
		/// Counts every row in the table, and returns the count as well as logging it.
		/// </summary>
		public virtual int GetRecordCount()
		{
            DateTime _startTime = System.DateTime.UtcNow;

			RateServiceRouteLinksQuery query = new RateServiceRouteLinksQuery();
			// This passes the collection's group to the count query, which also switches that
			// query to the SQL1 connection key even when the group is 0.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
            // With CountAll set, ExecuteScalar returns the row count, which is cast to int.
            int count = (int)query.ExecuteScalar();

            DateTime _stopTime = System.DateTime.UtcNow;
            
            // The logged query text comes from this collection's Query property, which is created
            // on demand if absent. It is not the local count query.
            RateServiceRouteLinks.LogDatabasePerformance(_startTime, _stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		#endregion

		
		#region LoadPageByIdClientRateServiceRouteLinkStatusFromIdZoneToIdZone

		public virtual bool LoadPageByIdClientRateServiceRouteLinkStatusFromIdZoneToIdZone(long idClient, int rateServiceRouteLinkStatus, long fromIdZone, long toIdZone, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceRouteLinksQuery query = new RateServiceRouteLinksQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			// The four conditions passed together must all match. For example, idClient 5, status
			// 1, fromIdZone 10 and toIdZone 20 load only rows that have all four of those values.
			query.Where(query.IdClient == idClient, query.RateServiceRouteLinkStatus == rateServiceRouteLinkStatus, query.FromIdZone == fromIdZone, query.ToIdZone == toIdZone);

			return this.Load(query);
		}
		
		/// <summary>
		/// Unlike GetRecordCount, this count query is not given this collection's forced group. It
		/// runs on the connection its own constructor chose.
		/// </summary>
		public virtual int GetRecordCountByIdClientRateServiceRouteLinkStatusFromIdZoneToIdZone(long idClient, int rateServiceRouteLinkStatus, long fromIdZone, long toIdZone)
		{
            DateTime _startTime = System.DateTime.UtcNow;

			RateServiceRouteLinksQuery query = new RateServiceRouteLinksQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.RateServiceRouteLinkStatus == rateServiceRouteLinkStatus, query.FromIdZone == fromIdZone, query.ToIdZone == toIdZone);
			int count = (int)query.ExecuteScalar();
            
            DateTime _stopTime = System.DateTime.UtcNow;
            
            RateServiceRouteLinks.LogDatabasePerformance( _startTime, _stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// This overload takes a single column and direction instead of esOrderByItem values. An
		/// empty columnName leaves the page unordered.
		/// </summary>
		public virtual bool LoadPageByIdClientRateServiceRouteLinkStatusFromIdZoneToIdZone(long idClient, int rateServiceRouteLinkStatus, long fromIdZone, long toIdZone, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceRouteLinksQuery query = new RateServiceRouteLinksQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdClient == idClient, query.RateServiceRouteLinkStatus == rateServiceRouteLinkStatus, query.FromIdZone == fromIdZone, query.ToIdZone == toIdZone);
			
			return this.Load(query);
		}

		/// <summary>
		/// Either access type ends in the same WHERE query, as no stored procedure loads by these
		/// columns.
		/// </summary>
		public virtual bool LoadByIdClientRateServiceRouteLinkStatusFromIdZoneToIdZone(long idClient, int rateServiceRouteLinkStatus, long fromIdZone, long toIdZone)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdClientRateServiceRouteLinkStatusFromIdZoneToIdZoneDynamic(idClient, rateServiceRouteLinkStatus, fromIdZone, toIdZone);
			else
				return LoadByIdClientRateServiceRouteLinkStatusFromIdZoneToIdZoneStoredProcedure(idClient, rateServiceRouteLinkStatus, fromIdZone, toIdZone);
		}

		/// <summary>
		/// Without paging, every row that matches the four values is loaded.
		/// </summary>
		private bool LoadByIdClientRateServiceRouteLinkStatusFromIdZoneToIdZoneDynamic(long idClient, int rateServiceRouteLinkStatus, long fromIdZone, long toIdZone)
		{
			RateServiceRouteLinksQuery query = new RateServiceRouteLinksQuery();
			query.Where(query.IdClient == idClient, query.RateServiceRouteLinkStatus == rateServiceRouteLinkStatus, query.FromIdZone == fromIdZone, query.ToIdZone == toIdZone);
			return this.Load(query);
		}

		/// <summary>
		/// The primary-key procedure does not take these parameters, so this lookup runs through
		/// the dynamic query instead.
		/// </summary>
		private bool LoadByIdClientRateServiceRouteLinkStatusFromIdZoneToIdZoneStoredProcedure(long idClient, int rateServiceRouteLinkStatus, long fromIdZone, long toIdZone)
		{
			return LoadByIdClientRateServiceRouteLinkStatusFromIdZoneToIdZoneDynamic(idClient, rateServiceRouteLinkStatus, fromIdZone, toIdZone);
		}

		#endregion
		
		#region LoadPageByIdClientRateServiceRouteLinkStatusRateToUseFromIdZoneRateToUseToIdZone

		/// <summary>
		/// Filters on the RateToUse zone pair, not the From/To pair. Otherwise it works like the
		/// page loader above.
		/// </summary>
		public virtual bool LoadPageByIdClientRateServiceRouteLinkStatusRateToUseFromIdZoneRateToUseToIdZone(long idClient, int rateServiceRouteLinkStatus, long rateToUseFromIdZone, long rateToUseToIdZone, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceRouteLinksQuery query = new RateServiceRouteLinksQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdClient == idClient, query.RateServiceRouteLinkStatus == rateServiceRouteLinkStatus, query.RateToUseFromIdZone == rateToUseFromIdZone, query.RateToUseToIdZone == rateToUseToIdZone);

			return this.Load(query);
		}
		
		/// <summary>
		/// Counts rows that match client, status and the RateToUse zone pair, and logs the elapsed
		/// time with that count.
		/// </summary>
		public virtual int GetRecordCountByIdClientRateServiceRouteLinkStatusRateToUseFromIdZoneRateToUseToIdZone(long idClient, int rateServiceRouteLinkStatus, long rateToUseFromIdZone, long rateToUseToIdZone)
		{
            DateTime _startTime = System.DateTime.UtcNow;

			RateServiceRouteLinksQuery query = new RateServiceRouteLinksQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.RateServiceRouteLinkStatus == rateServiceRouteLinkStatus, query.RateToUseFromIdZone == rateToUseFromIdZone, query.RateToUseToIdZone == rateToUseToIdZone);
			int count = (int)query.ExecuteScalar();
            
            DateTime _stopTime = System.DateTime.UtcNow;
            
            RateServiceRouteLinks.LogDatabasePerformance( _startTime, _stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		public virtual bool LoadPageByIdClientRateServiceRouteLinkStatusRateToUseFromIdZoneRateToUseToIdZone(long idClient, int rateServiceRouteLinkStatus, long rateToUseFromIdZone, long rateToUseToIdZone, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceRouteLinksQuery query = new RateServiceRouteLinksQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdClient == idClient, query.RateServiceRouteLinkStatus == rateServiceRouteLinkStatus, query.RateToUseFromIdZone == rateToUseFromIdZone, query.RateToUseToIdZone == rateToUseToIdZone);
			
			return this.Load(query);
		}

		/// <summary>
		/// Both access types end in the same WHERE query over client, status and the RateToUse zone
		/// pair.
		/// </summary>
		public virtual bool LoadByIdClientRateServiceRouteLinkStatusRateToUseFromIdZoneRateToUseToIdZone(long idClient, int rateServiceRouteLinkStatus, long rateToUseFromIdZone, long rateToUseToIdZone)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdClientRateServiceRouteLinkStatusRateToUseFromIdZoneRateToUseToIdZoneDynamic(idClient, rateServiceRouteLinkStatus, rateToUseFromIdZone, rateToUseToIdZone);
			else
				return LoadByIdClientRateServiceRouteLinkStatusRateToUseFromIdZoneRateToUseToIdZoneStoredProcedure(idClient, rateServiceRouteLinkStatus, rateToUseFromIdZone, rateToUseToIdZone);
		}

		private bool LoadByIdClientRateServiceRouteLinkStatusRateToUseFromIdZoneRateToUseToIdZoneDynamic(long idClient, int rateServiceRouteLinkStatus, long rateToUseFromIdZone, long rateToUseToIdZone)
		{
			RateServiceRouteLinksQuery query = new RateServiceRouteLinksQuery();
			query.Where(query.IdClient == idClient, query.RateServiceRouteLinkStatus == rateServiceRouteLinkStatus, query.RateToUseFromIdZone == rateToUseFromIdZone, query.RateToUseToIdZone == rateToUseToIdZone);
			return this.Load(query);
		}

		/// <summary>
		/// The primary-key procedure does not take the RateToUse parameter names, so this lookup
		/// runs through the dynamic query instead.
		/// </summary>
		private bool LoadByIdClientRateServiceRouteLinkStatusRateToUseFromIdZoneRateToUseToIdZoneStoredProcedure(long idClient, int rateServiceRouteLinkStatus, long rateToUseFromIdZone, long rateToUseToIdZone)
		{
			return LoadByIdClientRateServiceRouteLinkStatusRateToUseFromIdZoneRateToUseToIdZoneDynamic(idClient, rateServiceRouteLinkStatus, rateToUseFromIdZone, rateToUseToIdZone);
		}

		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Holds the collection's current query. It is created lazily by Query or GetDynamicQuery,
		/// and Load replaces it.
		/// </summary>
		private RateServiceRouteLinksQuery query;
		
		[System.ComponentModel.Browsable(false)]
		public RateServiceRouteLinksQuery Query
		{
			get
			{
				// The query is wired through InitQuery only when it is first created.
				if (query == null)
				{
					query = new RateServiceRouteLinksQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Storing the query first matters: the later Query.Load() call reads it back through the
		/// property, so the query that runs is the caller's query.
		/// </summary>
		public bool Load(RateServiceRouteLinksQuery query)
		{
            DateTime _startTime = System.DateTime.UtcNow;
            
			this.query = query;
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			InitQuery(query);
			// The result is the value returned by the query's Load. Rows are handed to this
			// collection through the OnLoadDelegate set in InitQuery.
			bool result = Query.Load();
            
            DateTime _stopTime = System.DateTime.UtcNow;
            
            // this.Count is read after loading, so the log records how many entities the load
            // produced.
            RateServiceRouteLinks.LogDatabasePerformance( _startTime, _stopTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery );

			// A group of 0 or less leaves the entities untouched. Any positive group is pushed
			// onto every loaded entity.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (RateServiceRouteLinks entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Gives the EntitySpaces base class the same lazily created query that the Query property
		/// returns.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new RateServiceRouteLinksQuery();
				InitQuery(query);
			}
			return query;
		}		
		
		protected void InitQuery(RateServiceRouteLinksQuery query)
		{
			// Results of the query are delivered to this collection's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection keeps it. Only a query without one takes over
			// the collection's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException for any query that is not a
		/// RateServiceRouteLinksQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			InitQuery((RateServiceRouteLinksQuery)query);
		}
		
		#endregion
	}
}
