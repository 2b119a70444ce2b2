/*
 * Defines an abstract collection of Page entities on the EntitySpaces esEntityCollection base,
 * loading rows through PageQuery objects. Like the entity, it takes its connection name from
 * SessionData and can be pinned to a database group with ForceDataBaseGroup. Load reconciles the
 * collection's group with the query's, runs the query, logs timing and row count through
 * Page.LogDatabasePerformance, and then pins every loaded entity to that group. The LoadPageBy and
 * LoadPageByIdPage helpers only build a PageQuery and hand it to Load, while the GetRecordCount
 * methods run count queries directly.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esPageCollection : esEntityCollection<Page>
	{
		public esPageCollection()
		{
			// Field initializers run first, so forceDatabaseGroup is still 0 here and the initial
			// name is always the group-0 one.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup , "Page", "Constructor");
		}
		
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Should be called before Load to matter there: Load copies this group onto a query that
		/// has none, and GetRecordCount passes it to its count query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Page", "ForceDataBaseGroup");
		}
		
		#region Query Logic
		/// <summary>
		/// Sends loaded rows back through OnQueryLoaded and gives the query the collection's
		/// connection only when it reports none.
		/// </summary>
		protected void InitQuery(PageQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}

		}
		
		/// <summary>
		/// Base-class hook for attaching a query; the cast throws InvalidCastException for any
		/// esDynamicQuery that is not a PageQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((PageQuery)query);
		}

		#endregion

		override protected IMetadata Meta
		{
			get
			{
				return PageMetadata.Meta();
			}
		}
			
		override protected string GetCollectionName()
		{
			return "PageCollection";
		}

		#region Housekeeping methods
		
		/// <summary>
		/// Creates and binds the query on first request; it shares the query field with the Query
		/// property, so both return the same instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PageQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}
		#endregion

		[Browsable(false)]
		public PageQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PageQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(PageQuery query)
		{
			System.DateTime qs = System.DateTime.UtcNow;

			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group, so the entities it loads can be moved
			// to that same group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool loadSuccess = this.Query.Load();

			System.DateTime qe = System.DateTime.UtcNow;
			// The logged row count is the collection's Count after the load.
			Page.LogDatabasePerformance(qs, qe, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Group 0 means nothing was forced, so entities keep the connection name their own
			// constructor chose.
			if (forceDatabaseGroup > 0)
			{
				foreach (Page entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return loadSuccess;
		}
	
		#region LoadAll By-column damn conflict
		
		#region Page_By_PageSize_PageNumber__OrderBy
		
		/// <summary>
		/// Only sets the paging fields and optional ordering; with no orderByItem arguments the
		/// query has no OrderBy applied.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PageQuery query = new PageQuery();
				
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}

		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PageQuery query = new PageQuery();
				
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an exact empty string skips ordering; null is passed on to OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Counts every row with the collection's forced group applied; the scalar is cast to int
		/// and also logged as the row count.
		/// </summary>
		virtual public int GetRecordCount()
		{
			System.DateTime qs = System.DateTime.UtcNow;
			PageQuery query = new PageQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);			query.es.CountAll = true;
			int val = (int)query.ExecuteScalar();
							
			System.DateTime qe = System.DateTime.UtcNow;
			Page.LogDatabasePerformance(qs, qe, QueryTypes.RecordCount, val, query.es.LastQuery);
			return val;		
		}
		#endregion
		
		#region ByIdPage
		
		virtual public bool LoadPageByIdPage(System.Int64 idPage, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PageQuery query = new PageQuery();
				
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			
			query.Where(query.IdPage.Equal(idPage));
				
			return this.Load(query);
		}

		/// <summary>
		/// Counts rows matching idPage; unlike GetRecordCount, this count query is not given the
		/// collection's forced group.
		/// </summary>
		virtual public int GetRecordCountByIdPage(System.Int64 idPage)
		{
			System.DateTime qs = System.DateTime.UtcNow;
			PageQuery query = new PageQuery();
			query.es.CountAll = true;
			query.Where(query.IdPage.Equal(idPage));
				
			int val = (int)query.ExecuteScalar();
							
			System.DateTime qe = System.DateTime.UtcNow;
			Page.LogDatabasePerformance(qs, qe, QueryTypes.RecordCount, val, query.es.LastQuery);
			return val;		
		}

		virtual public bool LoadPageByIdPage(System.Int64 idPage, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PageQuery query = new PageQuery();
				
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			query.Where(query.IdPage.Equal(idPage));
				
			return this.Load(query);
		}
		#endregion
		
		#region ByIdPage
		
		/// <summary>
		/// Dispatches on the collection connection's access type: the dynamic path builds a
		/// key-filtered PageQuery for Load, and the stored-procedure path calls
		/// es.spLoadByPrimaryKey with an IdPage parameter through the base Load overload, outside
		/// the logging in Load(PageQuery).
		/// </summary>
		virtual public bool LoadByIdPage(System.Int64 idPage)
		{
		   if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)		       
			   return this.LoadByIdPageDynamic(idPage);		   else
			   return this.LoadByIdPageStoredProcedure(idPage);
		}
		
		#region LoadByIdPageDynamic(SQL)
		
		private bool LoadByIdPageDynamic(System.Int64 idPage)
		{
			PageQuery query = new PageQuery();

			query.Where(query.IdPage == idPage);
			
			return this.Load(query);
		}
		#endregion
		
		#region LoadByIdPageStoredProcedure
		
		private bool LoadByIdPageStoredProcedure(System.Int64 idPage)
		{
			esParameters parms = new esParameters();
			parms.Add("IdPage",idPage);
				
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		#endregion
		
		
		#endregion

		/// <summary>
		/// Backing field shared by Query, GetDynamicQuery and Load.
		/// </summary>
		private PageQuery query;
	}
}
