using System;
using System.Data;
using System.ComponentModel;


using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection of ChatSession entities. Each load and count logs its duration and row
	/// count.
	/// </summary>
	[Serializable]
	abstract public class esChatSessionCollection : EntitySpaces.Core.esEntityCollection<ChatSession>
	{
		/// <summary>
		/// Load gives this value to a query without a group, then takes the group of the query.
		/// </summary>
		internal int forceDatabaseGroup;
		
		
		public esChatSessionCollection()
		{
			// The field is still 0 here, so a new collection starts on the connection for group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ChatSession", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ChatSession", "ForceDataBaseGroup");
		}
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return ChatSessionMetadata.Meta();
			}
		}

		#region Query Logic	

        protected void InitQuery(ChatSessionQuery query)
        {
            // A query that already has a connection keeps it. Otherwise it shares this
            // collection's connection.
            query.OnLoadDelegate = this.OnQueryLoaded;
            
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.es.Connection;
            }

        }

		private ChatSessionQuery query;

		/// <summary>
		/// Every query the base class hooks up gets the same load delegate and connection rule.
		/// </summary>
		override protected void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((ChatSessionQuery)query);
		}
		
		/// <summary>
		/// Created on first request and then reused.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ChatSessionQuery();
				this.InitQuery(this.query);
			}
		
		    return this.query;
		}
		
		[BrowsableAttribute( false )]
		public ChatSessionQuery Query
		{
			get
			{				
				if (this.query == null)
				{
					this.query = new ChatSessionQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		
        /// <summary>
        /// Loads this collection from a Dynamic Query
        /// </summary>
        /// <param name="query">The ChatSessionQuery instance queries the database.</param>
        public bool Load(ChatSessionQuery query)
		{
			DateTime dteStart = DateTime.UtcNow;
			this.query = query;
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// The group is taken from the query, so the query decides which group the loaded
			// entities are bound to.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool rval = this.Query.Load();
			DateTime dteEnd = DateTime.UtcNow;

			// The row count logged is Count after the load.
			ChatSession.LogDatabasePerformance(dteStart, dteEnd, DataAccess.QueryTypes.Load, Count, this.Query.es.LastQuery);

			// Only a group above 0 is pushed onto each loaded entity, so later loads on those
			// entities use the same group.
			if (this.forceDatabaseGroup > 0)
				foreach(ChatSession entity in this)
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);

			return rval;
		}
		
		#endregion
		
		protected override string GetCollectionName()
        {
            return "ChatSessionCollection";
        }  

		#region LoadAll Methods

		/// <summary>
		/// This query is built without a group, so Load gives it this collection's group.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ChatSessionQuery query = new ChatSessionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty array loads the page with no ORDER BY.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ChatSessionQuery query = new ChatSessionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an empty string skips ordering.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			return Load(query);
		}

		#endregion

		#region GetRecordCount Methods

		public virtual int GetRecordCount()
		{
			DateTime dteStart = DateTime.UtcNow;

			ChatSessionQuery query = new ChatSessionQuery();
			// This count passes the collection's group to its query.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			// The scalar result is cast straight to int, so a count of another type throws
			// InvalidCastException.
			int count = (int)query.ExecuteScalar();
			DateTime dteEnd = DateTime.UtcNow;

			ChatSession.LogDatabasePerformance(dteStart, dteEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
				
			return count;
		}
		#endregion
		
		#region LoadAll By IdClient,ChatSessionStartByIdUser

		/// <summary>
		/// Loads a collection of ChatSession objects from the database by IdClient
		/// and ChatSessionStartByIdUser utilizing paging.
		/// </summary>
		/// <param name="idClient">System.Int64.</param>
		/// <param name="chatSessionStartByIdUser">System.Int64.</param>
		/// <param name="pageSize">Number of rows in the Page.</param>
		/// <param name="pageNumber">The Page Number, zero (0) for first page.</param>
		/// <param name="orderByItem">An Array of esOrderByItem objects.</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadPageByIdClientChatSessionStartByIdUser(System.Int64 idClient, System.Int64 chatSessionStartByIdUser, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Like the other paged loads, this query receives the collection's group in Load.
			ChatSessionQuery query = new ChatSessionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
				
			// Rows must match both the client and the starting user.
			query.Where(query.IdClient.Equal(idClient), query.ChatSessionStartByIdUser.Equal(chatSessionStartByIdUser));
			return Load(query);
		}

		/// <summary>
		/// Gets the record count
		/// </summary>
		/// <param name="idClient">System.Int64.</param>
		/// <param name="chatSessionStartByIdUser">System.Int64.</param>
		/// <returns>System.Int32</returns>
		public virtual int GetRecordCountByIdClientChatSessionStartByIdUser(System.Int64 idClient, System.Int64 chatSessionStartByIdUser)
		{
			DateTime dteStart = DateTime.UtcNow;

			ChatSessionQuery query = new ChatSessionQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			// The count uses the same filter as the paged load, without paging.
			query.Where(query.IdClient.Equal(idClient), query.ChatSessionStartByIdUser.Equal(chatSessionStartByIdUser));
			int count = (int)query.ExecuteScalar();
			
			DateTime dteEnd = DateTime.UtcNow;

			ChatSession.LogDatabasePerformance(dteStart, dteEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
				
			return count;
		}
		/// <summary>
		/// Loads a collection of ChatSession objects from the database by IdClient
		/// and ChatSessionStartByIdUser utilizing paging.
		/// </summary>
		/// <param name="idClient">System.Int64.</param>
		/// <param name="chatSessionStartByIdUser">System.Int64.</param>
		/// <param name="pageSize">Number of rows in the Page.</param>
		/// <param name="pageNumber">The Page Number, zero (0) for first page.</param>
		/// <param name="columnName">Name of the column.</param>
		/// <param name="direction">Sort direction, ascending or descending.</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadPageByIdClientChatSessionStartByIdUser(System.Int64 idClient, System.Int64 chatSessionStartByIdUser, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ChatSessionQuery query = new ChatSessionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
				
			query.Where(query.IdClient.Equal(idClient), query.ChatSessionStartByIdUser.Equal(chatSessionStartByIdUser));
			return Load(query);
		}

		/// <summary>
		/// Loads a collection of ChatSession objects by IdClient and ChatSessionStartByIdUser
		/// </summary>
		/// <param name="idClient">idClient.</param>
		/// <param name="chatSessionStartByIdUser">chatSessionStartByIdUser.</param>
		/// <returns>True if success</returns>
		public virtual bool LoadByIdClientChatSessionStartByIdUser(System.Int64 idClient, System.Int64 chatSessionStartByIdUser)
		{
			// Dynamic SQL and stored-procedure connections both run the dynamic query.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdClientChatSessionStartByIdUserDynamic(idClient, chatSessionStartByIdUser); 
			else
				return LoadByIdClientChatSessionStartByIdUserStoredProcedure(idClient, chatSessionStartByIdUser);
		}
	
		private bool LoadByIdClientChatSessionStartByIdUserDynamic(System.Int64 idClient, System.Int64 chatSessionStartByIdUser)
		{
			ChatSessionQuery query = new ChatSessionQuery();
			// Rows must match both the client and the starting user.
			query.Where(query.IdClient == idClient, query.ChatSessionStartByIdUser == chatSessionStartByIdUser);
			return this.Load(query);
		}
		
		private bool LoadByIdClientChatSessionStartByIdUserStoredProcedure(System.Int64 idClient, System.Int64 chatSessionStartByIdUser)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientChatSessionStartByIdUserDynamic(idClient, chatSessionStartByIdUser);
		}
		
		#endregion
		
		#region LoadAll By IdClient,ChatSessionStatus

		/// <summary>
		/// Loads a collection of ChatSession objects from the database by IdClient
		/// and ChatSessionStatus utilizing paging.
		/// </summary>
		/// <param name="idClient">System.Int64.</param>
		/// <param name="chatSessionStatus">System.Int32.</param>
		/// <param name="pageSize">Number of rows in the Page.</param>
		/// <param name="pageNumber">The Page Number, zero (0) for first page.</param>
		/// <param name="orderByItem">An Array of esOrderByItem objects.</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadPageByIdClientChatSessionStatus(System.Int64 idClient, System.Int32 chatSessionStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ChatSessionQuery query = new ChatSessionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
				
			// Rows must match both the client and the status.
			query.Where(query.IdClient.Equal(idClient), query.ChatSessionStatus.Equal(chatSessionStatus));
			return Load(query);
		}

		/// <summary>
		/// Gets the record count
		/// </summary>
		/// <param name="idClient">System.Int64.</param>
		/// <param name="chatSessionStatus">System.Int32.</param>
		/// <returns>System.Int32</returns>
		public virtual int GetRecordCountByIdClientChatSessionStatus(System.Int64 idClient, System.Int32 chatSessionStatus)
		{
			DateTime dteStart = DateTime.UtcNow;

			ChatSessionQuery query = new ChatSessionQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			// The count uses the same filter as the paged load, without paging.
			query.Where(query.IdClient.Equal(idClient), query.ChatSessionStatus.Equal(chatSessionStatus));
			int count = (int)query.ExecuteScalar();
			
			DateTime dteEnd = DateTime.UtcNow;

			ChatSession.LogDatabasePerformance(dteStart, dteEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
				
			return count;
		}
		/// <summary>
		/// Loads a collection of ChatSession objects from the database by IdClient
		/// and ChatSessionStatus utilizing paging.
		/// </summary>
		/// <param name="idClient">System.Int64.</param>
		/// <param name="chatSessionStatus">System.Int32.</param>
		/// <param name="pageSize">Number of rows in the Page.</param>
		/// <param name="pageNumber">The Page Number, zero (0) for first page.</param>
		/// <param name="columnName">Name of the column.</param>
		/// <param name="direction">Sort direction, ascending or descending.</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadPageByIdClientChatSessionStatus(System.Int64 idClient, System.Int32 chatSessionStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ChatSessionQuery query = new ChatSessionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
				
			query.Where(query.IdClient.Equal(idClient), query.ChatSessionStatus.Equal(chatSessionStatus));
			return Load(query);
		}

		/// <summary>
		/// Loads a collection of ChatSession objects by IdClient and ChatSessionStatus
		/// </summary>
		/// <param name="idClient">idClient.</param>
		/// <param name="chatSessionStatus">chatSessionStatus.</param>
		/// <returns>True if success</returns>
		public virtual bool LoadByIdClientChatSessionStatus(System.Int64 idClient, System.Int32 chatSessionStatus)
		{
			// Dynamic SQL and stored-procedure connections both run the dynamic query.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdClientChatSessionStatusDynamic(idClient, chatSessionStatus); 
			else
				return LoadByIdClientChatSessionStatusStoredProcedure(idClient, chatSessionStatus);
		}
	
		private bool LoadByIdClientChatSessionStatusDynamic(System.Int64 idClient, System.Int32 chatSessionStatus)
		{
			ChatSessionQuery query = new ChatSessionQuery();
			// Rows must match both the client and the status.
			query.Where(query.IdClient == idClient, query.ChatSessionStatus == chatSessionStatus);
			return this.Load(query);
		}
		
		private bool LoadByIdClientChatSessionStatusStoredProcedure(System.Int64 idClient, System.Int32 chatSessionStatus)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientChatSessionStatusDynamic(idClient, chatSessionStatus);
		}
		
		#endregion
	}
}
