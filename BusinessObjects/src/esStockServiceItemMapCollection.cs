/*
 * Loads lists of StockServiceItemMap entities through StockServiceItemMapQuery, either by page or
 * by any fluent query, and counts rows. Like the entity, it derives its connection name from
 * SessionData and forceDatabaseGroup. Load copies the group from the query it is given and, when
 * that group is above 0, pushes it into every loaded entity so each one keeps using it. Each load
 * and count records UTC start and stop times and a row count through
 * StockServiceItemMap.LogDatabasePerformance.
 */
using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esStockServiceItemMapCollection : esEntityCollection<StockServiceItemMap>
	{
		internal int forceDatabaseGroup;

		public esStockServiceItemMapCollection()
		{
			// forceDatabaseGroup is 0 at this point, so the initial connection name is for group
			// 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "StockServiceItemMap", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "StockServiceItemMap", "ForceDataBaseGroup");
		}		
		#region Metadata Config
		protected override IMetadata Meta
		{
			get { return StockServiceItemMapMetadata.Meta(); }
		}
		#endregion
		
		#region LoadPageBy
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The new query keeps its constructor's SQL1RO connection and group 0; the
			// collection's group is not applied to it. Ordering is added only when items are
			// passed, so LoadPageBy(20, 2) sets paging without any ordering.
			StockServiceItemMapQuery query = new StockServiceItemMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			StockServiceItemMapQuery query = new StockServiceItemMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering.
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}
		#endregion
			
		#region Misc Functionality - RecordCount
		public virtual int GetRecordCount()
		{
			StockServiceItemMapQuery query = new StockServiceItemMapQuery();
			DateTime start = new DateTime();
            start = DateTime.UtcNow; 
			// Unlike the paging loads, the count query uses the collection's group. CountAll makes
			// ExecuteScalar return the row count, which is cast to int.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

            DateTime stop = System.DateTime.UtcNow; 
		    StockServiceItemMap.LogDatabasePerformance( start, stop, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
		}
		#endregion

		private StockServiceItemMapQuery query;
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public StockServiceItemMapQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new StockServiceItemMapQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		protected void InitQuery(StockServiceItemMapQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		/// <summary>
		/// Both overrides route base-class queries through InitQuery, so results load into this
		/// collection.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new StockServiceItemMapQuery();
			    InitQuery(this.query);
			}
			return this.query;
		}
		protected override void HookupQuery(esDynamicQuery query)
		{
			InitQuery((StockServiceItemMapQuery) query);
		}		
		#endregion
		#region Advanced Load
		/// <summary>
		///  Only use this version of Load with Fluent Query API.
		///  Example:
		///</summary>
		/// <example>
		/// StockServiceItemMapQuery query = new StockServiceItemMapQuery();
        /// query.Where(query.SomeValue == 5, query.OrValue > 20);
        /// query.OrderBy(query.Name | query.Id) 
        /// StockServiceItemMapCollection coll = new StockServiceItemMapCollection();
        /// coll.Load(query); 
		/// </example> 		
		/// <param name="query">The DynamicQuery instance</param>
        /// <returns>True if success</returns>
		/// <seealso cref="esDynamicQuery"/> 
		public bool Load(StockServiceItemMapQuery query)
		{
			DateTime start = new DateTime();
            start = DateTime.UtcNow; 
			
			this.query = query;
			
			// The group comes from the query and replaces any value set on the collection; a query
			// built without ForceDataBaseGroup gives 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			InitQuery(this.query);
			bool intRetVal = Query.Load();

            DateTime stop = System.DateTime.UtcNow; 
		    StockServiceItemMap.LogDatabasePerformance( start, stop, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

            // Only groups above 0 are copied, so entities from a group-0 load keep the connection
            // name from their constructor.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (StockServiceItemMap entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }
            return intRetVal;
        }		
		#endregion
		
		/// <summary>
		/// Returns the fixed name this collection reports to the base class.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "StockServiceItemMapCollection";
		}
	}
}
