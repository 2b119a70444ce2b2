using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ChatSessionRef' table convenience methods for performing bulk operations
	/// within a Collection.
	/// </summary>
	[Serializable]
	public abstract class esChatSessionRefCollection : esEntityCollection<ChatSessionRef>
	{
		/// <summary>
		/// Database group for this collection; Load copies it from the query and passes it on to
		/// each loaded entity when it is above zero.
		/// </summary>
		internal int forceDatabaseGroup;

		public esChatSessionRefCollection()
		{
			// Resolved with group zero, because the field is still at its default at this point.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRef", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRef", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return ChatSessionRefMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "ChatSessionRefCollection";
		}

		#region LoadPageBy MethodSet 
		/// <summary>
		/// The query is built without the collection's forced group; Load then gives it that
		/// group, so the collection keeps it.
		/// </summary>
		public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ChatSessionRefQuery query = new ChatSessionRefQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With no order items, the database decides the page order, which may not stay the
			// same between pages.
			if (orderByItem.Length > 0) { query.OrderBy(orderByItem); }
			return this.Load(query);
		}

		public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ChatSessionRefQuery query = new ChatSessionRefQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty string skips sorting; a null column name is still passed to OrderBy.
			if (columnName != string.Empty) { query.OrderBy(columnName, direction); }
			return this.Load(query);
		}

		#endregion
		
		#region GetRecordCount
		
		public virtual int GetRecordCount()
		{
			System.DateTime startTime = System.DateTime.UtcNow;

			ChatSessionRefQuery query = new ChatSessionRefQuery();
			// Counts in the forced group, unlike the other count methods, which build their
			// queries without it.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast expects the scalar to come back as Int32; a different numeric type throws
			// InvalidCastException.
			int count = (Int32)query.ExecuteScalar();

			System.DateTime endTime = System.DateTime.UtcNow;
			// LastQuery is read from the collection's cached Query, not the count query, so the
			// logged SQL may be from an earlier load.
			ChatSessionRef.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)Query).es.LastQuery);

			return count;
		}
		#endregion

		#region LoadPageByIdChatSession MethodSet 
		public virtual bool LoadPageByIdChatSession(Int64 idChatSession, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ChatSessionRefQuery query = new ChatSessionRefQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) { query.OrderBy(orderByItem); }
			// Equality on IdChatSession never matches rows where it is null.
			query.Where(query.IdChatSession == idChatSession);
			return this.Load(query);
		}

		/// <summary>
		/// Counts the records with the given chat session.
		/// </summary>
		/// <param name="idChatSession"></param>
		/// <returns></returns>
		public virtual int GetRecordCountByIdChatSession(Int64 idChatSession)
		{
			System.DateTime startTime = System.DateTime.UtcNow;

			ChatSessionRefQuery query = new ChatSessionRefQuery();
			query.es.CountAll = true;
			query.Where(query.IdChatSession == idChatSession);
			int count = (Int32)query.ExecuteScalar();

			System.DateTime endTime = System.DateTime.UtcNow;
			ChatSessionRef.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)Query).es.LastQuery);

			return count;
		}

		public virtual bool LoadPageByIdChatSession(Int64 idChatSession, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ChatSessionRefQuery query = new ChatSessionRefQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty) { query.OrderBy(columnName, direction); }
			query.Where(query.IdChatSession == idChatSession);
			return this.Load(query);
		}

		#endregion

		#region LoadByIdChatSession		
		
		/// <summary>
		/// Loads the collection by chat session, using dynamic SQL whatever the
		///    connection's access type, as no stored procedure loads by chat session.
		/// </summary>
		/// <param name="idChatSession"></param>
		/// <returns></returns>
		public virtual bool LoadByIdChatSession(
			System.Int64 idChatSession)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdChatSessionDynamic(idChatSession);
			else
				return this.LoadByIdChatSessionStoredProcedure(idChatSession);
		}

		/// <summary>
		/// Loads the current collection using the Query.
		/// </summary> 

		private bool LoadByIdChatSessionDynamic(
			System.Int64 idChatSession)
		{
			ChatSessionRefQuery query = new ChatSessionRefQuery();
			query.Where(query.IdChatSession == idChatSession);
			
			return this.Load(query);
		}
		
		private bool LoadByIdChatSessionStoredProcedure(
			System.Int64 idChatSession)
		{
			// No procedure loads by IdChatSession, so the query filters on it instead.
			return this.LoadByIdChatSessionDynamic(idChatSession);
		}

		#endregion

		#region LoadPageByIdClientChatSessionDataTableChatSessionFK MethodSet 
		public virtual bool LoadPageByIdClientChatSessionDataTableChatSessionFK(Int64 idClient, Int32 chatSessionDataTable, Int64 chatSessionFK, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ChatSessionRefQuery query = new ChatSessionRefQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) { query.OrderBy(orderByItem); }
			// All three conditions are ANDed together; rows where IdClient or ChatSessionFK is
			// null never match.
			query.Where(query.IdClient == idClient, query.ChatSessionDataTable == chatSessionDataTable, query.ChatSessionFK == chatSessionFK);
			return this.Load(query);
		}

		/// <summary>
		/// Counts the records with the given client, data table and foreign key.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="chatSessionDataTable"></param>
		/// <param name="chatSessionFK"></param>
		/// <returns></returns>
		public virtual int GetRecordCountByIdClientChatSessionDataTableChatSessionFK(Int64 idClient, Int32 chatSessionDataTable, Int64 chatSessionFK)
		{
			System.DateTime startTime = System.DateTime.UtcNow;

			ChatSessionRefQuery query = new ChatSessionRefQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.ChatSessionDataTable == chatSessionDataTable, query.ChatSessionFK == chatSessionFK);
			int count = (Int32)query.ExecuteScalar();

			System.DateTime endTime = System.DateTime.UtcNow;
			ChatSessionRef.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)Query).es.LastQuery);

			return count;
		}

		public virtual bool LoadPageByIdClientChatSessionDataTableChatSessionFK(Int64 idClient, Int32 chatSessionDataTable, Int64 chatSessionFK, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ChatSessionRefQuery query = new ChatSessionRefQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty) { query.OrderBy(columnName, direction); }
			query.Where(query.IdClient == idClient, query.ChatSessionDataTable == chatSessionDataTable, query.ChatSessionFK == chatSessionFK);
			return this.Load(query);
		}

		#endregion

		#region LoadByIdClientChatSessionDataTableChatSessionFK		
		
		/// <summary>
		/// Loads the collection by client, data table and foreign key, using dynamic SQL
		///    whatever the connection's access type, as no stored procedure loads by them.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="chatSessionDataTable"></param>
		/// <param name="chatSessionFK"></param>
		/// <returns></returns>
		public virtual bool LoadByIdClientChatSessionDataTableChatSessionFK(
			System.Int64 idClient, 
			System.Int32 chatSessionDataTable, 
			System.Int64 chatSessionFK)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientChatSessionDataTableChatSessionFKDynamic(idClient, chatSessionDataTable, chatSessionFK);
			else
				return this.LoadByIdClientChatSessionDataTableChatSessionFKStoredProcedure(idClient, chatSessionDataTable, chatSessionFK);
		}

		/// <summary>
		/// Loads the current collection using the Query.
		/// </summary> 

		private bool LoadByIdClientChatSessionDataTableChatSessionFKDynamic(
			System.Int64 idClient, 
			System.Int32 chatSessionDataTable, 
			System.Int64 chatSessionFK)
		{
			ChatSessionRefQuery query = new ChatSessionRefQuery();
			query.Where(query.IdClient == idClient, query.ChatSessionDataTable == chatSessionDataTable, query.ChatSessionFK == chatSessionFK);
			
			return this.Load(query);
		}
		
		private bool LoadByIdClientChatSessionDataTableChatSessionFKStoredProcedure(
			System.Int64 idClient, 
			System.Int32 chatSessionDataTable, 
			System.Int64 chatSessionFK)
		{
			// No procedure loads by these three columns, so the query filters on them instead.
			return this.LoadByIdClientChatSessionDataTableChatSessionFKDynamic(idClient, chatSessionDataTable, chatSessionFK);
		}

		#endregion
				
		#region Query Logic
		[BrowsableAttribute( false )]
		public ChatSessionRefQuery Query
		{
			get
			{
				if (this.query == null)
				{
					query = new ChatSessionRefQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}

		ChatSessionRefQuery query;

		/// <summary>
		/// Lazily creates the query the collection base class runs when no query was given.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				query = new ChatSessionRefQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		protected void InitQuery(ChatSessionRefQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Called by the base class for queries it creates, so they also report back to
		/// OnQueryLoaded and get a connection.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((ChatSessionRefQuery)query);
		}
		#endregion
		
		#region LINQ Load Methods
		/// <summary>
		/// Loads the collection from a ChatSessionRefQuery instance.
		/// </summary>
		/// <returns>True if successful, False if not</returns>
		public bool Load(ChatSessionRefQuery query)
		{
			System.DateTime startTime = System.DateTime.UtcNow;

			this.query = query;
			// A query made without ForceDataBaseGroup takes the collection's group; the collection
			// then takes the query's group.
			if (this.query.forceDatabaseGroup == 0 && this.forceDatabaseGroup > 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
		    bool retVal = Query.Load();

			System.DateTime endTime = System.DateTime.UtcNow;
			// Count is read after the load, so the log records how many rows were actually
			// returned.
			ChatSessionRef.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, this.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);

			// Each loaded entity starts on the default group; this moves it onto the collection's
			// group so later loads and saves of that entity use the same database.
			if(this.forceDatabaseGroup > 0)
			{
				foreach(ChatSessionRef coll in this)
				{
					coll.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
		   	return retVal;
		}
		#endregion
	}
}
