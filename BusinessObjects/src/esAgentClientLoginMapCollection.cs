using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Collection base for AgentClientLoginMap. It carries a database group that Load passes on to
	/// every loaded entity.
	/// </summary>
	[Serializable]
	abstract public class esAgentClientLoginMapCollection : esEntityCollection<AgentClientLoginMap>
	{
		internal int forceDatabaseGroup;
	
		public esAgentClientLoginMapCollection()
		{
			// forceDatabaseGroup is 0 at construction, so the default group is used.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AgentClientLoginMap", "Constructor");
		}
 		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AgentClientLoginMap", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get { return AgentClientLoginMapMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "AgentClientLoginMapCollection";
		}

		/// <summary>
		/// Loads one page of the collection.
		/// </summary>
		/// <returns>Returns true on success, false upon failure or no rows available.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// This query keeps its constructor default of the read-only connection and group 0;
			// Load then copies that 0 into the collection.
			AgentClientLoginMapQuery query = new AgentClientLoginMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With no order items the page order is left to the database.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads one page of the collection.
		/// </summary>
		/// <returns>Returns true on success, false upon failure or no rows available.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AgentClientLoginMapQuery query = new AgentClientLoginMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only string.Empty skips ordering; a null columnName is passed through to OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
				
			return this.Load(query);
		}

		/// <summary>
		/// Gets a count of all the records in the table, no filters are applied.
		/// </summary>
		/// <returns>A count of records.</returns>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			
			AgentClientLoginMapQuery query = new AgentClientLoginMapQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			// The count is cast to int, so a table larger than int.MaxValue would overflow.
			int value = (int)query.ExecuteScalar();

			DateTime finish = DateTime.UtcNow;
			// The logged SQL comes from the collection's cached Query, not from the count query
			// just executed, so it may be another statement or empty.
			AgentClientLoginMap.LogDatabasePerformance(start, finish, DataAccess.QueryTypes.RecordCount, value, Query.es.LastQuery); 
			return value;
		}
		



		/// <summary>
		/// Loads one page of the records for the given IdUserClient.
		/// </summary>
		/// <returns>Returns true on success, false upon failure or no rows available.</returns>
		public virtual bool LoadPageByIdUserClient(System.Int64 idUserClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AgentClientLoginMapQuery query = new AgentClientLoginMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			query.Where(query.IdUserClient.Equal(idUserClient));
			return this.Load(query);
		}

		/// <summary>
		/// Gets a count of the records for the given IdUserClient.
		/// </summary>
		/// <returns>A count of records.</returns>
		public virtual int GetRecordCountByIdUserClient(System.Int64 idUserClient)
		{
			DateTime start = DateTime.UtcNow;
			
			AgentClientLoginMapQuery query = new AgentClientLoginMapQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdUserClient.Equal(idUserClient));
			int value = (int)query.ExecuteScalar();

			DateTime finish = DateTime.UtcNow;
			AgentClientLoginMap.LogDatabasePerformance(start, finish, DataAccess.QueryTypes.RecordCount, value, Query.es.LastQuery); 
			return value;
		}

		/// <summary>
		/// Loads one page of the records for the given IdUserClient.
		/// </summary>
		/// <returns>Returns true on success, false upon failure or no rows available.</returns>
		public virtual bool LoadPageByIdUserClient(System.Int64 idUserClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AgentClientLoginMapQuery query = new AgentClientLoginMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			query.Where(query.IdUserClient.Equal(idUserClient));
			return this.Load(query);
		}


			/// <summary>
		/// Loads the records for the given IdUserClient.
		/// Accesses the database.
		/// </summary>
		/// <returns>Returns true on success, false upon failure or no rows available.</returns>
		public virtual bool LoadByIdUserClient(System.Int64 idUserClient)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdUserClientDynamic(idUserClient);
			else
				return this.LoadByIdUserClientStoredProcedure(idUserClient);
		}

		private bool LoadByIdUserClientDynamic(System.Int64 idUserClient)
		{
			AgentClientLoginMapQuery query = new AgentClientLoginMapQuery();
			
			query.Where(query.IdUserClient == idUserClient);
			
			return this.Load(query);
		}
		
		private bool LoadByIdUserClientStoredProcedure(System.Int64 idUserClient)
		{
			esParameters parms = new esParameters();
			parms.Add("IdUserClient",idUserClient);

			// Passes IdUserClient to the primary-key procedure, so the result depends on that
			// procedure accepting this parameter.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		

	
		#region Query Logic
		private AgentClientLoginMapQuery query;

		protected void InitQuery(AgentClientLoginMapQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
		 	 	query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new AgentClientLoginMapQuery();
				this.InitQuery(this.query);
			}
				
			return this.query;
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((AgentClientLoginMapQuery)query);
		}
		
		[BrowsableAttribute( false )]
		public AgentClientLoginMapQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new AgentClientLoginMapQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(AgentClientLoginMapQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			this.query = query;
			// Loading takes on the query's group; a query never given a group resets the
			// collection to 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			
			bool validated = Query.Load();

			DateTime finish = DateTime.UtcNow;
			AgentClientLoginMap.LogDatabasePerformance(start, finish, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery); 
			
			// Entities are routed to the forced group only when it is positive; otherwise they
			// keep the group they were constructed with.
			if(forceDatabaseGroup > 0)
			{
				foreach(AgentClientLoginMap entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return validated;
		}
		#endregion
	}
}
