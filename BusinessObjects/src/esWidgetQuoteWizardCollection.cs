using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base for the quote wizard collection. Collections connect through SQL1, the read-write name,
	/// while a new query starts on SQL1RO.
	/// </summary>
	[Serializable]
	abstract public class esWidgetQuoteWizardCollection : esEntityCollection<WidgetQuoteWizard>
	{
        /// <summary>
        /// Zero means no forced database group. Load copies this value from the query, and
        /// GetRecordCount passes it on to its count query.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        private WidgetQuoteWizardQuery query;
        
		public esWidgetQuoteWizardCollection()
		{
            // The field initializer has already run, so this always resolves the name with group
            // 0. Call ForceDataBaseGroup afterwards to choose a group.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WidgetQuoteWizard", "Constructor");
           
		}

        /// <summary>
        /// Stores the group and resolves the connection name again, so later loads and counts use
        /// that group.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal) 
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;

            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WidgetQuoteWizard", "ForceDataBaseGroup");
        }

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return WidgetQuoteWizardMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "WidgetQuoteWizardCollection";
		}

		#region LoadPagebased

		/// <summary>
		/// 	Loads the <see cref="BusinessObjects.WidgetQuoteWizardCollection"/> object with records from the 
		/// 	WidgetQuoteWizard table, using the <see cref='esDynamicQuerySerializable'/> API.
		///		You get a paged, sortable version of the entire table which can be filtered by the query 
		///		object.
		/// </summary>
        /// <param name="pageSize">number of records per page</param>
        /// <param name="pageNumber">skip to which page</param>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A new query is built here rather than reusing Query, so filters set on Query are not
			// applied to this page load.
			WidgetQuoteWizardQuery query = new WidgetQuoteWizardQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            // With no order items the page is loaded in whatever order the database returns.
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);
			return this.Load(query);
		}

		/// <summary>
		/// 	Loads the <see cref="BusinessObjects.WidgetQuoteWizardCollection"/> object with records from the 
		/// 	WidgetQuoteWizard table, using the <see cref='esDynamicQuerySerializable'/> API.
		///		You get a paged, sortable version of the entire table which can be filtered by the query 
		///		object.
		/// </summary>
        /// <param name="pageSize">number of records per page</param>
        /// <param name="pageNumber">skip to which page</param>
        /// <param name="columnName">order by which column</param>
        /// <param name="direction">order by direction: Ascending or Descending</param>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WidgetQuoteWizardQuery query = new WidgetQuoteWizardQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            // Only an exact empty string skips ordering; a null columnName is passed on to
            // OrderBy.
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);
			return this.Load(query);
		}

		#endregion

        #region GetCount

        /// <summary>
        /// 	Returns the number of rows that would be loaded. 
        /// 	Especially useful for paging query results, or doing accurate "record x of y" displays. Executes a light-weight query without loading the results into memory, and returns an int.
        /// 	Throws an error if used against a many-to-many relationship tables.
        /// </summary>
		public virtual int GetRecordCount()
        {
            DateTime dtStart = DateTime.UtcNow;


            // A fresh query, so Query's filters are not counted. It is given the collection's
            // group so the count reads from the same database as the loads.
            WidgetQuoteWizardQuery query = new WidgetQuoteWizardQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;

            // The cast assumes the scalar is a boxed int; a null or a wider type throws here.
            int count = (int)query.ExecuteScalar();


            DateTime dtStop = DateTime.UtcNow;
            // Query.es.LastQuery reads the collection's Query property, not the count query, so
            // the logged text may belong to an earlier load.
            WidgetQuoteWizard.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

        [Browsable(false)]
        public WidgetQuoteWizardQuery Query
        {
            get
            {
                // Built lazily so the query is wired through InitQuery before first use.
                if (this.query == null)
                {
                    this.query = new WidgetQuoteWizardQuery();
                    this.InitQuery(query);
                }
                return this.query;
            }
        }

		/// <summary>
        /// 	Loads the <see cref="esWidgetQuoteWizardCollection"/> object with records from the <see cref="WidgetQuoteWizard"/> table, a
        /// 	order by clause and also using the <see cref='EntitySpaces.Interfaces.esEntityCollection.Query'/> to set parameters.
		/// </summary>
		/// <returns>
		/// 	A <see cref="System.Boolean"/> - true on success, false on failure.
		/// </returns>
		/// <param name="query">Query that encapsulates the <see cref='EntitySpaces.Core.esEntityCollection.Connection'/></param>
		public bool Load(WidgetQuoteWizardQuery query)
		{
            DateTime dtStart = DateTime.UtcNow;

			// The passed query replaces any earlier Query, so Query and GetDynamicQuery return it
			// afterwards.
			this.query = query;

            // A group set on the query is taken; a query with no group is given the collection's
            // group, so the load reads from the same database as the counts.
            if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0) this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;

            // InitQuery keeps a connection the query already has, so the query's read-only or
            // forced routing is not replaced by the collection's connection.
            this.InitQuery(this.query);

			bool val =  this.Query.Load();


            DateTime dtStop = DateTime.UtcNow;
            WidgetQuoteWizard.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, this.Count, Query.es.LastQuery);


            // Group 0 leaves entities on their default routing; only a positive group is pushed
            // down to every loaded entity.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (WidgetQuoteWizard entity in this)
                {
                    // forcibly cascade, cascading may not be used for all Masters
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return val;
		}
		
		#endregion
        
        protected override esDynamicQuery GetDynamicQuery()
        {
            // Same lazy creation as the Query property, so both always return the same instance.
            if (this.query == null)
            {
                this.query = new WidgetQuoteWizardQuery();
                this.InitQuery(this.query);
            }
            return this.query;
        }

        protected void InitQuery(WidgetQuoteWizardQuery query)
        {
			// Each load from the query reports back to this collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
            // The collection's connection is used only when the query has none of its own.
            if(!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }
		
        // this is intended for internal esGen use, not a general customer API, please use the query property instead
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws if the query is of another type.
			this.InitQuery((WidgetQuoteWizardQuery)query);
		}
	}
}
