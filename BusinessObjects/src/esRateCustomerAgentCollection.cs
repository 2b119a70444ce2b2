/*
 * Typed collection of RateCustomerAgent rows that builds RateCustomerAgentQuery objects for
 * paging, counting and filtering on the CustomerAgentIdClient and IdClient pair. Every dynamic
 * load goes through Load(RateCustomerAgentQuery), which caches the query, takes over its database
 * group, runs it, logs timing and, when a group is forced, passes that group to each loaded
 * entity. The framework reaches the same cached query through GetDynamicQuery and HookupQuery, and
 * InitQuery wires each query to this collection's load callback and connection.
 */
using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateCustomerAgentCollection : esEntityCollection<RateCustomerAgent>
	{
		public esRateCustomerAgentCollection()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateCustomerAgent", "Constructor");	
		}
	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateCustomerAgent", "ForceDataBaseGroup");
		}		
				

		#region Meta Properties
		
		protected override IMetadata Meta 
		{
			get { return RateCustomerAgentMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "RateCustomerAgentCollection";
		}

		#endregion
		
		#region Dynamic Query Methods

		/// <summary>
		/// New queries here keep the read-only default connection name and group 0; because Load
		/// copies the query's group into this collection, these loads reset a group set earlier
		/// with ForceDataBaseGroup back to 0. Page size and number go to the query unchecked.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateCustomerAgentQuery query = new RateCustomerAgentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return Load(query);
		}

        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
			RateCustomerAgentQuery query = new RateCustomerAgentQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
            return Load(query);
        }

		/// <summary>
		/// The count query is forced to this collection's group and so runs on the read-write
		/// connection name; the scalar result is cast to int.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			RateCustomerAgentQuery query = new RateCustomerAgentQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int) query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;
			RateCustomerAgent.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		public virtual bool LoadPageByCustomerAgentIdClientIdClient(System.Int64 customerAgentIdClient, System.Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateCustomerAgentQuery query = new RateCustomerAgentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			// Multiple Where arguments are combined with AND, so both columns must equal the given
			// values, and a row with either column null does not match.
			query.Where(query.CustomerAgentIdClient.Equal(customerAgentIdClient), query.IdClient.Equal(idClient));


			return Load(query);
		}
		
		/// <summary>
		/// Unlike GetRecordCount, this count query is not forced to a group and stays on the
		/// read-only default connection name.
		/// </summary>
		public virtual int GetRecordCountByCustomerAgentIdClientIdClient(System.Int64 customerAgentIdClient, System.Int64 idClient)
		{
			DateTime start = DateTime.UtcNow;
			RateCustomerAgentQuery query = new RateCustomerAgentQuery();
			query.es.CountAll = true;
			query.Where(query.CustomerAgentIdClient.Equal(customerAgentIdClient), query.IdClient.Equal(idClient));


			int count = (int) query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;
			RateCustomerAgent.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		
        public virtual bool LoadPageByCustomerAgentIdClientIdClient(System.Int64 customerAgentIdClient, System.Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
			RateCustomerAgentQuery query = new RateCustomerAgentQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.CustomerAgentIdClient.Equal(customerAgentIdClient), query.IdClient.Equal(idClient));

	

            return Load(query);
        }

		public virtual bool LoadByCustomerAgentIdClientIdClient(System.Int64 customerAgentIdClient, System.Int64 idClient)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByCustomerAgentIdClientIdClientDynamic(customerAgentIdClient, idClient);
			else
				return LoadByCustomerAgentIdClientIdClientStoredProcedure(customerAgentIdClient, idClient);
		}
		
		#region Dynamic
		private bool LoadByCustomerAgentIdClientIdClientDynamic(System.Int64 customerAgentIdClient, System.Int64 idClient)
		{
			RateCustomerAgentQuery query = new RateCustomerAgentQuery();
			query.Where(query.CustomerAgentIdClient == customerAgentIdClient, query.IdClient == idClient);

			return Load(query);
		}
		#endregion 
		
		#region StoredProcedure
		/// <summary>
		/// Both values go as named parameters to the procedure named by es.spLoadByPrimaryKey, so
		/// those names must match that procedure's parameters.
		/// </summary>
		private bool LoadByCustomerAgentIdClientIdClientStoredProcedure(System.Int64 customerAgentIdClient, System.Int64 idClient)
		{
			esParameters parms = new esParameters();
			parms.Add("CustomerAgentIdClient",customerAgentIdClient);
			parms.Add("IdClient",idClient);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
			
		}
		#endregion 
		
		#endregion
		
		#region Dynamic Query Methods		
		[ BrowsableAttribute(false) ]
		public RateCustomerAgentQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new RateCustomerAgentQuery();
					InitQuery(query);
				}
			    return query;
			}
		}
		

		/// <summary>
		/// Order matters: the group is copied before InitQuery, and it is passed to entities only
		/// after the load has filled the collection. Example: a query forced to group 2 makes each
		/// entity call ForceDataBaseGroup(2) and recompute its connection name, while with group 0
		/// entities keep the name their constructor chose. The logged row count is Count after
		/// loading.
		/// </summary>
		public bool Load(RateCustomerAgentQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			forceDatabaseGroup = query.forceDatabaseGroup;
			InitQuery(this.query);
			
			bool result = Query.Load();	
			DateTime end = DateTime.UtcNow;
			RateCustomerAgent.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, Query.es.LastQuery);

			if (forceDatabaseGroup > 0)
			{
				foreach (RateCustomerAgent entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return result;
		}
		

		/// <summary>
		/// Framework hook that shares the lazily created query with the Query property.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new RateCustomerAgentQuery();
				InitQuery(query);
			}
			return query;
		}
		
		protected void InitQuery(RateCustomerAgentQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if a query of another type is passed in.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			InitQuery((RateCustomerAgentQuery)query);
		}
		#endregion		
	
		internal int forceDatabaseGroup;
		
		private RateCustomerAgentQuery query;	
	}
}
