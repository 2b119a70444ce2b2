using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientDataProcessingCollection : esEntityCollection<ClientDataProcessing>
	{
		/// <summary>
		/// Database group for this collection; 0 means none. Load pushes a positive value into a
		/// query that has no group and passes it to each loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private ClientDataProcessingQuery query;
		#region Constructor

		public esClientDataProcessingCollection()
		{
			// Field initializers run before this body, so the group here is always 0 and the
			// collection starts on the SQL1 connection name for the default group.
			var connName = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientDataProcessing", "Constructor"); es.Connection.Name = connName;
		}
		
		/// <summary>
		/// Stores the group and resolves the SQL1 connection name again with it. Loads through
		/// Load(query) then carry the group into queries that have none.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			var connName = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientDataProcessing", "ForceDataBaseGroup"); es.Connection.Name = connName;
			
		}
		#endregion
		
		protected override IMetadata Meta
		{
			get { return ClientDataProcessingMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "ClientDataProcessingCollection";
		}
		
		#region Query Logic
		
		/// <summary>
		/// Builds a fresh query for one page and orders it only when items are given. Load(qry)
		/// then applies the collection's database group and replaces the stored query.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{ 
			var qry = new ClientDataProcessingQuery();
			qry.es.PageSize = pageSize; 
			qry.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) 
				qry.OrderBy(orderByItem); 
			return this.Load(qry); 
		}
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{ 
			var qry = new ClientDataProcessingQuery();
			qry.es.PageSize = pageSize; 
			qry.es.PageNumber = pageNumber;
			// An empty column name leaves the page unordered.
			if (columnName != string.Empty) 
				qry.OrderBy(columnName, direction); 
			return this.Load(qry); 
		}

		/// <summary>
		/// Counts all rows on the collection's database group. Timing is taken around the scalar
		/// call only and logged as a record count.
		/// </summary>
		public virtual int GetRecordCount() 
		{ 
			var dtStart = DateTime.UtcNow;
			var qry = new ClientDataProcessingQuery();
			qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			qry.es.CountAll = true;
			// The scalar result is cast straight to int, so the count must come back as a 32-bit
			// integer.
			int cnt = (int)qry.ExecuteScalar();
			var dtEnd = DateTime.UtcNow;
			
			ClientDataProcessing.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, cnt, Query.es.LastQuery);
			return cnt;
		} 
		
		public virtual bool LoadPageByIdClientClientDataProcessingType(long idClient, int clientDataProcessingType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{ 
			var qry = new ClientDataProcessingQuery();
			qry.es.PageSize = pageSize; 
			qry.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				qry.OrderBy(orderByItem); 
			qry.Where(qry.IdClient.Equal(idClient), qry.ClientDataProcessingType.Equal(clientDataProcessingType));
			return this.Load(qry); 
		}
		/// <summary>
		/// Counts the rows for one client and processing type. The query is not given a group, so
		/// it runs on the read-only connection name its constructor resolved.
		/// </summary>
		public virtual int GetRecordCountByIdClientClientDataProcessingType(long idClient, int clientDataProcessingType)
		{ 
			var dtStart = DateTime.UtcNow;
			var qry = new ClientDataProcessingQuery();
			qry.es.CountAll = true;
			qry.Where(qry.IdClient.Equal(idClient), qry.ClientDataProcessingType.Equal(clientDataProcessingType));
			int cnt = (int)qry.ExecuteScalar();
			var dtEnd = DateTime.UtcNow;
			
			ClientDataProcessing.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, cnt, Query.es.LastQuery);
			return cnt;
		} 
		public virtual bool LoadPageByIdClientClientDataProcessingType(long idClient, int clientDataProcessingType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{ 
			var qry = new ClientDataProcessingQuery();
			qry.es.PageSize = pageSize; 
			qry.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
				qry.OrderBy(columnName, direction); 
			qry.Where(qry.IdClient.Equal(idClient), qry.ClientDataProcessingType.Equal(clientDataProcessingType));
			return this.Load(qry); 
		}

		/// <summary>
		/// Picks the load path from the connection's SQL access type. Dynamic SQL builds a filtered
		/// query; any other access type calls the load-by-primary-key stored procedure with the
		/// same two values.
		/// </summary>
		public virtual bool LoadByIdClientClientDataProcessingType(long idClient, int clientDataProcessingType)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientClientDataProcessingTypeDynamic(idClient, clientDataProcessingType);
			else
				return this.LoadByIdClientClientDataProcessingTypeStoredProcedure(idClient, clientDataProcessingType);
		}
		
		private bool LoadByIdClientClientDataProcessingTypeDynamic(long idClient, int clientDataProcessingType)
		{
            var qry = new ClientDataProcessingQuery();
			qry.Where(qry.IdClient == idClient, qry.ClientDataProcessingType == clientDataProcessingType);
            return this.Load(qry);
		}
		
		private bool LoadByIdClientClientDataProcessingTypeStoredProcedure(long idClient, int clientDataProcessingType)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ClientDataProcessingType", clientDataProcessingType);
			// The parameter names must match the stored procedure's parameters, because they are
			// passed by name.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		[BrowsableAttribute( false )]
		public ClientDataProcessingQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ClientDataProcessingQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
        /// <summary>
        /// Example: a collection on group 2 loads a query with group 0. The query is forced to 2
        /// and switched to SQL1, the collection stays on 2, and every loaded entity gets 2. With a
        /// collection on 0 and a query on 3, the collection moves to 3.
        /// </summary>
        public bool Load(ClientDataProcessingQuery query)
        {
			var dtStart = DateTime.UtcNow;
			this.query = query;
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
			{
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			}
			// The collection adopts the query's group; a query without a group first takes the
			// collection's positive group.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// InitQuery sets the load callback and fills in the connection only if the query has
			// none, so a connection already set on the query is kept.
			this.InitQuery(this.query);
            // Query returns the query stored above, because this.query is not null at this point.
            var b = this.Query.Load();

			var dtEnd = DateTime.UtcNow;
			
			// The logged row count is the collection's Count after the load.
			ClientDataProcessing.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, this.Count, Query.es.LastQuery);
			if (forceDatabaseGroup > 0)
			{
				foreach (ClientDataProcessing entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return b;
        }

		/// <summary>
		/// Follows the same lazy creation as Query, so the base class and callers share one query
		/// instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ClientDataProcessingQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
			
		/// <summary>
		/// A null query fails at the first line. HookupQuery passes null when the query is not a
		/// ClientDataProcessingQuery.
		/// </summary>
		protected void InitQuery(ClientDataProcessingQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		    
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}

		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as ClientDataProcessingQuery);
		}
	}
	
	[Serializable]
	abstract public class esClientDataProcessingQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used when resolving this query's connection names; 0 until ForceDataBaseGroup sets
		/// it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#region Constructor
		public esClientDataProcessingQuery()
		{
			// The group is still 0 here, so every new query starts on the read-only SQL1RO
			// connection name.
			var connName = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ClientDataProcessing", "Constructor"); this.es2.Connection.Name = connName;
		}
		
		/// <summary>
		/// Switches to the read-write connection name, keeping the current group.
		/// </summary>
		public void ReadWriteDb()
		{
			var connName = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientDataProcessing", "ReadWriteDb"); this.es2.Connection.Name = connName;
		}
		
		public void ReadOnlyForceDb()
		{
			var connName = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ClientDataProcessing", "ReadOnlyForceDb"); this.es2.Connection.Name = connName;
		}
		
		/// <summary>
		/// Forcing a group also moves the query from read-only to the SQL1 read-write connection
		/// name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			var connName = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientDataProcessing", "ForceDataBaseGroup"); this.es2.Connection.Name = connName;
			
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Uses group 0 whatever group is set, with the forced read-only connection kind.
			var connName = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ClientDataProcessing", "ForceSQL1CAREWHENUSED"); this.es2.Connection.Name = connName;
			
		}
		#endregion

		#region Parameters QuerySource
		
		protected override IMetadata Meta
		{
			get { return ClientDataProcessingMetadata.Meta(); }
		}
		#endregion
		
		public int GetRecordCount() 
		{
			var dtStart = DateTime.UtcNow;
			// CountAll is reset after the scalar call so the same query can still load rows. If
			// ExecuteScalar throws, it stays true.
			this.es.CountAll = true; 
			int cnt = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			var dtEnd = DateTime.UtcNow;
			
			ClientDataProcessing.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, cnt, this.es.LastQuery);
			return cnt;
		}
		
		#region Explicit Query Members
		
        /// <summary>
        /// Each access creates a new item that names the column and its type for this query. Items
        /// are built on demand and not cached.
        /// </summary>
        public esQueryItem IdClientDataProcessing
        {
            get { return new esQueryItem(this, "IdClientDataProcessing", esSystemType.Int64); }
        }
        
        public esQueryItem IdClient
        {
            get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
        }
        
        public esQueryItem ClientDataProcessingStatus
        {
            get { return new esQueryItem(this, "ClientDataProcessingStatus", esSystemType.Int32); }
        }
        
        public esQueryItem ClientDataProcessingCreatedDate
        {
            get { return new esQueryItem(this, "ClientDataProcessingCreatedDate", esSystemType.DateTime); }
        }
        
        public esQueryItem ClientDataProcessingIdUser
        {
            get { return new esQueryItem(this, "ClientDataProcessingIdUser", esSystemType.Int64); }
        }
        
        public esQueryItem ClientDataProcessingType
        {
            get { return new esQueryItem(this, "ClientDataProcessingType", esSystemType.Int32); }
        }
        
        public esQueryItem ClientDataProcessingDto
        {
            get { return new esQueryItem(this, "ClientDataProcessingDto", esSystemType.String); }
        }
        
        public esQueryItem ClientDataProcessingResult
        {
            get { return new esQueryItem(this, "ClientDataProcessingResult", esSystemType.String); }
        }
        
        public esQueryItem ClientDataProcessCompletedDate
        {
            get { return new esQueryItem(this, "ClientDataProcessCompletedDate", esSystemType.DateTime); }
        }
        
		#endregion
		
    }
}
