/*
 * Abstract EntitySpaces collection base for RouteTableLink entities. The constructor picks an SQL1
 * connection with group 0, and ForceDataBaseGroup recomputes it for another group. Each paging
 * method builds a fresh query, applies the forced group only when it is positive, sets the page
 * size, page number and optional ordering, then calls Load. Load adopts the query's group, times
 * and logs the load with the row count, and pushes a positive group down to every loaded entity.
 * Query and GetDynamicQuery share one lazily created query field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
	abstract public class esRouteTableLinkCollection : EntitySpaces.Core.esEntityCollection<RouteTableLink>
	{
		#region Constructor
	
		public esRouteTableLinkCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTableLink", "Constructor");
		}
		#endregion

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTableLink", "ForceDataBaseGroup");
		}
		

		#region Query Logic
		
		protected void InitQuery(RouteTableLinkQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Throws InvalidCastException for any query that is not a RouteTableLinkQuery.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((RouteTableLinkQuery)query);
		}
		#endregion
				
    	#region Linq Load Methods
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            RouteTableLinkQuery query = new RouteTableLinkQuery();
            // Group 0 is treated as not forced, so the query keeps the read-only connection its
            // constructor chose.
            if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
		    // With no order items the query runs unordered, leaving the row order on each page to
		    // the database.
		    if (orderByItem.Length > 0)
		    {
		        query.OrderBy(orderByItem);
		    }
		    return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            RouteTableLinkQuery query = new RouteTableLinkQuery();
            if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
		    // Only an exact empty string skips ordering.
		    if(columnName != string.Empty)
		    {
		        query.OrderBy(columnName, direction);
		    }
		    return this.Load(query);
		}			
		#endregion
		
		#region GetRecordCount
		/// <summary>
		/// Runs a separate CountAll query under the forced group, casts the scalar result to int,
		/// and logs the count.
		/// </summary>
		public virtual int GetRecordCount()
		{
		    DateTime dtStart = DateTime.UtcNow;
            RouteTableLinkQuery query = new RouteTableLinkQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
		    query.es.CountAll = true;
		    int count = (int)query.ExecuteScalar();
		    DateTime dtEnd = DateTime.UtcNow;
		    RouteTableLink.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, Query.es.LastQuery);
		    return count;
		}
		#endregion

		#region Query Logic
		private RouteTableLinkQuery query;		
		
		[BrowsableAttribute(false)]
		public RouteTableLinkQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new RouteTableLinkQuery();
					this.InitQuery(query);
				}
			
				return query;
			}
		}
		
		public bool Load(RouteTableLinkQuery query)
		{
		    DateTime dtStart = DateTime.UtcNow;
			this.query = query;
		    // Taking the query's group here lets the loop below give the loaded rows the same
		    // group.
		    forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool ret = this.Query.Load();
		    DateTime dtEnd = DateTime.UtcNow;
		    RouteTableLink.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, Count, Query.es.LastQuery);

			// Each entity gets the group so that its later connection names match the
			// collection's.
			if (forceDatabaseGroup > 0)
			{
				foreach (RouteTableLink entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return ret;
		}
			
		/// <summary>
		/// Shares the cached query with the Query property, creating and wiring it the same way
		/// when it is missing.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{ 
				this.query = new RouteTableLinkQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		#endregion
		
		#region Properties


		protected override IMetadata Meta
		{
			get 
			{
				return RouteTableLinkMetadata.Meta();
			}	
		}
		#endregion

		protected override string GetCollectionName()
		{
			return "RouteTableLinkCollection";
		}

		/// <summary>
		/// 0 unless set by ForceDataBaseGroup or adopted from a query in Load.
		/// </summary>
		internal int forceDatabaseGroup;
	}
}
