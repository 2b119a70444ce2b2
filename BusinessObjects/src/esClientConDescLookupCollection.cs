/*
 * Holds a list of ClientConDescLookup entities and loads it through ClientConDescLookupQuery
 * objects: paged loads, loads filtered on status, IdClient and CustomerIdClient, and record
 * counts. Each load method shown funnels into Load(query), which caches the query and adopts its
 * database group. Load then wires the query with InitQuery, times the load for
 * LogDatabasePerformance and pushes a nonzero group onto every loaded entity. The framework hooks
 * HookupQuery and GetDynamicQuery share one cached query field with the Query property.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esClientConDescLookupCollection : EntitySpaces.Core.esEntityCollection<BusinessObjects.ClientConDescLookup>
	{
		#region Convenience Methods

		/// <summary>
		/// forceDatabaseGroup is still 0 here, so the collection starts on the SQL1 name for group
		/// 0.
		/// </summary>
		public esClientConDescLookupCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientConDescLookup", "Constructor");
		}

		/// <summary>
		/// Updates the collection's connection name, but Load overwrites the stored group with the
		/// group of the query it is given.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientConDescLookup", "ForceDataBaseGroup");
		}

		internal int forceDatabaseGroup = 0;
	
		#endregion	
		
		#region Query Logic		
		protected override IMetadata Meta
		{
			get
			{
				return BusinessObjects.ClientConDescLookupMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Loaded rows are delivered through OnQueryLoaded; the collection's connection is lent
		/// only when the query has none.
		/// </summary>
		protected void InitQuery(ClientConDescLookupQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		#region Dynamic Query Builder Setup
		
		/// <summary>
		/// The cast throws InvalidCastException for any other query type.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((ClientConDescLookupQuery)query);
		}
		
		#endregion
        
		/// <summary>
		/// Copies page size and number onto a new query and adds ordering only when items are
		/// passed. The new query carries group 0, which Load then copies to the collection.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
			ClientConDescLookupQuery query = new ClientConDescLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
        }

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
        {
 			ClientConDescLookupQuery query = new ClientConDescLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
        }

		/// <summary>
		/// Gets the total number of records in the datasource that
		/// match the query.  Override to provide your own row count query 
		/// if this one does not work.
		/// </summary>
		/// <remarks>
		/// <code>
		/// SELECT 
		///     COUNT(*)
		/// FROM 
		/// 	ClientConDescLookup 
		/// </code>
		/// </remarks>
		/// <returns>Returns the number of records affected by the query.</returns>
        public virtual int GetRecordCount()
        {		
			DateTime start = DateTime.UtcNow;
			
			// Counts on a separate query built with the collection's group and CountAll set;
			// ExecuteScalar's result is cast to int.
			ClientConDescLookupQuery query = new ClientConDescLookupQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			
            DateTime stop = DateTime.UtcNow;
            ClientConDescLookup.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
        }
		
		/// <summary>
		/// Same paging as LoadPageBy plus equality conditions on the status, IdClient and
		/// CustomerIdClient columns. The parameters are non-nullable, so rows where those columns
		/// are NULL never match.
		/// </summary>
		public virtual bool LoadPageByClientConDescLookupStatusIdClientCustomerIdClient(System.Int32 clientConDescLookupStatus, System.Int64 idClient, System.Int64 customerIdClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ClientConDescLookupQuery query = new ClientConDescLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.ClientConDescLookupStatus == clientConDescLookupStatus, query.IdClient == idClient, query.CustomerIdClient == customerIdClient);
			return this.Load(query);
		}
		
		public virtual int GetRecordCountByClientConDescLookupStatusIdClientCustomerIdClient(System.Int32 clientConDescLookupStatus, System.Int64 idClient, System.Int64 customerIdClient)
		{
			// Counts with the same three conditions as the filtered loads; unlike GetRecordCount,
			// this query is built without a forced group.
			DateTime start = DateTime.UtcNow;
			
			ClientConDescLookupQuery query = new ClientConDescLookupQuery();
			query.es.CountAll = true;
			query.Where(query.ClientConDescLookupStatus == clientConDescLookupStatus, query.IdClient == idClient, query.CustomerIdClient == customerIdClient);
			int count = (int)query.ExecuteScalar();
			
            DateTime stop = DateTime.UtcNow;
            ClientConDescLookup.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            
            return count;
		}

		public virtual bool LoadPageByClientConDescLookupStatusIdClientCustomerIdClient(System.Int32 clientConDescLookupStatus, System.Int64 idClient, System.Int64 customerIdClient, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction) 
		{
			ClientConDescLookupQuery query = new ClientConDescLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ClientConDescLookupStatus == clientConDescLookupStatus, query.IdClient == idClient, query.CustomerIdClient == customerIdClient);
			return this.Load(query);
        }

		public virtual bool LoadByClientConDescLookupStatusIdClientCustomerIdClient(System.Int32 clientConDescLookupStatus, System.Int64 idClient, System.Int64 customerIdClient)
		{
			// Dispatches on the connection's access type, as LoadByPrimaryKey does on the entity.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByClientConDescLookupStatusIdClientCustomerIdClientDynamic(clientConDescLookupStatus, idClient, customerIdClient);
			else
				return LoadByClientConDescLookupStatusIdClientCustomerIdClientStoredProcedure(clientConDescLookupStatus, idClient, customerIdClient);
		}
		
		private bool LoadByClientConDescLookupStatusIdClientCustomerIdClientDynamic(System.Int32 clientConDescLookupStatus, System.Int64 idClient, System.Int64 customerIdClient)
		{
			ClientConDescLookupQuery query = new ClientConDescLookupQuery();
			query.Where(query.ClientConDescLookupStatus == clientConDescLookupStatus, query.IdClient == idClient, query.CustomerIdClient == customerIdClient);
			return this.Load(query);
		}

		/// <summary>
		/// Passes the three values as named parameters to the procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByClientConDescLookupStatusIdClientCustomerIdClientStoredProcedure(System.Int32 clientConDescLookupStatus, System.Int64 idClient, System.Int64 customerIdClient)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("ClientConDescLookupStatus",clientConDescLookupStatus);
			parms.Add("IdClient",idClient);
			parms.Add("CustomerIdClient",customerIdClient);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Created on first access; unlike the entity's Query, it does not copy the collection's
		/// connection name before InitQuery.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ClientConDescLookupQuery Query 
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ClientConDescLookupQuery();
					this.InitQuery(this.query);
				}
	
				return this.query;
			}
		}
		
		/// <summary>
		/// Order matters: the query's group is adopted before InitQuery, and entities receive the
		/// group only after the load, when they exist. The logged count is this.Count after
		/// loading; with group 0 the entities keep the names their constructors chose.
		/// </summary>
		public bool Load(ClientConDescLookupQuery query)
		{
            DateTime start = DateTime.UtcNow;
            
			this.query = query;
            this.forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool success = Query.Load();

            DateTime stop = DateTime.UtcNow;
            BusinessObjects.ClientConDescLookup.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			if (this.forceDatabaseGroup > 0)
			{
				foreach(BusinessObjects.ClientConDescLookup entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return success;
		}
		
		/// <summary>
		/// Framework hook sharing the query field with Query and Load, so it returns whichever
		/// query was set last.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ClientConDescLookupQuery();
				
				InitQuery(query);
			}
			
			return this.query;
		}

		ClientConDescLookupQuery query = null;
		#endregion
				
		#region Esoteric

		/// <summary>
		/// Fixed name reported to the framework for this collection.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "ClientConDescLookupCollection";
		}

		#endregion
	}
}
