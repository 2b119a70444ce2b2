/*
 * Typed base collection of CustomerClientLoginMap entities, loaded in pages, by IdUserClient, or
 * through any CustomerClientLoginMapQuery. Every load funnels through Load(query), which makes the
 * passed query the cached one and adopts that query's database group. It then hooks up the
 * loaded-data delegate and connection, times the load for
 * CustomerClientLoginMap.LogDatabasePerformance, and pushes a forced group down to each loaded
 * entity. Record counts run as separate scalar queries with CountAll set. Query, GetDynamicQuery
 * and HookupQuery all share the same cached query field.
 */
using System;
using System.ComponentModel;
using System.Data;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerClientLoginMapCollection : esEntityCollection<CustomerClientLoginMap>
	{
		/// <summary>
		/// Database group: set by ForceDataBaseGroup, or overwritten by Load with the group of the
		/// query it is given.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esCustomerClientLoginMapCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerClientLoginMap", "Constructor");
		}
		
		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerClientLoginMap", "ForceDataBaseGroup");
		}

		#region IEsEntityCollection Members

		protected override IMetadata Meta
		{
			get { return CustomerClientLoginMapMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "CustomerClientLoginMapCollection";
		}

		#endregion

		#region Convenience Methods
		
        /// <summary>
        /// Paging values go to the query, so pageSize 20 with pageNumber 3 asks for the third page
        /// of 20 rows; with no order items, no ordering is added.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber,
            params esOrderByItem[] orderByItem)
        {
			CustomerClientLoginMapQuery query = new CustomerClientLoginMapQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

            return Load(query);
        }
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber,
            string columnName, esOrderByDirection direction)
        {
			CustomerClientLoginMapQuery query = new CustomerClientLoginMapQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name skips ordering.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

            return Load(query);
        }
        public virtual int GetRecordCount()
        {
	        DateTime startTime = DateTime.UtcNow;
			
			CustomerClientLoginMapQuery query = new CustomerClientLoginMapQuery();
			// The count query uses this collection's group; with CountAll set, ExecuteScalar
			// returns the row count, which is cast to int.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;

			int count = (int)query.ExecuteScalar();
			
			DateTime stopTime = DateTime.UtcNow;
			CustomerClientLoginMap.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
        }


		#region Load By Extra Keys Methods
			
		public virtual bool LoadPageByIdUserClient(long idUserClient, int pageSize, int pageNumber,
			params esOrderByItem[] orderByItem)
		{
			CustomerClientLoginMapQuery query = new CustomerClientLoginMapQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
					
			// The IdUserClient filter is combined with the same paging and ordering as LoadPageBy.
			query.Where(query.IdUserClient == idUserClient);
			
			return Load(query);
		}
		
		public virtual int GetRecordCountByIdUserClient(long idUserClient)
		{
	        DateTime startTime = DateTime.UtcNow;
			
			CustomerClientLoginMapQuery query = new CustomerClientLoginMapQuery();
			query.es.CountAll = true;			
			// Counts the rows whose IdUserClient equals the argument.
			query.Where(query.IdUserClient == idUserClient);
			
			
			int count = (int)query.ExecuteScalar();
			
			DateTime stopTime = DateTime.UtcNow;
			CustomerClientLoginMap.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		public virtual bool LoadPageByIdUserClient(long idUserClient, int pageSize, int pageNumber,
            string columnName, esOrderByDirection direction)
        {
			CustomerClientLoginMapQuery query = new CustomerClientLoginMapQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
					
			query.Where(query.IdUserClient == idUserClient);
				
            return Load(query);
        }
		
		public virtual bool LoadByIdUserClient(long idUserClient)
		{
			// The path is chosen from the collection connection's access type, as in the entity's
			// LoadByPrimaryKey.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdUserClientDynamic(idUserClient);
			else
				return LoadByIdUserClientStoredProcedure(idUserClient);
		}

		private bool LoadByIdUserClientDynamic(long idUserClient)
		{
			CustomerClientLoginMapQuery query = new CustomerClientLoginMapQuery();
			
			query.Where(query.IdUserClient == idUserClient);
			
			return Load(query);
		}
		
		private bool LoadByIdUserClientStoredProcedure(long idUserClient)
		{
			esParameters parms = new esParameters();
			parms.Add("IdUserClient", idUserClient);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}


		#endregion
				
		#endregion
		
		#region Query Logic

		[BrowsableAttribute(false)]
		public CustomerClientLoginMapQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CustomerClientLoginMapQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(CustomerClientLoginMapQuery query)
		{
			DateTime startTime = DateTime.UtcNow;

			this.query = query;

			// Because the group is taken from the query, a group forced on the query before Load
			// carries over to the collection and its entities.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			bool success = Query.Load();

			DateTime stopTime = DateTime.UtcNow;
			// The load is logged with the number of entities now in the collection.
			CustomerClientLoginMap.LogDatabasePerformance(startTime, stopTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Only a positive group is pushed down, and each entity then renames its own
			// connection for that group.
			if (forceDatabaseGroup > 0)
			{
				foreach (CustomerClientLoginMap entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return success;
		}
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Lazily creates the query the base class uses for dynamic loading, wired up the same
			// way as Query.
			if (this.query == null)
			{
				this.query = new CustomerClientLoginMapQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
		
		protected void InitQuery(CustomerClientLoginMapQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			// The collection's connection is attached only when the query has none of its own.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

        protected override void HookupQuery(esDynamicQuery query)
        {
            // The cast throws InvalidCastException if a query of another type is passed.
            InitQuery((CustomerClientLoginMapQuery)query);
        }

		#endregion
		
		private CustomerClientLoginMapQuery query;
	}
}
