/*
 * Abstract EntitySpaces collection base for OrderAgentMap rows; like the entity, it resolves its
 * connection name from SessionData when built and again when a database group is forced. Paged
 * loads and record counts each build a fresh query, while Load takes over the group of whichever
 * query it is given. After loading, a positive group is pushed down to every loaded entity, so
 * later single-row work on those entities uses the same database group.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esOrderAgentMapCollection : EntitySpaces.Core.esEntityCollection<OrderAgentMap>
	{
		public esOrderAgentMapCollection()
		{
			// forceDatabaseGroup is still 0 here; only ForceDataBaseGroup or Load changes it.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "Constructor");
		}
		
		internal int forceDatabaseGroup;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta 
		{
			get { return OrderAgentMapMetadata.Meta(); } 
		}

        protected override string GetCollectionName()
        {
            return "OrderAgentMapCollection";
        }

		/// <summary>
		/// Pages are requested with PageSize and PageNumber. Ordering is applied only when at least
		/// one item is given. The query here is given the group forced on this collection, if any.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			OrderAgentMapQuery query = new OrderAgentMapQuery();
			// The group is applied only when positive; otherwise the query keeps the read-only
			// SQL1RO connection its constructor chose.
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no order items, no ordering is added.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
				
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderAgentMapQuery query = new OrderAgentMapQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name means no ordering; null is not equal to String.Empty, so it
			// still reaches OrderBy.
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			
			return this.Load(query);
		}

		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			OrderAgentMapQuery query = new OrderAgentMapQuery();
			// Unlike LoadPageBy, the group is applied even when it is 0, which moves the count
			// query onto the SQL1 connection.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime stop = DateTime.UtcNow;

			OrderAgentMap.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		#region IEnumerable<OrderAgentMap> Members
		#endregion
		
		private OrderAgentMapQuery query;
		
		[BrowsableAttribute( false )]
		public OrderAgentMapQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new OrderAgentMapQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		public bool Load(OrderAgentMapQuery query)
		{
			DateTime start = DateTime.UtcNow;

			this.query = query;
			// Adopts the query's group, which replaces any group forced earlier on this
			// collection.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			this.InitQuery(this.query);
			
			bool tmp = this.Query.Load();

			DateTime stop = DateTime.UtcNow;
      // Count is read after loading, so the log records the number of rows actually loaded.
      OrderAgentMap.LogDatabasePerformance(start, stop, QueryTypes.Load, Count,this.Query.es.LastQuery);


            // Pushes a positive group down to each loaded entity.
            if (forceDatabaseGroup > 0)
            {
                foreach (OrderAgentMap entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }

			return tmp;
		}
		
        protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new OrderAgentMapQuery();
				InitQuery(query);
			}
			return this.query;
		}

		protected void InitQuery(OrderAgentMapQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection) 
			{
				query.es2.Connection = this.es.Connection;
			}
		}

        /// <summary>
        /// The cast throws InvalidCastException for any query that is not an OrderAgentMapQuery.
        /// </summary>
        protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
        {
            this.InitQuery((OrderAgentMapQuery)query);
        }

		#region Static Quick Access Methods
		#endregion	
	}
}
