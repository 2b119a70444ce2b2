/*
 * Defines the abstract base for a typed EntitySpaces collection of RouteTableTimes rows, with a
 * read-write (SQL1) connection name chosen by DataAccess.SessionData for a database group. Every
 * load that takes a query goes through Load(RouteTableTimesQuery). That method adopts the query,
 * copies its group, wires it up in InitQuery, runs it, logs the timing and passes a forced group
 * on to each loaded entity. The paging and key lookups build a fresh query and hand it to Load.
 * The record counts run scalar COUNT queries instead. The key lookup picks dynamic SQL or a stored
 * procedure from the connection's access type.
 */
using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRouteTableTimesCollection : esEntityCollection<RouteTableTimes>
	{
		public esRouteTableTimesCollection()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here and
			// the name is resolved for group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RouteTableTimes", "Constructor"); 
		}
		
		/// <summary>
		/// Set by ForceDataBaseGroup, and overwritten by Load with the group carried by the loaded
		/// query.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is only worked out in the constructor, so a group change must
			// re-resolve it here.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RouteTableTimes", "ForceDataBaseGroup"); 
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return RouteTableTimesMetadata.Meta();
			}
		}	
		
		protected override string GetCollectionName()
		{
			return "RouteTableTimesCollection";
		}		

		#region Query Logic
		protected void InitQuery(RouteTableTimesQuery query)
		{
			// Routes the loaded results back into this collection through OnQueryLoaded. A query
			// that already has a connection keeps it instead of taking the collection's.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		#endregion
		
		#region GetRecordCount
		
        public virtual int GetRecordCount()
        {
			DateTime dt1 = DateTime.UtcNow;
            RouteTableTimesQuery query = new RouteTableTimesQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);  
            // With CountAll set, ExecuteScalar returns the row count, which is cast straight to
            // int.
            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();

			DateTime dt2 = DateTime.UtcNow;
			// The logged SQL comes from this.Query, which the getter creates if it is still null,
			// not from the count query built above.
			BusinessObjects.RouteTableTimes.LogDatabasePerformance(dt1, dt2, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;	        
        }
        
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
		    RouteTableTimesQuery query = new RouteTableTimesQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            // Ordering is only applied when at least one item is passed.
            if (orderByItem.Length > 0) query.OrderBy(orderByItem);
            return this.Load(query);
        }
        
         public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
		    RouteTableTimesQuery query = new RouteTableTimesQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            // Ordering is skipped only for an exact empty string.
            if (columnName != string.Empty) query.OrderBy(columnName, direction);
            return this.Load(query);
        }
         
		#endregion
				
		#region Query
		
		/// <summary>
		/// Created lazily by Query or GetDynamicQuery and replaced by each Load(query) call.
		/// </summary>
		private RouteTableTimesQuery query;
        
		[System.ComponentModel.Browsable(false)]
		public RouteTableTimesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new RouteTableTimesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(RouteTableTimesQuery query)
		{
			DateTime dt1 = DateTime.UtcNow;			
			this.query = query;
			// The query's group replaces the collection's own, so a fresh query with group 0
			// clears an earlier forced group.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Must run before Load so the callback and connection are set when results arrive.
			this.InitQuery(query);
			
			bool returnValue = this.Query.Load();
			
			DateTime dt2 = DateTime.UtcNow;
			BusinessObjects.RouteTableTimes.LogDatabasePerformance(dt1, dt2, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);	
			
			// At group 0 the entities keep whatever connection they were created with.
			if(this.forceDatabaseGroup > 0)
			{
				foreach(RouteTableTimes z in this)
				{
					z.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return returnValue;
		}		
		#endregion
		
    	#region Dynamic Query

		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new RouteTableTimesQuery();
				this.InitQuery(query);
			}
			return this.Query;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any other query type.
			this.InitQuery((RouteTableTimesQuery)query);
		}
		#endregion
        
        #region LoadByPrimaryKeyDynamic
		private bool LoadByIdRouteTableRouteTableTimeStatusDynamic(System.Int64 idRouteTable, System.Int32 routeTableTimeStatus)
		{
			RouteTableTimesQuery query = new RouteTableTimesQuery();	
			// Both conditions must match, so this selects by the two-part key.
			query.Where(query.IdRouteTable == idRouteTable, query.RouteTableTimeStatus == routeTableTimeStatus);
			return this.Load(query);
		}
		#endregion
		
		#region LoadByPrimaryKeySP
		
        private bool LoadByIdRouteTableRouteTableTimeStatusStoredProcedure(System.Int64 idRouteTable, System.Int32 routeTableTimeStatus)
        {
			esParameters parms = new esParameters();
			parms.Add("IdRouteTable", idRouteTable);
			parms.Add("RouteTableTimeStatus", routeTableTimeStatus);
			// Uses the base stored-procedure Load overload, which skips the timing log and group
			// propagation in Load(query).
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        		
		public virtual bool LoadByIdRouteTableRouteTableTimeStatus(System.Int64 idRouteTable, System.Int32 routeTableTimeStatus)
		{
			// Any access type other than DynamicSQL falls to the stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByIdRouteTableRouteTableTimeStatusDynamic(idRouteTable, routeTableTimeStatus);
			else
				return LoadByIdRouteTableRouteTableTimeStatusStoredProcedure(idRouteTable, routeTableTimeStatus);
		}
		#endregion
		
		#region Paging Stuff
        public virtual bool LoadPageByIdRouteTableRouteTableTimeStatus(System.Int64 idRouteTable, System.Int32 routeTableTimeStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
	        RouteTableTimesQuery query = new RouteTableTimesQuery();		        
	        query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0) query.OrderBy(orderByItem);
            // Paging is applied after filtering by both key columns.
            query.Where(query.IdRouteTable == idRouteTable, query.RouteTableTimeStatus == routeTableTimeStatus);
            return this.Load(query);
        }
        
        public virtual int GetRecordCountByIdRouteTableRouteTableTimeStatus(System.Int64 idRouteTable, System.Int32 routeTableTimeStatus)
        {
			DateTime dt1 = DateTime.UtcNow;
            RouteTableTimesQuery query = new RouteTableTimesQuery();
            query.es.CountAll = true;
            query.Where(query.IdRouteTable == idRouteTable, query.RouteTableTimeStatus == routeTableTimeStatus);
            // This count query never calls ForceDataBaseGroup, so it runs on the connection its
            // own constructor named.
            int count = (int)query.ExecuteScalar();

			DateTime dt2 = DateTime.UtcNow;
			BusinessObjects.RouteTableTimes.LogDatabasePerformance(dt1, dt2, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;	        
        }
        
        public virtual bool LoadPageByIdRouteTableRouteTableTimeStatus(System.Int64 idRouteTable, System.Int32 routeTableTimeStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
	             
		    RouteTableTimesQuery query = new RouteTableTimesQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty) query.OrderBy(columnName, direction);
            query.Where(query.IdRouteTable == idRouteTable, query.RouteTableTimeStatus == routeTableTimeStatus);
	        
            return this.Load(query);
        }
        
          
		#endregion
	}
}
