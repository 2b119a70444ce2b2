using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esCustomerClientMapCollection : esEntityCollection<CustomerClientMap>
	{
		public esCustomerClientMapCollection()
		{
			// As with the entity, the connection is resolved with group 0 at construction and must
			// be re-resolved by ForceDataBaseGroup to switch groups.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerClientMap", "Constructor");
		}

		/// <summary>
		/// Used internally by the collection and should not be called by your code.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerClientMap", "ForceDataBaseGroup");
		}
		#region Private Methods

		/// <summary>
		/// Used internally by the entity object for maintaining state. Should not be modified or used for any other purpose.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return CustomerClientMapMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{ 
		    return "CustomerClientMapCollection";
		}

		#endregion
		
		#region LoadPageByXX methods


		/// <summary>
		/// Loads a page of entities from the database using
		/// the provided sort and filter parameters.
		///
		/// It allows for the passing of an esOrderByItem array to be
		/// conditionally added to the generated query
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			CustomerClientMapQuery query = new CustomerClientMapQuery();
			// PageNumber and PageSize are passed to EntitySpaces unchanged; no range check is made
			// here.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Passing no order items leaves the page unsorted.
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			return this.Load(query);
		}

		/// <summary>
		/// Loads a page of entities from the database using 
		/// the provided sort and filter parameters.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerClientMapQuery query = new CustomerClientMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only an empty string skips ordering; a null columnName is not equal to string.Empty
			// and reaches OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			return this.Load(query);			
		}

	
	
		/// <summary>
		/// Gets the total number of entites that could
		/// be loaded using the provided filter parameters.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCount()
		{
			DateTime timeStart = DateTime.UtcNow;
			
			CustomerClientMapQuery query = new CustomerClientMapQuery();
			// This count honours the forced database group, as do the filtered counts below.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast assumes the scalar is a boxed int; a null or long result throws here.
			int count = (int)query.ExecuteScalar();
			
			DateTime timeEnd = System.DateTime.UtcNow;
			// LastQuery is read from the collection's cached Query, which may not be the count
			// query just run.
			CustomerClientMap.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Loads a page of entities from the database using 
		/// the provided sort and filter parameters.  This method
		/// is identical to the other LoadPageBy XX methods, with the
		/// exception that it allows for column name validation against
		/// the Metadata columns collection.  
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByIdClientStatus(System.Int64 idClient, System.Int32 status, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			CustomerClientMapQuery query = new CustomerClientMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		    
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			// Both filters are combined with AND, so only rows matching the client and the status
			// are returned.
			query.Where(query.IdClient == idClient, query.Status == status);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Gets the total number of entites that could
		/// be loaded using the provided filter parameters.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByIdClientStatus(System.Int64 idClient, System.Int32 status)
		{
			DateTime timeStart = DateTime.UtcNow;
			
			CustomerClientMapQuery query = new CustomerClientMapQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.Status == status);
			int count = (int)query.ExecuteScalar();
			
			DateTime timeEnd = System.DateTime.UtcNow;
			CustomerClientMap.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Loads a page of entities from the database using 
		/// the provided sort and filter parameters. 
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByIdClientStatus(System.Int64 idClient, System.Int32 status, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerClientMapQuery query = new CustomerClientMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			query.Where(query.IdClient == idClient, query.Status == status);
			
			return this.Load(query);			
		}
		/// <summary>
		/// Loads a CustomerClientMapCollection by any of it's indexes.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByIdClientStatus(System.Int64 idClient, System.Int32 status)
		{
	if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdClientStatusDynamic(idClient, status);
			else
				return LoadByIdClientStatusStoredProcedure(idClient, status);
		}

		/// <summary>
		/// Loads a CustomerClientMapCollection by any of it's indexes.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByIdClientStatusDynamic(System.Int64 idClient, System.Int32 status)
		{
			CustomerClientMapQuery query = new CustomerClientMapQuery();
			query.Where(query.IdClient == idClient, query.Status == status);

			return Load(query);
		}
		
		/// <summary>
		/// Loads a CustomerClientMapCollection by any of it's indexes.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByIdClientStatusStoredProcedure(System.Int64 idClient, System.Int32 status)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientStatusDynamic(idClient, status);
		}
		
		

		/// <summary>
		/// Loads a page of entities from the database using 
		/// the provided sort and filter parameters.  This method
		/// is identical to the other LoadPageBy XX methods, with the
		/// exception that it allows for column name validation against
		/// the Metadata columns collection.  
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByCustomerIdClientIdClientStatus(System.Int64 customerIdClient, System.Int64 idClient, System.Int32 status, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			CustomerClientMapQuery query = new CustomerClientMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		    
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			query.Where(query.CustomerIdClient == customerIdClient, query.IdClient == idClient, query.Status == status);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Gets the total number of entites that could
		/// be loaded using the provided filter parameters.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByCustomerIdClientIdClientStatus(System.Int64 customerIdClient, System.Int64 idClient, System.Int32 status)
		{
			DateTime timeStart = DateTime.UtcNow;
			
			CustomerClientMapQuery query = new CustomerClientMapQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.CustomerIdClient == customerIdClient, query.IdClient == idClient, query.Status == status);
			int count = (int)query.ExecuteScalar();
			
			DateTime timeEnd = System.DateTime.UtcNow;
			CustomerClientMap.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Loads a page of entities from the database using 
		/// the provided sort and filter parameters. 
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByCustomerIdClientIdClientStatus(System.Int64 customerIdClient, System.Int64 idClient, System.Int32 status, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerClientMapQuery query = new CustomerClientMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			query.Where(query.CustomerIdClient == customerIdClient, query.IdClient == idClient, query.Status == status);
			
			return this.Load(query);			
		}
		/// <summary>
		/// Loads a CustomerClientMapCollection by any of it's indexes.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByCustomerIdClientIdClientStatus(System.Int64 customerIdClient, System.Int64 idClient, System.Int32 status)
		{
	if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByCustomerIdClientIdClientStatusDynamic(customerIdClient, idClient, status);
			else
				return LoadByCustomerIdClientIdClientStatusStoredProcedure(customerIdClient, idClient, status);
		}

		/// <summary>
		/// Loads a CustomerClientMapCollection by any of it's indexes.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByCustomerIdClientIdClientStatusDynamic(System.Int64 customerIdClient, System.Int64 idClient, System.Int32 status)
		{
			CustomerClientMapQuery query = new CustomerClientMapQuery();
			query.Where(query.CustomerIdClient == customerIdClient, query.IdClient == idClient, query.Status == status);

			return Load(query);
		}
		
		/// <summary>
		/// Loads a CustomerClientMapCollection by any of it's indexes.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByCustomerIdClientIdClientStatusStoredProcedure(System.Int64 customerIdClient, System.Int64 idClient, System.Int32 status)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByCustomerIdClientIdClientStatusDynamic(customerIdClient, idClient, status);
		}
		

		#endregion
		
		#region Query Logic
		protected void InitQuery(CustomerClientMapQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
		
			
		/// <summary>
		/// Used internally by the entity object's architecture. 
		/// </summary>
		/// <remarks>
		/// DON'T USE!!
		/// </remarks>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new CustomerClientMapQuery();
				this.InitQuery(query);
			}
				
			return this.query; 
		}

		
		/// <summary>
		/// Used internally by the entity object's architecture. 
		/// </summary>
		/// <remarks>
		///	DON'T USE!!
		/// </remarks>

		protected override void HookupQuery(esDynamicQuery query)
		{		
			// Queries attached by the framework are wired to this collection's load callback and
			// connection, as in Load.
			this.InitQuery((CustomerClientMapQuery)query);
		}
		
		/// <summary>
		/// Used internally by the entity object for maintaining state. Should not be modified or used for any other purpose.
		/// </summary>
		private CustomerClientMapQuery query;
		
		/// <summary>
		/// Override of Query Property to set the query connection string
		/// </summary>
		/// 
		[System.ComponentModel.BrowsableAttribute( false )]
		public CustomerClientMapQuery Query 
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CustomerClientMapQuery();
					InitQuery(query);
				}
			
				return this.query; 
			}
		}

		public bool Load(CustomerClientMapQuery query)
		{
			DateTime timeStart = DateTime.UtcNow;
			
			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(query);
			bool success = this.Query.Load();
			
			DateTime timeEnd = System.DateTime.UtcNow;
			// The logged count is the number of rows now in the collection after the load.
			CustomerClientMap.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Each loaded entity is moved to the same group so later saves or key loads on it go
			// to the database it came from; with group 0 entities keep the connection resolved at
			// construction.
			if (forceDatabaseGroup > 0)
			{
							foreach (CustomerClientMap entity in this)
							{
								entity.ForceDataBaseGroup(forceDatabaseGroup);
							}
						}			
			return success;
		}	
	
	}
}
