/*
 * Defines an abstract collection of ChatSessionUsers rows with paged, filtered and counting loads.
 * Every load builds a new ChatSessionUsersQuery and hands it to Load, which gives it the
 * collection's forced database group if it has none, stores it as the collection's Query, runs it,
 * logs the timing and then forces the same group on each loaded row. Count methods set CountAll,
 * run ExecuteScalar and log through ChatSessionUsers.LogDatabasePerformance. The stored-procedure
 * branches fall back to the dynamic loads.
 */
using DataAccess;
using System;
using EntitySpaces.Core;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[System.Serializable]
	abstract public class esChatSessionUsersCollection : esEntityCollection<ChatSessionUsers>
	{
	    /// <summary>
	    /// Group used to name the connection; Load overwrites it with the group of the query it
	    /// runs.
	    /// </summary>
	    internal int forceDatabaseGroup;

	    public esChatSessionUsersCollection()
		{
		    // At construction the group is still 0, so the connection name is the one for group 0.
		    base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionUsers", "Constructor");
		}
        /// <summary>
        /// Renames the collection's connection; later Load calls also hand this group to queries
        /// whose own group is 0.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionUsers", "ForceDataBaseGroup");
        }
        
		protected override IMetadata Meta
		{
			get
			{
				return ChatSessionUsersMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Collection name returned to the EntitySpaces base class.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "ChatSessionUsersCollection";
		}
	
		#region PartialPageLoad Functions
		
        /// <summary>
        /// Page numbers and sizes go straight into the query. An empty orderByItem array leaves the
        /// order to the database. None of the paged loads here pass the collection's forced group
        /// to the query; Load gives it to the query.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ChatSessionUsersQuery query = new ChatSessionUsersQuery();  
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);
            return Load(query);
        }

        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName,
            esOrderByDirection direction)
        {
            ChatSessionUsersQuery query = new ChatSessionUsersQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            // Only the exact empty string skips ordering; any other value, null included, is
            // passed to OrderBy.
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);
            return Load(query);
        }

        /// <summary>
        /// This count applies the forced group. The logged query text comes from
        /// the collection's cached Query, not from this count query.
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime startDateTime = DateTime.UtcNow;

            ChatSessionUsersQuery query = new ChatSessionUsersQuery();
            // Unlike the filtered counts, this calls ForceDataBaseGroup even when the group is 0.
            query.ForceDataBaseGroup(forceDatabaseGroup);            query.es.CountAll = true;
            int count = (int) query.ExecuteScalar();

            DateTime endDateTime = DateTime.UtcNow;

            ChatSessionUsers.LogDatabasePerformance(startDateTime, endDateTime, QueryTypes.RecordCount, Convert.ToInt32(count),
                Query.es.LastQuery);

            return count;
        }
        
        /// <summary>
        /// The three equality conditions go into one Where and must all match, for example idClient
        /// 5, idUser 7 and status 1 loads one page of rows having all three values.
        /// </summary>
        public virtual bool LoadPageByIdClientIdUserChatSessionUserStatus(long idClient, long idUser, int chatSessionUserStatus, int pageSize, int pageNumber,
                                                                params esOrderByItem[] orderByItem)
        {
            ChatSessionUsersQuery query = new ChatSessionUsersQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0) query.OrderBy(orderByItem);
            query.Where(query.IdClient == idClient, query.IdUser == idUser, query.ChatSessionUserStatus == chatSessionUserStatus);
            return Load(query);
        }
        
        public virtual int GetRecordCountByIdClientIdUserChatSessionUserStatus(long idClient, long idUser, int chatSessionUserStatus)
        {
            DateTime startDateTime = DateTime.UtcNow;

            ChatSessionUsersQuery query = new ChatSessionUsersQuery();
            // The group is given to the count query only when it is positive.
            if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;
            query.Where(query.IdClient == idClient, query.IdUser == idUser, query.ChatSessionUserStatus == chatSessionUserStatus);
            
            int count = (int) query.ExecuteScalar();

            DateTime endDateTime = DateTime.UtcNow;

            // As with GetRecordCount, the logged text is the cached Query's last query, not this
            // count query.
            ChatSessionUsers.LogDatabasePerformance(startDateTime, endDateTime, QueryTypes.RecordCount, Convert.ToInt32(count), 
                Query.es.LastQuery);

            return count;
        }

        public virtual bool LoadPageByIdClientIdUserChatSessionUserStatus(long idClient, long idUser, int chatSessionUserStatus, int pageSize, int pageNumber,
                                                                string columnName, esOrderByDirection direction)
        {
            ChatSessionUsersQuery query = new ChatSessionUsersQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty) query.OrderBy(columnName, direction);
            query.Where(query.IdClient == idClient, query.IdUser == idUser, query.ChatSessionUserStatus == chatSessionUserStatus);
            return Load(query);
        }
        
        /// <summary>
        /// The connection's access type picks the path, but both paths end in the same dynamic
        /// query.
        /// </summary>
        public virtual bool LoadByIdClientIdUserChatSessionUserStatus(long idClient, long idUser, int chatSessionUserStatus)
		{
            if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
    			return LoadByIdClientIdUserChatSessionUserStatusDynamic(idClient, idUser, chatSessionUserStatus);
            else
                return LoadByIdClientIdUserChatSessionUserStatusStoredProcedure(idClient, idUser, chatSessionUserStatus);
        }

        /// <summary>
        /// No paging, so every matching row is loaded.
        /// </summary>
        private bool LoadByIdClientIdUserChatSessionUserStatusDynamic(long idClient, long idUser, int chatSessionUserStatus)
		{
			ChatSessionUsersQuery query = new ChatSessionUsersQuery();
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.ChatSessionUserStatus == chatSessionUserStatus);
			
			return Load(query);
		}
		
		/// <summary>
		/// This runs the dynamic query with the filter values, as
		/// LoadByIdChatSessionStoredProcedure does.
		/// </summary>
		private bool LoadByIdClientIdUserChatSessionUserStatusStoredProcedure(long idClient, long idUser, int chatSessionUserStatus)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientIdUserChatSessionUserStatusDynamic(idClient, idUser, chatSessionUserStatus);
		}
        
        public virtual bool LoadPageByIdChatSession(long idChatSession, int pageSize, int pageNumber,
                                                                params esOrderByItem[] orderByItem)
        {
            ChatSessionUsersQuery query = new ChatSessionUsersQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0) query.OrderBy(orderByItem);
            query.Where(query.IdChatSession == idChatSession);
            return Load(query);
        }
        
        public virtual int GetRecordCountByIdChatSession(long idChatSession)
        {
            DateTime startDateTime = DateTime.UtcNow;

            ChatSessionUsersQuery query = new ChatSessionUsersQuery();
            // Same positive-group guard as the other filtered count.
            if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;
            query.Where(query.IdChatSession == idChatSession);
            
            int count = (int) query.ExecuteScalar();

            DateTime endDateTime = DateTime.UtcNow;

            ChatSessionUsers.LogDatabasePerformance(startDateTime, endDateTime, QueryTypes.RecordCount, Convert.ToInt32(count), 
                Query.es.LastQuery);

            return count;
        }

        public virtual bool LoadPageByIdChatSession(long idChatSession, int pageSize, int pageNumber,
                                                                string columnName, esOrderByDirection direction)
        {
            ChatSessionUsersQuery query = new ChatSessionUsersQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty) query.OrderBy(columnName, direction);
            query.Where(query.IdChatSession == idChatSession);
            return Load(query);
        }
        
        /// <summary>
        /// Loads every row of one chat session, with no paging or ordering.
        /// </summary>
        public virtual bool LoadByIdChatSession(long idChatSession)
		{
            if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
    			return LoadByIdChatSessionDynamic(idChatSession);
            else
                return LoadByIdChatSessionStoredProcedure(idChatSession);
        }

        private bool LoadByIdChatSessionDynamic(long idChatSession)
		{
			ChatSessionUsersQuery query = new ChatSessionUsersQuery();
			query.Where(query.IdChatSession == idChatSession);
			
			return Load(query);
		}
		
		private bool LoadByIdChatSessionStoredProcedure(long idChatSession)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdChatSessionDynamic(idChatSession);
		}
        		
		#endregion
	
		/// <summary>
		/// Created on first access and replaced by each Load, so after a load it holds the query
		/// just run.
		/// </summary>
		[BrowsableAttribute( false )]
		public ChatSessionUsersQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ChatSessionUsersQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// The collection takes its group from the incoming query; a query with group 0 takes the
		/// group forced earlier. After loading, each row is routed to that group so later saves or
		/// reloads use the same database. Group 0 leaves the rows unchanged.
		/// </summary>
		public bool Load(ChatSessionUsersQuery query)
        {
            DateTime startDateTime = DateTime.UtcNow;

			if (query.forceDatabaseGroup == 0 && forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(forceDatabaseGroup);
			this.query = query;
			// For example, a query with group 0 on a collection forced to 2 is given group 2,
			// while a query already forced to 3 switches the collection to 3.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(this.query);
            bool success = Query.Load();

            DateTime endDateTime = DateTime.UtcNow;

            // The logged row count is the number of rows now in the collection.
            BusinessObjects.ChatSessionUsers.LogDatabasePerformance(startDateTime, endDateTime, QueryTypes.Load, this.Count,
                Query.es.LastQuery);

            if (forceDatabaseGroup > 0)
                foreach (ChatSessionUsers obj in this)
                    obj.ForceDataBaseGroup(forceDatabaseGroup);

            return success;
        }
        
		/// <summary>
		/// Gives the base class the same lazily created query that Query returns.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new ChatSessionUsersQuery();
				this.InitQuery(query);
			}
			return query;
		}

		/// <summary>
		/// Routes loaded rows back to this collection through OnQueryLoaded and assigns the
		/// collection's connection only to a query that has none.
		/// </summary>
		protected void InitQuery(ChatSessionUsersQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.Connection;
            }
        }
        
		/// <summary>
		/// The cast throws InvalidCastException if the base passes a query that is not a
		/// ChatSessionUsersQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((ChatSessionUsersQuery)query);
        }
		/// <summary>
		/// Backing field shared by Query, GetDynamicQuery and Load.
		/// </summary>
		private ChatSessionUsersQuery query;
	}	
}
