using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using DataAccess;
using BusinessObjects;


namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for a collection of ScheduleEvent rows, routed to a database group in the same
	/// way as the entity.
	/// </summary>
	[Serializable]
	abstract public class esScheduleEventCollection : esEntityCollection<ScheduleEvent>
	{
        internal int forceDatabaseGroup = 0;
    
		public esScheduleEventCollection()
		{
		
			// Just like the entity, the connection name is resolved for group 0 at construction.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEvent", "Constructor");
		}
		
		/// <summary>
		/// Used internally.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ScheduleEvent", "ForceDataBaseGroup");
		}	
	
		override protected IMetadata Meta
		{
			get
			{
				return ScheduleEventMetadata.Meta();
			}
		}	
		
		override protected string GetCollectionName()
		{
			return "ScheduleEventCollection";
		}		

		#region LoadPage

		/// <summary>
		/// Loads the collection one page at a time. A page is
		/// equal to the PageSize param.
		/// </summary>
		/// <param name="pageSize">How many records in a "page" to retrieve.</param>
		/// <param name="pageNumber">To get next page, increment this number and call this method again, lather rince, repeat.</param>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScheduleEventQuery query = new ScheduleEventQuery();
			// PageNumber and PageSize are passed straight to the query. The first page's number
			// depends on EntitySpaces paging, so check it before changing callers.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty params array leaves the row order to the database, so paging without an
			// order may not give stable pages.
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			return this.Load(query);
		}

		/// <summary>
		/// Loads the collection one page at a time. 
		/// A page is equal to the PageSize param.
		/// </summary>
		/// <param name="pageSize">How many records in a "page" to retrieve.</param>
		/// <param name="pageNumber">To get next page, increment this number and call this method again, lather rince, repeat.</param>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, String columnName, esOrderByDirection direction )
		{
			ScheduleEventQuery query = new ScheduleEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty name skips ordering. A null name is not equal to an empty string, so it is
			// passed on to OrderBy.
			if((string)columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			return this.Load(query);
		}

		#endregion
		
		#region GetRecordCount
		
		/// <summary>
		/// Get record count, calls a SELECT COUNT(column1) SQL statement to the database
		/// This does NOT get the count from a stored procedure, but always from a direct SQL Select Statement.
		/// </summary>
		/// <returns>The number of records.</returns>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>
		virtual public int GetRecordCount()
		{
		    DateTime start = DateTime.UtcNow;
      
		    ScheduleEventQuery query = new ScheduleEventQuery();
		    // The count goes to the collection's current group, so it matches what Load would
		    // read.
		    query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll makes ExecuteScalar return a row count instead of rows. The cast to int
			// assumes the provider returns an Int32.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			
		    DateTime stop = DateTime.UtcNow;
            ScheduleEvent.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, Query.es.LastQuery);                     
			
			return count;
		}
		
		#endregion

		#region LoadPageByScheduleEventStatusScheduleEventNextRunTime

		/// <summary>
		/// Loads the collection one page at a time, filtering by ScheduleEventStatus:,ScheduleEventNextRunTime:.
		/// A page is equal to the PageSize param.
		/// </summary>
		/// <param name="scheduleEventStatus">Parameter to filter on ScheduleEventStatus:.</param>
		/// <param name="scheduleEventNextRunTime">Parameter to filter on ScheduleEventNextRunTime:.</param>
		/// <param name="pageSize">How many records in a "page" to retrieve.</param>
		/// <param name="pageNumber">To get next page, increment this number and call this method again, lather rince, repeat.</param>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>
		
		virtual public bool LoadPageByScheduleEventStatusScheduleEventNextRunTime(int scheduleEventStatus, System.DateTime scheduleEventNextRunTime, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScheduleEventQuery query = new ScheduleEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			// Both conditions must hold, and the run time must match exactly, including the time
			// part, not by range.
			query.Where(query.ScheduleEventStatus == scheduleEventStatus, query.ScheduleEventNextRunTime == scheduleEventNextRunTime);
			return this.Load(query);
		}
		
		/// <summary>
		/// Gets the number of rows in the database filling this collection.
		/// Does not hydrate the collection.
		/// </summary>
		/// <param name="scheduleEventStatus">Parameter to filter on ScheduleEventStatus:.</param>
		/// <param name="scheduleEventNextRunTime">Parameter to filter on ScheduleEventNextRunTime:.</param>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>		
		virtual public int GetRecordCountByScheduleEventStatusScheduleEventNextRunTime(int scheduleEventStatus, System.DateTime scheduleEventNextRunTime)
		{
			DateTime start = DateTime.UtcNow;

			var query = new ScheduleEventQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Without CountAll the scalar would be the first column of the first row, not a count.
			query.es.CountAll = true;
			query.Where(query.ScheduleEventStatus == scheduleEventStatus, query.ScheduleEventNextRunTime == scheduleEventNextRunTime);
			int count = (int)query.ExecuteScalar();
			
            DateTime stop = DateTime.UtcNow;
            ScheduleEvent.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, Query.es.LastQuery);                     
            
			return count;		
		}
		
		/// <summary>
		/// Loads the collection one page at a time, filtering by @ScheduleEventStatus:,@ScheduleEventNextRunTime:. 
		/// A page is equal to the PageSize param.
		/// </summary>
		/// <param name="scheduleEventStatus">Parameter to filter on ScheduleEventStatus:.</param>
		/// <param name="scheduleEventNextRunTime">Parameter to filter on ScheduleEventNextRunTime:.</param>
		/// <param name="pageSize">How many records in a "page" to retrieve.</param>
		/// <param name="pageNumber">To get next page, increment this number and call this method again, lather rince, repeat.</param>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>		
		virtual public bool LoadPageByScheduleEventStatusScheduleEventNextRunTime(int scheduleEventStatus, System.DateTime scheduleEventNextRunTime, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)		
		{		    
            ScheduleEventQuery query = new ScheduleEventQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
            if((string)columnName != string.Empty)
				query.OrderBy(columnName, direction);
				
			query.Where(query.ScheduleEventStatus == scheduleEventStatus, query.ScheduleEventNextRunTime == scheduleEventNextRunTime);

            return this.Load(query);			
		}
		
		#endregion
		
		#region LoadByScheduleEventStatusScheduleEventNextRunTime

		/// <summary>
		/// Creates a collection by ScheduleEventStatus:,ScheduleEventNextRunTime:.
		/// Using a where parameter. If SqlAccessType.Dynamic, it peforms a dynamic query
		/// otherwise it uses a stored procedure.
		/// </summary>
		/// <param name="scheduleEventStatus">Parameter  to filter on ScheduleEventStatus:.</param>
		/// <param name="scheduleEventNextRunTime">Parameter  to filter on ScheduleEventNextRunTime:.</param>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>
		virtual public bool LoadByScheduleEventStatusScheduleEventNextRunTime(int scheduleEventStatus, System.DateTime scheduleEventNextRunTime)
		{
			// The path depends on the connection's access type at the moment of the call.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByScheduleEventStatusScheduleEventNextRunTimeDynamic(scheduleEventStatus, scheduleEventNextRunTime);
			else
				return this.LoadByScheduleEventStatusScheduleEventNextRunTimeStoredProcedure(scheduleEventStatus, scheduleEventNextRunTime);
		}

		/// <summary>
		/// Creates a collection by ScheduleEventStatus:,ScheduleEventNextRunTime:.
		/// Using a where parameter and Dynamic.
		/// </summary>
		/// <param name="scheduleEventStatus">Parameter  to filter on ScheduleEventStatus:.</param>
		/// <param name="scheduleEventNextRunTime">Parameter to filter on ScheduleEventNextRunTime:.</param>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>
		private bool LoadByScheduleEventStatusScheduleEventNextRunTimeDynamic(int scheduleEventStatus, System.DateTime scheduleEventNextRunTime)
		{		
			ScheduleEventQuery query = new ScheduleEventQuery();
			
			query.Where(query.ScheduleEventStatus == scheduleEventStatus, query.ScheduleEventNextRunTime == scheduleEventNextRunTime);
				
			return this.Load(query);
		}
		
		/// <summary>
		/// Creates a collection by ScheduleEventStatus:,ScheduleEventNextRunTime:.
		/// Using a where parameter and Stored Procedure.
		/// </summary>
		/// <param name="scheduleEventStatus">Parameter  to filter on ScheduleEventStatus:.</param>
		/// <param name="scheduleEventNextRunTime">Parameter  to filter on ScheduleEventNextRunTime:.</param>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>
		private bool LoadByScheduleEventStatusScheduleEventNextRunTimeStoredProcedure(int scheduleEventStatus, System.DateTime scheduleEventNextRunTime)
		{
    
			esParameters parms = new esParameters();
			parms.Add("ScheduleEventStatus", scheduleEventStatus);		
			parms.Add("ScheduleEventNextRunTime", scheduleEventNextRunTime);		
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion		

		#region Query Logic
		[BrowsableAttribute( false )]
		public ScheduleEventQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new ScheduleEventQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		private ScheduleEventQuery query;
		
		public bool Load(ScheduleEventQuery query)
		{
		    DateTime start = DateTime.UtcNow;

			this.query = query;
            // The collection takes its group from the query, so the group comes from whatever was
            // set on the query. Any group set earlier on the collection itself is overwritten.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			InitQuery(this.query);

			bool result = Query.Load();

		    DateTime stop = DateTime.UtcNow;
            // The count logged is the number of rows loaded into the collection after Load, not
            // the requested page size.
            ScheduleEvent.LogDatabasePerformance(start, stop, QueryTypes.Load, this.Count, Query.es.LastQuery);                     

            // Each loaded entity is moved to the collection's group so that its own later queries,
            // such as a reload by key, use the same database. Group 0 skips this, leaving each
            // entity on the connection from its constructor.
            if (this.forceDatabaseGroup > 0)
			    foreach (ScheduleEvent scheduleEvent in this)
                    scheduleEvent.ForceDataBaseGroup(this.forceDatabaseGroup);

		    return result;
		}		
		
		/// <summary>
		/// Used for internal purposes.
		/// Gets the underlying esDynamicQuery object used to Query from.
		/// </summary>
		/// <returns></returns>
		protected override esDynamicQuery GetDynamicQuery()
		{
		    // Base-class paths that need a query get the same lazily created, initialised instance
		    // as the Query property.
		    if (this.query == null)
			{
				this.query = new ScheduleEventQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ScheduleEventQuery)query);
		}
		
		protected void InitQuery(ScheduleEventQuery query)
		{
			// The load callback is what moves the returned rows into this collection. A query
			// passed to Load without it would fill nothing here.
			query.OnLoadDelegate = base.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
	
        #endregion	
	}
}
