namespace BusinessObjects
{
	using System;	
	using System.ComponentModel;
	using System.Data;
	using System.Data.Common;
	using System.Xml.Serialization;
	using EntitySpaces;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;

	/// <summary>
	/// Base collection for PageHistory rows. Every loader goes through Load(PageHistoryQuery),
	/// which adopts the query's database group and logs the query's duration.
	/// </summary>
	[Serializable]
	abstract public class esPageHistoryCollection : esEntityCollection<PageHistory>
	{
		/// <summary>
		/// Zero means no forced group; Load copies this from the query it runs, unless that query
		/// has no group, in which case Load hands this group to the query.
		/// </summary>
		internal int forceDatabaseGroup;
		public esPageHistoryCollection()
		{
			// This runs in the field initializer's wake, so forceDatabaseGroup is still 0 here and
			// the collection starts on the default SQL2 read-write connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2,this.forceDatabaseGroup,"PageHistory","Constructor");
		} 

		/// <summary>
		/// Call this before loading; it renames this collection's connection, and Load hands the
		/// new group to queries that carry none, as GetRecordCount does.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2,this.forceDatabaseGroup,"PageHistory","ForceDataBaseGroup");
		}

		#region Protected Abstract metadata override methods
		
		protected override IMetadata Meta
		{
			get
			{
				return PageHistoryMetadata.Meta();
			}
		}	
		
		#endregion
		
		/// <summary>
		/// CollectionName
		/// </summary>
		/// <returns></returns>
		protected override string GetCollectionName()
		{
			return "PageHistoryCollection";
		}
		
		#region PageHistoryCollectionByAll - Derived from: PageHistoryCollection
		
		/// <summary>
		/// An empty orderByItem array leaves the page unordered, so the rows on a given page number
		/// are not guaranteed to be stable between calls.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return Load(query);
		}

		/// <summary>
		/// An empty columnName skips ordering; a null columnName is not equal to String.Empty, so
		/// it still reaches OrderBy.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return Load(query);
		}
		
		/// <summary>
		/// Counts every row in the table. Unlike the filtered counts below, this one forwards
		/// forceDatabaseGroup to its query.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime dtStart = System.DateTime.UtcNow;
			
			PageHistoryQuery query = new PageHistoryQuery();
			// Without this the new query keeps its read-only constructor connection and ignores
			// any group forced on this collection.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast assumes the count fits in an int and that ExecuteScalar returns a boxed
			// int; a different type throws InvalidCastException.
			int result = (int)query.ExecuteScalar();
			
			DateTime dtEnd = System.DateTime.UtcNow;
			// LastQuery is read from this.Query, the collection's own query, not the local count
			// query, so the logged text may belong to an earlier load.
			PageHistory.LogDatabasePerformance(dtStart, dtEnd,DataAccess.QueryTypes.RecordCount,result,this.Query.es.LastQuery);
			
			return result;
		}
		
		#endregion
		
		#region PageHistoryCollectionByIdUserPageHistoryTimeIdClient - Derived from: PageHistoryCollection
		
		/// <summary>
		/// Loads a page of PageHistory rows.
		/// </summary>
        /// <param name="idUser"></param>
		/// <param name="pageHistoryTime"></param>
		/// <param name="idClient"></param>
		/// <param name="pageNumber">Page number.</param>
		/// <param name="pageSize">Page size.</param>
		/// <returns>True if any rows were loaded.</returns>
		public virtual bool LoadPageByIdUserPageHistoryTimeIdClient(System.Int64 idUser, System.DateTime pageHistoryTime, System.Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdUser.Equal(idUser), query.PageHistoryTime.Equal(pageHistoryTime), query.IdClient.Equal(idClient));
			return Load(query);
		}
		
		/// <summary>
		/// The new query is not given forceDatabaseGroup, so this count runs on the query's default
		/// read-only connection.
		/// </summary>
		public virtual int GetRecordCountByIdUserPageHistoryTimeIdClient(System.Int64 idUser, System.DateTime pageHistoryTime, System.Int64 idClient)
		{
			DateTime dtStart = System.DateTime.UtcNow;
			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.CountAll = true;
			query.Where(query.IdUser.Equal(idUser), query.PageHistoryTime.Equal(pageHistoryTime), query.IdClient.Equal(idClient));
			// Same int cast as GetRecordCount: an overflowing or non-int scalar throws here.
			int result = (int)query.ExecuteScalar();
			DateTime dtEnd = System.DateTime.UtcNow;
			// The logged query text comes from this.Query rather than the count query just run.
			PageHistory.LogDatabasePerformance(dtStart, dtEnd,DataAccess.QueryTypes.RecordCount,result,this.Query.es.LastQuery);
			return result;
		}
		
		/// <summary>
		/// Loads a page of PageHistory rows.
		/// </summary>
        /// <param name="idUser"></param>
		/// <param name="pageHistoryTime"></param>
		/// <param name="idClient"></param>
		/// <param name="pageNumber">Page number.</param>
		/// <param name="pageSize">Page size.</param>
		/// <returns>True if any rows were loaded.</returns>
		public virtual bool LoadPageByIdUserPageHistoryTimeIdClient(System.Int64 idUser, System.DateTime pageHistoryTime, System.Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdUser.Equal(idUser), query.PageHistoryTime.Equal(pageHistoryTime), query.IdClient.Equal(idClient));
			return Load(query);
		}

		/// <summary>
		/// Loads a collection of PageHistory. 
		/// Uses Dynamic SQL, whatever the connection's SQL access type.
		/// </summary>
        /// <param name="idUser"></param>
		/// <param name="pageHistoryTime"></param>
		/// <param name="idClient"></param>
		/// <returns></returns>
		public virtual bool LoadByIdUserPageHistoryTimeIdClient(System.Int64 idUser, System.DateTime pageHistoryTime, System.Int64 idClient)
		{
			// Any access type other than DynamicSQL falls through to the stored-procedure path, which
			// runs the same dynamic query.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdUserPageHistoryTimeIdClientDynamic(idUser, pageHistoryTime, idClient);
			else
				return LoadByIdUserPageHistoryTimeIdClientStoredProcedure(idUser, pageHistoryTime, idClient);
		}
		
		/// <summary>
		/// Loads a collection of PageHistory. 
		/// Using Dynamic SQL.
		/// This method always loads the data using Dynamic SQL.
		/// </summary>
        /// <param name="idUser"></param>
		/// <param name="pageHistoryTime"></param>
		/// <param name="idClient"></param>
		/// <returns></returns>
		private bool LoadByIdUserPageHistoryTimeIdClientDynamic(System.Int64 idUser, System.DateTime pageHistoryTime, System.Int64 idClient)
		{
			PageHistoryQuery query = new PageHistoryQuery();
			query.Where(query.IdUser == idUser, query.PageHistoryTime == pageHistoryTime, query.IdClient == idClient);
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of PageHistory. 
		/// Called for stored-procedure connections. 
		/// No procedure loads by these columns, so this loads the data using Dynamic SQL.
		/// </summary>
        /// <param name="idUser"></param>
		/// <param name="pageHistoryTime"></param>
		/// <param name="idClient"></param>
		/// <returns></returns>
		private bool LoadByIdUserPageHistoryTimeIdClientStoredProcedure(System.Int64 idUser, System.DateTime pageHistoryTime, System.Int64 idClient)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdUserPageHistoryTimeIdClientDynamic(idUser, pageHistoryTime, idClient);
		}
		
		#endregion
		
		#region PageHistoryCollectionByIdPageIdUser - Derived from: PageHistoryCollection
		
		/// <summary>
		/// Loads a page of PageHistory rows.
		/// </summary>
        /// <param name="idPage"></param>
		/// <param name="idUser"></param>
		/// <param name="pageNumber">Page number.</param>
		/// <param name="pageSize">Page size.</param>
		/// <returns>True if any rows were loaded.</returns>
		public virtual bool LoadPageByIdPageIdUser(System.Int64 idPage, System.Int64 idUser, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdPage.Equal(idPage), query.IdUser.Equal(idUser));
			return Load(query);
		}
		
		/// <summary>
		/// Runs on the count query's default read-only connection; forceDatabaseGroup is not
		/// applied.
		/// </summary>
		public virtual int GetRecordCountByIdPageIdUser(System.Int64 idPage, System.Int64 idUser)
		{
			DateTime dtStart = System.DateTime.UtcNow;
			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.CountAll = true;
			query.Where(query.IdPage.Equal(idPage), query.IdUser.Equal(idUser));
			int result = (int)query.ExecuteScalar();
			DateTime dtEnd = System.DateTime.UtcNow;
			PageHistory.LogDatabasePerformance(dtStart, dtEnd,DataAccess.QueryTypes.RecordCount,result,this.Query.es.LastQuery);
			return result;
		}
		
		/// <summary>
		/// Loads a page of PageHistory rows.
		/// </summary>
        /// <param name="idPage"></param>
		/// <param name="idUser"></param>
		/// <param name="pageNumber">Page number.</param>
		/// <param name="pageSize">Page size.</param>
		/// <returns>True if any rows were loaded.</returns>
		public virtual bool LoadPageByIdPageIdUser(System.Int64 idPage, System.Int64 idUser, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdPage.Equal(idPage), query.IdUser.Equal(idUser));
			return Load(query);
		}

		/// <summary>
		/// Loads a collection of PageHistory. 
		/// Uses Dynamic SQL, whatever the connection's SQL access type.
		/// </summary>
        /// <param name="idPage"></param>
		/// <param name="idUser"></param>
		/// <returns></returns>
		public virtual bool LoadByIdPageIdUser(System.Int64 idPage, System.Int64 idUser)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdPageIdUserDynamic(idPage, idUser);
			else
				return LoadByIdPageIdUserStoredProcedure(idPage, idUser);
		}
		
		/// <summary>
		/// Loads a collection of PageHistory. 
		/// Using Dynamic SQL.
		/// This method always loads the data using Dynamic SQL.
		/// </summary>
        /// <param name="idPage"></param>
		/// <param name="idUser"></param>
		/// <returns></returns>
		private bool LoadByIdPageIdUserDynamic(System.Int64 idPage, System.Int64 idUser)
		{
			PageHistoryQuery query = new PageHistoryQuery();
			query.Where(query.IdPage == idPage, query.IdUser == idUser);
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of PageHistory. 
		/// Called for stored-procedure connections. 
		/// No procedure loads by these columns, so this loads the data using Dynamic SQL.
		/// </summary>
        /// <param name="idPage"></param>
		/// <param name="idUser"></param>
		/// <returns></returns>
		private bool LoadByIdPageIdUserStoredProcedure(System.Int64 idPage, System.Int64 idUser)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdPageIdUserDynamic(idPage, idUser);
		}
		
		#endregion
		
		#region PageHistoryCollectionByPageHistoryTime - Derived from: PageHistoryCollection
		
		/// <summary>
		/// Loads a page of PageHistory rows.
		/// </summary>
        /// <param name="pageHistoryTime"></param>
		/// <param name="pageNumber">Page number.</param>
		/// <param name="pageSize">Page size.</param>
		/// <returns>True if any rows were loaded.</returns>
		public virtual bool LoadPageByPageHistoryTime(System.DateTime pageHistoryTime, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.PageHistoryTime.Equal(pageHistoryTime));
			return Load(query);
		}
		
		/// <summary>
		/// Matches only rows whose time equals pageHistoryTime exactly, including fractional
		/// seconds.
		/// </summary>
		public virtual int GetRecordCountByPageHistoryTime(System.DateTime pageHistoryTime)
		{
			DateTime dtStart = System.DateTime.UtcNow;
			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.CountAll = true;
			query.Where(query.PageHistoryTime.Equal(pageHistoryTime));
			int result = (int)query.ExecuteScalar();
			DateTime dtEnd = System.DateTime.UtcNow;
			PageHistory.LogDatabasePerformance(dtStart, dtEnd,DataAccess.QueryTypes.RecordCount,result,this.Query.es.LastQuery);
			return result;
		}
		
		/// <summary>
		/// Loads a page of PageHistory rows.
		/// </summary>
        /// <param name="pageHistoryTime"></param>
		/// <param name="pageNumber">Page number.</param>
		/// <param name="pageSize">Page size.</param>
		/// <returns>True if any rows were loaded.</returns>
		public virtual bool LoadPageByPageHistoryTime(System.DateTime pageHistoryTime, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.PageHistoryTime.Equal(pageHistoryTime));
			return Load(query);
		}

		/// <summary>
		/// Loads a collection of PageHistory. 
		/// Uses Dynamic SQL, whatever the connection's SQL access type.
		/// </summary>
        /// <param name="pageHistoryTime"></param>
		/// <returns></returns>
		public virtual bool LoadByPageHistoryTime(System.DateTime pageHistoryTime)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPageHistoryTimeDynamic(pageHistoryTime);
			else
				return LoadByPageHistoryTimeStoredProcedure(pageHistoryTime);
		}
		
		/// <summary>
		/// Loads a collection of PageHistory. 
		/// Using Dynamic SQL.
		/// This method always loads the data using Dynamic SQL.
		/// </summary>
        /// <param name="pageHistoryTime"></param>
		/// <returns></returns>
		private bool LoadByPageHistoryTimeDynamic(System.DateTime pageHistoryTime)
		{
			PageHistoryQuery query = new PageHistoryQuery();
			query.Where(query.PageHistoryTime == pageHistoryTime);
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of PageHistory. 
		/// Called for stored-procedure connections. 
		/// No procedure loads by these columns, so this loads the data using Dynamic SQL.
		/// </summary>
        /// <param name="pageHistoryTime"></param>
		/// <returns></returns>
		private bool LoadByPageHistoryTimeStoredProcedure(System.DateTime pageHistoryTime)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByPageHistoryTimeDynamic(pageHistoryTime);
		}
		
		#endregion
		
		#region PageHistoryCollectionByIdUserIdClient - Derived from: PageHistoryCollection
		
		/// <summary>
		/// Loads a page of PageHistory rows.
		/// </summary>
        /// <param name="idUser"></param>
		/// <param name="idClient"></param>
		/// <param name="pageNumber">Page number.</param>
		/// <param name="pageSize">Page size.</param>
		/// <returns>True if any rows were loaded.</returns>
		public virtual bool LoadPageByIdUserIdClient(System.Int64 idUser, System.Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdUser.Equal(idUser), query.IdClient.Equal(idClient));
			return Load(query);
		}
		
		/// <summary>
		/// Runs on the count query's default read-only connection; forceDatabaseGroup is not
		/// applied.
		/// </summary>
		public virtual int GetRecordCountByIdUserIdClient(System.Int64 idUser, System.Int64 idClient)
		{
			DateTime dtStart = System.DateTime.UtcNow;
			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.CountAll = true;
			query.Where(query.IdUser.Equal(idUser), query.IdClient.Equal(idClient));
			int result = (int)query.ExecuteScalar();
			DateTime dtEnd = System.DateTime.UtcNow;
			PageHistory.LogDatabasePerformance(dtStart, dtEnd,DataAccess.QueryTypes.RecordCount,result,this.Query.es.LastQuery);
			return result;
		}
		
		/// <summary>
		/// Loads a page of PageHistory rows.
		/// </summary>
        /// <param name="idUser"></param>
		/// <param name="idClient"></param>
		/// <param name="pageNumber">Page number.</param>
		/// <param name="pageSize">Page size.</param>
		/// <returns>True if any rows were loaded.</returns>
		public virtual bool LoadPageByIdUserIdClient(System.Int64 idUser, System.Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{			
			PageHistoryQuery query = new PageHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdUser.Equal(idUser), query.IdClient.Equal(idClient));
			return Load(query);
		}

		/// <summary>
		/// Loads a collection of PageHistory. 
		/// Uses Dynamic SQL, whatever the connection's SQL access type.
		/// </summary>
        /// <param name="idUser"></param>
		/// <param name="idClient"></param>
		/// <returns></returns>
		public virtual bool LoadByIdUserIdClient(System.Int64 idUser, System.Int64 idClient)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdUserIdClientDynamic(idUser, idClient);
			else
				return LoadByIdUserIdClientStoredProcedure(idUser, idClient);
		}
		
		/// <summary>
		/// Loads a collection of PageHistory. 
		/// Using Dynamic SQL.
		/// This method always loads the data using Dynamic SQL.
		/// </summary>
        /// <param name="idUser"></param>
		/// <param name="idClient"></param>
		/// <returns></returns>
		private bool LoadByIdUserIdClientDynamic(System.Int64 idUser, System.Int64 idClient)
		{
			PageHistoryQuery query = new PageHistoryQuery();
			query.Where(query.IdUser == idUser, query.IdClient == idClient);
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of PageHistory. 
		/// Called for stored-procedure connections. 
		/// No procedure loads by these columns, so this loads the data using Dynamic SQL.
		/// </summary>
        /// <param name="idUser"></param>
		/// <param name="idClient"></param>
		/// <returns></returns>
		private bool LoadByIdUserIdClientStoredProcedure(System.Int64 idUser, System.Int64 idClient)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdUserIdClientDynamic(idUser, idClient);
		}
		
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Backing field for Query; Load replaces it with each query it runs, so it holds the last
		/// query loaded.
		/// </summary>
		private PageHistoryQuery query;		
		
		/// <summary>
		/// If you call the Load() or (OrderBy...).Load() with no parameters
		/// the collection is loaded with the entire contents of the table mapped to the Entity and
		/// any where and/or order by clauses you have setup will be ignored.
		/// 
		/// From this overload you may specify a where and/or a order by clause so you can partially 
		/// filter which rows in the database you want represented in the collection.
		/// </summary>
		[BrowsableAttribute( false )]
		public PageHistoryQuery Query
		{
			// Created lazily so the query is wired to this collection's load callback and
			// connection before first use.
			get
			{
				if(this.query == null)
				{
					this.query = new PageHistoryQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}		

		public bool Load(PageHistoryQuery query)
		{
			DateTime dtStart = System.DateTime.UtcNow;
			
			// Order matters: the query must be stored before InitQuery and before this.Query.Load,
			// which reads this field.
			this.query = query;
			// A query made with new PageHistoryQuery() carries 0 here; it is given any group
			// earlier set through ForceDataBaseGroup.
			if(this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
			{
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			}
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Gives the query the collection's connection only when it has none of its own, so a
			// query's read-only or forced connection wins.
			this.InitQuery(query);
			bool result = this.Query.Load();
			DateTime dtEnd = System.DateTime.UtcNow;
			// The logged row count is this.Count after loading, not the boolean result.
			PageHistory.LogDatabasePerformance(dtStart, dtEnd,DataAccess.QueryTypes.Load,this.Count,this.Query.es.LastQuery);

			// Only a positive group is pushed down, so entities loaded with group 0 keep their own
			// default connection.
			if(this.forceDatabaseGroup > 0)
			{
               // Each entity gets the group so later saves or reloads use the same database group.
               foreach(PageHistory entity in this)
               {
                 entity.ForceDataBaseGroup(this.forceDatabaseGroup);
               }
            }
			
			return result;
		}

		/// <summary>
		/// Same lazy creation as the Query getter, for framework code that asks for the query
		/// directly.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new PageHistoryQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(PageHistoryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection keeps it; only a connection-less query
			// inherits the collection's.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((BusinessObjects.PageHistoryQuery)query);
		}
		
		#endregion
				
	}
}
