/*
 * Loads and counts Client rows as a collection through EntitySpaces queries, sending each call to
 * a database connection chosen by a database group number. Each paging and lookup method builds a
 * fresh ClientQuery with page size, page number, optional ordering and one equality filter, then
 * hands it to Load. Load stores it as the collection's current query, wires it to the collection
 * and runs it. Count methods instead run a CountAll query as a scalar and log the elapsed UTC
 * time. The group in forceDatabaseGroup is shared by the collection, its query and each Client
 * that Load returns, so ForceDataBaseGroup has to be called before loading to pick the database.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntityData = DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base with the load, paging and count members for Client; it can only be used
	/// through a derived collection class.
	/// </summary>
	[Serializable()]
	public abstract class esClientCollection : EntitySpaces.Core.esEntityCollection<Client> {
		/// <summary>
		/// A value of 0 means no group is forced, and Load passes only values above 0 on to the
		/// query and the loaded clients.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Current query, created lazily by Query or GetDynamicQuery and replaced on each Load.
		/// </summary>
		private ClientQuery query;

		public esClientCollection()
		{
            // Field initializers run before this body, so here the connection name is always
            // resolved with group 0.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "Constructor");
		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            // Resolves the connection name again with the new group, so later loads on this
            // collection use that group's connection.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "ForceDataBaseGroup");
        }

		/// <summary>
		/// Column and type metadata for Client comes from ClientMetadata.
		/// </summary>
		protected override IMetadata Meta {
			get { 
				return ClientMetadata.Meta(); 
			}
		}
		protected override string GetCollectionName() {
			// Name reported to the base class for this collection.
			return "ClientCollection"; 
		}
		
		/// <summary>
		/// Returns whatever Load returns. Ordering is applied only when at least one item is given,
		/// because a call with no items passes an empty params array.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) {
			ClientQuery query = new ClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if( orderByItem.Length > 0 ) {
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) {
			ClientQuery query = new ClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering. A null name is not equal to string.Empty, so it
			// is still passed on to OrderBy.
			if( columnName != string.Empty ) {
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}

		/// <summary>
		/// Counts all Client rows in the forced group's database. CountAll makes ExecuteScalar
		/// return the row count, which is unboxed straight to Int32 and logged with the UTC start
		/// and end times as a RecordCount entry.
		/// </summary>
		public virtual Int32 GetRecordCount()
		{
		    var dtStart= DateTime.UtcNow;
            ClientQuery query = new ClientQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			Int32 count = (Int32)query.ExecuteScalar();
		    var dtEnd = DateTime.UtcNow;
		    // The logged query text comes from the collection's Query property, not from the local
		    // count query.
		    Client.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		
		public virtual bool LoadPageByClientName(System.String clientName, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) {
			ClientQuery query = new ClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if( orderByItem.Length > 0 ) {
				query.OrderBy(orderByItem);
			}
			// The filter is added after ordering; these paging overloads differ only in the column
			// they compare.
			query.Where(query.ClientName.Equal(clientName));
			return this.Load(query);
		}
		
		public virtual bool LoadPageByClientName(System.String clientName, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) {
			ClientQuery query = new ClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if( columnName != string.Empty ) {
				query.OrderBy(columnName, direction);
			}			
			query.Where(query.ClientName.Equal(clientName));
			return this.Load(query);
		}

		public virtual Int32 GetRecordCountByClientName(System.String clientName) {
		    var dtStart= DateTime.UtcNow;
            ClientQuery query = new ClientQuery();
			// Unlike GetRecordCount, this count query is not given the collection's database
			// group.
			query.es.CountAll = true;
            query.Where(query.ClientName.Equal(clientName));
			Int32 count = (Int32)query.ExecuteScalar();
		    var dtEnd = DateTime.UtcNow;
		    Client.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		/// <summary>
		/// Picks the load path from the connection's access type: DynamicSQL builds a query, and
		/// any other type calls a stored procedure.
		/// </summary>
		public virtual bool LoadByClientName(System.String clientName) {
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) {
				return LoadByClientNameDynamic(clientName);
			}	
			return LoadByClientNameStoredProcedure(clientName);
		}
	
		private bool LoadByClientNameDynamic(System.String clientName) {
			ClientQuery query = new ClientQuery();
			query.Where(query.ClientName == clientName);
			return this.Load(query);
		}
	
		private bool LoadByClientNameStoredProcedure(System.String clientName) {
			esParameters parms = new esParameters();
			// The value is sent as a named parameter to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("ClientName",clientName);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		
		
		public virtual bool LoadPageByClientShortName(System.String clientShortName, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) {
			ClientQuery query = new ClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if( orderByItem.Length > 0 ) {
				query.OrderBy(orderByItem);
			}
			query.Where(query.ClientShortName.Equal(clientShortName));
			return this.Load(query);
		}
		
		public virtual bool LoadPageByClientShortName(System.String clientShortName, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) {
			ClientQuery query = new ClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if( columnName != string.Empty ) {
				query.OrderBy(columnName, direction);
			}			
			query.Where(query.ClientShortName.Equal(clientShortName));
			return this.Load(query);
		}

		public virtual Int32 GetRecordCountByClientShortName(System.String clientShortName) {
		    var dtStart= DateTime.UtcNow;
            ClientQuery query = new ClientQuery();
			query.es.CountAll = true;
            query.Where(query.ClientShortName.Equal(clientShortName));
			Int32 count = (Int32)query.ExecuteScalar();
		    var dtEnd = DateTime.UtcNow;
		    Client.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		public virtual bool LoadByClientShortName(System.String clientShortName) {
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) {
				return LoadByClientShortNameDynamic(clientShortName);
			}	
			return LoadByClientShortNameStoredProcedure(clientShortName);
		}
	
		private bool LoadByClientShortNameDynamic(System.String clientShortName) {
			ClientQuery query = new ClientQuery();
			query.Where(query.ClientShortName == clientShortName);
			return this.Load(query);
		}
	
		private bool LoadByClientShortNameStoredProcedure(System.String clientShortName) {
			esParameters parms = new esParameters();
			parms.Add("ClientShortName",clientShortName);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		
		
		public virtual bool LoadPageByClientDortaNixCharge3rdPartyIdClient(System.Int64 clientDortaNixCharge3rdPartyIdClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) {
			ClientQuery query = new ClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if( orderByItem.Length > 0 ) {
				query.OrderBy(orderByItem);
			}
			query.Where(query.ClientDortaNixCharge3rdPartyIdClient.Equal(clientDortaNixCharge3rdPartyIdClient));
			return this.Load(query);
		}
		
		public virtual bool LoadPageByClientDortaNixCharge3rdPartyIdClient(System.Int64 clientDortaNixCharge3rdPartyIdClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) {
			ClientQuery query = new ClientQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if( columnName != string.Empty ) {
				query.OrderBy(columnName, direction);
			}			
			query.Where(query.ClientDortaNixCharge3rdPartyIdClient.Equal(clientDortaNixCharge3rdPartyIdClient));
			return this.Load(query);
		}

		public virtual Int32 GetRecordCountByClientDortaNixCharge3rdPartyIdClient(System.Int64 clientDortaNixCharge3rdPartyIdClient) {
		    var dtStart= DateTime.UtcNow;
            ClientQuery query = new ClientQuery();
			query.es.CountAll = true;
            query.Where(query.ClientDortaNixCharge3rdPartyIdClient.Equal(clientDortaNixCharge3rdPartyIdClient));
			Int32 count = (Int32)query.ExecuteScalar();
		    var dtEnd = DateTime.UtcNow;
		    Client.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		/// <summary>
		/// Same dispatch as LoadByClientName, but filtering on the Int64 column.
		/// </summary>
		public virtual bool LoadByClientDortaNixCharge3rdPartyIdClient(System.Int64 clientDortaNixCharge3rdPartyIdClient) {
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) {
				return LoadByClientDortaNixCharge3rdPartyIdClientDynamic(clientDortaNixCharge3rdPartyIdClient);
			}	
			return LoadByClientDortaNixCharge3rdPartyIdClientStoredProcedure(clientDortaNixCharge3rdPartyIdClient);
		}
	
		private bool LoadByClientDortaNixCharge3rdPartyIdClientDynamic(System.Int64 clientDortaNixCharge3rdPartyIdClient) {
			ClientQuery query = new ClientQuery();
			query.Where(query.ClientDortaNixCharge3rdPartyIdClient == clientDortaNixCharge3rdPartyIdClient);
			return this.Load(query);
		}
	
		private bool LoadByClientDortaNixCharge3rdPartyIdClientStoredProcedure(System.Int64 clientDortaNixCharge3rdPartyIdClient) {
			esParameters parms = new esParameters();
			parms.Add("ClientDortaNixCharge3rdPartyIdClient",clientDortaNixCharge3rdPartyIdClient);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		
		
		#region Core Implementation - Override Optional

		/// <summary>
		/// Hidden from designer property grids.
		/// </summary>
		[BrowsableAttribute( false )]
		public ClientQuery Query
		{
			// Creates and wires a query on first use and reuses it after that, so filters added
			// through Query build up until Load replaces the query.
			get
			{
				if (this.query == null)
				{
					this.query = new ClientQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(ClientQuery query)
		{
		    var dtStart = DateTime.UtcNow;
			// Storing the query first makes the Query property return it, so Query.Load below runs
			// the caller's query.
			this.query = query;
		    // A query with no group first takes the group set on the collection before Load, so it
		    // reads from that group's database; the collection then copies the query's group.
		    if (forceDatabaseGroup > 0 && query.forceDatabaseGroup == 0) query.ForceDataBaseGroup(forceDatabaseGroup);
		    // Example: a collection group of 2 and a query group of 0 leave both at 2. A
		    // collection group of 0 and a query group of 3 leave the query at 3 and set the
		    // collection to 3.
		    forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(query);
            bool result = this.Query.Load();
		    var dtEnd = DateTime.UtcNow;
		    // Count here is the number of clients in the collection after the load.
		    Client.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, Count,
                Query.es.LastQuery);
		    // Passes the group to each loaded Client; with group 0 the clients are left as loaded.
		    if (forceDatabaseGroup > 0)
		    {
		        foreach (var client in this)
		        {
		            client.ForceDataBaseGroup(forceDatabaseGroup);
		        }
		    }
		    return result;
		}

		// -----------Required Overrides / Implementation -----------

		protected override esDynamicQuery GetDynamicQuery()
		{
            // Same lazy creation as Query, so the base class and the property share one query
            // instance.
            if (this.query == null)
            {
                this.query = new ClientQuery();
                this.InitQuery(query);
            }

            return query;
		}

		protected void InitQuery(ClientQuery query)
		{
			// Sends the query's loaded result to this collection's OnQueryLoaded handler.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection already set on the query is kept. Only a query without one takes the
			// collection's connection, which carries the name resolved for the group.
			if (!query.es2.HasConnection) {
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a ClientQuery.
			this.InitQuery((ClientQuery)query);
		}
		#endregion
		
	}
}
