/*
 * Loads pages, full sets or counts of UserClient rows into an EntitySpaces entity collection,
 * choosing the SQL connection by an optional database group. Each LoadPageBy or LoadBy method
 * builds a fresh UserClientQuery with paging, ordering and equality filters, then hands it to
 * Load. Load adopts that query as the collection's own, wires it to the collection and runs it.
 * Load also times the call for performance logging and passes any forced group on to every loaded
 * entity. The GetRecordCount methods run a separate scalar count query and return the number
 * without filling the collection.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.Common;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the UserClient collection; the forced database group and the current query
	/// are per-instance state that Load and the count methods read.
	/// </summary>
	[Serializable]
	abstract public class esUserClientCollection : esEntityCollection<UserClient>
	{
		#region Convenience Methods
		
		/// <summary>
		/// Database group passed to SessionData to pick a connection name; the count methods treat
		/// zero or less as not forced, and Load overwrites it with the group carried by the query
		/// it runs.
		/// </summary>
		internal int forceDatabaseGroup;
		
		/// <summary>
		/// Current query, created lazily by Query or GetDynamicQuery and replaced by each call to
		/// Load.
		/// </summary>
		private UserClientQuery query;
		
		/// <summary>
		/// forceDatabaseGroup has no initializer, so it is still zero when the connection name is
		/// first resolved here.
		/// </summary>
		public esUserClientCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "UserClient", "Constructor");
		}
		
		/// <summary>
		/// Stores the group, then resolves the connection name again, so only queries run after
		/// this call use the new connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "UserClient", "ForceDataBaseGroup");
		}
		
		#region LoadAll
		
		#region LoadPageBy (with DynamicQuery)
		
		/// <summary>
		/// Pages through all rows with no filter; pageSize and pageNumber go to the query
		/// unchanged.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			UserClientQuery query = new UserClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// The params array is empty when the caller gives no order items, so no ORDER BY is
			// added; an explicit null array throws here.
			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}
		
		/// <summary>
		/// Same paging as the overload above, but with ordering by a single column name.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			UserClientQuery query = new UserClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only the empty string skips ordering; a null columnName still reaches OrderBy.
			if(columnName != String.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}
		#endregion
		
		/// <summary>
		/// Counts every row without loading it. The query gets the collection's group even when
		/// that group is zero, which the filtered counts below skip.
		/// </summary>
		public virtual Int32 GetRecordCount() 
		{	
			DateTime dtDbStart = DateTime.UtcNow;
			UserClientQuery query = new UserClientQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			// CountAll turns the query into a row count, so ExecuteScalar returns one value.
			query.es.CountAll = true;
			
			// The unboxing cast needs the scalar to be a boxed Int32; any other type throws
			// InvalidCastException.
			Int32 count = (Int32)query.ExecuteScalar();
			DateTime dtDbStop = DateTime.UtcNow;
			// Logged as a RecordCount entry with the elapsed UTC time and the count found.
			UserClient.LogDatabasePerformance(dtDbStart, dtDbStop, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			
			return count;
		}
		
		#region LoadPageByIdClient
		
		/// <summary>
		/// One page of the rows whose IdClient equals idClient, with optional order items.
		/// </summary>
		public virtual bool LoadPageByIdClient(System.Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			UserClientQuery query = new UserClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}			
			
			// The filter is added after ordering; it is an equality test on IdClient only.
			query.Where(query.IdClient.Equal(idClient));
			
			return this.Load(query);
		}
				
		/// <summary>
		/// Counts the rows with this IdClient.
		/// </summary>
		public virtual Int32 GetRecordCountByIdClient(System.Int64 idClient) 
		{	
			DateTime dtDbStart = DateTime.UtcNow;
			UserClientQuery query = new UserClientQuery();
			// The group is applied only when positive, so a zero group leaves the query's default
			// connection in place.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient));
			
			Int32 count = (Int32)query.ExecuteScalar();
			DateTime dtDbStop = DateTime.UtcNow;
			UserClient.LogDatabasePerformance(dtDbStart, dtDbStop, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Same IdClient page as above, ordered by one named column.
		/// </summary>
		public virtual bool LoadPageByIdClient(System.Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			UserClientQuery query = new UserClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient));
			
			return this.Load(query);
		}
		#endregion
		
		#region LoadByIdClient			
		
		/// <summary>
		/// Loads every row with this IdClient. The connection's SqlAccessType picks the path:
		/// DynamicSQL builds a query, and any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByIdClient(System.Int64 idClient)
		{
			if(base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientDynamic(idClient);
			else
				return this.LoadByIdClientStoredProcedure(idClient);
		}
		
		private bool LoadByIdClientDynamic(System.Int64 idClient)
		{
			UserClientQuery query = new UserClientQuery();
			query.Where(query.IdClient == idClient);
			return this.Load(query);
		}
		
		/// <summary>
		/// Calls the stored procedure named by es.spLoadByPrimaryKey; the parameter name IdClient
		/// must match the procedure's own.
		/// </summary>
		private bool LoadByIdClientStoredProcedure(System.Int64 idClient)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region LoadPageByIdClientUserBasedHeadportIdZone
		
		/// <summary>
		/// One page filtered on both IdClient and UserBasedHeadportIdZone.
		/// </summary>
		public virtual bool LoadPageByIdClientUserBasedHeadportIdZone(System.Int64 idClient, System.Int64 userBasedHeadportIdZone, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			UserClientQuery query = new UserClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}			
			
			// Both conditions are passed in one Where call, so a row must match both values.
			query.Where(query.IdClient.Equal(idClient), 
				query.UserBasedHeadportIdZone.Equal(userBasedHeadportIdZone));
			
			return this.Load(query);
		}
				
		/// <summary>
		/// Counts the rows matching both IdClient and UserBasedHeadportIdZone; a positive group is
		/// applied first.
		/// </summary>
		public virtual Int32 GetRecordCountByIdClientUserBasedHeadportIdZone(System.Int64 idClient, System.Int64 userBasedHeadportIdZone) 
		{	
			DateTime dtDbStart = DateTime.UtcNow;
			UserClientQuery query = new UserClientQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), 
				query.UserBasedHeadportIdZone.Equal(userBasedHeadportIdZone));
			
			Int32 count = (Int32)query.ExecuteScalar();
			DateTime dtDbStop = DateTime.UtcNow;
			UserClient.LogDatabasePerformance(dtDbStart, dtDbStop, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			
return count;
		}
		
		/// <summary>
		/// Same two-column filter, ordered by one named column.
		/// </summary>
		public virtual bool LoadPageByIdClientUserBasedHeadportIdZone(System.Int64 idClient, System.Int64 userBasedHeadportIdZone, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			UserClientQuery query = new UserClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), 
				query.UserBasedHeadportIdZone.Equal(userBasedHeadportIdZone));
			
			return this.Load(query);
		}
		#endregion
		
		#region LoadByIdClientUserBasedHeadportIdZone			
		
		/// <summary>
		/// Same dispatch on SqlAccessType as LoadByIdClient, with two key values.
		/// </summary>
		public virtual bool LoadByIdClientUserBasedHeadportIdZone(System.Int64 idClient, System.Int64 userBasedHeadportIdZone)
		{
			if(base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientUserBasedHeadportIdZoneDynamic(idClient, userBasedHeadportIdZone);
			else
				return this.LoadByIdClientUserBasedHeadportIdZoneStoredProcedure(idClient, userBasedHeadportIdZone);
		}
		
		private bool LoadByIdClientUserBasedHeadportIdZoneDynamic(System.Int64 idClient, System.Int64 userBasedHeadportIdZone)
		{
			UserClientQuery query = new UserClientQuery();
			query.Where(query.IdClient == idClient, query.UserBasedHeadportIdZone == userBasedHeadportIdZone);
			return this.Load(query);
		}
		
		/// <summary>
		/// Uses the same spLoadByPrimaryKey name as the single-key loader, now with two named
		/// parameters, so that procedure must accept this parameter set.
		/// </summary>
		private bool LoadByIdClientUserBasedHeadportIdZoneStoredProcedure(System.Int64 idClient, System.Int64 userBasedHeadportIdZone)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);		parms.Add("UserBasedHeadportIdZone",userBasedHeadportIdZone);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region LoadPageByIdClientStatusIdUserClient
		
		/// <summary>
		/// One page of the rows matching IdClient, Status and IdUserClient together.
		/// </summary>
		public virtual bool LoadPageByIdClientStatusIdUserClient(System.Int64 idClient, System.Int32 status, System.Int64 idUserClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			UserClientQuery query = new UserClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}			
			
			query.Where(query.IdClient.Equal(idClient), 
				query.Status.Equal(status), 
				query.IdUserClient.Equal(idUserClient));
			
			return this.Load(query);
		}
				
		/// <summary>
		/// Counts the rows matching all three values; a positive group is applied first.
		/// </summary>
		public virtual Int32 GetRecordCountByIdClientStatusIdUserClient(System.Int64 idClient, System.Int32 status, System.Int64 idUserClient) 
		{	
			DateTime dtDbStart = DateTime.UtcNow;
			UserClientQuery query = new UserClientQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), 
				query.Status.Equal(status), 
				query.IdUserClient.Equal(idUserClient));
			
			Int32 count = (Int32)query.ExecuteScalar();
			DateTime dtDbStop = DateTime.UtcNow;
			UserClient.LogDatabasePerformance(dtDbStart, dtDbStop, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			
return count;
		}
		
		/// <summary>
		/// Same three-column filter, ordered by one named column.
		/// </summary>
		public virtual bool LoadPageByIdClientStatusIdUserClient(System.Int64 idClient, System.Int32 status, System.Int64 idUserClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			UserClientQuery query = new UserClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), 
				query.Status.Equal(status), 
				query.IdUserClient.Equal(idUserClient));
			
			return this.Load(query);
		}
		#endregion
		
		#region LoadByIdClientStatusIdUserClient			
		
		/// <summary>
		/// Dispatches to a dynamic query or the stored procedure by SqlAccessType.
		/// </summary>
		public virtual bool LoadByIdClientStatusIdUserClient(System.Int64 idClient, System.Int32 status, System.Int64 idUserClient)
		{
			if(base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientStatusIdUserClientDynamic(idClient, status, idUserClient);
			else
				return this.LoadByIdClientStatusIdUserClientStoredProcedure(idClient, status, idUserClient);
		}
		
		private bool LoadByIdClientStatusIdUserClientDynamic(System.Int64 idClient, System.Int32 status, System.Int64 idUserClient)
		{
			UserClientQuery query = new UserClientQuery();
			query.Where(query.IdClient == idClient, query.Status == status, query.IdUserClient == idUserClient);
			return this.Load(query);
		}
		
		private bool LoadByIdClientStatusIdUserClientStoredProcedure(System.Int64 idClient, System.Int32 status, System.Int64 idUserClient)
		{
			esParameters parms = new esParameters();
			// Three named parameters are added to the same spLoadByPrimaryKey call; the names must
			// match the procedure's parameters.
			parms.Add("IdClient",idClient);		parms.Add("Status",status);		parms.Add("IdUserClient",idUserClient);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region LoadPageByIdClientStatusUserClientMobileEnabled
		
		/// <summary>
		/// One page of the rows matching IdClient, Status and the UserClientMobileEnabled flag.
		/// </summary>
		public virtual bool LoadPageByIdClientStatusUserClientMobileEnabled(System.Int64 idClient, System.Int32 status, System.Boolean userClientMobileEnabled, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			UserClientQuery query = new UserClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}			
			
			query.Where(query.IdClient.Equal(idClient), 
				query.Status.Equal(status), 
				query.UserClientMobileEnabled.Equal(userClientMobileEnabled));
			
			return this.Load(query);
		}
				
		/// <summary>
		/// Counts the rows matching the client, status and mobile flag; a positive group is applied
		/// first.
		/// </summary>
		public virtual Int32 GetRecordCountByIdClientStatusUserClientMobileEnabled(System.Int64 idClient, System.Int32 status, System.Boolean userClientMobileEnabled) 
		{	
			DateTime dtDbStart = DateTime.UtcNow;
			UserClientQuery query = new UserClientQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), 
				query.Status.Equal(status), 
				query.UserClientMobileEnabled.Equal(userClientMobileEnabled));
			
			Int32 count = (Int32)query.ExecuteScalar();
			DateTime dtDbStop = DateTime.UtcNow;
			UserClient.LogDatabasePerformance(dtDbStart, dtDbStop, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Same client, status and mobile-flag filter, ordered by one named column.
		/// </summary>
		public virtual bool LoadPageByIdClientStatusUserClientMobileEnabled(System.Int64 idClient, System.Int32 status, System.Boolean userClientMobileEnabled, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			UserClientQuery query = new UserClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), 
				query.Status.Equal(status), 
				query.UserClientMobileEnabled.Equal(userClientMobileEnabled));
			
			return this.Load(query);
		}
		#endregion
		
		#region LoadByIdClientStatusUserClientMobileEnabled			
		
		/// <summary>
		/// Dispatches by SqlAccessType; on the stored-procedure path the flag travels as a Boolean
		/// parameter to spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByIdClientStatusUserClientMobileEnabled(System.Int64 idClient, System.Int32 status, System.Boolean userClientMobileEnabled)
		{
			if(base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientStatusUserClientMobileEnabledDynamic(idClient, status, userClientMobileEnabled);
			else
				return this.LoadByIdClientStatusUserClientMobileEnabledStoredProcedure(idClient, status, userClientMobileEnabled);
		}
		
		private bool LoadByIdClientStatusUserClientMobileEnabledDynamic(System.Int64 idClient, System.Int32 status, System.Boolean userClientMobileEnabled)
		{
			UserClientQuery query = new UserClientQuery();
			query.Where(query.IdClient == idClient, query.Status == status, query.UserClientMobileEnabled == userClientMobileEnabled);
			return this.Load(query);
		}
		
		private bool LoadByIdClientStatusUserClientMobileEnabledStoredProcedure(System.Int64 idClient, System.Int32 status, System.Boolean userClientMobileEnabled)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);		parms.Add("Status",status);		parms.Add("UserClientMobileEnabled",userClientMobileEnabled);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#endregion
		
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Hidden from designers. Returns the current query, creating and wiring one on first use
		/// so callers never see null.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		public UserClientQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new UserClientQuery();
					this.InitQuery(query);
				}
					
				return query;
			}
		}
		
		/// <summary>
		/// Runs the given query and fills this collection from it, returning the query's own Load
		/// result.
		/// </summary>
		public bool Load(UserClientQuery query)
		{
			DateTime dtDbStart = DateTime.UtcNow;
			
			// The query becomes the collection's current query, so Query and GetDynamicQuery
			// return it after this call.
			this.query = query;
			// The collection adopts the query's group, replacing any group set earlier through
			// ForceDataBaseGroup.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Wiring must come before the load so that results arrive through this collection's
			// OnQueryLoaded and the query has a connection.
			this.InitQuery(this.query);
			
			bool retval = Query.Load();
			DateTime dtDbStop = DateTime.UtcNow;
			
			// Logs a Load entry using the number of entities now held by the collection.
			UserClient.LogDatabasePerformance(dtDbStart, dtDbStop, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			
			// With a positive group, each loaded entity receives the same group; zero or less
			// leaves the entities untouched.
			if (forceDatabaseGroup > 0)
			{
				foreach(UserClient entity in (IEnumerable<UserClient>)this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return retval;
		}
		
		/// <summary>
		/// Override the base collection calls to get its query; it creates and wires one lazily,
		/// the same way the Query property does.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new UserClientQuery();
				InitQuery(this.query);
			}
				
			return this.query;
		}
		
		/// <summary>
		/// Points the query's load callback at this collection, and falls back to the collection's
		/// connection.
		/// </summary>
		protected void InitQuery(UserClientQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already holds a connection keeps it; only a query without one takes the
			// collection's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
			
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the base passes a query of any other type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((UserClientQuery)query);
		}
		#endregion
		
		/// <summary>
		/// Fixed name the base collection uses to identify this collection.
		/// </summary>
		protected override string GetCollectionName() 
		{
			return "UserClientCollection";
		}
		
		/// <summary>
		/// Returns the UserClient metadata from UserClientMetadata.Meta().
		/// </summary>
		protected override IMetadata Meta
		{
			get 
			{ 
				return BusinessObjects.UserClientMetadata.Meta(); 
			} 
		}
	}
	
}
