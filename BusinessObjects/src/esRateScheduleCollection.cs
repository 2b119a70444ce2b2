using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the rate schedule collection. It adds paging, counting, timed loads and
	/// database-group routing on top of the EntitySpaces collection.
	/// </summary>
	[Serializable]
	abstract public class esRateScheduleCollection : esEntityCollection<RateSchedule>
	{

		#region Convenience Methods

		#region LoadPageBy - Loads a collection page by page 

		/// <summary>
		/// Loads a single page. When no order items are passed, no ORDER BY is added and the rows
		/// in the page depend on the database.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			RateScheduleQuery query = new RateScheduleQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// A params array with no arguments is empty, not null, so a plain length check is
			// enough.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// The load goes through Load(RateScheduleQuery), so it is timed and picks up any
			// forced group set on this new query. That group is the collection's forced group, if any.
			return this.Load(query);
		}

		/// <summary>
		/// Pages the RateSchedule records, 
		/// and fills the collection with the specified page of data. 
		/// Code examples
		/// C#
		/// int pageNumber = 1;
		/// RateScheduleCollection coll = new RateScheduleCollection();
		/// while (!coll.IsLastPage)
		/// {
		///		coll.LoadPageBy(30, pageNumber++, RateScheduleMetadata.ColumnNames.Name, esOrderByDirection.Ascending);
		///		foreach (RateSchedule entity in coll) 
		///		{
		///			Console.WriteLine(entity.Name);
		///		}
		/// }
		/// 
		/// Visual Basic
		/// 
		/// Dim pageNumber As System.Int32 = 1
		/// Dim coll As New RateScheduleCollection
		/// While (Not coll.IsLastPage)
		/// 
		///	coll.LoadPageBy(30, pageNumber, RateScheduleMetadata.ColumnNames.Name, esOrderByDirection.Ascending)
		///	Do While coll.MoveNext
		///		Console.WriteLine(coll.CurrentItem.Name)
		///	Loop
		///	
		///	pageNumber = (pageNumber + 1)
		///	
		/// End While
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName">A column in the RateScheduleMetadata.ColumnNames class. </param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			RateScheduleQuery query = new RateScheduleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Only the empty string skips ordering. A null column name is not equal to
			// String.Empty and is still passed to OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}

		#endregion	// LoadPageBy

		#region GetRecordCount - Get a record count 

		/// <summary>
		/// Gets the record count for the RateScheduleCollection collection. 
		/// </summary>
		/// <returns>the number of records as an integer. </returns>
		public virtual int GetRecordCount() 
		{
            // For Performance Debugging
            DateTime start = DateTime.UtcNow;

            RateScheduleQuery query = new RateScheduleQuery();
			// A fresh query starts on the read-only connection. Re-applying the collection's
			// forced group makes the count run against the same database as the loads.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
            // With CountAll set, the scalar result is the row count. The cast assumes the provider
            // returns an Int32.
            int count = (int)query.ExecuteScalar();

            // For Performance Debugging
            DateTime end = DateTime.UtcNow;
            // The count is logged only after the query succeeds. If the scalar call throws,
            // nothing is logged.
            RateSchedule.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, query.es.LastQuery);

            return count;
		}

		#endregion	// GetRecordCount

		#endregion	// Convenience methods

		#region Dynamic Query

		/// <summary>
		/// Gets the current query. If the query request is null, a new
		/// query object is also created and assigned as the current query object.
		/// </summary>
		[System.ComponentModel.Browsable(false)]		
		public RateScheduleQuery Query
		{
			get
			{
				// The query is created lazily and wired through InitQuery, so it gets the load
				// callback and a connection before first use.
				if(this.query == null)
				{
					this.query = new RateScheduleQuery();
                    this.InitQuery(query);
				}

				return this.query;
			}

		}
		
		/// <summary>
		/// Loads a collection using a query
		/// </summary>
		/// <param name="query">a query that will be used to populate the collection</param>
		public bool Load(RateScheduleQuery query) 
		{
            // For Performance Debugging
            DateTime start = DateTime.UtcNow;

            // The caller's query replaces any earlier query. Filters set through the Query
            // property before this call are dropped.
            this.query = query;
            // The query's forced group overrides the collection's own. A query never forced resets
            // the collection to 0.
            forceDatabaseGroup = this.query.forceDatabaseGroup;

            // InitQuery must run before Load so the results are delivered to this collection
            // through OnQueryLoaded.
            InitQuery(this.query);

            bool loadresult = this.Query.Load();

            // For Performance Debugging
            DateTime end = DateTime.UtcNow;
            // Count is read after the load, so the log records the number of rows actually loaded.
            RateSchedule.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Each loaded entity is pinned to the forced group, so later saves from those entities
            // go to the same database. Group 0 means no forcing.
            if (forceDatabaseGroup > 0)
            {
                foreach (RateSchedule rcrm in this)
                    rcrm.ForceDataBaseGroup(forceDatabaseGroup);
            }
            return loadresult;
        }

        /// <summary>
        /// Gets the current query, creating it when none is assigned to this collection.
        /// </summary>
        /// <returns></returns>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (query == null)
            {
                query = new RateScheduleQuery();
                InitQuery(query);
            }

            return query;
        }
        #endregion

        #region Data properties
        /// <summary>
        /// Routes the query's results back to this collection. It keeps any connection the query
        /// already has and only fills in the collection's connection when none is set.
        /// </summary>
        protected void InitQuery(RateScheduleQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }
        /// <summary>
        /// Called by the framework for queries it creates, so they get the same wiring as queries
        /// passed to Load.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((RateScheduleQuery)query);
        }
        #endregion

        #region esTrackingList Event Wiring
		protected override string GetCollectionName()
		{
			return "RateScheduleCollection";
		}  
		#endregion
		
		#region Static Quick Access Methods
		#endregion
		
		#region Housekeeping methods
        override protected IMetadata Meta
        {
            get { return RateScheduleMetadata.Meta(); }
        }
		#endregion

		#region Private Methods
		#endregion
		
		#region Private Members
		internal int forceDatabaseGroup = 0;
		private RateScheduleQuery query;
		#endregion
		
		#region ForceDataBaseGroup
		/// <summary>
		/// Sets the group used by GetRecordCount and the connection used by this collection. A
		/// later Load replaces the group with the one on the query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "ForceDataBaseGroup");		
		}
		
		#endregion
		
		#region Constructor

        /// <summary>
        /// The collection starts on the SQL1 connection with no forced group, because the field is
        /// still 0 here.
        /// </summary>
        public esRateScheduleCollection()
        {
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "Constructor");		
        }
        #endregion
	}
}
