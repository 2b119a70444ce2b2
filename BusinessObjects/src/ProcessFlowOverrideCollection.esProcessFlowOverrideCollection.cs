/*
 * Loads sets of ProcessFlowOverride rows into a collection through generated query objects: by
 * page, by client and status, or by client, status and event type. It also counts matching rows.
 * Every loader builds a ProcessFlowOverrideQuery and hands it to Load. Load makes it the
 * collection's current query, wires it to the collection through InitQuery, runs it, and logs
 * timing with LogDatabasePerformance. When a database group is forced, Load also passes that group
 * to each loaded entity. The query held in the private query field is shared by Load, the Query
 * property and GetDynamicQuery, and each call to Load replaces it.
 */
using System;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ProcessFlowOverride' table
	/// </summary>
	[Serializable]
	public abstract class esProcessFlowOverrideCollection : esEntityCollection<ProcessFlowOverride>
	{
		#region Constructor
		/// <summary>
		/// The connection name comes from SessionData for the SQL1 kind; forceDatabaseGroup still
		/// holds its default 0 here, so group 0 is used.
		/// </summary>
		public esProcessFlowOverrideCollection()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ProcessFlowOverride", "Constructor");
		}
        
        /// <summary>
        /// Stores the group and re-resolves the SQL1 connection name with it. Load later overwrites
        /// forceDatabaseGroup with the group of the query it runs, but the connection name set here
        /// stays as is.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ProcessFlowOverride", "ForceDataBaseGroup");
        }
        
        /// <summary>
        /// Group number passed to GetSqlConnName; any value above 0 makes Load push the group onto
        /// every loaded entity.
        /// </summary>
        internal int forceDatabaseGroup;
        #endregion
        
		protected override IMetadata Meta
		{
			get { return ProcessFlowOverrideMetadata.Meta(); }
		}

		protected override String GetCollectionName()
		{
			return "ProcessFlowOverrideCollection";
		}

		#region Query Logic
		/// <summary>
		/// Loads a page of this collection using the specified settings
		/// </summary>
		/// <param name="pageSize">The size of each page to load (item 1 below)</param>
		/// <param name="pageNumber">The page number of the page to load (item 2 below)</param>
		/// <param name="orderByItem">OrderBy clause in esOrderByItem collection (item 3 below)</param>
		/// <returns>True on success, False on failure</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The new query has not been through InitQuery yet; Load does that before running it.
			ProcessFlowOverrideQuery query = new ProcessFlowOverrideQuery();

			// Page size and number go to EntitySpaces unchecked; for example, size 20 and page 3
			// ask for the third block of 20 rows.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Called with no order items, the params array is empty and no OrderBy is added; an
			// explicitly passed null array would throw here on Length.
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}

		/// <summary>
		/// Loads a page of this collection using the specified settings
		/// </summary>
		/// <param name="pageSize">The size of each page to load</param>
		/// <param name="pageNumber">The page number of the page to load</param>
		/// <param name="columnName">Name of column to order by</param>
		/// <param name="direction">OrderBy direction use esOrderByDirection enumeration</param>
		/// <returns>True on success, False on failure</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ProcessFlowOverrideQuery query = new ProcessFlowOverrideQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only an exactly empty string skips ordering; null is not equal to String.Empty and
			// is passed on to OrderBy.
			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		
		/// <summary>
		/// Gets the record count of this collection
		/// </summary>
		/// <returns>Returns the number of records this collection has</returns>
		public virtual Int32 GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
			
			ProcessFlowOverrideQuery tmp = new ProcessFlowOverrideQuery();
			// The count query starts on the read-only name its constructor picked; forcing the
			// group switches it to the SQL1 name for this collection's group, and this also
			// happens when the group is 0.
			tmp.ForceDataBaseGroup(this.forceDatabaseGroup);

			// CountAll turns the query into a row count, so ExecuteScalar returns one value; with
			// no Where, every row in the table is counted.
			tmp.es.CountAll = true;
			
			// The cast unboxes, so the scalar must come back as a boxed Int32.
			Int32 val = (int)tmp.ExecuteScalar();
			
			DateTime dtEnd = DateTime.UtcNow;
            // The logged text is read through the collection's Query property, which creates and
            // wires a query if none is held yet.
            ProcessFlowOverride.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount,
                                                       val, Query.es.LastQuery);
			
			return val;
		}
		
		#endregion
		
		#region IdClient_ProcessFlowOverrideStatus
		
		public virtual bool LoadPageByIdClientProcessFlowOverrideStatus(System.Int64 idClient, System.Int32 processFlowOverrideStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ProcessFlowOverrideQuery query = new ProcessFlowOverrideQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Both equality conditions go into one Where call; for example, client 42 with status
			// 1 keeps only rows where IdClient is 42 and the status is 1.
			query.Where(query.IdClient.Equal(idClient), query.ProcessFlowOverrideStatus.Equal(processFlowOverrideStatus));
			
			return this.Load(query);
		}

		public virtual bool LoadPageByIdClientProcessFlowOverrideStatus(System.Int64 idClient, System.Int32 processFlowOverrideStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ProcessFlowOverrideQuery query = new ProcessFlowOverrideQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.ProcessFlowOverrideStatus.Equal(processFlowOverrideStatus));

			return this.Load(query);
		}
		
		public virtual Int32 GetRecordCountByIdClientProcessFlowOverrideStatus(System.Int64 idClient, System.Int32 processFlowOverrideStatus)
		{
			DateTime dtStart = DateTime.UtcNow;
			
			ProcessFlowOverrideQuery tmp = new ProcessFlowOverrideQuery();
			// This count query is not given the collection's group, so it keeps the read-only
			// connection name chosen by its constructor.
			tmp.es.CountAll = true;
			
			tmp.Where(tmp.IdClient.Equal(idClient), tmp.ProcessFlowOverrideStatus.Equal(processFlowOverrideStatus));
			Int32 val = (int)tmp.ExecuteScalar();
			
			DateTime dtEnd = DateTime.UtcNow;
            ProcessFlowOverride.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount,
                                                       val, Query.es.LastQuery);
			
			return val;
		}		
		
		public virtual bool LoadByIdClientProcessFlowOverrideStatus(System.Int64 idClient, System.Int32 processFlowOverrideStatus)
		{
			// The connection's SqlAccessType picks the path: DynamicSQL builds a query, and any
			// other value calls a stored procedure.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientProcessFlowOverrideStatusDynamic(idClient, processFlowOverrideStatus);
			else
				return this.LoadByIdClientProcessFlowOverrideStatusStoredProcedure(idClient, processFlowOverrideStatus);
		}
		
		private bool LoadByIdClientProcessFlowOverrideStatusDynamic(System.Int64 idClient, System.Int32 processFlowOverrideStatus)
		{
			ProcessFlowOverrideQuery query = new ProcessFlowOverrideQuery();
			// The == operators on query items build the same equality conditions that Equal builds
			// in the paging methods.
			query.Where(query.IdClient == idClient, query.ProcessFlowOverrideStatus == processFlowOverrideStatus);

			return this.Load(query);
		}
		
		private bool LoadByIdClientProcessFlowOverrideStatusStoredProcedure(System.Int64 idClient, System.Int32 processFlowOverrideStatus)
		{
			// Parameters are keyed by column name and passed to the procedure named by
			// es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ProcessFlowOverrideStatus", processFlowOverrideStatus);
		
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		
		#region IdClient_ProcessFlowOverrideStatus_ProcessFlowOverrideEventType
		
		/// <summary>
		/// Works like the two-key paging loader, with the event type added as a third equality
		/// condition.
		/// </summary>
		public virtual bool LoadPageByIdClientProcessFlowOverrideStatusProcessFlowOverrideEventType(System.Int64 idClient, System.Int32 processFlowOverrideStatus, System.Int32 processFlowOverrideEventType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ProcessFlowOverrideQuery query = new ProcessFlowOverrideQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.ProcessFlowOverrideStatus.Equal(processFlowOverrideStatus), query.ProcessFlowOverrideEventType.Equal(processFlowOverrideEventType));
			
			return this.Load(query);
		}

		public virtual bool LoadPageByIdClientProcessFlowOverrideStatusProcessFlowOverrideEventType(System.Int64 idClient, System.Int32 processFlowOverrideStatus, System.Int32 processFlowOverrideEventType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ProcessFlowOverrideQuery query = new ProcessFlowOverrideQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.ProcessFlowOverrideStatus.Equal(processFlowOverrideStatus), query.ProcessFlowOverrideEventType.Equal(processFlowOverrideEventType));

			return this.Load(query);
		}
		
		public virtual Int32 GetRecordCountByIdClientProcessFlowOverrideStatusProcessFlowOverrideEventType(System.Int64 idClient, System.Int32 processFlowOverrideStatus, System.Int32 processFlowOverrideEventType)
		{
			DateTime dtStart = DateTime.UtcNow;
			
			ProcessFlowOverrideQuery tmp = new ProcessFlowOverrideQuery();
			// As in the two-key count, no group is forced on this query, so it runs on its
			// constructor's read-only name.
			tmp.es.CountAll = true;
			
			tmp.Where(tmp.IdClient.Equal(idClient), tmp.ProcessFlowOverrideStatus.Equal(processFlowOverrideStatus), tmp.ProcessFlowOverrideEventType.Equal(processFlowOverrideEventType));
			Int32 val = (int)tmp.ExecuteScalar();
			
			DateTime dtEnd = DateTime.UtcNow;
            ProcessFlowOverride.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount,
                                                       val, Query.es.LastQuery);
			
			return val;
		}		
		
		public virtual bool LoadByIdClientProcessFlowOverrideStatusProcessFlowOverrideEventType(System.Int64 idClient, System.Int32 processFlowOverrideStatus, System.Int32 processFlowOverrideEventType)
		{
			// Same dispatch rule as the two-key loader: DynamicSQL builds a query, and anything
			// else uses the stored procedure.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientProcessFlowOverrideStatusProcessFlowOverrideEventTypeDynamic(idClient, processFlowOverrideStatus, processFlowOverrideEventType);
			else
				return this.LoadByIdClientProcessFlowOverrideStatusProcessFlowOverrideEventTypeStoredProcedure(idClient, processFlowOverrideStatus, processFlowOverrideEventType);
		}
		
		private bool LoadByIdClientProcessFlowOverrideStatusProcessFlowOverrideEventTypeDynamic(System.Int64 idClient, System.Int32 processFlowOverrideStatus, System.Int32 processFlowOverrideEventType)
		{
			ProcessFlowOverrideQuery query = new ProcessFlowOverrideQuery();
			query.Where(query.IdClient == idClient, query.ProcessFlowOverrideStatus == processFlowOverrideStatus, query.ProcessFlowOverrideEventType == processFlowOverrideEventType);

			return this.Load(query);
		}
		
		private bool LoadByIdClientProcessFlowOverrideStatusProcessFlowOverrideEventTypeStoredProcedure(System.Int64 idClient, System.Int32 processFlowOverrideStatus, System.Int32 processFlowOverrideEventType)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ProcessFlowOverrideStatus", processFlowOverrideStatus);
			parms.Add("ProcessFlowOverrideEventType", processFlowOverrideEventType);
		
			// Three parameters, keyed by column name, go to the same es.spLoadByPrimaryKey
			// procedure that the two-key version uses.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
				
		#region Quick Access Methods
		/// <summary>
		/// Hidden from designers. Creates the query on first read and wires it with InitQuery;
		/// after that, the same instance is returned until Load replaces it.
		/// </summary>
		[BrowsableAttribute( false )]
		public ProcessFlowOverrideQuery Query
		{
			get
			{
				if(null == query)
				{
					query = new ProcessFlowOverrideQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		#endregion
		
		public bool Load(ProcessFlowOverrideQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			
			// The given query becomes the collection's current query, so later reads of Query and
			// GetDynamicQuery return it.
			this.query = query;
            // The group comes from the query and replaces any group set on the collection; it is 0
            // unless that query's ForceDataBaseGroup was called.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			this.InitQuery(this.query);
            // Query returns the query just assigned, since the field is non-null here; its Load
            // result is returned after logging.
            bool val = this.Query.Load();

			DateTime dtEnd = DateTime.UtcNow;
            // The logged count is this.Count, the number of entities now held by the collection.
            ProcessFlowOverride.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, 
                                                       this.Count, Query.es.LastQuery);
			
			// Should we hydtrate? The object was created with ForceDataBaseGrouop
			if (this.forceDatabaseGroup > 0)
			{
				// Each loaded entity receives the group through its own ForceDataBaseGroup; with
				// group 0 this loop is skipped.
				foreach (ProcessFlowOverride obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return val;
		}
		
		/// <summary>
		/// Called by the base class; when no query is held, it creates and wires one the same way
		/// the Query property does.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(null == this.query)
			{
				this.query = new ProcessFlowOverrideQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(ProcessFlowOverrideQuery query)
		{
			// Routes the query's loaded data to this collection's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection keeps it; only a query without one takes the
			// collection's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any esDynamicQuery that is not a
			// ProcessFlowOverrideQuery.
			this.InitQuery((ProcessFlowOverrideQuery)query);
		}
		
		#region Private Methods
		
		/// <summary>
		/// Current query shared by Load, Query and GetDynamicQuery; it stays null until one of them
		/// sets it.
		/// </summary>
		private ProcessFlowOverrideQuery query;
		#endregion
	}
}
