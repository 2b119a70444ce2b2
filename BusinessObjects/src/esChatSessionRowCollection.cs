using System;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base for the chat session row collection; holds the query it last ran and the database group
	/// chosen for it, and routes every load through Load so timing is logged and the group reaches
	/// each loaded row.
	/// </summary>
	[System.Serializable]
	abstract public class esChatSessionRowCollection : esEntityCollection<ChatSessionRow>
	{
		#region Convenience Methods
#region LoadPageBy Methods
/// <summary>
/// LoadPageBy
/// Load a specific "Page" of records in the ChatSessionRowCollection.
/// </summary>
/// <remarks>
/// Affected by the FillByConstraints field.
/// </remarks>
/// <param name="pageNumber">The nth page to load</param>
/// <param name="pageSize">The Pagesize, e.g. 20 records per page</param>
/// <param name="orderByItem">EntitySpaces OrderByItem to sort the resultset</param>
/// <returns>True if success, false if no records match.</returns>
public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
{
	ChatSessionRowQuery query = new ChatSessionRowQuery();
	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;

	// With no sort items the query keeps the default order of the data source, so page contents
	// may differ between calls.
	if (orderByItem.Length > 0)
	{
		query.OrderBy(orderByItem);
	}

	return this.Load( query );
}

/// <summary>
/// LoadPageBy
/// Load a specific "Page" of records in the ChatSessionRowCollection.
/// </summary>
/// <remarks>
/// Affected by the FillByConstraints field.
/// </remarks>
/// <param name="pageNumber">The nth page to load</param>
/// <param name="pageSize">The Pagesize, e.g. 20 records per page</param>
/// <param name="columnName">The exact DataSource database column name to sort by</param>
/// <param name="direction">esOrderBy.Asc for Ascending or esOrderBy.Desc for Descending</param>
/// <returns>True if success, false if no records match.</returns>
public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
{
	ChatSessionRowQuery query = new ChatSessionRowQuery();
	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;

	// Only an exact empty string skips sorting; a null column name still reaches OrderBy.
	if(columnName != String.Empty)
	{
		query.OrderBy(columnName, direction);
	}

	return this.Load( query );
}
#endregion

#region RecordCount Methods
/// <summary>
/// Use this method to fetch the total number of records in the table,
/// using the database group forced on this collection.
/// </summary>
/// <returns></returns>
public virtual int GetRecordCount()
{
	System.DateTime startQueryTime = System.DateTime.UtcNow;
	ChatSessionRowQuery DynQuery = new ChatSessionRowQuery();
	// Counts against the group forced on this collection; without this the query keeps the
	// read-only connection set by its constructor.
	DynQuery.ForceDataBaseGroup(forceDatabaseGroup);
	DynQuery.es.CountAll = true;

	// The scalar is cast to int, so the count must fit in Int32.
	int count = (int)DynQuery.ExecuteScalar();
	System.DateTime endQueryTime = System.DateTime.UtcNow;
	// The logged query text comes from this collection's Query property, not from the count query
	// just run.
	BusinessObjects.ChatSessionRow.LogDatabasePerformance(startQueryTime,endQueryTime, QueryTypes.RecordCount, count, Query.es.LastQuery);
	return count;
}
#endregion
		
#region LoadPageByIdChatSession Methods	
/// <summary>
/// LoadPageByIdChatSession
/// </summary>
/// <remarks>
/// Affected by the FillByConstraints field.
/// </remarks>
/// <param name="pageSize">The Pagesize, e.g. 20 records per page</param>
/// <param name="pageNumber">The nth page to load</param>
/// <param name="orderByItem">EntitySpaces OrderByItem to sort the resultset</param>
/// <returns>True if success, false if no records match.</returns>
public virtual bool LoadPageByIdChatSession(long idChatSession, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
{
	ChatSessionRowQuery query = new ChatSessionRowQuery();
	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;

	if(orderByItem.Length > 0)
	{
		query.OrderBy(orderByItem);
	}

	// The filter is added after paging and sorting are set; the page is taken from rows of this
	// chat session only.
	query.Where(query.IdChatSession.Equal(idChatSession));

	return this.Load( query );
}

/// <summary>
/// RecordCount for LoadByIdChatSession Methods
/// Use this method to fetch the total number of records that belong
/// to the given chat session.
/// </summary>
/// <returns></returns>
public virtual int GetRecordCountByIdChatSession(long idChatSession)
{
	System.DateTime startQueryTime = System.DateTime.UtcNow;
	ChatSessionRowQuery DynQuery = new ChatSessionRowQuery();
	// Unlike GetRecordCount, no database group is forced here, so the count runs on the connection
	// chosen by the query constructor.
	DynQuery.es.CountAll = true;

	DynQuery.Where(DynQuery.IdChatSession.Equal(idChatSession));
	int count = (int)DynQuery.ExecuteScalar();
	System.DateTime endQueryTime = System.DateTime.UtcNow;
	BusinessObjects.ChatSessionRow.LogDatabasePerformance(startQueryTime,endQueryTime, QueryTypes.RecordCount, count, Query.es.LastQuery);
	return count;
}

/// <summary>
/// LoadPageByIdChatSession
/// </summary>
/// <remarks>
/// Affected by the FillByConstraints field.
/// </remarks>
/// <param name="pageSize">The Pagesize, e.g. 20 records per page</param>
/// <param name="pageNumber">The nth page to load</param>
/// <param name="columnName">The exact DataSource database column name to sort by</param>
/// <param name="direction">esOrderBy.Asc for Ascending or esOrderBy.Desc for Descending</param>
/// <returns>True if success, false if no records match.</returns>
public virtual bool LoadPageByIdChatSession(long idChatSession, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
{
	ChatSessionRowQuery query = new ChatSessionRowQuery();
	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;

	if(columnName != String.Empty)
	{
		query.OrderBy(columnName, direction);
	}

	query.Where(query.IdChatSession.Equal(idChatSession));

	return this.Load( query );
}
#endregion
	
#region LoadByIdChatSession Methods
/// <summary>
/// LoadByIdChatSession Methods
/// </summary>
/// <returns></returns>
public virtual bool LoadByIdChatSession(long idChatSession)
{
	// Dynamic SQL builds a WHERE query; any other access type calls the primary-key load procedure
	// instead.
	if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
	{
		return LoadByIdChatSessionDynamic(idChatSession);
	}
	else
	{
		return LoadByIdChatSessionStoredProcedure(idChatSession);
	}
}

/// <summary>
/// LoadByIdChatSession
/// </summary>
/// <param name="idChatSession"></param>
/// <returns></returns>
private bool LoadByIdChatSessionDynamic(long idChatSession)
{
	ChatSessionRowQuery query = new ChatSessionRowQuery();
	query.Where(query.IdChatSession == idChatSession);
	return this.Load(query);
}

/// <summary>
/// LoadByIdChatSession using stored procedure
/// </summary>
/// <param name="idChatSession"></param>
/// <returns></returns>
private bool LoadByIdChatSessionStoredProcedure(long idChatSession)
{
	esParameters parms = new esParameters();
	parms.Add("IdChatSession",idChatSession);
	// The procedure is the one for loading by primary key, with the chat session id passed as the
	// IdChatSession parameter.
	return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms); 
}
#endregion
		
		#endregion
		
		#region Quick Access Query Method
		[System.ComponentModel.Browsable(false)]
		public ChatSessionRowQuery Query
		{
			get
			{
				// Built lazily and kept, so later calls share one query and its settings.
				if ( query == null )
				{
					query = new ChatSessionRowQuery();
					InitQuery(query);
				}

				return query;
			}
		}
		
		public bool Load(ChatSessionRowQuery query)
		{
			System.DateTime startQueryTime = System.DateTime.UtcNow;
			// The given query replaces the stored one, so Query and GetDynamicQuery return it
			// after this call.
			this.query = query;
			// A group forced on the query carries over to the collection and its rows; a query
			// with no group takes the group forced on the collection.
			if (this.query.forceDatabaseGroup == 0 && forceDatabaseGroup > 0)
			{
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			}
			else
			{
				forceDatabaseGroup = this.query.forceDatabaseGroup;
			}
			// Hooks the load callback and fills in a connection only when the query has none.
			InitQuery(this.query);
			bool retVal = Query.Load();
			System.DateTime endQueryTime = System.DateTime.UtcNow;
			ChatSessionRow.LogDatabasePerformance(startQueryTime, endQueryTime, QueryTypes.Load, this.Count, query.es.LastQuery);
			// Zero means no group was forced; rows then keep the connection they were created
			// with.
			if (forceDatabaseGroup > 0)
			{
				foreach( ChatSessionRow obj in this )
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return retVal;
		}
		#endregion
		
		#region GetDynamicQuery
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ChatSessionRowQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
		#endregion
		
		#region Protected Internal members
		protected void InitQuery(ChatSessionRowQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already set on the query, such as one chosen by ForceDataBaseGroup, is
			// left as it is.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;			
			}
		}
		#endregion
		
		#region Object model support for Dynamic Linq
		override protected void HookupQuery(esDynamicQuery query)
		{
			InitQuery((ChatSessionRowQuery)query);
		}
		#endregion
		
		#region Protected Properties
		protected override IMetadata Meta
		{
			get
			{
				return ChatSessionRowMetadata.Meta();
			}
		}

		override protected string GetCollectionName()
		{
			return "ChatSessionRowCollection";
		}
		#endregion

		#region Constructor
		public esChatSessionRowCollection()
		{
			// Collections start on the read-write SQL1 connection with group 0, while queries
			// start on the read-only one.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,
				"ChatSessionRow", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Changes only the connection name; a query already stored keeps its own connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,
				"ChatSessionRow", "ForceDataBaseGroup");

		}
		#endregion
		
		#region protected members
		internal int forceDatabaseGroup = 0;
		
		private ChatSessionRowQuery query;
		#endregion
	}
}
