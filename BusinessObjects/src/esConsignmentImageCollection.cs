using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
    /// <summary>
    /// Base collection for ConsignmentImage rows. Every load goes through
    /// Load(ConsignmentImageQuery), which times the call, logs it and spreads any forced database
    /// group to the loaded entities.
    /// </summary>
    [Serializable]
    public abstract class esConsignmentImageCollection : esEntityCollection<ConsignmentImage>
    {
        protected override string GetCollectionName()
        {
            return "ConsignmentImageCollection";
        }

        /// <summary>
        /// Zero means no forced group. Load gives this group to a query without one, then replaces
        /// this field with the query's group.
        /// </summary>
        internal int forceDatabaseGroup;
        private ConsignmentImageQuery query;

        public esConsignmentImageCollection()
        {
            // The field initializer has not been overridden yet, so this always resolves the
            // read-write SQL1 connection for group 0. Call ForceDataBaseGroup afterwards to target
            // another group.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentImage", "Constructor");
        }
        /// <summary>
        /// Repoints the collection at the read-write SQL1 connection of the given group. Queries
        /// created afterwards do not inherit this group; Load and the record counts give it to them.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;

            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentImage", "ForceDataBaseGroup");
        }

        protected override IMetadata Meta
        {
            get { return ConsignmentImageMetadata.Meta(); }
        }

        #region Convenience Methods

        #region LoadAll Methods

        #region LoadPageBy methods
        /// <summary>
        /// Pages through the whole table with no filter. For example, pageSize 20 and pageNumber 3
        /// start at row ((20 * 3) - 20) + 1 = 41.
        /// </summary>
        public virtual bool LoadPageBy(
            int pageSize,
            int pageNumber,
            params esOrderByItem[] orderByItem)
        {
            // A fresh query has group 0, so Load gives it any group forced on the collection.
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // With no order items, params gives an empty array and no ORDER BY is added. Passing
            // an explicit null array throws here.
            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            return Load(query);
        }

        public virtual bool LoadPageBy(int pageSize, int pageNumber,
            string columnName, esOrderByDirection direction)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // Only the empty string skips ordering. A null column name still reaches OrderBy.
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            return Load(query);
        }
        #endregion

        #region GetRecordCount

        public virtual int GetRecordCount()
        {
            DateTime timeMarkerBegin = DateTime.UtcNow;
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            // Every count method passes the collection's group to its query, so counts run on the
            // same database group as the loads.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;

            // ExecuteScalar returns object, and the cast needs a boxed Int32. A null or a wider
            // numeric result throws InvalidCastException or NullReferenceException instead of
            // returning a count.
            var retValue = (int)query.ExecuteScalar();
            DateTime timeMarkerEnd = DateTime.UtcNow;
            // The logged query text is read from the collection's Query, not from the count query
            // that just ran.
            ConsignmentImage.LogDatabasePerformance(timeMarkerBegin, timeMarkerEnd, QueryTypes.RecordCount, retValue, this.Query.es.LastQuery);

            return retValue;
        }

        #endregion

        #region LoadPageByConsignmentImageReplicateStatus

        /// <summary>
        /// Loads a collection from all of the records in the ConsignmentImageCollection table that match by its index.
        /// Essentially a 'Select * From ConsignmentImageCollection where [ConsignmentImageReplicateStatus] = @ConsignmentImageReplicateStatus'.
        /// The return bool indicates if any rows were found.
        /// </summary>
        /// <param name="consignmentImageReplicateStatus">.</param>
        /// <param name="pageSize">Number of records to return. Basically the SQL TOP function.</param>
        /// <param name="pageNumber">1 thru N, but sets PropQuery.PageStart to ((pageSize * pageIndex) - pageSize) + 1. Leave at -1 to ignore.</param>
        /// <param name="orderByItem">Items for the Order By clause</param>
        /// <returns>Returns true if transaction succeeded</returns>
        public virtual bool LoadPageByConsignmentImageReplicateStatus(
            System.Int32 consignmentImageReplicateStatus,
            int pageSize,
            int pageNumber,
            params esOrderByItem[] orderByItem)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            // The filter is added after paging and ordering are set. EntitySpaces builds the SQL
            // only at Load, so this order of calls does not change the result.
            query.Where(query.ConsignmentImageReplicateStatus.Equal(consignmentImageReplicateStatus));

            return Load(query);
        }

        /// <summary>
        /// Gets the record count associated with the LoadPageByConsignmentImageReplicateStatus() funciton.
        /// KeyWord: RecordCount, GetRecordCount, Page, 
        /// </summary>
        public virtual int GetRecordCountByConsignmentImageReplicateStatus(
            System.Int32 consignmentImageReplicateStatus)
        {
            // Timing brackets only the scalar call, so query building is not included in the
            // logged duration.
            DateTime timeMarkerBegin = DateTime.UtcNow;
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            query.Where(query.ConsignmentImageReplicateStatus.Equal(consignmentImageReplicateStatus));

            var retValue = (int)query.ExecuteScalar();
            DateTime timeMarkerEnd = DateTime.UtcNow;
            ConsignmentImage.LogDatabasePerformance(timeMarkerBegin, timeMarkerEnd, QueryTypes.RecordCount, retValue, this.Query.es.LastQuery);

            return retValue;
        }

        /// <summary>
        /// Loads a collection from all of the records in the ConsignmentImageCollection table that match by its index.
        /// Essentially a 'Select * From ConsignmentImageCollection where [ConsignmentImageReplicateStatus] = @ConsignmentImageReplicateStatus'.
        /// The return bool indicates if any rows were found.
        /// </summary>
        /// <param name="consignmentImageReplicateStatus">.</param>
        /// <param name="pageSize">Number of records to return. Basically the SQL TOP function.</param>
        /// <param name="pageNumber">1 thru N, but sets PropQuery.PageStart to ((pageSize * pageIndex) - pageSize) + 1. Leave at -1 to ignore.</param>
        /// <param name="columnName">Item to order by. <see cref="ConsignmentImageMetadata.ColumnNames"/></param>
        /// <param name="direction">Either Ascending or Descending. <see cref="esOrderByDirection"/></param>
        /// <returns>Returns true if transaction succeeded</returns>
        public virtual bool LoadPageByConsignmentImageReplicateStatus(
            System.Int32 consignmentImageReplicateStatus,
            int pageSize,
            int pageNumber,
            string columnName,
            esOrderByDirection direction)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.ConsignmentImageReplicateStatus.Equal(consignmentImageReplicateStatus));

            return Load(query);
        }
        #endregion

        #region LoadByConsignmentImageReplicateStatus

        /// <summary>
        /// Dynamic SQL and any other access type alike build a WHERE clause; no stored procedure
        /// loads by this column.
        /// </summary>
        public virtual bool LoadByConsignmentImageReplicateStatus(System.Int32 consignmentImageReplicateStatus)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByConsignmentImageReplicateStatusDynamic(consignmentImageReplicateStatus);
            else
                return LoadByConsignmentImageReplicateStatusStoredProcedure(consignmentImageReplicateStatus);
        }

        private bool LoadByConsignmentImageReplicateStatusDynamic(System.Int32 consignmentImageReplicateStatus)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.Where(query.ConsignmentImageReplicateStatus == consignmentImageReplicateStatus);

            return Load(query);
        }

        private bool LoadByConsignmentImageReplicateStatusStoredProcedure(System.Int32 consignmentImageReplicateStatus)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentImageReplicateStatusDynamic(consignmentImageReplicateStatus);
        }
        #endregion

        #region LoadPageByConsignmentUniqueDeviceKey

        /// <summary>
        /// Loads a collection from all of the records in the ConsignmentImageCollection table that match by its index.
        /// Essentially a 'Select * From ConsignmentImageCollection where [ConsignmentUniqueDeviceKey] = @ConsignmentUniqueDeviceKey'.
        /// The return bool indicates if any rows were found.
        /// </summary>
        /// <param name="consignmentUniqueDeviceKey">.</param>
        /// <param name="pageSize">Number of records to return. Basically the SQL TOP function.</param>
        /// <param name="pageNumber">1 thru N, but sets PropQuery.PageStart to ((pageSize * pageIndex) - pageSize) + 1. Leave at -1 to ignore.</param>
        /// <param name="orderByItem">Items for the Order By clause</param>
        /// <returns>Returns true if transaction succeeded</returns>
        public virtual bool LoadPageByConsignmentUniqueDeviceKey(
            System.String consignmentUniqueDeviceKey,
            int pageSize,
            int pageNumber,
            params esOrderByItem[] orderByItem)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.ConsignmentUniqueDeviceKey.Equal(consignmentUniqueDeviceKey));

            return Load(query);
        }

        /// <summary>
        /// Gets the record count associated with the LoadPageByConsignmentUniqueDeviceKey() funciton.
        /// KeyWord: RecordCount, GetRecordCount, Page, 
        /// </summary>
        public virtual int GetRecordCountByConsignmentUniqueDeviceKey(
            System.String consignmentUniqueDeviceKey)
        {
            // The key is compared for equality, so a null key yields a comparison against null
            // rather than a match on NULL rows.
            DateTime timeMarkerBegin = DateTime.UtcNow;
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            query.Where(query.ConsignmentUniqueDeviceKey.Equal(consignmentUniqueDeviceKey));

            var retValue = (int)query.ExecuteScalar();
            DateTime timeMarkerEnd = DateTime.UtcNow;
            ConsignmentImage.LogDatabasePerformance(timeMarkerBegin, timeMarkerEnd, QueryTypes.RecordCount, retValue, this.Query.es.LastQuery);

            return retValue;
        }

        /// <summary>
        /// Loads a collection from all of the records in the ConsignmentImageCollection table that match by its index.
        /// Essentially a 'Select * From ConsignmentImageCollection where [ConsignmentUniqueDeviceKey] = @ConsignmentUniqueDeviceKey'.
        /// The return bool indicates if any rows were found.
        /// </summary>
        /// <param name="consignmentUniqueDeviceKey">.</param>
        /// <param name="pageSize">Number of records to return. Basically the SQL TOP function.</param>
        /// <param name="pageNumber">1 thru N, but sets PropQuery.PageStart to ((pageSize * pageIndex) - pageSize) + 1. Leave at -1 to ignore.</param>
        /// <param name="columnName">Item to order by. <see cref="ConsignmentImageMetadata.ColumnNames"/></param>
        /// <param name="direction">Either Ascending or Descending. <see cref="esOrderByDirection"/></param>
        /// <returns>Returns true if transaction succeeded</returns>
        public virtual bool LoadPageByConsignmentUniqueDeviceKey(
            System.String consignmentUniqueDeviceKey,
            int pageSize,
            int pageNumber,
            string columnName,
            esOrderByDirection direction)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.ConsignmentUniqueDeviceKey.Equal(consignmentUniqueDeviceKey));

            return Load(query);
        }
        #endregion

        #region LoadByConsignmentUniqueDeviceKey

        /// <summary>
        /// Dispatch on access type. Both paths return whether any rows were found.
        /// </summary>
        public virtual bool LoadByConsignmentUniqueDeviceKey(System.String consignmentUniqueDeviceKey)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByConsignmentUniqueDeviceKeyDynamic(consignmentUniqueDeviceKey);
            else
                return LoadByConsignmentUniqueDeviceKeyStoredProcedure(consignmentUniqueDeviceKey);
        }

        private bool LoadByConsignmentUniqueDeviceKeyDynamic(System.String consignmentUniqueDeviceKey)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.Where(query.ConsignmentUniqueDeviceKey == consignmentUniqueDeviceKey);

            return Load(query);
        }

        private bool LoadByConsignmentUniqueDeviceKeyStoredProcedure(System.String consignmentUniqueDeviceKey)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentUniqueDeviceKeyDynamic(consignmentUniqueDeviceKey);
        }
        #endregion

        #region LoadPageByIdConsignment

        /// <summary>
        /// Loads a collection from all of the records in the ConsignmentImageCollection table that match by its index.
        /// Essentially a 'Select * From ConsignmentImageCollection where [IdConsignment] = @IdConsignment'.
        /// The return bool indicates if any rows were found.
        /// </summary>
        /// <param name="idConsignment">PK, FK, NN.</param>
        /// <param name="pageSize">Number of records to return. Basically the SQL TOP function.</param>
        /// <param name="pageNumber">1 thru N, but sets PropQuery.PageStart to ((pageSize * pageIndex) - pageSize) + 1. Leave at -1 to ignore.</param>
        /// <param name="orderByItem">Items for the Order By clause</param>
        /// <returns>Returns true if transaction succeeded</returns>
        public virtual bool LoadPageByIdConsignment(
            System.Int64 idConsignment,
            int pageSize,
            int pageNumber,
            params esOrderByItem[] orderByItem)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.IdConsignment.Equal(idConsignment));

            return Load(query);
        }

        /// <summary>
        /// Gets the record count associated with the LoadPageByIdConsignment() funciton.
        /// KeyWord: RecordCount, GetRecordCount, Page, 
        /// </summary>
        public virtual int GetRecordCountByIdConsignment(
            System.Int64 idConsignment)
        {
            DateTime timeMarkerBegin = DateTime.UtcNow;
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            query.Where(query.IdConsignment.Equal(idConsignment));

            var retValue = (int)query.ExecuteScalar();
            DateTime timeMarkerEnd = DateTime.UtcNow;
            ConsignmentImage.LogDatabasePerformance(timeMarkerBegin, timeMarkerEnd, QueryTypes.RecordCount, retValue, this.Query.es.LastQuery);

            return retValue;
        }

        /// <summary>
        /// Loads a collection from all of the records in the ConsignmentImageCollection table that match by its index.
        /// Essentially a 'Select * From ConsignmentImageCollection where [IdConsignment] = @IdConsignment'.
        /// The return bool indicates if any rows were found.
        /// </summary>
        /// <param name="idConsignment">PK, FK, NN.</param>
        /// <param name="pageSize">Number of records to return. Basically the SQL TOP function.</param>
        /// <param name="pageNumber">1 thru N, but sets PropQuery.PageStart to ((pageSize * pageIndex) - pageSize) + 1. Leave at -1 to ignore.</param>
        /// <param name="columnName">Item to order by. <see cref="ConsignmentImageMetadata.ColumnNames"/></param>
        /// <param name="direction">Either Ascending or Descending. <see cref="esOrderByDirection"/></param>
        /// <returns>Returns true if transaction succeeded</returns>
        public virtual bool LoadPageByIdConsignment(
            System.Int64 idConsignment,
            int pageSize,
            int pageNumber,
            string columnName,
            esOrderByDirection direction)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.IdConsignment.Equal(idConsignment));

            return Load(query);
        }
        #endregion

        #region LoadByIdConsignment

        /// <summary>
        /// Loads every image of one consignment with no paging. Large consignments load completely
        /// into memory.
        /// </summary>
        public virtual bool LoadByIdConsignment(System.Int64 idConsignment)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdConsignmentDynamic(idConsignment);
            else
                return LoadByIdConsignmentStoredProcedure(idConsignment);
        }

        private bool LoadByIdConsignmentDynamic(System.Int64 idConsignment)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.Where(query.IdConsignment == idConsignment);

            return Load(query);
        }

        private bool LoadByIdConsignmentStoredProcedure(System.Int64 idConsignment)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByIdConsignmentDynamic(idConsignment);
        }
        #endregion

        #region LoadPageByConsignmentImageStatusIdConsignment

        /// <summary>
        /// Loads a collection from all of the records in the ConsignmentImageCollection table that match by its index.
        /// Essentially a 'Select * From ConsignmentImageCollection where [ConsignmentImageStatus] = @ConsignmentImageStatus And [IdConsignment] = @IdConsignment'.
        /// The return bool indicates if any rows were found.
        /// </summary>
        /// <param name="consignmentImageStatus">.</param>
        /// <param name="idConsignment">PK, FK, NN.</param>
        /// <param name="pageSize">Number of records to return. Basically the SQL TOP function.</param>
        /// <param name="pageNumber">1 thru N, but sets PropQuery.PageStart to ((pageSize * pageIndex) - pageSize) + 1. Leave at -1 to ignore.</param>
        /// <param name="orderByItem">Items for the Order By clause</param>
        /// <returns>Returns true if transaction succeeded</returns>
        public virtual bool LoadPageByConsignmentImageStatusIdConsignment(
            System.String consignmentImageStatus,
            System.Int64 idConsignment,
            int pageSize,
            int pageNumber,
            params esOrderByItem[] orderByItem)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            // Both conditions are passed to one Where call and must both hold. For example, status
            // "A" with consignment 7 returns only rows of consignment 7 whose status is "A".
            query.Where(query.ConsignmentImageStatus.Equal(consignmentImageStatus), query.IdConsignment.Equal(idConsignment));

            return Load(query);
        }

        /// <summary>
        /// Gets the record count associated with the LoadPageByConsignmentImageStatusIdConsignment() funciton.
        /// KeyWord: RecordCount, GetRecordCount, Page, 
        /// </summary>
        public virtual int GetRecordCountByConsignmentImageStatusIdConsignment(
            System.String consignmentImageStatus,
            System.Int64 idConsignment)
        {
            DateTime timeMarkerBegin = DateTime.UtcNow;
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            query.Where(query.ConsignmentImageStatus.Equal(consignmentImageStatus), query.IdConsignment.Equal(idConsignment));

            var retValue = (int)query.ExecuteScalar();
            DateTime timeMarkerEnd = DateTime.UtcNow;
            ConsignmentImage.LogDatabasePerformance(timeMarkerBegin, timeMarkerEnd, QueryTypes.RecordCount, retValue, this.Query.es.LastQuery);

            return retValue;
        }

        /// <summary>
        /// Loads a collection from all of the records in the ConsignmentImageCollection table that match by its index.
        /// Essentially a 'Select * From ConsignmentImageCollection where [ConsignmentImageStatus] = @ConsignmentImageStatus And [IdConsignment] = @IdConsignment'.
        /// The return bool indicates if any rows were found.
        /// </summary>
        /// <param name="consignmentImageStatus">.</param>
        /// <param name="idConsignment">PK, FK, NN.</param>
        /// <param name="pageSize">Number of records to return. Basically the SQL TOP function.</param>
        /// <param name="pageNumber">1 thru N, but sets PropQuery.PageStart to ((pageSize * pageIndex) - pageSize) + 1. Leave at -1 to ignore.</param>
        /// <param name="columnName">Item to order by. <see cref="ConsignmentImageMetadata.ColumnNames"/></param>
        /// <param name="direction">Either Ascending or Descending. <see cref="esOrderByDirection"/></param>
        /// <returns>Returns true if transaction succeeded</returns>
        public virtual bool LoadPageByConsignmentImageStatusIdConsignment(
            System.String consignmentImageStatus,
            System.Int64 idConsignment,
            int pageSize,
            int pageNumber,
            string columnName,
            esOrderByDirection direction)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.ConsignmentImageStatus.Equal(consignmentImageStatus), query.IdConsignment.Equal(idConsignment));

            return Load(query);
        }
        #endregion

        #region LoadByConsignmentImageStatusIdConsignment

        public virtual bool LoadByConsignmentImageStatusIdConsignment(System.String consignmentImageStatus, System.Int64 idConsignment)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByConsignmentImageStatusIdConsignmentDynamic(consignmentImageStatus, idConsignment);
            else
                return LoadByConsignmentImageStatusIdConsignmentStoredProcedure(consignmentImageStatus, idConsignment);
        }

        private bool LoadByConsignmentImageStatusIdConsignmentDynamic(System.String consignmentImageStatus, System.Int64 idConsignment)
        {
            ConsignmentImageQuery query = new ConsignmentImageQuery();
            // The two comparisons are joined with AND, matching the paged and counted variants of
            // this lookup.
            query.Where(query.ConsignmentImageStatus == consignmentImageStatus, query.IdConsignment == idConsignment);

            return Load(query);
        }

        private bool LoadByConsignmentImageStatusIdConsignmentStoredProcedure(System.String consignmentImageStatus, System.Int64 idConsignment)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentImageStatusIdConsignmentDynamic(consignmentImageStatus, idConsignment);
        }
        #endregion

        #endregion

        /// <summary>
        /// Hidden from designers and property grids. Reading it creates and wires a query on first
        /// use, so reading it changes state.
        /// </summary>
        [BrowsableAttribute(false)]
        public ConsignmentImageQuery Query
        {
            get
            {
                // Created lazily and hooked once. Later reads return the same instance until Load
                // replaces it.
                if (null == this.query)
                {
                    this.query = new ConsignmentImageQuery();
                    this.InitQuery(query);
                }

                return this.query;
            }
        }

        public bool Load(ConsignmentImageQuery query)
        {
            DateTime timeMarkerBegin = DateTime.UtcNow;
            // The query is stored before InitQuery and Load so that the Query getter below returns
            // this same instance rather than building a fresh one.
            this.query = query;
            // A query forced to a group sets the collection's group. A query built without
            // ForceDataBaseGroup carries 0 and first takes any group set earlier on this collection.
            if (this.forceDatabaseGroup > 0 && query.forceDatabaseGroup == 0)
                query.ForceDataBaseGroup(this.forceDatabaseGroup);
            this.forceDatabaseGroup = query.forceDatabaseGroup;

            this.InitQuery(this.query);

            bool retValue = this.Query.Load();
            DateTime timeMarkerEnd = DateTime.UtcNow;
            // The count logged is the number of rows now in the collection, so it is taken after
            // Load has filled it.
            ConsignmentImage.LogDatabasePerformance(timeMarkerBegin, timeMarkerEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Zero means no group was forced. A positive group is pushed into every loaded entity
            // so that later saves or reloads on those entities go to the same database group as
            // the load.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (ConsignmentImage entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return retValue;
        }

        /// <summary>
        /// EntitySpaces asks for the query through this override. It shares the lazily created
        /// instance with the Query property, so both see the same query.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (null == this.query)
            {
                this.query = new ConsignmentImageQuery();
                this.InitQuery(query);
            }

            return this.query;
        }

        /// <summary>
        /// Safe to call more than once on the same query, because the connection is only set when
        /// missing.
        /// </summary>
        protected void InitQuery(ConsignmentImageQuery query)
        {
            // Routes the query's load results back into this collection. Without this, Query.Load
            // would fetch rows that never reach the collection.
            query.OnLoadDelegate = this.OnQueryLoaded;

            // A query that already carries a connection keeps it, so a query's own read-only or
            // forced choice wins over the collection's. Only a query without one borrows the
            // collection's connection.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException if a query of another entity type is hooked to this
        /// collection.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((ConsignmentImageQuery)query);
        }
        #endregion

    }
}
