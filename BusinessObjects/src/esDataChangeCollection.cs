/*
 * Loads rows of the DataChange table into a collection of DataChange entities, either one page at
 * a time, filtered by one or two column values, or as a row count. Each loader builds a fresh
 * DataChangeQuery, adds paging, ordering and Where conditions, and hands it to Load. Load makes
 * that query the collection's current query, runs it, logs the elapsed time and copies the query's
 * database group onto every loaded entity. The count methods run their query through ExecuteScalar
 * instead and log the time the same way. The forceDatabaseGroup field is the shared state: it
 * picks the connection name and is passed on to count queries and to loaded entities.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'DataChange' table
    /// </summary>

    [Serializable]
    public abstract class esDataChangeCollection : esEntityCollection<BusinessObjects.DataChange>
    {
        #region Protected methods

        /// <summary>
        /// Database group used when resolving connection names. It is 0 until ForceDataBaseGroup or
        /// Load sets it. Load and the filtered counts act on it only when it is above 0, while
        /// GetRecordCount forwards it whatever its value.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        public esDataChangeCollection()
        {
            // Field initializers run before this body, so the connection name is always resolved
            // here with group 0. The table name and this method's label are passed along to
            // GetSqlConnName.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL3, forceDatabaseGroup,
                                                                                    "DataChange",
                                                                                    "Constructor");
        }

        /// <summary>
        /// Stores the group and resolves the connection name again with it, so it must be called
        /// before loading or counting for the group to take effect. Queries built by the paging and
        /// LoadBy methods get no group from this field; only the count methods forward it. A later
        /// Load replaces the stored group with the group of the query it runs.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL3, forceDatabaseGroup,
                                                                                    "DataChange",
                                                                                    "ForceDataBaseGroup");
        }

        protected override IMetadata Meta
        {
            get
            {
                return DataChangeMetadata.Meta();
            }
        }


        protected override string GetCollectionName()
        {
            return "DataChangeCollection";
        }
        #endregion

        #region LoadPageBy - Full Methods and pre v1.7 generated code

        /// <summary>
        /// Loads one unfiltered page. pageSize and pageNumber go straight into the query's paging
        /// settings. Because this fresh query gets no group from the collection, Load then takes
        /// the collection's group from that query.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // Ordering is added only when at least one order item is passed. With none, the page
            // order is left to the query.
            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            bool success = this.Load(query);

            return success;
        }

        /// <summary>
        /// String form of the paging load. Ordering is skipped only when columnName is exactly
        /// String.Empty; a null name is not equal to it and is passed on to OrderBy.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            bool success = this.Load(query);

            return success;

        }

        /// <summary>
        /// Counts every row. Setting CountAll makes ExecuteScalar return the row count, and the
        /// unboxing cast requires that result to be a boxed int. The time around the call is logged
        /// together with the count.
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime start =  DateTime.UtcNow;

            DataChangeQuery query = new DataChangeQuery();
            // Unlike the filtered counts, this forwards the group even when it is 0.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;

            int count = (int)query.ExecuteScalar();

            DateTime stop =  DateTime.UtcNow;
            DataChange.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Loads a page of rows whose DataChangeHistoryPK and IdDataChangeFields both equal the
        /// given values. Paging and optional ordering work as in LoadPageBy.
        /// </summary>
        public virtual bool LoadPageByDataChangeHistoryPKIdDataChangeFields(long dataChangeHistoryPK, long idDataChangeFields, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.DataChangeHistoryPK.Equal(dataChangeHistoryPK), query.IdDataChangeFields.Equal(idDataChangeFields));

            bool success = this.Load(query);

            return success;
        }

        /// <summary>
        /// Counts rows with the given DataChangeHistoryPK and IdDataChangeFields. The collection's
        /// group is forwarded only when it is above 0; otherwise the query keeps the connection
        /// name it resolved in its own constructor.
        /// </summary>
        public virtual int GetRecordCountByDataChangeHistoryPKIdDataChangeFields(long dataChangeHistoryPK, long idDataChangeFields)
        {
            DateTime start =  DateTime.UtcNow;

            DataChangeQuery query = new DataChangeQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            query.Where(query.DataChangeHistoryPK.Equal(dataChangeHistoryPK), query.IdDataChangeFields.Equal(idDataChangeFields));

            int count = (int)query.ExecuteScalar();

            DateTime stop =  DateTime.UtcNow;
            DataChange.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Same filter as the overload above, but ordered by a column name. Only String.Empty skips
        /// the ordering.
        /// </summary>
        public virtual bool LoadPageByDataChangeHistoryPKIdDataChangeFields(long dataChangeHistoryPK, long idDataChangeFields, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.DataChangeHistoryPK.Equal(dataChangeHistoryPK), query.IdDataChangeFields.Equal(idDataChangeFields));
            bool success = this.Load(query);

            return success;
        }

        /// <summary>
        /// Chooses how to load from the connection's SqlAccessType. DynamicSQL builds a query with
        /// == conditions; any other access type calls a stored procedure with named parameters.
        /// </summary>
        public virtual bool LoadByDataChangeHistoryPKIdDataChangeFields(long dataChangeHistoryPK, long idDataChangeFields)
        {
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByDataChangeHistoryPKIdDataChangeFieldsDynamic(dataChangeHistoryPK, idDataChangeFields);
            else
                return this.LoadByDataChangeHistoryPKIdDataChangeFieldsStoredProcedure(dataChangeHistoryPK, idDataChangeFields);
        }

        /// <summary>
        /// The == operators on query items build equality conditions, just as Equal does in the
        /// paging methods.
        /// </summary>
        private bool LoadByDataChangeHistoryPKIdDataChangeFieldsDynamic(long dataChangeHistoryPK, long idDataChangeFields)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.Where(query.DataChangeHistoryPK == dataChangeHistoryPK, query.IdDataChangeFields == idDataChangeFields);
            return this.Load(query);
        }

        /// <summary>
        /// The parameter names must match the stored procedure's parameter names. The procedure
        /// name is read from es.spLoadByPrimaryKey.
        /// </summary>
        private bool LoadByDataChangeHistoryPKIdDataChangeFieldsStoredProcedure(long dataChangeHistoryPK, long idDataChangeFields)
        {
            esParameters parms = new esParameters();
            parms.Add("DataChangeHistoryPK",dataChangeHistoryPK);			parms.Add("IdDataChangeFields",idDataChangeFields);

            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

        /// <summary>
        /// Loads a page of rows whose DataChangeHistoryCreatedDateTime equals the given value
        /// exactly. Only rows stored with that precise timestamp match.
        /// </summary>
        public virtual bool LoadPageByDataChangeHistoryCreatedDateTime(System.DateTime dataChangeHistoryCreatedDateTime, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.DataChangeHistoryCreatedDateTime.Equal(dataChangeHistoryCreatedDateTime));

            bool success = this.Load(query);

            return success;
        }

        /// <summary>
        /// Counts rows with that exact creation timestamp. Group forwarding and logging work as in
        /// the other filtered counts.
        /// </summary>
        public virtual int GetRecordCountByDataChangeHistoryCreatedDateTime(System.DateTime dataChangeHistoryCreatedDateTime)
        {
            DateTime start =  DateTime.UtcNow;

            DataChangeQuery query = new DataChangeQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            query.Where(query.DataChangeHistoryCreatedDateTime.Equal(dataChangeHistoryCreatedDateTime));

            int count = (int)query.ExecuteScalar();

            DateTime stop =  DateTime.UtcNow;
            DataChange.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Ordered by a column name; only String.Empty skips ordering.
        /// </summary>
        public virtual bool LoadPageByDataChangeHistoryCreatedDateTime(System.DateTime dataChangeHistoryCreatedDateTime, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.DataChangeHistoryCreatedDateTime.Equal(dataChangeHistoryCreatedDateTime));
            bool success = this.Load(query);

            return success;
        }

        /// <summary>
        /// Dispatches on SqlAccessType, as the other LoadBy methods do.
        /// </summary>
        public virtual bool LoadByDataChangeHistoryCreatedDateTime(System.DateTime dataChangeHistoryCreatedDateTime)
        {
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByDataChangeHistoryCreatedDateTimeDynamic(dataChangeHistoryCreatedDateTime);
            else
                return this.LoadByDataChangeHistoryCreatedDateTimeStoredProcedure(dataChangeHistoryCreatedDateTime);
        }

        private bool LoadByDataChangeHistoryCreatedDateTimeDynamic(System.DateTime dataChangeHistoryCreatedDateTime)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.Where(query.DataChangeHistoryCreatedDateTime == dataChangeHistoryCreatedDateTime);
            return this.Load(query);
        }

        /// <summary>
        /// Sends the timestamp as the only parameter to the procedure named by
        /// es.spLoadByPrimaryKey.
        /// </summary>
        private bool LoadByDataChangeHistoryCreatedDateTimeStoredProcedure(System.DateTime dataChangeHistoryCreatedDateTime)
        {
            esParameters parms = new esParameters();
            parms.Add("DataChangeHistoryCreatedDateTime",dataChangeHistoryCreatedDateTime);

            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

        /// <summary>
        /// Both conditions, the exact creation timestamp and IdDataChangeFields, go into one Where
        /// call, so a row must match both.
        /// </summary>
        public virtual bool LoadPageByDataChangeHistoryCreatedDateTimeIdDataChangeFields(System.DateTime dataChangeHistoryCreatedDateTime, long idDataChangeFields, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.DataChangeHistoryCreatedDateTime.Equal(dataChangeHistoryCreatedDateTime), query.IdDataChangeFields.Equal(idDataChangeFields));

            bool success = this.Load(query);

            return success;
        }

        /// <summary>
        /// Counts rows matching both the timestamp and IdDataChangeFields. Group forwarding works
        /// as in the other filtered counts.
        /// </summary>
        public virtual int GetRecordCountByDataChangeHistoryCreatedDateTimeIdDataChangeFields(System.DateTime dataChangeHistoryCreatedDateTime, long idDataChangeFields)
        {
            DateTime start =  DateTime.UtcNow;

            DataChangeQuery query = new DataChangeQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            query.Where(query.DataChangeHistoryCreatedDateTime.Equal(dataChangeHistoryCreatedDateTime), query.IdDataChangeFields.Equal(idDataChangeFields));

            int count = (int)query.ExecuteScalar();

            DateTime stop =  DateTime.UtcNow;
            DataChange.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        public virtual bool LoadPageByDataChangeHistoryCreatedDateTimeIdDataChangeFields(System.DateTime dataChangeHistoryCreatedDateTime, long idDataChangeFields, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.DataChangeHistoryCreatedDateTime.Equal(dataChangeHistoryCreatedDateTime), query.IdDataChangeFields.Equal(idDataChangeFields));
            bool success = this.Load(query);

            return success;
        }

        /// <summary>
        /// DynamicSQL builds a query; any other access type goes to the stored procedure.
        /// </summary>
        public virtual bool LoadByDataChangeHistoryCreatedDateTimeIdDataChangeFields(System.DateTime dataChangeHistoryCreatedDateTime, long idDataChangeFields)
        {
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByDataChangeHistoryCreatedDateTimeIdDataChangeFieldsDynamic(dataChangeHistoryCreatedDateTime, idDataChangeFields);
            else
                return this.LoadByDataChangeHistoryCreatedDateTimeIdDataChangeFieldsStoredProcedure(dataChangeHistoryCreatedDateTime, idDataChangeFields);
        }

        private bool LoadByDataChangeHistoryCreatedDateTimeIdDataChangeFieldsDynamic(System.DateTime dataChangeHistoryCreatedDateTime, long idDataChangeFields)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.Where(query.DataChangeHistoryCreatedDateTime == dataChangeHistoryCreatedDateTime, query.IdDataChangeFields == idDataChangeFields);
            return this.Load(query);
        }

        /// <summary>
        /// Passes both values as named parameters to the procedure named by es.spLoadByPrimaryKey.
        /// </summary>
        private bool LoadByDataChangeHistoryCreatedDateTimeIdDataChangeFieldsStoredProcedure(System.DateTime dataChangeHistoryCreatedDateTime, long idDataChangeFields)
        {
            esParameters parms = new esParameters();
            parms.Add("DataChangeHistoryCreatedDateTime",dataChangeHistoryCreatedDateTime);			parms.Add("IdDataChangeFields",idDataChangeFields);

            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

        /// <summary>
        /// Filters on DataChangeHistoryCreatedIdClient alone, with paging and optional ordering.
        /// </summary>
        public virtual bool LoadPageByDataChangeHistoryCreatedIdClient(long dataChangeHistoryCreatedIdClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.DataChangeHistoryCreatedIdClient.Equal(dataChangeHistoryCreatedIdClient));

            bool success = this.Load(query);

            return success;
        }

        /// <summary>
        /// Counts rows for one DataChangeHistoryCreatedIdClient value, forwarding the group only
        /// when it is above 0.
        /// </summary>
        public virtual int GetRecordCountByDataChangeHistoryCreatedIdClient(long dataChangeHistoryCreatedIdClient)
        {
            DateTime start =  DateTime.UtcNow;

            DataChangeQuery query = new DataChangeQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            query.Where(query.DataChangeHistoryCreatedIdClient.Equal(dataChangeHistoryCreatedIdClient));

            int count = (int)query.ExecuteScalar();

            DateTime stop =  DateTime.UtcNow;
            DataChange.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        public virtual bool LoadPageByDataChangeHistoryCreatedIdClient(long dataChangeHistoryCreatedIdClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.DataChangeHistoryCreatedIdClient.Equal(dataChangeHistoryCreatedIdClient));
            bool success = this.Load(query);

            return success;
        }

        /// <summary>
        /// Dispatches on SqlAccessType, like the other LoadBy methods.
        /// </summary>
        public virtual bool LoadByDataChangeHistoryCreatedIdClient(long dataChangeHistoryCreatedIdClient)
        {
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByDataChangeHistoryCreatedIdClientDynamic(dataChangeHistoryCreatedIdClient);
            else
                return this.LoadByDataChangeHistoryCreatedIdClientStoredProcedure(dataChangeHistoryCreatedIdClient);
        }

        private bool LoadByDataChangeHistoryCreatedIdClientDynamic(long dataChangeHistoryCreatedIdClient)
        {
            DataChangeQuery query = new DataChangeQuery();
            query.Where(query.DataChangeHistoryCreatedIdClient == dataChangeHistoryCreatedIdClient);
            return this.Load(query);
        }

        private bool LoadByDataChangeHistoryCreatedIdClientStoredProcedure(long dataChangeHistoryCreatedIdClient)
        {
            esParameters parms = new esParameters();
            parms.Add("DataChangeHistoryCreatedIdClient",dataChangeHistoryCreatedIdClient);

            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        #endregion

        /// <summary>
        /// Browsable(false) hides this property from designer property grids. The query is created
        /// on first read and hooked to this collection by InitQuery. Load replaces it with the
        /// query it receives, so after a load the property returns that query, including the
        /// LastQuery text used in logging.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DataChangeQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new DataChangeQuery();
                    this.InitQuery(query);
                }
                return this.query;
            }
        }

        /// <summary>
        /// Central load path for every loader in this class. The passed query becomes the
        /// collection's current query and its group becomes the collection's group. InitQuery then
        /// attaches the load callback and, if the query has none, this collection's connection;
        /// only after that does the query run.
        /// </summary>
        public bool Load(DataChangeQuery query)
        {
            DateTime start = DateTime.UtcNow;

            this.query = query;
            // Because the group is copied here, loading a query that has no group resets the
            // collection's group to that query's value.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;

            this.InitQuery(this.query);
            // Reads through the Query property, which now returns the query just assigned.
            bool success = this.Query.Load();

            DateTime stop = DateTime.UtcNow;
            // this.Count is the number of entities in the collection after the load, and it is
            // logged as the row count.
            DataChange.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Each loaded entity receives the same group, so every entity carries the group its
            // rows were loaded with.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (DataChange obj in this)
                {
                    obj.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }

            return success;
        }

        /// <summary>
        /// Current query shared by Query, GetDynamicQuery and Load. It is null until one of them
        /// creates or assigns it.
        /// </summary>
        DataChangeQuery query = null;

        /// <summary>
        /// Base-class hook for the dynamic query. It creates and initializes the query lazily, the
        /// same way the Query property does.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new DataChangeQuery();
                this.InitQuery(query);
            }
            return this.query;
        }


        /// <summary>
        /// Routes the query's loaded results to OnQueryLoaded on this collection. The collection's
        /// connection is given to the query only if the query has none, so a connection already on
        /// the query is kept.
        /// </summary>
        protected void InitQuery(DataChangeQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the base class passes a query that is not a
        /// DataChangeQuery.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((DataChangeQuery)query);
        }
    }
}
