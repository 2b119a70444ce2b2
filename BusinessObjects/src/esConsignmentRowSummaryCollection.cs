/*
 * Loads and counts ConsignmentRowSummary rows as an EntitySpaces collection: all rows, by
 * IdConsignment, or by IdConsignment with ConsignmentRowSummaryStatus, either whole or one page at
 * a time. Every query-based load builds a ConsignmentRowSummaryQuery and ends in Load(query). That
 * method stores the query as the collection's current query, reconciles the forced database group
 * between collection and query, wires the query to the collection through InitQuery, runs it and
 * logs its timing. The forceDatabaseGroup field is the shared state: ForceDataBaseGroup must be
 * called before a load or count for it to take effect. Counts run a separate scalar query and
 * leave the loaded rows alone.
 */
using System;
using BusinessObjects;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Data.Common;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
    /// <summary>
    /// Abstract base for the ConsignmentRowSummary collection; it holds the paging, key-based load
    /// and count helpers on top of esEntityCollection.
    /// </summary>
    [Serializable]
    abstract public class esConsignmentRowSummaryCollection : esEntityCollection<ConsignmentRowSummary>
    {
        /// <summary>
        /// Database group to force on queries and loaded entities; 0 means none is forced, as each
        /// conditional use tests for a value above 0.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        /// <summary>
        /// Current query, created lazily by Query or GetDynamicQuery and replaced by every
        /// Load(query); its LastQuery is what the load and count methods log.
        /// </summary>
        private ConsignmentRowSummaryQuery query;

    public esConsignmentRowSummaryCollection() 
    {
        // Field initialisers run before this body, so the group passed here is always 0 and the
        // connection name is the one for the default group.
        this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"ConsignmentRowSummary", "Constructor");
    }

    public void ForceDataBaseGroup(int databaseGroupEnumVal)
    {                                
        this.forceDatabaseGroup = databaseGroupEnumVal; 
        // Both the field and the connection name change, so later loads and counts use the new
        // group; entities already loaded keep the group they were given.
        this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentRowSummary", "ForceDataBaseGroup");        
    }

        protected override IMetadata Meta
        {
            get
            {
                return ConsignmentRowSummaryMetadata.Meta();
            }
        }
        
        protected override string GetCollectionName()
        {
            return "ConsignmentRowSummaryCollection";
        }  
        
        /// <summary>
        /// pageSize and pageNumber are passed to the query unchanged for EntitySpaces paging; with
        /// no order items the page is read without an OrderBy.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)     
        {
            ConsignmentRowSummaryQuery query = new ConsignmentRowSummaryQuery();            
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);            
            }
            
            return this.Load(query);
        }

        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)     
        {
            ConsignmentRowSummaryQuery query = new ConsignmentRowSummaryQuery();
            query.es.PageSize  = pageSize;
            query.es.PageNumber = pageNumber;
            // Only an exact empty string skips ordering; any other value is handed to OrderBy as a
            // column name.
            if (columnName != String.Empty)
            { 
                query.OrderBy(columnName, direction);            
            }
            
            return this.Load(query);
        }

        public virtual int GetRecordCount()
        {
            // dtStart and dtStop bracket only the count query, and the logged SQL text is read
            // from the collection's Query property.
            DateTime dtStart = DateTime.UtcNow;
            ConsignmentRowSummaryQuery query = new ConsignmentRowSummaryQuery();
            // Each count query is given the forced group, as are the filtered counts below.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            // CountAll makes ExecuteScalar return the row count, which is unboxed straight to int.
            int count = (int)query.ExecuteScalar();
            DateTime dtStop = DateTime.UtcNow;
            ConsignmentRowSummary.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

        public virtual bool LoadPageByIdConsignmentConsignmentRowSummaryStatus(Int64 idConsignment, Int32 consignmentRowSummaryStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)     
        {
            ConsignmentRowSummaryQuery query = new ConsignmentRowSummaryQuery();            
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);            
            }
            
            // Both conditions go into one Where call and are combined with AND, so a page holds
            // only rows matching both the consignment and the status.
            query.Where(query.IdConsignment.Equal(idConsignment), query.ConsignmentRowSummaryStatus.Equal(consignmentRowSummaryStatus));


            return this.Load(query);
        }

        public virtual int GetRecordCountByIdConsignmentConsignmentRowSummaryStatus(Int64 idConsignment, Int32 consignmentRowSummaryStatus)     
        {
            DateTime dtStart = DateTime.UtcNow;
            ConsignmentRowSummaryQuery query = new ConsignmentRowSummaryQuery();            
            // The group is forced only when one was set; with 0 the count query keeps its default
            // connection.
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            
            query.Where(query.IdConsignment.Equal(idConsignment), query.ConsignmentRowSummaryStatus.Equal(consignmentRowSummaryStatus));
            
            int count = (int)query.ExecuteScalar();
            DateTime dtStop = DateTime.UtcNow;
            ConsignmentRowSummary.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

        public virtual bool LoadPageByIdConsignmentConsignmentRowSummaryStatus(Int64 idConsignment, Int32 consignmentRowSummaryStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)     
        {
            ConsignmentRowSummaryQuery query = new ConsignmentRowSummaryQuery();
            query.es.PageSize  = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            { 
                query.OrderBy(columnName, direction);            
            }
            
            query.Where(query.IdConsignment.Equal(idConsignment), query.ConsignmentRowSummaryStatus.Equal(consignmentRowSummaryStatus));


            return this.Load(query);
        }

        /// <summary>
        /// Loads a collection of ConsignmentRowSummary object from the database, using the PK index (IdConsignment, ConsignmentRowSummaryStatus)
        /// </summary>
        public virtual bool LoadByIdConsignmentConsignmentRowSummaryStatus(Int64 idConsignment, Int32 consignmentRowSummaryStatus)     
        {
            // Any access type other than DynamicSQL takes the stored procedure path.
            if ((this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL))
            {
                return this.LoadByIdConsignmentConsignmentRowSummaryStatusDynamic(idConsignment, consignmentRowSummaryStatus);
            }
            else
            {
                return this.LoadByIdConsignmentConsignmentRowSummaryStatusStoredProcedure(idConsignment, consignmentRowSummaryStatus);
            }
        }
        
        /// <summary>
        /// Loads a collection of ConsignmentRowSummary object from the database, using the PK index (IdConsignment, ConsignmentRowSummaryStatus) - Called from dynamic LoadByIdConsignmentConsignmentRowSummaryStatus(Int64,Int32)
        /// </summary>
        private bool LoadByIdConsignmentConsignmentRowSummaryStatusDynamic(Int64 idConsignment, Int32 consignmentRowSummaryStatus)     
        {
            ConsignmentRowSummaryQuery query = new ConsignmentRowSummaryQuery();
            // The == operators on query columns build where conditions rather than comparing
            // values.
            query.Where(query.IdConsignment == idConsignment, query.ConsignmentRowSummaryStatus == consignmentRowSummaryStatus);


            return this.Load(query);
        }

        /// <summary>
        /// Loads a collection of ConsignmentRowSummary object from the database, using the PK index (IdConsignment, ConsignmentRowSummaryStatus) - Called from LoadByIdConsignmentConsignmentRowSummaryStatus(Int64,Int32)
        /// </summary>
        private bool LoadByIdConsignmentConsignmentRowSummaryStatusStoredProcedure(Int64 idConsignment, Int32 consignmentRowSummaryStatus)     
        {
            // Parameter names must match the stored procedure's parameter names.
            esParameters parms = new esParameters();    
			parms.Add("IdConsignment", idConsignment);
			parms.Add("ConsignmentRowSummaryStatus", consignmentRowSummaryStatus);
            // This base Load overload bypasses Load(query), so the group reconciliation, timing
            // log and entity pinning there don't run on this path.
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

        public virtual bool LoadPageByIdConsignment(Int64 idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)     
        {
            ConsignmentRowSummaryQuery query = new ConsignmentRowSummaryQuery();            
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);            
            }
            
            // A single condition, so every row of the consignment is eligible, whatever its
            // status.
            query.Where(query.IdConsignment.Equal(idConsignment));


            return this.Load(query);
        }

        public virtual int GetRecordCountByIdConsignment(Int64 idConsignment)     
        {
            DateTime dtStart = DateTime.UtcNow;
            ConsignmentRowSummaryQuery query = new ConsignmentRowSummaryQuery();            
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            
            query.Where(query.IdConsignment.Equal(idConsignment));
            
            int count = (int)query.ExecuteScalar();
            DateTime dtStop = DateTime.UtcNow;
            ConsignmentRowSummary.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

        public virtual bool LoadPageByIdConsignment(Int64 idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)     
        {
            ConsignmentRowSummaryQuery query = new ConsignmentRowSummaryQuery();
            query.es.PageSize  = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            { 
                query.OrderBy(columnName, direction);            
            }
            
            query.Where(query.IdConsignment.Equal(idConsignment));


            return this.Load(query);
        }

        /// <summary>
        /// Loads a collection of ConsignmentRowSummary object from the database by IdConsignment
        /// </summary>
        public virtual bool LoadByIdConsignment(Int64 idConsignment)     
        {
            // Same choice as the two-key load: DynamicSQL builds a query, any other access type
            // calls a stored procedure.
            if ((this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL))
            {
                return this.LoadByIdConsignmentDynamic(idConsignment);
            }
            else
            {
                return this.LoadByIdConsignmentStoredProcedure(idConsignment);
            }
        }
        
        /// <summary>
        /// Loads a collection of ConsignmentRowSummary object from the database by IdConsignment - Called from dynamic LoadByIdConsignment(Int64)
        /// </summary>
        private bool LoadByIdConsignmentDynamic(Int64 idConsignment)     
        {
            ConsignmentRowSummaryQuery query = new ConsignmentRowSummaryQuery();
            query.Where(query.IdConsignment == idConsignment);


            return this.Load(query);
        }

        /// <summary>
        /// Loads a collection of ConsignmentRowSummary object from the database by IdConsignment - Called from LoadByIdConsignment(Int64)
        /// </summary>
        private bool LoadByIdConsignmentStoredProcedure(Int64 idConsignment)     
        {
            esParameters parms = new esParameters();    
			// Only IdConsignment is sent; as in the two-key stored procedure load, Load(query) and
			// its group handling are bypassed.
			parms.Add("IdConsignment", idConsignment);
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

        #region IEnumerable< ConsignmentRowSummary> Members

        [BrowsableAttribute( false )]
        public ConsignmentRowSummaryQuery Query
        {
            get
            {
                // Created once and wired by InitQuery, so later reads return the same query until
                // Load replaces it.
                if (this.query == null)
                {
                    this.query = new ConsignmentRowSummaryQuery();
                    this.InitQuery(query);
                }

                return this.query;
            }
        }


        public bool Load(ConsignmentRowSummaryQuery query)
        {
            DateTime dtStart = DateTime.UtcNow;
            // Example: with the collection at 2 and a new query at 0, the query is forced to 2;
            // with the collection at 0 and the query at 3, the collection becomes 3; with
            // collection 2 and query 3, the query wins and the collection becomes 3.
            this.query = query;
            // A query with no forced group first takes the group set earlier on the collection;
            // the collection then takes the query's group before InitQuery, and the loaded
            // entities are pinned to this group below.
            if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
                this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            this.forceDatabaseGroup = this.query.forceDatabaseGroup; // Setup before InitQuery
            // Wiring must follow the group step, because a query without its own connection takes
            // the collection's connection here.
            this.InitQuery(this.query);
            // this.Query now returns the query just stored, so the passed query is the one that
            // runs and fills this collection.
            bool retVal = this.Query.Load();
            DateTime dtStop = DateTime.UtcNow;
            // this.Count is the number of rows now held after the load.
            ConsignmentRowSummary.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
            
            // Each loaded entity gets the collection's group, so it carries the same group as the
            // query that read it.
            if (this.forceDatabaseGroup > 0) {
                foreach (ConsignmentRowSummary obj in this)
                {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
 
            return retVal;
        }

        #endregion


        #region Dynamic LINQ (needed for collections)

        protected override esDynamicQuery GetDynamicQuery()
        {
            // Same lazy creation as the Query property, used by the base class's dynamic LINQ
            // support.
            if (this.query == null)
            {
                this.query = new ConsignmentRowSummaryQuery();
                this.InitQuery(this.query);
            }

            return this.query;
        }

        protected void InitQuery(ConsignmentRowSummaryQuery query)
        {
            // Gives the query this collection's OnQueryLoaded callback, which is how a query's
            // Load fills this collection.
            query.OnLoadDelegate = this.OnQueryLoaded;

            // A query that already has a connection keeps it; otherwise it shares the collection's
            // connection, including the name chosen for a forced group.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }


        protected override void HookupQuery(esDynamicQuery query)
        {
            // The cast throws InvalidCastException if the base class hands over a query of any
            // other type.
            this.InitQuery((ConsignmentRowSummaryQuery)query);
        }

        #endregion
    }
}
