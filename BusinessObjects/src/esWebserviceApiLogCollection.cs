using System;
using System.ComponentModel;

using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for a collection of log entries; it holds the current query and the database
	/// group every load and count is routed to.
	/// </summary>
	[Serializable]
	abstract public class esWebserviceApiLogCollection : esEntityCollection<WebserviceApiLog>
	{
        internal int forceDatabaseGroup = 0;
		private WebserviceApiLogQuery query;

		public esWebserviceApiLogCollection()
		{
			// forceDatabaseGroup is still 0 when the constructor runs, so a new collection starts
			// on the default read-write connection for the group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "WebserviceApiLog", "Constructor");
		}

        /// <summary>
        /// Rebinds the collection to the read-write connection for the given group; queries made
        /// afterwards by the record counts pick up the same group.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "WebserviceApiLog", "ForceDataBaseGroup");
        }

		protected override IMetadata Meta
		{
			get
			{
				return WebserviceApiLogMetadata.Meta();
			}
		}

		override protected string GetCollectionName()
		{
			return "WebserviceApiLogCollection";
		}

			
		/// <summary>
		/// Loads the collection with all rows. 
		/// </summary>
		/// <param name="pageSize">How big each page should be</param>
		/// <param name="pageNumber">The page that should be returned</param>
		/// <param name="orderByItem">Use this to order by</param>
		/// <returns>Returns true if rows were returned</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The paging overloads build a fresh query that never has ForceDataBaseGroup called,
			// so Load resets forceDatabaseGroup from it to 0.
			WebserviceApiLogQuery query = new WebserviceApiLogQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			// An empty params array leaves the order unset; the paged rows then come in whatever
			// order the database returns.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads the collection with all rows. 
		/// </summary>
		/// <param name="pageSize">How big each page should be</param>
		/// <param name="pageNumber">The page that should be returned</param>
		/// <param name="columnName">Column name that should be ordered by</param>
		/// <param name="direction">Direction for the order by</param>
		/// <returns>Returns true if rows were returned</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WebserviceApiLogQuery query = new WebserviceApiLogQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			// Only an exact empty string skips ordering; a null columnName is not equal to
			// string.Empty and reaches OrderBy.
			if (string.Empty != columnName)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}

		/// <summary>
		/// Returns the count of all rows by querying the database.
		/// </summary>
		/// <returns>integer representing the count</returns>
		virtual public int GetRecordCount()
		{
            DateTime dtStart = DateTime.UtcNow;

			WebserviceApiLogQuery query = new WebserviceApiLogQuery();
            // Without this call the count would run on the read-only default connection of group 0
            // instead of the collection's group.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast assumes the scalar comes back as an int; a count past int range or another
			// numeric type fails here.
			int count = (int)query.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;
            // Timing covers building and running the count; the count itself is passed as the row
            // figure.
            WebserviceApiLog.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}
				
		/// <summary>
		/// Loads the collection with multiple rows matching the WebserviceApiSourceIP and WebserviceApiLogTime values. 
		/// </summary>
		/// <param name="webserviceApiSourceIP">The source IP to query against</param>
		/// <param name="webserviceApiLogTime">The log time to query against</param>
		/// <param name="pageSize">How big each page should be</param>
		/// <param name="pageNumber">The page that should be returned</param>
		/// <param name="orderByItem">Use this to order by</param>
		/// <returns>Returns true if rows were returned</returns>
		virtual public bool LoadPageByWebserviceApiSourceIPWebserviceApiLogTime(string webserviceApiSourceIP, DateTime webserviceApiLogTime, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			WebserviceApiLogQuery query = new WebserviceApiLogQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);


			query.Where(query.WebserviceApiSourceIP.Equal(webserviceApiSourceIP),query.WebserviceApiLogTime.Equal(webserviceApiLogTime));

			return this.Load(query);
		} 
		
		/// <summary>
		/// Returns the count of rows matching the WebserviceApiSourceIP and WebserviceApiLogTime values by querying the database.
		/// </summary>
		/// <param name="webserviceApiSourceIP">The source IP to query against</param>
		/// <param name="webserviceApiLogTime">The log time to query against</param>
		/// <returns>integer representing the count</returns>
		virtual public int GetRecordCountByWebserviceApiSourceIPWebserviceApiLogTime(string webserviceApiSourceIP, DateTime webserviceApiLogTime)
		{
            DateTime dtStart = DateTime.UtcNow;

			WebserviceApiLogQuery query = new WebserviceApiLogQuery();
			// As in GetRecordCount, the count runs in the collection's forced group, if any.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			// Both conditions must match; the log time is compared by exact equality, so it has to
			// match the stored datetime value exactly.
			query.Where(query.WebserviceApiSourceIP.Equal(webserviceApiSourceIP),query.WebserviceApiLogTime.Equal(webserviceApiLogTime));
                          
			int count = (int)query.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;
            WebserviceApiLog.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		} 
		
		/// <summary>
		/// Loads the collection with multiple rows matching the WebserviceApiSourceIP and WebserviceApiLogTime values. 
		/// </summary>
		/// <param name="webserviceApiSourceIP">The source IP to query against</param>
		/// <param name="webserviceApiLogTime">The log time to query against</param>
		/// <param name="pageSize">How big each page should be</param>
		/// <param name="pageNumber">The page that should be returned</param>
		/// <param name="columnName">Column name that should be ordered by</param>
		/// <param name="direction">Direction to order by</param>
		/// <returns>Returns true if rows were returned</returns>
		virtual public bool LoadPageByWebserviceApiSourceIPWebserviceApiLogTime(string webserviceApiSourceIP, DateTime webserviceApiLogTime, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WebserviceApiLogQuery query = new WebserviceApiLogQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if (string.Empty != columnName)
				query.OrderBy(columnName, direction);


			query.Where(query.WebserviceApiSourceIP.Equal(webserviceApiSourceIP),query.WebserviceApiLogTime.Equal(webserviceApiLogTime));

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads the collection with multiple rows matching the WebserviceApiSourceIP and WebserviceApiLogTime values. 
		/// </summary>
		/// <param name="webserviceApiSourceIP">The source IP to query against</param>
		/// <param name="webserviceApiLogTime">The log time to query against</param>
		/// <returns>Returns true if rows were returned</returns>
		virtual public bool LoadByWebserviceApiSourceIPWebserviceApiLogTime(string webserviceApiSourceIP, DateTime webserviceApiLogTime)
		{	
			// The stored procedure path is taken for any access type other than DynamicSQL; it runs
			// the same dynamic query.
			if (esSqlAccessType.DynamicSQL == this.es.Connection.SqlAccessType)
				return LoadByWebserviceApiSourceIPWebserviceApiLogTimeDynamic(webserviceApiSourceIP, webserviceApiLogTime);
			else
				return LoadByWebserviceApiSourceIPWebserviceApiLogTimeStoredProcedure(webserviceApiSourceIP, webserviceApiLogTime);
		}
		
		/// <summary>
		/// Loads the collection with multiple rows matching the WebserviceApiSourceIP and WebserviceApiLogTime values. 
		/// </summary>
		/// <param name="webserviceApiSourceIP">The source IP to query against</param>
		/// <param name="webserviceApiLogTime">The log time to query against</param>
		/// <returns>Returns true if rows were returned</returns>
		private bool LoadByWebserviceApiSourceIPWebserviceApiLogTimeDynamic(string webserviceApiSourceIP, DateTime webserviceApiLogTime)
		{
			WebserviceApiLogQuery query = new WebserviceApiLogQuery();

		// The == operators build the same equality conditions as Equal in the paged overloads.
		query.Where(query.WebserviceApiSourceIP == webserviceApiSourceIP, query.WebserviceApiLogTime == webserviceApiLogTime);

			bool retVal = this.Load(query);
			return retVal;
		}
		
		/// <summary>
		/// Loads the collection with multiple rows matching the WebserviceApiSourceIP and WebserviceApiLogTime values. 
		/// </summary>
		/// <param name="webserviceApiSourceIP">The source IP to query against</param>
		/// <param name="webserviceApiLogTime">The log time to query against</param>
		/// <returns>Returns true if rows were returned</returns>
		private bool LoadByWebserviceApiSourceIPWebserviceApiLogTimeStoredProcedure(string webserviceApiSourceIP, DateTime webserviceApiLogTime)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByWebserviceApiSourceIPWebserviceApiLogTimeDynamic(webserviceApiSourceIP, webserviceApiLogTime);
		}
		
		[BrowsableAttribute( false )]
		public WebserviceApiLogQuery Query
		{
			get
			{
				// The default query is created lazily and wired to this collection once; later
				// reads return the same instance.
				if (null == query)
				{
					query = new WebserviceApiLogQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Loads this collection using a query.
		/// </summary>
		/// <param name="query">A WebserviceApiLogQuery instance to query against.</param>
		/// <returns>Returns true if rows were returned</returns>
		public bool Load(WebserviceApiLogQuery query)
		{
            // The start time is taken before the query is stored and initialised, so setup time
            // counts toward the logged duration.
            DateTime dtStart = DateTime.UtcNow;
			this.query = query;
            // The collection takes over the query's group, replacing any group set earlier through
            // ForceDataBaseGroup.
            forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			
            DateTime dtEnd = DateTime.UtcNow;
            // The row figure logged is this.Count after the load, not the true/false result.
            WebserviceApiLog.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, this.Count, Query.es.LastQuery);

            // Group 0 means no forced group; only a positive group is pushed down to every loaded
            // entity, so later saves go through the same group.
            if (forceDatabaseGroup > 0)
            {
                foreach (WebserviceApiLog entity in this)
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
            }

			return retVal;
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(null == query)
			{
				query = new WebserviceApiLogQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		
		protected void InitQuery(WebserviceApiLogQuery query)
		{	
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection the query already has is kept; the collection's connection is only
			// filled in when none is set.
			if(!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
						
		override protected void HookupQuery(esDynamicQuery query)
		{
			InitQuery((WebserviceApiLogQuery)query);
		}
		
	}
}
