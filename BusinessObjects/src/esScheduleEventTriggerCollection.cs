/*
 * Loads ScheduleEventTrigger rows into a collection: a page at a time, all rows for one schedule
 * event, or just a count. Each load method builds a ScheduleEventTriggerQuery, sets paging,
 * ordering or a filter, and passes it to Load. Load adopts the query and its database group, hooks
 * the query to the collection, runs it and logs timing through
 * ScheduleEventTrigger.LogDatabasePerformance. It then pushes a nonzero group down to each loaded
 * entity. The collection's connection name comes from SessionData.GetSqlConnName and is recomputed
 * whenever the group is forced.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esScheduleEventTriggerCollection : esEntityCollection<ScheduleEventTrigger>
	{
		public esScheduleEventTriggerCollection()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 when the
			// connection name is first resolved.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTrigger", "Constructor");
		}

		/// <summary>
		/// Stores the group and re-resolves the collection's connection name. Load later replaces
		/// this value with the group of whatever query it is given.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTrigger", "ForceDataBaseGroup");
		}
		
		#region Private Methods, Properties		
        internal int forceDatabaseGroup = 0;
		private ScheduleEventTriggerQuery query;

		protected override string GetCollectionName()
		{
			
			return "ScheduleEventTriggerCollection";
		}
		
		// This is used by esDataSource
		protected override IMetadata Meta
		{
			get { return ScheduleEventTriggerMetadata.Meta(); }
		}			
		#endregion
		
        /// <summary>
        /// Page size and number go on a fresh query whose group is 0, and Load copies that group
        /// into the collection, so a group set earlier through ForceDataBaseGroup becomes 0 after
        /// this load. Ordering is added only when at least one item is passed.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ScheduleEventTriggerQuery query = new ScheduleEventTriggerQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            return Load(query);
        }

        public virtual bool LoadPageBy(int pageSize, int pageNumber,
            string columnName, esOrderByDirection direction)
        {
            ScheduleEventTriggerQuery query = new ScheduleEventTriggerQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // An empty column name adds no ordering; any other value is passed to OrderBy with the
            // given direction.
            if (columnName != String.Empty) query.OrderBy(columnName, direction);

            return Load(query); 
        }
		
		#region GetRecordCount
        public virtual int GetRecordCount()
        {
            DateTime dt1 = DateTime.UtcNow; //Logging Peformance - Start
 
            // Counts on a separate query forced to the collection's group, so the collection's own
            // rows and query are not replaced. The scalar result is unboxed as Int32.
            ScheduleEventTriggerQuery query = new ScheduleEventTriggerQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);  // Global Database Switch
 
            query.es.CountAll = true;
			int count = (Int32)query.ExecuteScalar();
 
            DateTime dt2 = DateTime.UtcNow; //Logging Peformance - Done
            // The logged SQL text comes from the collection's Query property, which creates and
            // hooks a query if none exists yet.
            ScheduleEventTrigger.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount,
            					count, this.Query.es.LastQuery); //Logging Peformance - Record

 			return count;
        }
        #endregion
		
		#region GetRecordCount
        /// <summary>
        /// Counts rows whose IdScheduleEvent equals the argument. Unlike GetRecordCount, it does
        /// not force the group, so the query keeps the connection name set by its constructor.
        /// </summary>
        public virtual int GetRecordCountByIdScheduleEvent(Int64 idScheduleEvent)
        {
            DateTime dt1 = DateTime.UtcNow; //Logging Peformance - Start
 
            ScheduleEventTriggerQuery query = new ScheduleEventTriggerQuery();
 
            query.es.CountAll = true;
            query.Where(query.IdScheduleEvent.Equal(idScheduleEvent));

			int count = (Int32)query.ExecuteScalar();
 
            DateTime dt2 = DateTime.UtcNow; //Logging Peformance - Done
            ScheduleEventTrigger.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount,
            					count, this.Query.es.LastQuery); //Logging Peformance - Record

 			return count;
        }
        #endregion
        
		#region LoadByIdScheduleEvent
		/// <summary>
		/// Loads a page of ScheduleEventTrigger objects for the given schedule event.
		/// </summary>	
        virtual public bool LoadPageByIdScheduleEvent(Int64 idScheduleEvent, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ScheduleEventTriggerQuery query = new ScheduleEventTriggerQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;


			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
            // The filter and the ordering sit on the same query, so paging counts only the rows of
            // this schedule event.
            query.Where(query.IdScheduleEvent.Equal(idScheduleEvent));
            
            return Load(query);
		}
        
        virtual public bool LoadPageByIdScheduleEvent(Int64 idScheduleEvent, int pageSize, int pageNumber, 
                    String columnName, esOrderByDirection direction)
        {
			ScheduleEventTriggerQuery query = new ScheduleEventTriggerQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != String.Empty) query.OrderBy(columnName, direction);
            
            query.Where(query.IdScheduleEvent.Equal(idScheduleEvent));
			
            return Load(query);
        }
               
		/// <summary>
		/// Loads all ScheduleEventTrigger objects for the given schedule event.
		/// </summary>		
		/// <returns>Returns true if the load succeeds, false if it fails</returns>
		virtual public bool LoadByIdScheduleEvent(Int64 idScheduleEvent)
		{			
		    // Dynamic SQL and stored-procedure connections both run the dynamic query, filtered
		    // by the schedule event id.
		    if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdScheduleEventDynamic(idScheduleEvent);
			else
				return LoadByIdScheduleEventStoredProcedure(idScheduleEvent);
		}
        
        private bool LoadByIdScheduleEventDynamic(Int64 idScheduleEvent)
        {
			ScheduleEventTriggerQuery query = new ScheduleEventTriggerQuery();
			
            // Builds the filter with the == operator on the query item instead of Equal.
            query.Where(query.IdScheduleEvent == idScheduleEvent);

		    return Load(query);
        }

        private bool LoadByIdScheduleEventStoredProcedure(Int64 idScheduleEvent)
        {
		    // No procedure loads by these columns, so the dynamic query is used.
		    return LoadByIdScheduleEventDynamic(idScheduleEvent);
        }
		#endregion
		
		#region Dynamic Query Related Code
		/// <summary>
		/// Created and hooked through InitQuery on first read; Load replaces it with the caller's
		/// query.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ScheduleEventTriggerQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ScheduleEventTriggerQuery();
					this.InitQuery(query);
				}
					
				return query;
			}
		}
        
        /// <summary>
        /// Order matters. The query is stored and hooked by InitQuery before it runs, so its rows
        /// arrive through OnQueryLoaded into this collection. Count is read after loading, so the
        /// log records the rows actually returned.
        /// </summary>
        public bool Load(ScheduleEventTriggerQuery query)
        {
			DateTime dt1 = DateTime.UtcNow; //Logging Peformance - Start
			
			this.query = query;
			
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
					
			this.InitQuery(this.query);

			bool bRes = this.Query.Load();

			DateTime dt2 = DateTime.UtcNow; //Logging Peformance - Done
			ScheduleEventTrigger.LogDatabasePerformance(dt1, dt2, QueryTypes.Load, 
            		this.Count, this.Query.es.LastQuery); //Logging Peformance - Record
			
			// Entities receive the group only when it is above 0, so later work on each entity
			// uses the same database group as the load.
			if(forceDatabaseGroup > 0)
			{
				foreach(ScheduleEventTrigger entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
           
            return bRes;
        }
        
        /// <summary>
        /// Lets EntitySpaces obtain the current query, creating and hooking one when none has been
        /// set.
        /// </summary>
        protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        {
			if (this.query == null)
			{
				this.query = new ScheduleEventTriggerQuery();
				this.InitQuery(query);
			}
            return this.query;
        }
        
	 	protected void InitQuery(ScheduleEventTriggerQuery query)
		{
			// Routes loaded data back into this collection. The connection is copied from the
			// collection only when the query has none, so a query that already has a connection
			// keeps it.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
				query.es2.Connection = this.Connection; //Connected mode implementation
		}
		
 		// This is used by esDataSource
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of another type is passed.
			this.InitQuery((ScheduleEventTriggerQuery)query);
		}

		#endregion
		
		
	}
}
