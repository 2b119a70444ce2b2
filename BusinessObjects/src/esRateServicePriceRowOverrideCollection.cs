/*
 * Provides the typed collection of RateServicePriceRowOverride rows, loading them through a
 * RateServicePriceRowOverrideQuery and timing each load and count with LogDatabasePerformance.
 * Like the entity, it keeps a database group that GetSqlConnName uses to build its SQL1 connection
 * name. The cached query is created lazily by Query or GetDynamicQuery, or replaced by Load, and
 * InitQuery wires whichever query is used so its rows fill this collection. After a load with a
 * group above 0, each loaded entity is moved to that group as well.
 */
using System;
using DataAccess;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServicePriceRowOverrideCollection : esEntityCollection<RateServicePriceRowOverride>
	{
		internal int forceDatabaseGroup = 0;

        public esRateServicePriceRowOverrideCollection()
		{
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,this.forceDatabaseGroup, "RateServicePriceRowOverride", "Constructor");


		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,this.forceDatabaseGroup, "RateServicePriceRowOverride", "ForceDataBaseGroup");
        }



	    protected override IMetadata Meta
	    {
	        get
	        {
	            return RateServicePriceRowOverrideMetadata.Meta();
	        }
	    }
		
		override protected string GetCollectionName()
		{
			return "RateServicePriceRowOverrideCollection";
		}
		
		#region Paging/Count Functions
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            RateServicePriceRowOverrideQuery query = new RateServicePriceRowOverrideQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
		
			// An empty orderByItem array leaves the ordering unset; paging still applies.
			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
		
            return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            RateServicePriceRowOverrideQuery query = new RateServicePriceRowOverrideQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
        
			// Only the empty string skips ordering.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
        
            return this.Load(query);
		}
	
		public virtual int GetRecordCount()
		{
            DateTime timeStart = System.DateTime.UtcNow;
			RateServicePriceRowOverrideQuery query = new RateServicePriceRowOverrideQuery();
			// The count query uses the collection's group. With CountAll set, ExecuteScalar
			// returns the row count, which is cast to int.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
            DateTime timeEnd = System.DateTime.UtcNow;
            RateServicePriceRowOverride.LogDatabasePerformance(timeStart, timeEnd,DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
            return count;
		}
		
		#endregion

		#region Dynamic QueryDelegate
		
		[BrowsableAttribute( false )]
		public RateServicePriceRowOverrideQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RateServicePriceRowOverrideQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		
		public bool Load(RateServicePriceRowOverrideQuery query)
		{
            DateTime timeStart = System.DateTime.UtcNow;
			this.query = query;
			// The collection adopts the query's group, so a query built without
			// ForceDataBaseGroup, such as one from LoadPageBy, sets it back to 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool r = this.Query.Load();
            DateTime timeEnd = System.DateTime.UtcNow;
            RateServicePriceRowOverride.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			
			// Group 0 is left as it is. A group above 0 is pushed to every loaded entity, so their
			// own connection names and later loads use that group.
			if (this.forceDatabaseGroup > 0)
			{
        		foreach (RateServicePriceRowOverride entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
            return r;
		}
		
		#endregion
			
		#region QueryDelegate
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Framework hook that returns the cached query, creating and wiring one on first use
			// the same way Query does.
			if (this.query == null)
			{
				this.query = new RateServicePriceRowOverrideQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		protected void InitQuery(RateServicePriceRowOverrideQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}		
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast expects a RateServicePriceRowOverrideQuery; any other query type throws
			// InvalidCastException.
			this.InitQuery((RateServicePriceRowOverrideQuery)query);
		}
		#endregion
		
		private RateServicePriceRowOverrideQuery query;
	}
}
