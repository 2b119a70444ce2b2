/*
 * Loads sets of FtpServer rows through EntitySpaces queries, either paged, filtered by status or
 * all, and counts rows, logging the elapsed time of each load and count. Every load goes through
 * Load(FtpServerQuery), which stores the query, binds it to this collection's connection and load
 * callback, runs it, then passes any forced database group on to the loaded entities. The
 * forceDatabaseGroup field is shared state: ForceDataBaseGroup sets it, the count methods read it,
 * and each Load overwrites it with the query's own value.
 */
using System;
using System.Data;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpServerCollection : esEntityCollection<FtpServer>
	{		
		#region Convenience Methods
		/// <summary>
		/// Database group used when naming connections; 0 means none is forced, and only values
		/// above 0 are passed on to loaded entities.
		/// </summary>
		internal int forceDatabaseGroup=0;
		#region Connection Constructor
		/// <summary>
		/// The field initializer has already run here, so the connection name is always resolved
		/// for SQL1 with group 0.
		/// </summary>
		public esFtpServerCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
				"FtpServer", "Constructor");
		}
		#endregion
		#region Force Database
		/// <summary>
		/// Renames the collection's connection for the given group; the next Load replaces the
		/// stored group with that of the query it runs.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
				"FtpServer", "ForceDataBaseGroup");
		}
		#endregion
		#endregion

		#region Static Quick Access Methods

		#endregion
		
		#region Query Logic
		
		#region esFtpServerMetadata
	
		protected override IMetadata Meta
		{
			get
			{
				return FtpServerMetadata.Meta();
			}
		}			
		#endregion
		
		
		
		protected override string GetCollectionName()
		{
			return "FtpServerCollection";
		}	
			
		/// <summary>
		/// An empty orderByItem array adds no ORDER BY. The query built here is never forced to a
		/// group, so Load resets the collection's group to 0.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			FtpServerQuery query = new FtpServerQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}	
		
		/// <summary>
		/// Only an exact empty string skips ordering; a null column name still reaches OrderBy.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			FtpServerQuery query = new FtpServerQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}	

		/// <summary>
		/// The count query is always given the collection's group, even 0, which moves it off its
		/// read-only default onto a SQL1 connection. The text logged is read from the collection's
		/// Query property, not from the count query.
		/// </summary>
		public virtual int GetRecordCount()

		{
		DateTime dt1 = DateTime.UtcNow;
		FtpServerQuery query = new FtpServerQuery();
		query.ForceDataBaseGroup(forceDatabaseGroup);
		query.es.CountAll = true;
		int count = (int)query.ExecuteScalar();
		DateTime dt2 = DateTime.UtcNow;
		FtpServer.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		#region LoadPageByFtpServerStatus Overloads
			
		/// <summary>
		/// Same paging as LoadPageBy, with a filter on FtpServerStatus added after the ordering.
		/// </summary>
		public virtual bool LoadPageByFtpServerStatus(System.Int32 ftpServerStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			FtpServerQuery query = new FtpServerQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.FtpServerStatus == ftpServerStatus);
			
			return this.Load(query);
		}	

		public virtual int GetRecordCountByFtpServerStatus(System.Int32 ftpServerStatus)
		{
		DateTime dt1 = DateTime.UtcNow;
		FtpServerQuery query = new FtpServerQuery();
		// A group forced on the collection is passed to the count, as in GetRecordCount; without
		// one the count keeps the read-only default connection of a new query.
		if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
		query.es.CountAll = true;
		query.Where(query.FtpServerStatus == ftpServerStatus);
		int count = (int)query.ExecuteScalar();
		DateTime dt2 = DateTime.UtcNow;
		FtpServer.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		
		public virtual bool LoadPageByFtpServerStatus(System.Int32 ftpServerStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			FtpServerQuery query = new FtpServerQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.FtpServerStatus == ftpServerStatus);
			
			return this.Load(query);
		}	

		#endregion

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the connection's access type: dynamic SQL builds a filtered
		/// query, any other type calls the stored procedure.
		/// </summary>
		public virtual bool LoadByFtpServerStatus(System.Int32  ftpServerStatus)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByFtpServerStatusDynamic(ftpServerStatus);
			}
			else
			{
				return LoadByFtpServerStatusStoredProcedure(ftpServerStatus);
			}
		}

		#region LoadByPrimaryKeyDynamic
		
		private bool LoadByFtpServerStatusDynamic(System.Int32  ftpServerStatus)
		{
			FtpServerQuery query = new FtpServerQuery();
			query.Where(query.FtpServerStatus == ftpServerStatus);
			return this.Load(query);
		}
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		
		/// <summary>
		/// Passes the status as the single parameter of the procedure named by spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByFtpServerStatusStoredProcedure(System.Int32  ftpServerStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("FtpServerStatus",ftpServerStatus);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}	

		#endregion

		#endregion
		
		#region GetQueryX methods
		
		/// <summary>
		/// Created lazily and bound by InitQuery; after a Load it returns the query that Load was
		/// given.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public FtpServerQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new FtpServerQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Storing the query first makes Query return it, so Query.Load runs it and the log then
		/// reads its LastQuery.
		/// </summary>
		public bool Load(FtpServerQuery query)
		{	DateTime dt1 = DateTime.UtcNow;
			this.query = query;
						forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool ret = this.Query.Load();
		DateTime dt2 = DateTime.UtcNow;
		FtpServer.LogDatabasePerformance(dt1, dt2, QueryTypes.Load, this.Count, Query.es.LastQuery);
		// Each loaded entity is switched to the same group, so later saves or reloads from it use
		// that group's connection.
		if(forceDatabaseGroup > 0)
		{
		foreach(FtpServer entity in this)	
		{
		entity.ForceDataBaseGroup(forceDatabaseGroup);
		}
		}			return ret;
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new FtpServerQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		/// <summary>
		/// Routes load results back to this collection; a query that already has a connection keeps
		/// it.
		/// </summary>
		protected void InitQuery(FtpServerQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Lets the base collection bind a query it received as esDynamicQuery; anything other than
		/// FtpServerQuery makes the cast throw.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((FtpServerQuery)query);
		}
		#endregion

		/// <summary>
		/// Backing field shared by Query, Load and GetDynamicQuery.
		/// </summary>
		private FtpServerQuery query;
		#endregion
	}
}
