/*
 * Base for the WidgetQuoteWizardPrice entity collection. It picks a named SQL connection from
 * SessionData, loads rows through a WidgetQuoteWizardPriceQuery and logs how long each database
 * call took. The forceDatabaseGroup value ties these steps together: ForceDataBaseGroup sets it
 * and picks the connection again, the paging methods pass it to fresh queries, and Load copies it
 * back from the query and hands it to each loaded entity.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esWidgetQuoteWizardPriceCollection : esEntityCollection<BusinessObjects.WidgetQuoteWizardPrice>
	{
		/// <summary>
		/// Zero means no forced group; LoadPageBy and Load pass the group on only when it is above
		/// zero.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private WidgetQuoteWizardPriceQuery query;

		public esWidgetQuoteWizardPriceCollection()
		{
			// The field is still 0 here, so the constructor always requests the SQL1 connection
			// for group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardPrice", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is picked again because the constructor already chose one for
			// group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardPrice", "ForceDataBaseGroup");
		}

		#region Protected Overrides
		
		protected override IMetadata Meta
		{
			get
			{
				return WidgetQuoteWizardPriceMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "WidgetQuoteWizardPriceCollection";
		}
		
		#region LoadPageBy() (inherited from esEntityCollection<BusinessObjects.WidgetQuoteWizardPrice>)
		
		/// <summary>
		/// Loads a collection of WidgetQuoteWizardPrice 
		/// with at most "pageSize" number of items at provided "pageNumber"  page number
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params  esOrderByItem[] orderByItem)
		{
			// The query is built fresh here and given this collection's forced group, if any, so
			// the page is read from the same database group the collection was forced to.
			WidgetQuoteWizardPriceQuery query = new WidgetQuoteWizardPriceQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty params array adds no ordering.
			if( orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return Load(query);
		}

		/// <summary>
		/// Loads a collection of WidgetQuoteWizardPrice 
		/// with at most "pageSize" number of items at provided "pageNumber" page number
		/// </summary>
		/// <param name="pageSize"></param> 
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>Name of the column to be used for sorting
		/// <param name="direction"></param>sorting direction
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName , esOrderByDirection direction)
		{
			WidgetQuoteWizardPriceQuery query = new WidgetQuoteWizardPriceQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering.
			if( columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return Load(query);
		}

		#endregion
		
		#region GetRecordCount() (inherited from esEntityCollection<BusinessObjects.WidgetQuoteWizardPrice>)
		
		public virtual int GetRecordCount()
		{
			DateTime es1 = DateTime.UtcNow;
			
			WidgetQuoteWizardPriceQuery query = new WidgetQuoteWizardPriceQuery();
            // Runs even when the group is 0; per the query class, this moves the count onto the
            // SQL1 read/write connection instead of the read-only one the query constructor picks.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// CountAll makes the query return a row count, read as a scalar and cast to int.
			int count = (int)query.ExecuteScalar();
			
			DateTime es2 = DateTime.UtcNow;
			BusinessObjects.WidgetQuoteWizardPrice.LogDatabasePerformance(es1, es2, QueryTypes.RecordCount, count, query.es.LastQuery);
			return count;
		}

		#endregion

        #region Dynamic Query Load/Hookup

        [BrowsableAttribute(false)]
        public WidgetQuoteWizardPriceQuery Query
        {
            get
            {
                // Created on first access and hooked to this collection through InitQuery.
                if (this.query == null)
                {
                    this.query = new WidgetQuoteWizardPriceQuery();
                    this.InitQuery(query);
                }

                return this.query;
            }
        }

        public bool Load(WidgetQuoteWizardPriceQuery query)
        {
            DateTime es1 = DateTime.UtcNow;

            // The passed query replaces any stored one, so the Query property returns it from then
            // on.
            this.query = query;

            // The query's group overrides the collection's, so loading an unforced query resets
            // the collection to group 0.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            InitQuery(this.query);

            bool retVal = Query.Load();

            DateTime es2 = DateTime.UtcNow;
            BusinessObjects.WidgetQuoteWizardPrice.LogDatabasePerformance(es1, es2, QueryTypes.Load, this.Count, Query.es.LastQuery);

            // Each loaded entity gets the same forced group as the collection.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (BusinessObjects.WidgetQuoteWizardPrice entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return retVal;
        }

        protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        {
            // Same lazy path as the Query property, so the base class always receives a hooked-up
            // query.
            if (this.query == null)
            {
                this.query = new WidgetQuoteWizardPriceQuery();
                InitQuery(query);
            }
            return this.query;
        }

        protected void InitQuery(WidgetQuoteWizardPriceQuery query)
        {
            query.OnLoadDelegate = OnQueryLoaded;

            // A connection already on the query is kept; otherwise the query uses the
            // collection's.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }

        protected override void HookupQuery(esDynamicQuery query)
        {
            // The cast throws InvalidCastException for any other query type.
            InitQuery((WidgetQuoteWizardPriceQuery)query);
        }

        #endregion

        #endregion
	}
}
