/*
 * Loads RunsheetRow rows into an EntitySpaces collection: paged loads with optional ordering,
 * loads filtered by runsheet and enabled flag or by consignment, and matching record counts. Each
 * method builds a new RunsheetRowQuery and passes it to Load. Load makes that query the
 * collection's current query, connects it to the collection's connection and load callback, times
 * the call and logs it through RunsheetRow.LogDatabasePerformance. A database group number in
 * forceDatabaseGroup picks the connection name through SessionData, and Load copies the group from
 * the query onto the collection and onto every loaded entity.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Linq;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esRunsheetRowCollection : esEntityCollection<RunsheetRow>
	{
		public esRunsheetRowCollection() 
		{
			// Uses the SQL1 connection, while the query constructor picks SQL1RO;
			// forceDatabaseGroup is still 0 here because no group has been set yet.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, @"RunsheetRow",@"Constructor");
		}
		
		/// <summary>
		/// Stores the group and resolves the connection name again for it; a later Load replaces
		/// the group with the one carried by the query it is given.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, @"RunsheetRow",@"ForceDataBaseGroup");
		}

		internal int forceDatabaseGroup;
		
		
		protected override IMetadata Meta
		{
			get { return RunsheetRowMetadata.Meta(); }
		}


		override protected string GetCollectionName()
		{
			return "RunsheetRowCollection";
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			RunsheetRowQuery query = new RunsheetRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty orderByItem array, as when the caller passes none, leaves the query without
			// ordering.
			if (orderByItem.Length > 0 ) query.OrderBy(orderByItem);
			return Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			RunsheetRowQuery query = new RunsheetRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only String.Empty skips ordering; any other name is passed to OrderBy as given.
			if (columnName != String.Empty) query.OrderBy(columnName, direction);
			return Load(query);
		}

		public virtual int GetRecordCount()
		{
			DateTime starttime = DateTime.UtcNow;
			RunsheetRowQuery query = new RunsheetRowQuery();
			// Only this count passes the collection's group to its query; the filtered counts
			// below run with the group their new query starts with.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll makes ExecuteScalar return the number of matching rows instead of loading
			// them.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime endtime = DateTime.UtcNow;
			RunsheetRow.LogDatabasePerformance(starttime, endtime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
				
		
		public virtual bool LoadPageByIdRunsheetRunsheetRowEnabled(long idRunsheet, Boolean runsheetRowEnabled, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			RunsheetRowQuery query = new RunsheetRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0 ) query.OrderBy(orderByItem);

			// Both conditions go into one Where call, which EntitySpaces joins with AND.
			query.Where(query.IdRunsheet.Equal(idRunsheet), query.RunsheetRowEnabled.Equal(runsheetRowEnabled));

			return Load(query);
		}
		
		/// <summary>
		/// Counts the rows the matching LoadPageBy overloads page through, which gives the page
		/// count: 45 rows at a page size of 20 need 3 pages.
		/// </summary>
		public virtual int GetRecordCountByIdRunsheetRunsheetRowEnabled(long idRunsheet, Boolean runsheetRowEnabled )
		{
			DateTime starttime = DateTime.UtcNow;
			RunsheetRowQuery query = new RunsheetRowQuery();
			query.es.CountAll = true;
			query.Where(query.IdRunsheet.Equal(idRunsheet), query.RunsheetRowEnabled.Equal(runsheetRowEnabled));
				
			int count = (int)query.ExecuteScalar();

			DateTime endtime = DateTime.UtcNow;
			RunsheetRow.LogDatabasePerformance(starttime, endtime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		public virtual bool LoadPageByIdRunsheetRunsheetRowEnabled(long idRunsheet, Boolean runsheetRowEnabled, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			RunsheetRowQuery query = new RunsheetRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty) query.OrderBy(columnName, direction);

			query.Where(query.IdRunsheet.Equal(idRunsheet), query.RunsheetRowEnabled.Equal(runsheetRowEnabled));

			return Load(query);
		}
		
		/// <summary>
		/// Either access type ends in the same dynamic query, as no stored procedure loads by
		/// these columns. The result says whether any row was loaded.
		/// </summary>
		public virtual bool LoadByIdRunsheetRunsheetRowEnabled(long idRunsheet, Boolean runsheetRowEnabled)
		{
			bool found = false;
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{ 
				found = this.LoadByIdRunsheetRunsheetRowEnabledDynamic(idRunsheet, runsheetRowEnabled);
			}
			else
			{
				found = this.LoadByIdRunsheetRunsheetRowEnabledStoredProcedure(idRunsheet, runsheetRowEnabled);
			}
			return found;
		}
		
		private bool LoadByIdRunsheetRunsheetRowEnabledDynamic(long idRunsheet, Boolean runsheetRowEnabled)
		{
			RunsheetRowQuery query = new RunsheetRowQuery();

			// The == operators build the same equality conditions as Equal does in the paged
			// methods.
			query.Where(query.IdRunsheet == idRunsheet,  query.RunsheetRowEnabled == runsheetRowEnabled);
			return Load(query);
		}

		private bool LoadByIdRunsheetRunsheetRowEnabledStoredProcedure(long idRunsheet, Boolean runsheetRowEnabled)
		{
			return this.LoadByIdRunsheetRunsheetRowEnabledDynamic(idRunsheet, runsheetRowEnabled);
		}
		
		
		public virtual bool LoadPageByIdConsignment(long idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			RunsheetRowQuery query = new RunsheetRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0 ) query.OrderBy(orderByItem);

			query.Where(query.IdConsignment.Equal(idConsignment));

			return Load(query);
		}
		
		public virtual int GetRecordCountByIdConsignment(long idConsignment )
		{
			DateTime starttime = DateTime.UtcNow;
			RunsheetRowQuery query = new RunsheetRowQuery();
			query.es.CountAll = true;
			query.Where(query.IdConsignment.Equal(idConsignment));
				
			int count = (int)query.ExecuteScalar();

			DateTime endtime = DateTime.UtcNow;
			RunsheetRow.LogDatabasePerformance(starttime, endtime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		public virtual bool LoadPageByIdConsignment(long idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			RunsheetRowQuery query = new RunsheetRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty) query.OrderBy(columnName, direction);

			query.Where(query.IdConsignment.Equal(idConsignment));

			return Load(query);
		}
		
		/// <summary>
		/// As with LoadByIdRunsheetRunsheetRowEnabled, both access types end in
		/// LoadByIdConsignmentDynamic, and the result says whether any row was loaded.
		/// </summary>
		public virtual bool LoadByIdConsignment(long idConsignment)
		{
			bool found = false;
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{ 
				found = this.LoadByIdConsignmentDynamic(idConsignment);
			}
			else
			{
				found = this.LoadByIdConsignmentStoredProcedure(idConsignment);
			}
			return found;
		}
		
		private bool LoadByIdConsignmentDynamic(long idConsignment)
		{
			RunsheetRowQuery query = new RunsheetRowQuery();

			query.Where(query.IdConsignment == idConsignment);
			return Load(query);
		}

		private bool LoadByIdConsignmentStoredProcedure(long idConsignment)
		{
			return this.LoadByIdConsignmentDynamic(idConsignment);
		}
		
		
		[BrowsableAttribute( false )]
		public RunsheetRowQuery Query
		{
			get
			{
				// Created and connected to this collection on first access, so reading Query never
				// returns null.
				if (this.query == null)
				{
					this.query = new RunsheetRowQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
				
		public bool Load(RunsheetRowQuery query)
		{
			DateTime starttime = DateTime.UtcNow;
			// Replaces the collection's current query with the one given, so afterwards Query
			// returns it and its LastQuery reflects this load.
			this.query = query;
			// The group comes from the query, so the query given, not an earlier
			// ForceDataBaseGroup call on the collection, decides the group for this load and its
			// entities.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime endtime = DateTime.UtcNow;
			// Logs the collection's Count after the load as the number of rows.
			RunsheetRow.LogDatabasePerformance(starttime, endtime, QueryTypes.Load, this.Count, Query.es.LastQuery);

			// Add Database Name to Each Entity
			if (forceDatabaseGroup > 0)
			{
				// With group 2, every loaded RunsheetRow gets ForceDataBaseGroup(2); with 0 the
				// entities keep the connection they were built with.
				foreach (RunsheetRow e in this)
				{
					e.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return retVal;
		}

		/// <summary>
		/// The base class reaches the current query through this method and gets the same lazily
		/// created instance as Query.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new RunsheetRowQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(RunsheetRowQuery query)
		{
			// Sends the query's load callback to this collection's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection the query already has is kept; otherwise it shares the collection's
			// connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a RunsheetRowQuery.
			InitQuery((RunsheetRowQuery)query);
		}
		
		/// <summary>
		/// Null until Query, GetDynamicQuery or Load sets it.
		/// </summary>
		private RunsheetRowQuery query;
	}
}
