using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection for report templates. Its own connection targets the read-write database
	/// (SQL1), while each new ReportTemplateQuery starts on the read-only one (SQL1RO).
	/// </summary>
	[Serializable]
	abstract public class esReportTemplateCollection : esEntityCollection<ReportTemplate>
	{
		private ReportTemplateQuery query;

		public esReportTemplateCollection()
		{
            // Field initializers run before this body, so forceDatabaseGroup is always 0 here and
            // the default group is used.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ReportTemplate", "Constructor");
		}

        #region ForceDataBaseGroup Methods

        /// <summary>
        /// A value of 0 means no forced group. Load overwrites it with the group of the query being
        /// loaded.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        /// <summary>
        /// Sets the group and re-resolves the connection to read-write (SQL1), replacing any
        /// earlier connection name on the collection.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ReportTemplate", "ForceDataBaseGroup");
        }

        #endregion

		protected override IMetadata Meta
		{
			get 
			{
				return ReportTemplateMetadata.Meta();
			}	
		}
		
		override protected string GetCollectionName()
		{
			return "ReportTemplateCollection";
		}
		
		

        /// <summary>
		/// Loads one page of records into the current collection, optionally
		/// ordered by the given order items.
		/// </summary>
		/// <param name="pageSize">The number of records per Page.</param>
		/// <param name="pageNumber">The Page number to Retrieve.</param>
        /// <param name="orderByItem">Used to Order the results.</param>
        /// <returns>A boolean true or false to signifying success or failure.</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
		    // The page query is built fresh and given this collection's forced database group, if
		    // any; Load then copies the query's group into this collection.
		    ReportTemplateQuery query = new ReportTemplateQuery();
		    if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no order items, the page is loaded in whatever order the database returns.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}

		/// <summary>
		/// Loads one page of records into the current collection, ordered by
		/// the given column when a column name is supplied.
		/// </summary>
		/// <param name="pageSize">The number of records per Page.</param>
		/// <param name="pageNumber">The Page number to Retrieve.</param>
        /// <param name="columnName">The name of the column to order by.</param>
		/// <param name="direction">An enum to determine order direction.</param>
        /// <returns>A boolean true or false to signifying success or failure.</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    ReportTemplateQuery query = new ReportTemplateQuery();
		    if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
            // An empty column name loads the page unordered. Only the empty string is checked, so
            // a null name still reaches OrderBy.
            if (columnName != String.Empty)
					query.OrderBy(columnName, direction);

			return this.Load(query);
		}
	
		/// <summary>
		/// Gets the record count for current query.
		/// </summary>
		/// <returns>Total records in a query and -1 if failure.</returns>
		virtual public int GetRecordCount()
		{
			// Counts every row of the table in the forced group. Filters set on Query are not
			// applied, because a separate query is used.
			DateTime fromLogTime = DateTime.UtcNow;
			ReportTemplateQuery query = new ReportTemplateQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();

            DateTime toLogTime = DateTime.UtcNow;
            ReportTemplate.LogDatabasePerformance(fromLogTime, toLogTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		[BrowsableAttribute( false )]
		public ReportTemplateQuery Query
		{
			get
			{
				// The query is created on first use and wired to this collection, so callers can
				// add filters before calling Load.
				if (null == query)
				{
					query = new ReportTemplateQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}
		
		public bool Load(ReportTemplateQuery query)
		{
			DateTime fromLogTime = DateTime.UtcNow;
			// The order matters here. The query and its group are adopted first. InitQuery then
			// attaches the load callback and connection before Load runs, so rows come back into
			// this collection.
			this.query = query;
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool ret = this.Query.Load();
			DateTime toLogTime = DateTime.UtcNow;
            ReportTemplate.LogDatabasePerformance(fromLogTime, toLogTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
            // Loaded entities inherit the forced group, so later saves through them go to the same
            // database group. With a group of 0, the entities keep their defaults.
            if (this.forceDatabaseGroup > 0)
			{
				foreach (ReportTemplate entity in this)
			    {
				    entity.ForceDataBaseGroup( forceDatabaseGroup );	
			    }
			}
			return ret;
		}
		
		 
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// This matches the Query getter, so the framework and callers share one lazily created
			// query.
			if (null == query)
			{
				query = new ReportTemplateQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		protected void InitQuery(ReportTemplateQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;		
			// A connection already set on the query is kept. This means a read-only or forced
			// routing chosen on the query survives being loaded by this collection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The framework passes queries typed as esDynamicQuery; this cast requires a
			// ReportTemplateQuery.
			this.InitQuery((ReportTemplateQuery)query);
		}
		
	}
}
