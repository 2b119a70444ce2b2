using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;

using EntitySpaces.DynamicQuery;
using DataAccess;
using EntitySpaces.Core;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSavedQueriesCollection : esEntityCollection<SavedQueries>
	{
		/// <summary>
		/// Zero means no forced group. Load copies the group from each executed query and passes it
		/// on to the loaded entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esSavedQueriesCollection()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SavedQueries", "Constructor");
		}
		
		public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
		{			
			this.forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SavedQueries", "ForceDataBaseGroup");
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return SavedQueriesMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "SavedQueriesCollection";
		}

		#region Dynamic Load

		/// <summary>
		/// LoadPageBy- Loads the query by enumerating
		///	only a certain number of records.
		/// </summary>
		/// /// <param name="pageSize">Set the page size.</param>
		/// <param name="pageNumber">The page number to get.</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			SavedQueriesQuery query = new SavedQueriesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Without order items, paging relies on whatever ordering the query provides by
			// default.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return Load(query);
		}

		/// <summary>
		/// LoadPageBy- Loads the query by enumerating
		///	only a certain number of records.
		/// </summary>
		/// /// <param name="pageSize">Set the page size.</param>
		/// <param name="pageNumber">The page number to get.</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			SavedQueriesQuery query = new SavedQueriesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty string skips ordering. A null column name is still passed to OrderBy.
			if (columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			return Load(query);
		}

		/// <summary>
		/// Gets the total number of records.
		/// </summary>
		/// <returns>The number of records from an unqualified query.</returns>
		public virtual int GetRecordCount()
		{
			// Lets track performance	
			DateTime before = DateTime.UtcNow;
      // ** BEGIN TEST PERFORMANCE
      

			SavedQueriesQuery query = new SavedQueriesQuery();
			// The count honours the forced group.
			query.ForceDataBaseGroup(forceDatabaseGroup);			
			query.es.CountAll = true;
			// The cast assumes the scalar comes back as an int. A database returning a bigint
			// count would make this cast throw.
			int rowCount = (int) query.ExecuteScalar();
			
			// test performance
			DateTime after = DateTime.UtcNow;
			SavedQueries.LogDatabasePerformance(before, after, 
			DataAccess.QueryTypes.RecordCount, rowCount, this.Query.es.LastQuery);

			return rowCount;
		}		
		#endregion

		#region Dynamic

		/// <summary>
		/// LoadPageByIdClientSavedQueryNameSavedQueryType- Loads the query by enumerating
		///	only a certain number of records.
		/// </summary>
		/// /// <param name="pageSize">Set the page size.</param>
		/// <param name="pageNumber">The page number to get.</param>
		public virtual bool LoadPageByIdClientSavedQueryNameSavedQueryType(System.Int64 idClient, System.String savedQueryName, System.Int32 savedQueryType, int pageSize, int pageNumber,  params esOrderByItem[] orderByItem)
		{
			SavedQueriesQuery query = new SavedQueriesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// All three conditions are ANDed together. A null savedQueryName matches rows whose
			// name equals null, as the query builder translates it.
			query.Where(query.IdClient == idClient, query.SavedQueryName == savedQueryName, query.SavedQueryType == savedQueryType);
			return Load(query);
		}

		/// <summary>
		/// GetRecordCountByIdClientSavedQueryNameSavedQueryType- Gets the number of records
		///	matching the client, name and type.
		/// </summary>
		public virtual int GetRecordCountByIdClientSavedQueryNameSavedQueryType(System.Int64 idClient, System.String savedQueryName, System.Int32 savedQueryType)
		{
			// Lets track performance	
			DateTime before = DateTime.UtcNow;
      // ** BEGIN TEST PERFORMANCE
      

			SavedQueriesQuery query = new SavedQueriesQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.SavedQueryName == savedQueryName, query.SavedQueryType == savedQueryType);
			int rowCount = (int) query.ExecuteScalar();
			
			// test performance
			DateTime after = DateTime.UtcNow;
			SavedQueries.LogDatabasePerformance(before, after, 
			DataAccess.QueryTypes.RecordCount, rowCount, this.Query.es.LastQuery);
			return rowCount;
		}

		/// <summary>
		/// LoadPageByIdClientSavedQueryNameSavedQueryType- Loads the query by enumerating
		///	only a certain number of records.
		/// </summary>
		/// /// <param name="pageSize">Set the page size.</param>
		/// <param name="pageNumber">The page number to get.</param>
		public virtual bool LoadPageByIdClientSavedQueryNameSavedQueryType(System.Int64 idClient, System.String savedQueryName, System.Int32 savedQueryType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			SavedQueriesQuery query = new SavedQueriesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdClient == idClient, query.SavedQueryName == savedQueryName, query.SavedQueryType == savedQueryType);
			return Load(query);
		}

		/// <summary>
		/// Loads the collection based on the unique index. If the index is unique, 
		/// it will load only one entity.
		/// </summary>
		public virtual bool LoadByIdClientSavedQueryNameSavedQueryType(System.Int64 idClient, System.String savedQueryName, System.Int32 savedQueryType)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientSavedQueryNameSavedQueryTypeDynamic(idClient, savedQueryName, savedQueryType);
			else
				return LoadByIdClientSavedQueryNameSavedQueryTypeStoredProcedure(idClient, savedQueryName, savedQueryType);
		}

		private bool LoadByIdClientSavedQueryNameSavedQueryTypeDynamic(System.Int64 idClient, System.String savedQueryName, System.Int32 savedQueryType)
		{
			SavedQueriesQuery query = new SavedQueriesQuery();
			query.Where(query.IdClient == idClient, query.SavedQueryName == savedQueryName, query.SavedQueryType == savedQueryType);
			return Load(query);
		}

		private bool LoadByIdClientSavedQueryNameSavedQueryTypeStoredProcedure(System.Int64 idClient, System.String savedQueryName, System.Int32 savedQueryType)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("SavedQueryName", savedQueryName);
			parms.Add("SavedQueryType", savedQueryType);
			// This passes spLoadByPrimaryKey with client, name and type parameters. The procedure
			// must accept these names.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		#region Dynamic

		/// <summary>
		/// LoadPageByIdUserSavedQueryNameSavedQueryType- Loads the query by enumerating
		///	only a certain number of records.
		/// </summary>
		/// /// <param name="pageSize">Set the page size.</param>
		/// <param name="pageNumber">The page number to get.</param>
		public virtual bool LoadPageByIdUserSavedQueryNameSavedQueryType(System.Int64 idUser, System.String savedQueryName, System.Int32 savedQueryType, int pageSize, int pageNumber,  params esOrderByItem[] orderByItem)
		{
			SavedQueriesQuery query = new SavedQueriesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdUser == idUser, query.SavedQueryName == savedQueryName, query.SavedQueryType == savedQueryType);
			return Load(query);
		}

		/// <summary>
		/// GetRecordCountByIdUserSavedQueryNameSavedQueryType- Gets the number of records
		///	matching the user, name and type.
		/// </summary>
		public virtual int GetRecordCountByIdUserSavedQueryNameSavedQueryType(System.Int64 idUser, System.String savedQueryName, System.Int32 savedQueryType)
		{
			// Lets track performance	
			DateTime before = DateTime.UtcNow;
      // ** BEGIN TEST PERFORMANCE
      

			SavedQueriesQuery query = new SavedQueriesQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdUser == idUser, query.SavedQueryName == savedQueryName, query.SavedQueryType == savedQueryType);
			int rowCount = (int) query.ExecuteScalar();
			
			// test performance
			DateTime after = DateTime.UtcNow;
			SavedQueries.LogDatabasePerformance(before, after, 
			DataAccess.QueryTypes.RecordCount, rowCount, this.Query.es.LastQuery);
			return rowCount;
		}

		/// <summary>
		/// LoadPageByIdUserSavedQueryNameSavedQueryType- Loads the query by enumerating
		///	only a certain number of records.
		/// </summary>
		/// /// <param name="pageSize">Set the page size.</param>
		/// <param name="pageNumber">The page number to get.</param>
		public virtual bool LoadPageByIdUserSavedQueryNameSavedQueryType(System.Int64 idUser, System.String savedQueryName, System.Int32 savedQueryType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			SavedQueriesQuery query = new SavedQueriesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdUser == idUser, query.SavedQueryName == savedQueryName, query.SavedQueryType == savedQueryType);
			return Load(query);
		}

		/// <summary>
		/// Loads the collection based on the unique index. If the index is unique, 
		/// it will load only one entity.
		/// </summary>
		public virtual bool LoadByIdUserSavedQueryNameSavedQueryType(System.Int64 idUser, System.String savedQueryName, System.Int32 savedQueryType)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdUserSavedQueryNameSavedQueryTypeDynamic(idUser, savedQueryName, savedQueryType);
			else
				return LoadByIdUserSavedQueryNameSavedQueryTypeStoredProcedure(idUser, savedQueryName, savedQueryType);
		}

		private bool LoadByIdUserSavedQueryNameSavedQueryTypeDynamic(System.Int64 idUser, System.String savedQueryName, System.Int32 savedQueryType)
		{
			SavedQueriesQuery query = new SavedQueriesQuery();
			query.Where(query.IdUser == idUser, query.SavedQueryName == savedQueryName, query.SavedQueryType == savedQueryType);
			return Load(query);
		}

		private bool LoadByIdUserSavedQueryNameSavedQueryTypeStoredProcedure(System.Int64 idUser, System.String savedQueryName, System.Int32 savedQueryType)
		{
			esParameters parms = new esParameters();
			parms.Add("IdUser", idUser);
			parms.Add("SavedQueryName", savedQueryName);
			parms.Add("SavedQueryType", savedQueryType);
			// This passes spLoadByPrimaryKey with user, name and type parameters. The procedure
			// must accept these names.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
				
		#region Query Logic
		  SavedQueriesQuery query;
		  [System.ComponentModel.Browsable(false)]
		  public SavedQueriesQuery Query
		  {
			  get 
				{
				  if (query == null)
					{
					  query = new SavedQueriesQuery();
						InitQuery(query);
					}
					return query;
				}
			  }
	    public bool Load(SavedQueriesQuery query)
	    {
				// Lets log the performance of the query
				DateTime before = DateTime.UtcNow;
        // ** BEGIN TEST PERFORMANCE
        
			  this.query = query;
			  // A query with no forced group first takes the group set earlier on the collection;
			  // the collection then takes the query's group.
			  if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
			    this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			  this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			  InitQuery(this.query);

        // execute the query
			  bool success = this.Query.Load();
			  
        // test and log performance before returning results of the query
				DateTime after = DateTime.UtcNow;
				
				// The log records the number of entities loaded, taken after the load has
				// completed.
				SavedQueries.LogDatabasePerformance(before, after, 
				  DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			  // Each loaded entity is pinned to the forced group, so that later saves and reloads
			  // on it hit the same database. With zero, the entities keep their constructor
			  // connection.
			  if (this.forceDatabaseGroup > 0)
			  {
			    foreach(SavedQueries e in this)
            {
            e.ForceDataBaseGroup(this.forceDatabaseGroup);
              }
			  }
			  
	      return success;
	    }

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// The query is created lazily so that the framework's default loads share the query
			// and connection set up for this collection.
			if (this.query == null)
			{
				this.query = new SavedQueriesQuery();
				InitQuery(query);
			}
			return this.query;
		}

		

		protected void InitQuery(SavedQueriesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
		
			if(!query.es2.HasConnection)
			{			
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		#endregion
		
		#region esDefault
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast assumes the framework only passes SavedQueriesQuery instances here. Any
			// other query type throws InvalidCastException.
			InitQuery((SavedQueriesQuery) query);
		}
		#endregion
	}
}
