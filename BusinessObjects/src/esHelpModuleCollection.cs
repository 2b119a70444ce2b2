/*
 * Loads sets of HelpModule rows (esHelpModuleCollection) and builds filtered, paged or counting
 * queries over the table's columns (esHelpModuleQuery). Both types get their connection name from
 * SessionData.Instance.GetSqlConnName, combining a connection kind with a database group number:
 * collections start on SQL1 and queries on SQL1RO, both with group 0. Load(HelpModuleQuery) is
 * where most paths meet. It reconciles the group between collection and query, attaches the
 * collection's connection and load callback, runs the query, logs timing through
 * HelpModule.LogDatabasePerformance and pushes a nonzero group onto every loaded entity.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esHelpModuleCollection : esEntityCollection<HelpModule>
	{
		/// <summary>
		/// 0 means no group is pinned; a value above 0 is passed to GetSqlConnName and carried into
		/// queries and loaded entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esHelpModuleCollection()
		{
			// Field initializers run before this body, so the group passed here is always 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "HelpModule", "Constructor");
		}
		
		/// <summary>
		/// Pins a group and renames the connection at once; queries passed to Load later pick up
		/// this group if they carry none of their own.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "HelpModule", "ForceDataBaseGroup");
		}

		#region Protected Properties
			
		protected override IMetadata Meta
		{
			get
			{
				return HelpModuleMetadata.Meta();
			}
		}
		#endregion
		
		#region Methods Private
			
		protected override string GetCollectionName()
		{
			return "HelpModuleCollection";
		}
		#endregion
		
		#region LoadPageBy Overloads
		
		/// <summary>
		/// An empty orderByItem array, which is what the params form gives when no items are
		/// passed, leaves the order to the database. For example, pageSize 20 with pageNumber 3
		/// asks the query for the third page of 20 rows.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			HelpModuleQuery query = new HelpModuleQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}

		virtual public bool LoadPageBy(int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			HelpModuleQuery query = new HelpModuleQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an exact empty string skips ordering; null passes this check and reaches
			// OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		#endregion
		
		#region GetRecordCount Overloads
		
		/// <summary>
		/// Forces the collection's group onto the fresh query, then CountAll makes ExecuteScalar
		/// return a row count, which is cast to int.
		/// </summary>
		virtual public int GetRecordCount()
		{
			DateTime logStart = DateTime.UtcNow;

			HelpModuleQuery query = new HelpModuleQuery();

			query.ForceDataBaseGroup(forceDatabaseGroup);

			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

			DateTime logEnd = DateTime.UtcNow;

			// The SQL text logged comes from the collection's Query property, which creates and
			// initializes a query if none exists yet.
			HelpModule.LogDatabasePerformance(logStart, logEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery); return count;
		}
		#endregion	
		
		#region LoadBy - PK's
		#region LoadPageByIdHelpMenu
		
		/// <summary>
		/// Same paging as LoadPageBy, plus a filter on IdHelpMenu equal to the given value.
		/// </summary>
		virtual public bool LoadPageByIdHelpMenu(System.Int64 idHelpMenu, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			HelpModuleQuery query = new HelpModuleQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdHelpMenu.Equal(idHelpMenu));
			
			return this.Load(query);
		}

		/// <summary>
		/// Unlike GetRecordCount, this query gets no group forced onto it, so it keeps the SQL1RO
		/// connection name with group 0 from its constructor.
		/// </summary>
		virtual public int GetRecordCountByIdHelpMenu(System.Int64 idHelpMenu)
		{
			DateTime logStart = DateTime.UtcNow;

			HelpModuleQuery query = new HelpModuleQuery();

			query.es.CountAll = true;
			query.Where(query.IdHelpMenu.Equal(idHelpMenu));
			int count = (int)query.ExecuteScalar();

			DateTime logEnd = DateTime.UtcNow;

			HelpModule.LogDatabasePerformance(logStart, logEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery); return count;
		}
		
		virtual public bool LoadPageByIdHelpMenu(System.Int64 idHelpMenu, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			HelpModuleQuery query = new HelpModuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdHelpMenu.Equal(idHelpMenu));
			
			return this.Load(query);
		}
		#endregion
		
		#region LoadByIdHelpMenu
		
		/// <summary>
		/// Loads a collection based on the the value in the IdHelpMenu key.
		/// </summary>
		/// <param name="idHelpMenu"></param> 
		/// <returns>bool - True if success, false if failed</returns>
		virtual public bool LoadByIdHelpMenu(System.Int64 idHelpMenu)
		{
			bool retVal;
			// Dynamic SQL builds a filtered query; any other access type goes to the stored
			// procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				retVal = LoadByIdHelpMenuDynamic(idHelpMenu);
			else
				retVal = LoadByIdHelpMenuStoredProcedure(idHelpMenu);
			return retVal;
		}
		
		/// <summary>
		/// Loads a collection based on the the value in the IdHelpMenu key. 
		/// Loads data directly from the Db with an ad hoc query. 
		/// This method is generally called from LoadByIdHelpMenu
		/// </summary>
		/// <param name="idHelpMenu"></param> 
		/// <returns>bool - True if success, false if failed</returns>
		private bool LoadByIdHelpMenuDynamic(System.Int64 idHelpMenu)
		{
			HelpModuleQuery query = new HelpModuleQuery();
			// The == operator on a query item builds a SQL comparison rather than comparing values
			// in C#.
			query.Where(query.IdHelpMenu == idHelpMenu);
			return this.Load(query);
		}

		/// <summary>
		/// Used by LoadByIdHelpMenu.  
		/// Loads a collection based on the value of the IdHelpMenu key.
		/// </summary>
		/// <param name="idHelpMenu"></param> 
		/// <returns>bool - True if success, false if failed</returns>
		private bool LoadByIdHelpMenuStoredProcedure(System.Int64 idHelpMenu)
		{
			esParameters parms = new esParameters();
			parms.Add("IdHelpMenu",idHelpMenu);
			// This path calls the base Load directly, so it skips Load(HelpModuleQuery): no timing
			// log, no group reconciliation and no group set on the loaded entities.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey,parms);
		}
		#endregion
		#region LoadPageByIdPage
		
		virtual public bool LoadPageByIdPage(System.Int64 idPage, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			HelpModuleQuery query = new HelpModuleQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdPage.Equal(idPage));
			
			return this.Load(query);
		}

		virtual public int GetRecordCountByIdPage(System.Int64 idPage)
		{
			DateTime logStart = DateTime.UtcNow;

			HelpModuleQuery query = new HelpModuleQuery();

			query.es.CountAll = true;
			query.Where(query.IdPage.Equal(idPage));
			int count = (int)query.ExecuteScalar();

			DateTime logEnd = DateTime.UtcNow;

			HelpModule.LogDatabasePerformance(logStart, logEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery); return count;
		}
		
		virtual public bool LoadPageByIdPage(System.Int64 idPage, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			HelpModuleQuery query = new HelpModuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdPage.Equal(idPage));
			
			return this.Load(query);
		}
		#endregion
		
		#region LoadByIdPage
		
		/// <summary>
		/// Loads a collection based on the the value in the IdPage key.
		/// </summary>
		/// <param name="idPage"></param> 
		/// <returns>bool - True if success, false if failed</returns>
		virtual public bool LoadByIdPage(System.Int64 idPage)
		{
			bool retVal;
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				retVal = LoadByIdPageDynamic(idPage);
			else
				retVal = LoadByIdPageStoredProcedure(idPage);
			return retVal;
		}
		
		/// <summary>
		/// Loads a collection based on the the value in the IdPage key. 
		/// Loads data directly from the Db with an ad hoc query. 
		/// This method is generally called from LoadByIdPage
		/// </summary>
		/// <param name="idPage"></param> 
		/// <returns>bool - True if success, false if failed</returns>
		private bool LoadByIdPageDynamic(System.Int64 idPage)
		{
			HelpModuleQuery query = new HelpModuleQuery();
			query.Where(query.IdPage == idPage);
			return this.Load(query);
		}

		/// <summary>
		/// Used by LoadByIdPage.  
		/// Loads a collection based on the value of the IdPage key.
		/// </summary>
		/// <param name="idPage"></param> 
		/// <returns>bool - True if success, false if failed</returns>
		private bool LoadByIdPageStoredProcedure(System.Int64 idPage)
		{
			esParameters parms = new esParameters();
			parms.Add("IdPage",idPage);
			// Like the IdHelpMenu stored procedure path, this bypasses Load(HelpModuleQuery) and
			// its logging and group handling.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey,parms);
		}
		#endregion
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets the current HelpModuleQuery object for the current instance.
		/// If the query does not exist then a new one is instantiated and returned.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public HelpModuleQuery Query
		{
			// Creates the query lazily and wires it through InitQuery, so it always has the load
			// callback attached before first use.
			get
			{
				if (this.query == null)
				{
					this.query = new HelpModuleQuery();
					this.InitQuery(query);
				}

				return this.query; 
			}
		}

		public bool Load(HelpModuleQuery query)
		{
			DateTime logStart = DateTime.UtcNow;

			// The passed query replaces the stored one, so Query and GetDynamicQuery return it
			// afterwards.
			this.query = query;

			// The query's group replaces the collection's. A plain new query carries 0, so it
			// takes the group pinned earlier on the collection.
			if (this.query.forceDatabaseGroup == 0 && this.forceDatabaseGroup > 0)
			{
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			}
			// The collection then adopts the query's group. With a collection at 0 and a query
			// forced to 2, both end at 2; with a collection at 3 and a plain query, both end at 3.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			// InitQuery must run before loading so that OnQueryLoaded fills this collection with
			// the results.
			this.InitQuery(this.query);
			bool loaded = this.Query.Load();

			DateTime logEnd = DateTime.UtcNow;

			// base.Count is read after loading, so it is the number of rows just loaded.
			HelpModule.LogDatabasePerformance(logStart, logEnd, QueryTypes.Load, base.Count, this.Query.es.LastQuery);

			// Entities receive the group so that their own later database calls use the same group
			// as the load.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (HelpModule entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return loaded;
		}
		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// The base class asks for the query through this method; it creates one lazily, the same
		/// way the Query property does.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new HelpModuleQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		protected void InitQuery(HelpModuleQuery query)
		{
			// The callback is what moves loaded rows into this collection; a query without it runs
			// without filling the collection.
			query.OnLoadDelegate = OnQueryLoaded;

			// The collection's connection is only a fallback; a query that already has its own
			// connection keeps it.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base class hands over a query of another
			// type.
			this.InitQuery((HelpModuleQuery)query);
		}

		#endregion
		
		private HelpModuleQuery query;
	}
	
	
	[Serializable]
	abstract public class esHelpModuleQuery : esDynamicQuery
	{
		/// <summary>
		/// 0 means no group is pinned; Load on a collection reads this field to decide which side's
		/// group wins.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esHelpModuleQuery()
		{
			// New queries default to the read-only SQL1RO connection with group 0.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "HelpModule", "Constructor"); 
		}

		/// <summary>
		/// Switches to the read-write SQL1 connection while keeping the current group.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "HelpModule", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "HelpModule", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Besides pinning the group, this also moves the query from SQL1RO to SQL1, so any query
		/// that gets a group from a collection's Load ends up on the read-write connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "HelpModule", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Uses group 0 here without changing the forceDatabaseGroup field, so a later
			// ReadWriteDb call still applies the previously pinned group.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "HelpModule", "ForceSQL1CAREWHENUSED"); 
		}

		protected override IMetadata Meta
		{
			get
			{
				return HelpModuleMetadata.Meta();
			}
		}	

		#region Count Overloads
		
		/// <summary>
		/// CountAll is cleared again after the scalar call so that the same query can still load
		/// rows afterwards.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime logStart = DateTime.UtcNow;

			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime logEnd = DateTime.UtcNow;

			HelpModule.LogDatabasePerformance(logStart, logEnd, QueryTypes.RecordCount, count, base.es.LastQuery); return count;
		}		
		#endregion

		#region QueryItems

		/// <summary>
		/// Each access returns a new query item bound to this query, using the column name defined
		/// in HelpModuleMetadata.ColumnNames.
		/// </summary>
		public esQueryItem IdHelpModule
		{
			get
			{
				return new esQueryItem(this, HelpModuleMetadata.ColumnNames.IdHelpModule, esSystemType.Int64);
			}
		}
		
		public esQueryItem HelpModuleStatus
		{
			get
			{
				return new esQueryItem(this, HelpModuleMetadata.ColumnNames.HelpModuleStatus, esSystemType.Int32);
			}
		}
		
		public esQueryItem HelpModuleType
		{
			get
			{
				return new esQueryItem(this, HelpModuleMetadata.ColumnNames.HelpModuleType, esSystemType.Int32);
			}
		}
		
		public esQueryItem HelpModuleClass
		{
			get
			{
				return new esQueryItem(this, HelpModuleMetadata.ColumnNames.HelpModuleClass, esSystemType.String);
			}
		}
		
		public esQueryItem HelpModuleContent
		{
			get
			{
				return new esQueryItem(this, HelpModuleMetadata.ColumnNames.HelpModuleContent, esSystemType.String);
			}
		}
		
		public esQueryItem HelpModuleIndex
		{
			get
			{
				return new esQueryItem(this, HelpModuleMetadata.ColumnNames.HelpModuleIndex, esSystemType.Int32);
			}
		}
		
		public esQueryItem HelpModuleUniqueSharedId
		{
			get
			{
				return new esQueryItem(this, HelpModuleMetadata.ColumnNames.HelpModuleUniqueSharedId, esSystemType.String);
			}
		}
		
		public esQueryItem HelpModuleCrc
		{
			get
			{
				return new esQueryItem(this, HelpModuleMetadata.ColumnNames.HelpModuleCrc, esSystemType.String);
			}
		}
		
		public esQueryItem IdHelpMenu
		{
			get
			{
				return new esQueryItem(this, HelpModuleMetadata.ColumnNames.IdHelpMenu, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdPage
		{
			get
			{
				return new esQueryItem(this, HelpModuleMetadata.ColumnNames.IdPage, esSystemType.Int64);
			}
		}
		
		public esQueryItem HelpModuleWidth
		{
			get
			{
				return new esQueryItem(this, HelpModuleMetadata.ColumnNames.HelpModuleWidth, esSystemType.Int32);
			}
		}
		
		public esQueryItem HelpModuleTitle
		{
			get
			{
				return new esQueryItem(this, HelpModuleMetadata.ColumnNames.HelpModuleTitle, esSystemType.String);
			}
		}
		#endregion
	}
}
