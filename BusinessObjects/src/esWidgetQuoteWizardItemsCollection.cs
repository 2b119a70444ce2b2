/*
 * Abstract base for a collection of WidgetQuoteWizardItems entities on the EntitySpaces
 * esEntityCollection, with paged loads, a row count and a general Load(query). The collection's
 * database group flows into the queries it builds. Load copies the query's group back onto the
 * collection, and after loading it pushes any positive group onto every loaded entity. Loads and
 * counts are timed and logged through WidgetQuoteWizardItems.LogDatabasePerformance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWidgetQuoteWizardItemsCollection : esEntityCollection<WidgetQuoteWizardItems>
	{
        public esWidgetQuoteWizardItemsCollection()
        {
            // Resolved for group 0, since the field initializer has already run when this body
            // executes.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WidgetQuoteWizardItems", "Constructor");
        }

        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// LoadPageBy and GetRecordCount read this field when they build their queries.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WidgetQuoteWizardItems", "ForceDataBaseGroup");
        }

		#region Protected properties
		
		protected override IMetadata Meta
		{
			get { return WidgetQuoteWizardItemsMetadata.Meta(); }
		}
		#endregion

        protected override string GetCollectionName()
        {
            return "WidgetQuoteWizardItemsCollection";
        }

		#region LoadPageBy
		
		public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			// This query is given a forced group, if any, so Load keeps the collection's group.
			WidgetQuoteWizardItemsQuery query = new WidgetQuoteWizardItemsQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            // Page size and page number are set on the query, and ordering is applied only when at
            // least one order item is passed.
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if(orderByItem.Length > 0)
                query.OrderBy(orderByItem);
			
			return this.Load(query);
		}

		public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
		{
			WidgetQuoteWizardItemsQuery query = new WidgetQuoteWizardItemsQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            // An empty column name means no ordering is applied.
            if (!(columnName == string.Empty))
                query.OrderBy(columnName, direction);


            return this.Load(query);
		}
		#endregion

        #region GetRecordCount

        /// <summary>
        /// Returns the number of rows in the table
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime queryStart = DateTime.UtcNow;

            WidgetQuoteWizardItemsQuery query = new WidgetQuoteWizardItemsQuery();
            // The count query gets the group even when it is 0, while LoadPageBy passes it only
            // when it is positive.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            // With CountAll set, ExecuteScalar returns the row count, which is cast to int here.
            int length = (int)query.ExecuteScalar();

            DateTime queryStop = DateTime.UtcNow;
            // The logged query text is the LastQuery of the collection's Query, not of the count
            // query built above.
            WidgetQuoteWizardItems.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, length, this.Query.es.LastQuery);
            return length;
        }

        #endregion

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Built on first use like Query; the framework reaches the collection's query through
			// this override.
			if (esquery == null)
			{
				esquery = new WidgetQuoteWizardItemsQuery();
				InitQuery(esquery);
			}

			return esquery;
		}
		
		#region Query Logic
		protected void InitQuery(WidgetQuoteWizardItemsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
		}

        [BrowsableAttribute(false)]
		public WidgetQuoteWizardItemsQuery Query
		{
			get
			{
				if (esquery == null)
				{
					esquery = new WidgetQuoteWizardItemsQuery();
					InitQuery(esquery);
				}
				
				return esquery;
			}
		}
		
	    /// <summary>
	    /// Loads this collection with the given query
	    /// </summary>
	    public bool Load(WidgetQuoteWizardItemsQuery query)
	    {
            DateTime queryStart = DateTime.UtcNow;
			
            this.esquery = query;
            // The query's group replaces the collection's own, even when it is 0.
            this.forceDatabaseGroup = this.esquery.forceDatabaseGroup;
            InitQuery(esquery);
            bool retVal = esquery.Load();

            DateTime queryStop = DateTime.UtcNow;
            WidgetQuoteWizardItems.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Only a positive group is pushed onto entities; otherwise each entity keeps the group
            // set in its own constructor.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (WidgetQuoteWizardItems entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return retVal;

	    }

        /// <summary>
        /// For internal Framework usage
        /// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a
			// WidgetQuoteWizardItemsQuery.
			this.InitQuery((WidgetQuoteWizardItemsQuery)query);
	    }
        #endregion
		
		#region Private Methods, Variables
		
		private WidgetQuoteWizardItemsQuery esquery;

		#endregion
    }
}
