/*
 * Loads ChatSessionFile rows into a collection through ChatSessionFileQuery objects: a page at a
 * time, filtered by session id and status, or as counts. Each loader builds a fresh query and
 * passes it to Load. Load stores the query as the collection's query, takes over its database
 * group, and wires it to this collection through InitQuery. It then runs the query and logs the
 * timing through ChatSessionFile.LogDatabasePerformance. For a group above 0, Load passes that
 * group on to every loaded entity. The connection name comes from DataAccess.SessionData and is
 * set at construction and again by ForceDataBaseGroup.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esChatSessionFileCollection : esEntityCollection<ChatSessionFile>
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup or Load
		/// replaces it.
		/// </summary>
		internal int forceDatabaseGroup = 0; // see constructor in ChatSessionFile.cs :SessionData.Instance.GetSqlConnName
		private ChatSessionFileQuery query;

		//Constructor initializes the connection NameSpace = Constructor.
		public esChatSessionFileCollection()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here and
			// the connection name is built for SQL1 with group 0.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"ChatSessionFile", "Constructor");//"Constructor" required by UpDate.cs
		}

		//call in constructor if loading a query 
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// GetRecordCount uses the group stored here. Load replaces it with the group of the
			// query it is given.
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionFile", "ForceDataBaseGroup");//"ForceDataBaseGroup" required by UpDate.cs
		}

		override protected IMetadata Meta
		{
			get { return ChatSessionFileMetadata.Meta(); }
        }

        override protected string GetCollectionName()
        {
            return "ChatSessionFileCollection";
        }


		#region LoadPageBy

		/// <summary>
		/// Loads page pageNumber of pageSize rows with no filter, adding ORDER BY only when at
		/// least one item is given. The new query's group is 0, so Load sets the collection's group
		/// to 0 as well.
		/// </summary>
		virtual public bool LoadPageBy(
							    int pageSize, 
								int pageNumber,
			params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			ChatSessionFileQuery query = new ChatSessionFileQuery();
		
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
			{
				((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}			
			
			return Load(query);
		}

		/// <summary>
		/// Same page load with a single ordering column. An empty columnName adds no ORDER BY.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, 
							   int pageNumber,
							   string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			ChatSessionFileQuery query = new ChatSessionFileQuery();
		
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			}
			
			return Load(query);
		}

		/// <summary>
		/// Counts all rows with a separate query moved to this collection's group through
		/// ForceDataBaseGroup, which also switches that query to SQL1. The ExecuteScalar result is
		/// cast directly to int. The timing is logged with the last query text of the collection's
		/// Query property.
		/// </summary>
		virtual public int GetRecordCount()
		{
			DateTime timeStart = DateTime.UtcNow;

			ChatSessionFileQuery query = new ChatSessionFileQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.CountAll = true;
			int count = (int)query.ExecuteScalar();

			DateTime timeEnd = DateTime.UtcNow;
			ChatSessionFile.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)Query).es.LastQuery);

			return count;
		}

        #endregion

        #region LoadPageByIdChatSessionChatSessionFileStatus

        /// <summary>
        /// Loads one page of rows whose IdChatSession and ChatSessionFileStatus equal the given
        /// values, for example session 42 with status 1. Ordering is added only when items are
        /// given.
        /// </summary>
        virtual public bool LoadPageByIdChatSessionChatSessionFileStatus(
                 long idChatSession,
        		 int chatSessionFileStatus,
                 int pageSize,
				int pageNumber,
			    params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			ChatSessionFileQuery query = new ChatSessionFileQuery();
		
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
			{
				((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}			

            ((esDynamicQuerySerializable)query).Where(query.IdChatSession.Equal(idChatSession), query.ChatSessionFileStatus.Equal(chatSessionFileStatus));
            return Load(query);
		}

        /// <summary>
        /// Counts rows matching the session id and status. Unlike GetRecordCount it does not call
        /// ForceDataBaseGroup, so the query keeps the connection its constructor set: SQL1RO with
        /// group 0.
        /// </summary>
        virtual public int GetRecordCountByIdChatSessionChatSessionFileStatus(
                 long idChatSession,
        		 int chatSessionFileStatus)
		{
			DateTime timeStart = DateTime.UtcNow;

			ChatSessionFileQuery query = new ChatSessionFileQuery();
		
			((esDynamicQuerySerializable)query).es.CountAll = true;

			((esDynamicQuerySerializable)query).Where(query.IdChatSession.Equal(idChatSession), query.ChatSessionFileStatus.Equal(chatSessionFileStatus));
            
			int count = (int)query.ExecuteScalar();

			DateTime timeEnd = DateTime.UtcNow;
			ChatSessionFile.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)Query).es.LastQuery);

			return count;
		}        

        /// <summary>
        /// Filtered page load with one ordering column. An empty columnName adds no ORDER BY.
        /// </summary>
        virtual public bool LoadPageByIdChatSessionChatSessionFileStatus(
				 long idChatSession,
				 int chatSessionFileStatus,
                 int pageSize, 
			     int pageNumber,
			     string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{			
			ChatSessionFileQuery query = new ChatSessionFileQuery();
		
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			}
			
			((esDynamicQuerySerializable)query).Where(query.IdChatSession.Equal(idChatSession), query.ChatSessionFileStatus.Equal(chatSessionFileStatus));

			return Load(query);
		}

        #endregion

        #region LoadByIdChatSessionChatSessionFileStatus

        /// <summary>
        /// Chooses the load path by the connection's access type: DynamicSQL builds a query, and
        /// any other type calls a stored procedure.
        /// </summary>
        public virtual bool LoadByIdChatSessionChatSessionFileStatus(
                long idChatSession,
        		int chatSessionFileStatus)
        {
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdChatSessionChatSessionFileStatusDynamic(idChatSession, chatSessionFileStatus);
            else
                return LoadByIdChatSessionChatSessionFileStatusStoredProcedure(idChatSession, chatSessionFileStatus);
        }

        private bool LoadByIdChatSessionChatSessionFileStatusDynamic(
                long idChatSession,
        		int chatSessionFileStatus)
		{
			ChatSessionFileQuery query = new ChatSessionFileQuery();
            
			// The == operators on query items build equality filters, the same as Equal does in
			// the paging methods.
			query.Where(query.IdChatSession == idChatSession, query.ChatSessionFileStatus == chatSessionFileStatus);
			
			return Load(query);
		}
		
		/// <summary>
		/// Calls the procedure named by spLoadByPrimaryKey with parameters IdChatSession and
		/// ChatSessionFileStatus. This goes through the base Load overload, so the timing log and
		/// group handling of Load(ChatSessionFileQuery) do not run.
		/// </summary>
		private bool LoadByIdChatSessionChatSessionFileStatusStoredProcedure(
				long idChatSession,
				int chatSessionFileStatus)
		{
			esParameters parms = new esParameters();
            parms.Add("IdChatSession", idChatSession);
            parms.Add("ChatSessionFileStatus", chatSessionFileStatus);
            return Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}
		#endregion

        /// <summary>
        /// Hidden from designer property grids. It creates and initializes a query on first read
        /// and afterwards returns the stored one, including a query stored by Load.
        /// </summary>
        [BrowsableAttribute( false )]
        public ChatSessionFileQuery Query
        {
			get
			{
				if(query == null)
					{
						query = new ChatSessionFileQuery();
						InitQuery(query);
					}	
					
				return query;
			}
		}

		/// <summary>
		/// The query is stored before InitQuery and Query.Load, so Query returns this same object.
		/// The group is copied before the loop that pushes it to entities. The logged count is the
		/// number of rows now in the collection.
		/// </summary>
		public bool Load(ChatSessionFileQuery query)
		{
			DateTime timeStart = DateTime.UtcNow;
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool retVal = Query.Load();
			DateTime timeEnd = DateTime.UtcNow;
			ChatSessionFile.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Load, base.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);
			if (forceDatabaseGroup > 0)
				foreach (ChatSessionFile entity in this)
					entity.ForceDataBaseGroup(forceDatabaseGroup);

			return retVal;

		}
		
		/// <summary>
		/// Supplies the same stored query that the Query property uses, creating and initializing
		/// one if none is set.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ChatSessionFileQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		/// <summary>
		/// Points the query's load callback at this collection's OnQueryLoaded. It gives the query
		/// the collection's connection only when the query has none, so a connection already chosen
		/// on the query is kept.
		/// </summary>
		protected void InitQuery(ChatSessionFileQuery query)
		{
			((esChatSessionFileQuery)query).OnLoadDelegate = this.OnQueryLoaded;
						
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// Casts to ChatSessionFileQuery, so any other query type makes this throw
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((ChatSessionFileQuery)query);
		}
	}
}
