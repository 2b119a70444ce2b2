using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentExtraChargeCollection : esEntityCollection<ConsignmentExtraCharge>
	{
        /// <summary>
        /// Zero means no forced database group. Load copies the value from each query and pushes it
        /// to loaded entities when it is positive.
        /// </summary>
        internal int forceDatabaseGroup;
        /// <summary>
        /// Holds the last query given to Load or built lazily. It stays after loading, so a later
        /// Query read returns the same object.
        /// </summary>
        private ConsignmentExtraChargeQuery query;
		
		#region Constructor
		public esConsignmentExtraChargeCollection() 
		{
            // forceDatabaseGroup is still its default of zero here, because no constructor
            // argument sets it. The connection name is first resolved for no forced group, and
            // ForceDataBaseGroup resolves it again later.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentExtraCharge", "Constructor");
		}
        #endregion

        /// <summary>
        /// Sets the group and at once re-resolves the connection name. A later Load with a query
        /// overwrites the group with that query's own value.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentExtraCharge", "ForceDataBaseGroup");
        }

        #region Polymorphic Metadata Property
        
        /// <summary>
        /// Every collection and entity of this type shares the same metadata.
        /// </summary>
        protected override IMetadata Meta
        {
            get { return ConsignmentExtraChargeMetadata.Meta(); }
        }

        #endregion
        
        #region GetCollectionName
            
        /// <summary>
        /// The collection name returned to the framework. It is a fixed string and does not depend
        /// on the database group.
        /// </summary>
        protected override string GetCollectionName()
        {
            return "ConsignmentExtraChargeCollection";
        }
        #endregion
        
        #region LoadAll / LoadPaged / GetRecordCount - Overload With orderByItem Input Parameters

        /// <summary>
        /// Loads paged data by given page size and zero-based page number.
        /// Column name is specified as the optional orderByItem parameter
        /// Supply a comma delimited series of esOrderByItem objects to represent ascending\descending and column sorting
        /// </summary>
        /// <returns>Returns true if the load succeeded</returns>
        public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber,  params esOrderByItem[] orderByItem)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            // Page size and number are set before ordering and filtering. All three are only read
            // when Load runs, so their order here does not change the result.
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            // A params array is never null when the method is called with no order items. It is
            // just empty, and the rows then come back in the database's own order, which may
            // change between pages.
            if (orderByItem.Length > 0)
            {
                q.OrderBy(orderByItem);
            }

            return this.Load(q);
        }

        #endregion

        #region LoadAll / LoadPaged / GetRecordCount - Overload With Input Parameters - String columnName parameter
        /// <summary>
        /// Loads a ConsignmentExtraChargeCollection with the given page parameters.
        /// Column name and direction are specified as parameters
        /// </summary>
        /// <param name="pageSize">number of records to display in each pages</param>
        /// <param name="pageNumber">the zero-based page number</param>
        /// <param name="columnName">the column to sort on</param>
        /// <param name="direction">
        /// name of preferred enum for order direction
        /// esOrderByDirection.Ascending for Ascending and esOrderByDirection.Descending for Desceding
        /// </param>
        public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            // Only an exact empty string skips ordering. Any other value, including whitespace, is
            // passed on as a column name.
            if (columnName != string.Empty)
            {
                q.OrderBy(columnName, direction);
            }

            return this.Load(q);
        }

        /// <summary>
        /// Gets the total record count
        /// </summary>
        public virtual int GetRecordCount()
        {
            // UtcNow is used for both ends of the timing, so daylight saving changes cannot make
            // the measured time negative or too long.
            DateTime queryStart = DateTime.UtcNow;

            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            // The count runs against the same forced group as the collection. Zero means no forced
            // group.
            q.ForceDataBaseGroup(this.forceDatabaseGroup);
            // CountAll turns the select into a row count, so ExecuteScalar returns a single
            // number.
            q.es.CountAll = true;
            // The cast assumes the provider returns an Int32-compatible boxed value. With no rows
            // the count is zero, not null.
            int count = (int)q.ExecuteScalar();

            DateTime queryEnd = DateTime.UtcNow;
            // The count, not a row set, is logged as the result size, under the RecordCount type.
            ConsignmentExtraCharge.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

        #endregion

        #region Dynamic Query

        #region LoadPageByConsignmentExtraChargeAgentPriceCheck - Overload With orderByItem Input Parameters
        /// <summary>
        /// Loads paged data by given page size and zero-based page number.
        /// Column name is specified as the optional orderByItem parameter
        /// Supply a comma delimited series of esOrderByItem objects to represent ascending\descending and column sorting
        /// </summary>
        /// <returns>Returns true if the load succeeded</returns>
        public virtual bool LoadPageByConsignmentExtraChargeAgentPriceCheck(Boolean consignmentExtraChargeAgentPriceCheck, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                q.OrderBy(orderByItem);
            }

            // The filter is added after ordering. The count method for this filter uses the same
            // condition, so the total of pages and rows agree.
            q.Where(q.ConsignmentExtraChargeAgentPriceCheck.Equal(consignmentExtraChargeAgentPriceCheck));

            return this.Load(q);
        }

        /// <summary>
        /// Gets the record count for the LoadPageByConsignmentExtraChargeAgentPriceCheck method        
        /// </summary>
        public virtual int GetRecordCountByConsignmentExtraChargeAgentPriceCheck(Boolean consignmentExtraChargeAgentPriceCheck)
        {
            // Like GetRecordCount, this count query sets the collection's forced group on the query.
            DateTime queryStart = DateTime.UtcNow;

            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);
            q.es.CountAll = true;
            q.Where(q.ConsignmentExtraChargeAgentPriceCheck.Equal(consignmentExtraChargeAgentPriceCheck));
            int count = (int)q.ExecuteScalar();

            DateTime queryEnd = DateTime.UtcNow;
            ConsignmentExtraCharge.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }
        #endregion

        #region LoadPageByConsignmentExtraChargeAgentPriceCheck - Overload With Input Parameters - columnName String & direction enum
        /// <summary>
        /// Loads a ConsignmentExtraChargeCollection with the given page parameters;
        /// Column name and direction are specified as parameters
        /// </summary>
        /// <param name="pageSize">number of records to display in each pages</param>
        /// <param name="pageNumber">the zero-based page number</param>
        /// <param name="columnName">the column to sort on</param>
        /// <param name="direction">
        /// name of preferred enum for order direction
        /// esOrderByDirection.Ascending for Ascending and esOrderByDirection.Descending for Desceding
        /// </param>
        public virtual bool LoadPageByConsignmentExtraChargeAgentPriceCheck(Boolean consignmentExtraChargeAgentPriceCheck, Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
            {
                q.OrderBy(columnName, direction);
            }

            q.Where(q.ConsignmentExtraChargeAgentPriceCheck.Equal(consignmentExtraChargeAgentPriceCheck));

            return this.Load(q);
        }
        #endregion

        #region LoadByConsignmentExtraChargeAgentPriceCheck

        /// <summary>
        /// Loads records based on the given values
        /// 
        /// Loads Dynamically, whatever the connection's access type
        /// </summary>
        public virtual bool LoadByConsignmentExtraChargeAgentPriceCheck(Boolean consignmentExtraChargeAgentPriceCheck)
        {
            // The access type on this collection's connection picks the path. Any value other than
            // DynamicSQL goes through the stored-procedure loader, which runs the same dynamic query.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByConsignmentExtraChargeAgentPriceCheckDynamic(consignmentExtraChargeAgentPriceCheck);
            else
                return LoadByConsignmentExtraChargeAgentPriceCheckStoredProcedure(consignmentExtraChargeAgentPriceCheck);
        }

        /// <summary>
        /// Loads records based on the given values
        /// </summary>
        private bool LoadByConsignmentExtraChargeAgentPriceCheckDynamic(Boolean consignmentExtraChargeAgentPriceCheck)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            // Equality on a Boolean column matches only true or false rows. Rows where the column
            // is null are in neither result.
            q.Where(q.ConsignmentExtraChargeAgentPriceCheck == consignmentExtraChargeAgentPriceCheck);
            return this.Load(q);
        }

        private bool LoadByConsignmentExtraChargeAgentPriceCheckStoredProcedure(Boolean consignmentExtraChargeAgentPriceCheck)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentExtraChargeAgentPriceCheckDynamic(consignmentExtraChargeAgentPriceCheck);
        }
        #endregion
		
        #region LoadPageByConsignmentExtraChargeReplicateStatus - Overload With orderByItem Input Parameters
        /// <summary>
        /// Loads paged data by given page size and zero-based page number.
        /// Column name is specified as the optional orderByItem parameter
        /// Supply a comma delimited series of esOrderByItem objects to represent ascending\descending and column sorting
        /// </summary>
        /// <returns>Returns true if the load succeeded</returns>
        public virtual bool LoadPageByConsignmentExtraChargeReplicateStatus(Int32 consignmentExtraChargeReplicateStatus, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                q.OrderBy(orderByItem);
            }

            // ReplicateStatus is compared as an exact integer. No range is checked here.
            q.Where(q.ConsignmentExtraChargeReplicateStatus.Equal(consignmentExtraChargeReplicateStatus));

            return this.Load(q);
        }

        /// <summary>
        /// Gets the record count for the LoadPageByConsignmentExtraChargeReplicateStatus method        
        /// </summary>
        public virtual int GetRecordCountByConsignmentExtraChargeReplicateStatus(Int32 consignmentExtraChargeReplicateStatus)
        {
            // Timing starts before the query is built, so building the query counts towards the
            // logged time.
            DateTime queryStart = DateTime.UtcNow;

            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);
            q.es.CountAll = true;
            q.Where(q.ConsignmentExtraChargeReplicateStatus.Equal(consignmentExtraChargeReplicateStatus));
            int count = (int)q.ExecuteScalar();

            DateTime queryEnd = DateTime.UtcNow;
            ConsignmentExtraCharge.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }
        #endregion

        #region LoadPageByConsignmentExtraChargeReplicateStatus - Overload With Input Parameters - columnName String & direction enum
        /// <summary>
        /// Loads a ConsignmentExtraChargeCollection with the given page parameters;
        /// Column name and direction are specified as parameters
        /// </summary>
        /// <param name="pageSize">number of records to display in each pages</param>
        /// <param name="pageNumber">the zero-based page number</param>
        /// <param name="columnName">the column to sort on</param>
        /// <param name="direction">
        /// name of preferred enum for order direction
        /// esOrderByDirection.Ascending for Ascending and esOrderByDirection.Descending for Desceding
        /// </param>
        public virtual bool LoadPageByConsignmentExtraChargeReplicateStatus(Int32 consignmentExtraChargeReplicateStatus, Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
            {
                q.OrderBy(columnName, direction);
            }

            q.Where(q.ConsignmentExtraChargeReplicateStatus.Equal(consignmentExtraChargeReplicateStatus));

            return this.Load(q);
        }
        #endregion

        #region LoadByConsignmentExtraChargeReplicateStatus

        /// <summary>
        /// Loads records based on the given values
        /// 
        /// Loads Dynamically, whatever the connection's access type
        /// </summary>
        public virtual bool LoadByConsignmentExtraChargeReplicateStatus(Int32 consignmentExtraChargeReplicateStatus)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByConsignmentExtraChargeReplicateStatusDynamic(consignmentExtraChargeReplicateStatus);
            else
                return LoadByConsignmentExtraChargeReplicateStatusStoredProcedure(consignmentExtraChargeReplicateStatus);
        }

        /// <summary>
        /// Loads records based on the given values
        /// </summary>
        private bool LoadByConsignmentExtraChargeReplicateStatusDynamic(Int32 consignmentExtraChargeReplicateStatus)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            // Same filter as the paged method, but with no page size, so every matching row is
            // loaded in one call.
            q.Where(q.ConsignmentExtraChargeReplicateStatus == consignmentExtraChargeReplicateStatus);
            return this.Load(q);
        }

        private bool LoadByConsignmentExtraChargeReplicateStatusStoredProcedure(Int32 consignmentExtraChargeReplicateStatus)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentExtraChargeReplicateStatusDynamic(consignmentExtraChargeReplicateStatus);
        }
        #endregion
		
        #region LoadPageByConsignmentExtraChargePriceCheck - Overload With orderByItem Input Parameters
        /// <summary>
        /// Loads paged data by given page size and zero-based page number.
        /// Column name is specified as the optional orderByItem parameter
        /// Supply a comma delimited series of esOrderByItem objects to represent ascending\descending and column sorting
        /// </summary>
        /// <returns>Returns true if the load succeeded</returns>
        public virtual bool LoadPageByConsignmentExtraChargePriceCheck(Boolean consignmentExtraChargePriceCheck, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                q.OrderBy(orderByItem);
            }

            // PriceCheck is a separate column from AgentPriceCheck. The two sets of methods filter
            // different columns.
            q.Where(q.ConsignmentExtraChargePriceCheck.Equal(consignmentExtraChargePriceCheck));

            return this.Load(q);
        }

        /// <summary>
        /// Gets the record count for the LoadPageByConsignmentExtraChargePriceCheck method        
        /// </summary>
        public virtual int GetRecordCountByConsignmentExtraChargePriceCheck(Boolean consignmentExtraChargePriceCheck)
        {
            // Returns a count of every row whose PriceCheck flag equals the given value, with no
            // paging applied.
            DateTime queryStart = DateTime.UtcNow;

            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);
            q.es.CountAll = true;
            q.Where(q.ConsignmentExtraChargePriceCheck.Equal(consignmentExtraChargePriceCheck));
            int count = (int)q.ExecuteScalar();

            DateTime queryEnd = DateTime.UtcNow;
            ConsignmentExtraCharge.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }
        #endregion

        #region LoadPageByConsignmentExtraChargePriceCheck - Overload With Input Parameters - columnName String & direction enum
        /// <summary>
        /// Loads a ConsignmentExtraChargeCollection with the given page parameters;
        /// Column name and direction are specified as parameters
        /// </summary>
        /// <param name="pageSize">number of records to display in each pages</param>
        /// <param name="pageNumber">the zero-based page number</param>
        /// <param name="columnName">the column to sort on</param>
        /// <param name="direction">
        /// name of preferred enum for order direction
        /// esOrderByDirection.Ascending for Ascending and esOrderByDirection.Descending for Desceding
        /// </param>
        public virtual bool LoadPageByConsignmentExtraChargePriceCheck(Boolean consignmentExtraChargePriceCheck, Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
            {
                q.OrderBy(columnName, direction);
            }

            q.Where(q.ConsignmentExtraChargePriceCheck.Equal(consignmentExtraChargePriceCheck));

            return this.Load(q);
        }
        #endregion

        #region LoadByConsignmentExtraChargePriceCheck

        /// <summary>
        /// Loads records based on the given values
        /// 
        /// Loads Dynamically, whatever the connection's access type
        /// </summary>
        public virtual bool LoadByConsignmentExtraChargePriceCheck(Boolean consignmentExtraChargePriceCheck)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByConsignmentExtraChargePriceCheckDynamic(consignmentExtraChargePriceCheck);
            else
                return LoadByConsignmentExtraChargePriceCheckStoredProcedure(consignmentExtraChargePriceCheck);
        }

        /// <summary>
        /// Loads records based on the given values
        /// </summary>
        private bool LoadByConsignmentExtraChargePriceCheckDynamic(Boolean consignmentExtraChargePriceCheck)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.Where(q.ConsignmentExtraChargePriceCheck == consignmentExtraChargePriceCheck);
            return this.Load(q);
        }

        private bool LoadByConsignmentExtraChargePriceCheckStoredProcedure(Boolean consignmentExtraChargePriceCheck)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentExtraChargePriceCheckDynamic(consignmentExtraChargePriceCheck);
        }
        #endregion
		
        #region LoadPageByConsignmentExtraChargeStatusIdClient - Overload With orderByItem Input Parameters
        /// <summary>
        /// Loads paged data by given page size and zero-based page number.
        /// Column name is specified as the optional orderByItem parameter
        /// Supply a comma delimited series of esOrderByItem objects to represent ascending\descending and column sorting
        /// </summary>
        /// <returns>Returns true if the load succeeded</returns>
        public virtual bool LoadPageByConsignmentExtraChargeStatusIdClient(String consignmentExtraChargeStatus, Int64 idClient, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                q.OrderBy(orderByItem);
            }

            // Both conditions must hold, so only rows for this client with this exact status
            // string are loaded. The string comparison follows the database collation for case and
            // trailing spaces.
            q.Where(q.ConsignmentExtraChargeStatus.Equal(consignmentExtraChargeStatus), q.IdClient.Equal(idClient));

            return this.Load(q);
        }

        /// <summary>
        /// Gets the record count for the LoadPageByConsignmentExtraChargeStatusIdClient method        
        /// </summary>
        public virtual int GetRecordCountByConsignmentExtraChargeStatusIdClient(String consignmentExtraChargeStatus, Int64 idClient)
        {
            // The status string is matched exactly, together with the client id.
            DateTime queryStart = DateTime.UtcNow;

            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);
            q.es.CountAll = true;
            // The count uses the same two conditions as the paged load, so it can be used to work
            // out the page total. For example, 45 rows with a page size of 20 gives 3 pages,
            // numbered 0 to 2.
            q.Where(q.ConsignmentExtraChargeStatus.Equal(consignmentExtraChargeStatus), q.IdClient.Equal(idClient));
            int count = (int)q.ExecuteScalar();

            DateTime queryEnd = DateTime.UtcNow;
            ConsignmentExtraCharge.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }
        #endregion

        #region LoadPageByConsignmentExtraChargeStatusIdClient - Overload With Input Parameters - columnName String & direction enum
        /// <summary>
        /// Loads a ConsignmentExtraChargeCollection with the given page parameters;
        /// Column name and direction are specified as parameters
        /// </summary>
        /// <param name="pageSize">number of records to display in each pages</param>
        /// <param name="pageNumber">the zero-based page number</param>
        /// <param name="columnName">the column to sort on</param>
        /// <param name="direction">
        /// name of preferred enum for order direction
        /// esOrderByDirection.Ascending for Ascending and esOrderByDirection.Descending for Desceding
        /// </param>
        public virtual bool LoadPageByConsignmentExtraChargeStatusIdClient(String consignmentExtraChargeStatus, Int64 idClient, Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
            {
                q.OrderBy(columnName, direction);
            }

            q.Where(q.ConsignmentExtraChargeStatus.Equal(consignmentExtraChargeStatus), q.IdClient.Equal(idClient));

            return this.Load(q);
        }
        #endregion

        #region LoadByConsignmentExtraChargeStatusIdClient

        /// <summary>
        /// Loads records based on the given values
        /// 
        /// Loads Dynamically, whatever the connection's access type
        /// </summary>
        public virtual bool LoadByConsignmentExtraChargeStatusIdClient(String consignmentExtraChargeStatus, Int64 idClient)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByConsignmentExtraChargeStatusIdClientDynamic(consignmentExtraChargeStatus, idClient);
            else
                return LoadByConsignmentExtraChargeStatusIdClientStoredProcedure(consignmentExtraChargeStatus, idClient);
        }

        /// <summary>
        /// Loads records based on the given values
        /// </summary>
        private bool LoadByConsignmentExtraChargeStatusIdClientDynamic(String consignmentExtraChargeStatus, Int64 idClient)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.Where(q.ConsignmentExtraChargeStatus == consignmentExtraChargeStatus, q.IdClient == idClient);
            return this.Load(q);
        }

        private bool LoadByConsignmentExtraChargeStatusIdClientStoredProcedure(String consignmentExtraChargeStatus, Int64 idClient)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentExtraChargeStatusIdClientDynamic(consignmentExtraChargeStatus, idClient);
        }
        #endregion
		
        #region LoadPageByIdConsignmentConsignmentExtraChargeStatus - Overload With orderByItem Input Parameters
        /// <summary>
        /// Loads paged data by given page size and zero-based page number.
        /// Column name is specified as the optional orderByItem parameter
        /// Supply a comma delimited series of esOrderByItem objects to represent ascending\descending and column sorting
        /// </summary>
        /// <returns>Returns true if the load succeeded</returns>
        public virtual bool LoadPageByIdConsignmentConsignmentExtraChargeStatus(Int64 idConsignment, String consignmentExtraChargeStatus, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                q.OrderBy(orderByItem);
            }

            // The consignment id comes first here, unlike the client-based filter, which puts
            // status first. Both orders give the same rows, because all the conditions must hold.
            q.Where(q.IdConsignment.Equal(idConsignment), q.ConsignmentExtraChargeStatus.Equal(consignmentExtraChargeStatus));

            return this.Load(q);
        }

        /// <summary>
        /// Gets the record count for the LoadPageByIdConsignmentConsignmentExtraChargeStatus method        
        /// </summary>
        public virtual int GetRecordCountByIdConsignmentConsignmentExtraChargeStatus(Int64 idConsignment, String consignmentExtraChargeStatus)
        {
            // Counts the charges on one consignment that have the given status.
            DateTime queryStart = DateTime.UtcNow;

            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);
            q.es.CountAll = true;
            q.Where(q.IdConsignment.Equal(idConsignment), q.ConsignmentExtraChargeStatus.Equal(consignmentExtraChargeStatus));
            int count = (int)q.ExecuteScalar();

            DateTime queryEnd = DateTime.UtcNow;
            ConsignmentExtraCharge.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }
        #endregion

        #region LoadPageByIdConsignmentConsignmentExtraChargeStatus - Overload With Input Parameters - columnName String & direction enum
        /// <summary>
        /// Loads a ConsignmentExtraChargeCollection with the given page parameters;
        /// Column name and direction are specified as parameters
        /// </summary>
        /// <param name="pageSize">number of records to display in each pages</param>
        /// <param name="pageNumber">the zero-based page number</param>
        /// <param name="columnName">the column to sort on</param>
        /// <param name="direction">
        /// name of preferred enum for order direction
        /// esOrderByDirection.Ascending for Ascending and esOrderByDirection.Descending for Desceding
        /// </param>
        public virtual bool LoadPageByIdConsignmentConsignmentExtraChargeStatus(Int64 idConsignment, String consignmentExtraChargeStatus, Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
            {
                q.OrderBy(columnName, direction);
            }

            q.Where(q.IdConsignment.Equal(idConsignment), q.ConsignmentExtraChargeStatus.Equal(consignmentExtraChargeStatus));

            return this.Load(q);
        }
        #endregion

        #region LoadByIdConsignmentConsignmentExtraChargeStatus

        /// <summary>
        /// Loads records based on the given values
        /// 
        /// Loads Dynamically, whatever the connection's access type
        /// </summary>
        public virtual bool LoadByIdConsignmentConsignmentExtraChargeStatus(Int64 idConsignment, String consignmentExtraChargeStatus)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdConsignmentConsignmentExtraChargeStatusDynamic(idConsignment, consignmentExtraChargeStatus);
            else
                return LoadByIdConsignmentConsignmentExtraChargeStatusStoredProcedure(idConsignment, consignmentExtraChargeStatus);
        }

        /// <summary>
        /// Loads records based on the given values
        /// </summary>
        private bool LoadByIdConsignmentConsignmentExtraChargeStatusDynamic(Int64 idConsignment, String consignmentExtraChargeStatus)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.Where(q.IdConsignment == idConsignment, q.ConsignmentExtraChargeStatus == consignmentExtraChargeStatus);
            return this.Load(q);
        }

        private bool LoadByIdConsignmentConsignmentExtraChargeStatusStoredProcedure(Int64 idConsignment, String consignmentExtraChargeStatus)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByIdConsignmentConsignmentExtraChargeStatusDynamic(idConsignment, consignmentExtraChargeStatus);
        }
        #endregion
		
        #region LoadPageByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetail - Overload With orderByItem Input Parameters
        /// <summary>
        /// Loads paged data by given page size and zero-based page number.
        /// Column name is specified as the optional orderByItem parameter
        /// Supply a comma delimited series of esOrderByItem objects to represent ascending\descending and column sorting
        /// </summary>
        /// <returns>Returns true if the load succeeded</returns>
        public virtual bool LoadPageByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetail(Int64 idClient, String consignmentExtraChargeStatus, Boolean consignmentExtraChargeApprovalRequired, Int64 customerIdPriceDetail, Int64 agentIdPriceDetail, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                q.OrderBy(orderByItem);
            }

            // All five conditions must match together. A row that differs only in the approval
            // flag or one of the price detail ids is left out.
            q.Where(q.IdClient.Equal(idClient), q.ConsignmentExtraChargeStatus.Equal(consignmentExtraChargeStatus), q.ConsignmentExtraChargeApprovalRequired.Equal(consignmentExtraChargeApprovalRequired), q.CustomerIdPriceDetail.Equal(customerIdPriceDetail), q.AgentIdPriceDetail.Equal(agentIdPriceDetail));

            return this.Load(q);
        }

        /// <summary>
        /// Gets the record count for the LoadPageByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetail method        
        /// </summary>
        public virtual int GetRecordCountByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetail(Int64 idClient, String consignmentExtraChargeStatus, Boolean consignmentExtraChargeApprovalRequired, Int64 customerIdPriceDetail, Int64 agentIdPriceDetail)
        {
            // Counts the rows that match all five values, with no paging applied.
            DateTime queryStart = DateTime.UtcNow;

            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);
            q.es.CountAll = true;
            // Same five conditions as the paged load, so that page totals can be taken from this
            // count.
            q.Where(q.IdClient.Equal(idClient), q.ConsignmentExtraChargeStatus.Equal(consignmentExtraChargeStatus), q.ConsignmentExtraChargeApprovalRequired.Equal(consignmentExtraChargeApprovalRequired), q.CustomerIdPriceDetail.Equal(customerIdPriceDetail), q.AgentIdPriceDetail.Equal(agentIdPriceDetail));
            int count = (int)q.ExecuteScalar();

            DateTime queryEnd = DateTime.UtcNow;
            ConsignmentExtraCharge.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }
        #endregion

        #region LoadPageByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetail - Overload With Input Parameters - columnName String & direction enum
        /// <summary>
        /// Loads a ConsignmentExtraChargeCollection with the given page parameters;
        /// Column name and direction are specified as parameters
        /// </summary>
        /// <param name="pageSize">number of records to display in each pages</param>
        /// <param name="pageNumber">the zero-based page number</param>
        /// <param name="columnName">the column to sort on</param>
        /// <param name="direction">
        /// name of preferred enum for order direction
        /// esOrderByDirection.Ascending for Ascending and esOrderByDirection.Descending for Desceding
        /// </param>
        public virtual bool LoadPageByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetail(Int64 idClient, String consignmentExtraChargeStatus, Boolean consignmentExtraChargeApprovalRequired, Int64 customerIdPriceDetail, Int64 agentIdPriceDetail, Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
            {
                q.OrderBy(columnName, direction);
            }

            q.Where(q.IdClient.Equal(idClient), q.ConsignmentExtraChargeStatus.Equal(consignmentExtraChargeStatus), q.ConsignmentExtraChargeApprovalRequired.Equal(consignmentExtraChargeApprovalRequired), q.CustomerIdPriceDetail.Equal(customerIdPriceDetail), q.AgentIdPriceDetail.Equal(agentIdPriceDetail));

            return this.Load(q);
        }
        #endregion

        #region LoadByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetail

        /// <summary>
        /// Loads records based on the given values
        /// 
        /// Loads Dynamically, whatever the connection's access type
        /// </summary>
        public virtual bool LoadByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetail(Int64 idClient, String consignmentExtraChargeStatus, Boolean consignmentExtraChargeApprovalRequired, Int64 customerIdPriceDetail, Int64 agentIdPriceDetail)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetailDynamic(idClient, consignmentExtraChargeStatus, consignmentExtraChargeApprovalRequired, customerIdPriceDetail, agentIdPriceDetail);
            else
                return LoadByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetailStoredProcedure(idClient, consignmentExtraChargeStatus, consignmentExtraChargeApprovalRequired, customerIdPriceDetail, agentIdPriceDetail);
        }

        /// <summary>
        /// Loads records based on the given values
        /// </summary>
        private bool LoadByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetailDynamic(Int64 idClient, String consignmentExtraChargeStatus, Boolean consignmentExtraChargeApprovalRequired, Int64 customerIdPriceDetail, Int64 agentIdPriceDetail)
        {
            ConsignmentExtraChargeQuery q = new ConsignmentExtraChargeQuery();
            // The == operators here build query conditions, not C# comparisons, and they give the
            // same filter as the Equal calls in the paged methods.
            q.Where(q.IdClient == idClient, q.ConsignmentExtraChargeStatus == consignmentExtraChargeStatus, q.ConsignmentExtraChargeApprovalRequired == consignmentExtraChargeApprovalRequired, q.CustomerIdPriceDetail == customerIdPriceDetail, q.AgentIdPriceDetail == agentIdPriceDetail);
            return this.Load(q);
        }

        private bool LoadByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetailStoredProcedure(Int64 idClient, String consignmentExtraChargeStatus, Boolean consignmentExtraChargeApprovalRequired, Int64 customerIdPriceDetail, Int64 agentIdPriceDetail)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByIdClientConsignmentExtraChargeStatusConsignmentExtraChargeApprovalRequiredCustomerIdPriceDetailAgentIdPriceDetailDynamic(idClient, consignmentExtraChargeStatus, consignmentExtraChargeApprovalRequired, customerIdPriceDetail, agentIdPriceDetail);
        }
        #endregion
		
		#endregion
		
		#region Entity QueryBuilder

        /// <summary>
        /// Created on first access and kept afterwards. Load replaces it with the caller's query.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ConsignmentExtraChargeQuery Query
        {
            get
            {
                // Only the first read builds and initialises the query, so settings made on it
                // afterwards are kept between reads.
                if (this.query == null)
                {
                    this.query = new ConsignmentExtraChargeQuery();
                    this.InitQuery(this.query);
                }
                return this.query;
            }
        }

        /// <summary>
        /// Replaces this collection's query with the caller's one, so the Query property and later
        /// reloads use it. The database group is taken from the query, not kept from this
        /// collection, so a group forced on the query wins and a query with none resets it.
        /// </summary>
        public bool Load(ConsignmentExtraChargeQuery query)
        {
            DateTime queryStart = DateTime.UtcNow;
            this.query = query;
            // This assignment has to come before the per-entity loop below, which pushes whatever
            // group ends up here onto each loaded row.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            // Wires the load callback and, if the query has no connection of its own, lends it
            // this collection's connection. Without this the query would not fill this collection.
            this.InitQuery(this.query);
            // Query now returns the same object as the parameter, because the field was just set.
            bool success = Query.Load();
            DateTime queryEnd = DateTime.UtcNow;
            // Logs the number of rows now held in the collection. The timing covers only the
            // database load, not the group loop that follows.
            ConsignmentExtraCharge.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
            // Zero means no forced group, and the loop is skipped. Any positive value is copied to
            // every loaded entity so that later saves or reloads of a single row use the same
            // connection group as the collection.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (ConsignmentExtraCharge obj in this) obj.ForceDataBaseGroup(this.forceDatabaseGroup);
            }
            return success;
        }

        /// <summary>
        /// Same lazy creation as the Query property, so the framework and callers share one query
        /// object for this collection.
        /// </summary>
        protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new ConsignmentExtraChargeQuery();
                this.InitQuery(this.query);
            }
            return this.query;
        }
		
		protected void InitQuery(ConsignmentExtraChargeQuery query)
		{
			// The delegate is set on every call, even when a connection is already present, so a
			// query reused from elsewhere still fills this collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
            // Keeps a connection that is already on the query, so a query built for a forced group
            // is not pointed back at the collection's default connection.
            if (!query.es2.HasConnection)
#pragma warning disable 612, 618
                query.es2.Connection = ((IEntityCollection)this).Connection;
#pragma warning restore 612, 618
		}

		/// <summary>
		/// Called by the framework for queries it builds itself. The cast throws if the query is of
		/// another type.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((ConsignmentExtraChargeQuery)query);
		}
		
		#endregion
		
	}
}
