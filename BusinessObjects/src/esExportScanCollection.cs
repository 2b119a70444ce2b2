using System;
using System.Data;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportScanCollection : esEntityCollection<ExportScan>
	{
		/// <summary>
		/// 0 means no forced database group. Positive values are copied onto each entity loaded by
		/// Load. The field is internal so the query and the collection can exchange it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private ExportScanQuery query;

		public esExportScanCollection()
		{
			// The field initializer has already run, so the group here is always 0. The collection
			// starts on the read-write SQL1 connection, while a new query starts on read-only
			// SQL1RO.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportScan", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// The field is assigned before the lookup because GetSqlConnName receives the group.
			// Swapping the two lines would resolve the name with the old group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportScan", "ForceDataBaseGroup");
		}

		#region Collection Properties

        override protected IMetadata Meta
        {
            get { return ExportScanMetadata.Meta(); }
        }

		override protected string GetCollectionName()
		{
			return "ExportScanCollection";
		}

		 		
		#endregion

        #region ===== CollectionLoaders =====

        #region LoadByPageable

        /// <summary>
        /// Loads a page of records from the entity table.
        ///	Some examples.
        ///	<code>LoadPageBy(1, 5, columnName, OrderByDirection.Ascending)</code>
        /// </summary>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="orderByItem">The columns to use for ordering.</param>
        /// <returns>True if success; False otherwise.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ExportScanQuery query = new ExportScanQuery();
			// PageSize and PageNumber are passed unchanged. For example, size 5 and number 2
			// request the second block of five rows.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

            // An empty params array leaves the query unordered. Which rows land on a given page
            // then depends on the database's default order.
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

            return this.Load(query);
        }

        /// <summary>
        /// Loads a page of records from the entity table.
        ///	Some examples.
        ///	<code>LoadPageBy(1, 5, OrderByItem("FirstName", OrderByDirection.Ascending))</code>
        /// </summary>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="columnName">The column to use for ordering.</param>
        /// <param name="direction">The order direction (ascending or descending).</param>
        /// <returns>True if success; False otherwise.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            ExportScanQuery query = new ExportScanQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

            // Only an exact empty string skips ordering. A null columnName is still handed to
            // OrderBy.
            if (columnName != String.Empty)
                query.OrderBy(columnName, direction);

            return this.Load(query);
        }

        #endregion

        #region GetRecordCount
        /// <summary>
        /// Retrieves the total records within the associated database table.
        /// </summary>
        /// <returns>The total of records within the associated database table.</returns>
		public virtual int GetRecordCount()
		{           
            DateTime startDb = DateTime.UtcNow;

			ExportScanQuery query = new ExportScanQuery();
            // The count query is routed with the collection's current group. Group 0 asks for no
            // forced group.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            // CountAll makes the query return a single count value instead of rows.
            query.es.CountAll = true;

            // ExecuteScalar returns object. The direct cast unboxes and needs a boxed Int32, so
            // any other numeric type or a null result throws here.
            int count = (int)query.ExecuteScalar();

            DateTime stopDb = DateTime.UtcNow;

            // startDb and stopDb bracket only the scalar execution, so the logged duration is the
            // count round trip.
            ExportScan.LogDatabasePerformance(startDb, stopDb, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
        #endregion  
    
        #region LoadPageByExportScanCompleted

        /// <summary>
        /// Loads a page of records from the entity table. 
        ///	Some examples.
        ///	<code>LoadPageByExportScanCompleted(1, 5, 1, 5, orderByItem, OrderByDirection.Ascending)</code>
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param> 
        /// <param name="orderByItem">The columns to use for ordering.</param> 
        /// <returns>True if success; False otherwise.</returns>
        public virtual bool LoadPageByExportScanCompleted(bool exportScanCompleted, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ExportScanQuery query = new ExportScanQuery();
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

            // Equal on a Boolean column matches only rows whose ExportScanCompleted equals the
            // given flag.
            query.Where(query.ExportScanCompleted.Equal(exportScanCompleted));
		
            return this.Load(query);
        }

        /// <summary>
        /// Retrieves the total records for the given index.
        /// <code>GetRecordCountByExportScanCompleted(1)</code>
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param> 
        /// <returns>The total records for the given index.</returns>
		public virtual int GetRecordCountByExportScanCompleted(bool exportScanCompleted)
		{
            DateTime startDb = DateTime.UtcNow;

			ExportScanQuery query = new ExportScanQuery();
            query.es.CountAll = true;

            query.Where(query.ExportScanCompleted.Equal(exportScanCompleted));
		
            int count = (int)query.ExecuteScalar();

            DateTime stopDb = DateTime.UtcNow;

            ExportScan.LogDatabasePerformance(startDb, stopDb, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
		}

        /// <summary>
        /// Loads a page of records from the entity table. 
        ///	Some examples.
        ///	<code>LoadPageByExportScanCompleted(1, 5, 1, 5, columnName, direction)</code>
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param> 
        /// <param name="columnName">The column to use for ordering.</param> 
        /// <param name="direction">The order direction.</param> 
        /// <returns>True if success; False otherwise.</returns>
        public virtual bool LoadPageByExportScanCompleted(bool exportScanCompleted, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ExportScanQuery query = new ExportScanQuery();
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
            if (columnName != String.Empty)
                query.OrderBy(columnName, direction);

            query.Where(query.ExportScanCompleted.Equal(exportScanCompleted));
		
            return this.Load(query);
        }
    
        /// <summary>
        /// Loads a collection of ExportScan 
        /// </summary> 
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <returns>True if success; False otherwise.</returns>
        public virtual bool LoadByExportScanCompleted(bool exportScanCompleted)
        {
            // Either SqlAccessType ends in the same dynamic query with a WHERE clause, as no stored
            // procedure loads by this column.
            if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByExportScanCompletedDynamic(exportScanCompleted);
            else
                return LoadByExportScanCompletedStoredProcedure(exportScanCompleted);
        }
	
	
        /// <summary>
        /// Loads a collection of ExportScan using the dynamic query, as no stored procedure loads by these columns.
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <returns>True if success; False otherwise.</returns>
        private bool LoadByExportScanCompletedStoredProcedure(bool exportScanCompleted)
        {
            return LoadByExportScanCompletedDynamic(exportScanCompleted);
        }

        /// <summary>
        /// Loads a collection of ExportScan using a dynamic query.
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <returns>True if success; False otherwise.</returns>
        private bool LoadByExportScanCompletedDynamic(bool exportScanCompleted)
        {        
            ExportScanQuery query = new ExportScanQuery();

			query.Where
			(
				query.ExportScanCompleted == exportScanCompleted
			);
		
            return this.Load(query);
        }
    #endregion
        
        #region LoadPageByIdScanEvent_IdExportRule

        /// <summary>
        /// Loads a page of records from the entity table. 
        ///	Some examples.
        ///	<code>LoadPageByIdScanEvent_IdExportRule(1, 5, 1, 5, 1, 5, orderByItem, OrderByDirection.Ascending)</code>
        /// </summary>
        /// <param name="idScanEvent">IdScanEvent</param>
        /// <param name="idExportRule">IdExportRule</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param> 
        /// <param name="orderByItem">The columns to use for ordering.</param> 
        /// <returns>True if success; False otherwise.</returns>
        public virtual bool LoadPageByIdScanEventIdExportRule(long idScanEvent, long idExportRule, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ExportScanQuery query = new ExportScanQuery();
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

            // Several Where arguments are combined so that every condition must hold. Both ids
            // must match.
            query.Where(query.IdScanEvent.Equal(idScanEvent), query.IdExportRule.Equal(idExportRule));
		
            return this.Load(query);
        }

        /// <summary>
        /// Retrieves the total records for the given index.
        /// <code>GetRecordCountByIdScanEvent_IdExportRule(1)</code>
        /// </summary>
        /// <param name="idScanEvent">IdScanEvent</param>
        /// <param name="idExportRule">IdExportRule</param>
        /// <returns>The total records for the given index.</returns>
		public virtual int GetRecordCountByIdScanEventIdExportRule(long idScanEvent, long idExportRule)
		{
            DateTime startDb = DateTime.UtcNow;

			ExportScanQuery query = new ExportScanQuery();
            query.es.CountAll = true;

            query.Where(query.IdScanEvent.Equal(idScanEvent), query.IdExportRule.Equal(idExportRule));
		
            int count = (int)query.ExecuteScalar();

            DateTime stopDb = DateTime.UtcNow;

            ExportScan.LogDatabasePerformance(startDb, stopDb, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
		}

        /// <summary>
        /// Loads a page of records from the entity table. 
        ///	Some examples.
        ///	<code>LoadPageByIdScanEvent_IdExportRule(1, 5, 1, 5, 1, 5, columnName, direction)</code>
        /// </summary>
        /// <param name="idScanEvent">IdScanEvent</param>
        /// <param name="idExportRule">IdExportRule</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param> 
        /// <param name="columnName">The column to use for ordering.</param> 
        /// <param name="direction">The order direction.</param> 
        /// <returns>True if success; False otherwise.</returns>
        public virtual bool LoadPageByIdScanEventIdExportRule(long idScanEvent, long idExportRule, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ExportScanQuery query = new ExportScanQuery();
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
            if (columnName != String.Empty)
                query.OrderBy(columnName, direction);

            query.Where(query.IdScanEvent.Equal(idScanEvent), query.IdExportRule.Equal(idExportRule));
		
            return this.Load(query);
        }
    
        /// <summary>
        /// Loads a collection of ExportScan 
        /// </summary> 
        /// <param name="idScanEvent">IdScanEvent</param>
        /// <param name="idExportRule">IdExportRule</param>
        /// <returns>True if success; False otherwise.</returns>
        public virtual bool LoadByIdScanEventIdExportRule(long idScanEvent, long idExportRule)
        {
            if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdScanEventIdExportRuleDynamic(idScanEvent, idExportRule);
            else
                return LoadByIdScanEventIdExportRuleStoredProcedure(idScanEvent, idExportRule);
        }
	
	
        /// <summary>
        /// Loads a collection of ExportScan using the dynamic query, as no stored procedure loads by these columns.
        /// </summary>
        /// <param name="idScanEvent">IdScanEvent</param>
        /// <param name="idExportRule">IdExportRule</param>
        /// <returns>True if success; False otherwise.</returns>
        private bool LoadByIdScanEventIdExportRuleStoredProcedure(long idScanEvent, long idExportRule)
        {
            return LoadByIdScanEventIdExportRuleDynamic(idScanEvent, idExportRule);
        }

        /// <summary>
        /// Loads a collection of ExportScan using a dynamic query.
        /// </summary>
        /// <param name="idScanEvent">IdScanEvent</param>
        /// <param name="idExportRule">IdExportRule</param>
        /// <returns>True if success; False otherwise.</returns>
        private bool LoadByIdScanEventIdExportRuleDynamic(long idScanEvent, long idExportRule)
        {        
            ExportScanQuery query = new ExportScanQuery();

			query.Where
			(
				query.IdScanEvent == idScanEvent,
				query.IdExportRule == idExportRule
			);
		
            return this.Load(query);
        }
    #endregion
        
        #region LoadPageByExportScanCompletedExportScanSuccessDate

        /// <summary>
        /// Loads a page of records from the entity table. 
        ///	Some examples.
        ///	<code>LoadPageByExportScanCompletedExportScanSuccessDate(1, 5, 1, 5, 1, 5, orderByItem, OrderByDirection.Ascending)</code>
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="exportScanSuccessDate">ExportScanSuccessDate</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param> 
        /// <param name="orderByItem">The columns to use for ordering.</param> 
        /// <returns>True if success; False otherwise.</returns>
        public virtual bool LoadPageByExportScanCompletedExportScanSuccessDate(bool exportScanCompleted, DateTime exportScanSuccessDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ExportScanQuery query = new ExportScanQuery();
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

            // DateTime equality matches the full value including the time part. A date-only value
            // matches only rows stored at midnight.
            query.Where(query.ExportScanCompleted.Equal(exportScanCompleted), query.ExportScanSuccessDate.Equal(exportScanSuccessDate));
		
            return this.Load(query);
        }

        /// <summary>
        /// Retrieves the total records for the given index.
        /// <code>GetRecordCountByExportScanCompletedExportScanSuccessDate(1)</code>
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="exportScanSuccessDate">ExportScanSuccessDate</param>
        /// <returns>The total records for the given index.</returns>
		public virtual int GetRecordCountByExportScanCompletedExportScanSuccessDate(bool exportScanCompleted, DateTime exportScanSuccessDate)
		{
            DateTime startDb = DateTime.UtcNow;

			ExportScanQuery query = new ExportScanQuery();
            query.es.CountAll = true;

            query.Where(query.ExportScanCompleted.Equal(exportScanCompleted), query.ExportScanSuccessDate.Equal(exportScanSuccessDate));
		
            int count = (int)query.ExecuteScalar();

            DateTime stopDb = DateTime.UtcNow;

            ExportScan.LogDatabasePerformance(startDb, stopDb, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
		}

        /// <summary>
        /// Loads a page of records from the entity table. 
        ///	Some examples.
        ///	<code>LoadPageByExportScanCompletedExportScanSuccessDate(1, 5, 1, 5, 1, 5, columnName, direction)</code>
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="exportScanSuccessDate">ExportScanSuccessDate</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param> 
        /// <param name="columnName">The column to use for ordering.</param> 
        /// <param name="direction">The order direction.</param> 
        /// <returns>True if success; False otherwise.</returns>
        public virtual bool LoadPageByExportScanCompletedExportScanSuccessDate(bool exportScanCompleted, DateTime exportScanSuccessDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ExportScanQuery query = new ExportScanQuery();
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
            if (columnName != String.Empty)
                query.OrderBy(columnName, direction);

            query.Where(query.ExportScanCompleted.Equal(exportScanCompleted), query.ExportScanSuccessDate.Equal(exportScanSuccessDate));
		
            return this.Load(query);
        }
    
        /// <summary>
        /// Loads a collection of ExportScan 
        /// </summary> 
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="exportScanSuccessDate">ExportScanSuccessDate</param>
        /// <returns>True if success; False otherwise.</returns>
        public virtual bool LoadByExportScanCompletedExportScanSuccessDate(bool exportScanCompleted, DateTime exportScanSuccessDate)
        {
            if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByExportScanCompletedExportScanSuccessDateDynamic(exportScanCompleted, exportScanSuccessDate);
            else
                return LoadByExportScanCompletedExportScanSuccessDateStoredProcedure(exportScanCompleted, exportScanSuccessDate);
        }
	
	
        /// <summary>
        /// Loads a collection of ExportScan using the dynamic query, as no stored procedure loads by these columns.
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="exportScanSuccessDate">ExportScanSuccessDate</param>
        /// <returns>True if success; False otherwise.</returns>
        private bool LoadByExportScanCompletedExportScanSuccessDateStoredProcedure(bool exportScanCompleted, DateTime exportScanSuccessDate)
        {
            return LoadByExportScanCompletedExportScanSuccessDateDynamic(exportScanCompleted, exportScanSuccessDate);
        }

        /// <summary>
        /// Loads a collection of ExportScan using a dynamic query.
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="exportScanSuccessDate">ExportScanSuccessDate</param>
        /// <returns>True if success; False otherwise.</returns>
        private bool LoadByExportScanCompletedExportScanSuccessDateDynamic(bool exportScanCompleted, DateTime exportScanSuccessDate)
        {        
            ExportScanQuery query = new ExportScanQuery();

			query.Where
			(
				query.ExportScanCompleted == exportScanCompleted,
				query.ExportScanSuccessDate == exportScanSuccessDate
			);
		
            return this.Load(query);
        }
    #endregion
        
        #region LoadPageByExportScanCompletedExportScanSuccessDateIdExportRule

        /// <summary>
        /// Loads a page of records from the entity table. 
        ///	Some examples.
        ///	<code>LoadPageByExportScanCompletedExportScanSuccessDateIdExportRule(1, 5, 1, 5, 1, 5, 1, 5, orderByItem, OrderByDirection.Ascending)</code>
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="exportScanSuccessDate">ExportScanSuccessDate</param>
        /// <param name="idExportRule">IdExportRule</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param> 
        /// <param name="orderByItem">The columns to use for ordering.</param> 
        /// <returns>True if success; False otherwise.</returns>
        public virtual bool LoadPageByExportScanCompletedExportScanSuccessDateIdExportRule(bool exportScanCompleted, DateTime exportScanSuccessDate, long idExportRule, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ExportScanQuery query = new ExportScanQuery();
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

            // All three conditions must hold together: completed flag, exact success date and
            // export rule id.
            query.Where(query.ExportScanCompleted.Equal(exportScanCompleted), query.ExportScanSuccessDate.Equal(exportScanSuccessDate), query.IdExportRule.Equal(idExportRule));
		
            return this.Load(query);
        }

        /// <summary>
        /// Retrieves the total records for the given index.
        /// <code>GetRecordCountByExportScanCompletedExportScanSuccessDateIdExportRule(1)</code>
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="exportScanSuccessDate">ExportScanSuccessDate</param>
        /// <param name="idExportRule">IdExportRule</param>
        /// <returns>The total records for the given index.</returns>
		public virtual int GetRecordCountByExportScanCompletedExportScanSuccessDateIdExportRule(bool exportScanCompleted, DateTime exportScanSuccessDate, long idExportRule)
		{
            DateTime startDb = DateTime.UtcNow;

			ExportScanQuery query = new ExportScanQuery();
            query.es.CountAll = true;

            query.Where(query.ExportScanCompleted.Equal(exportScanCompleted), query.ExportScanSuccessDate.Equal(exportScanSuccessDate), query.IdExportRule.Equal(idExportRule));
		
            int count = (int)query.ExecuteScalar();

            DateTime stopDb = DateTime.UtcNow;

            ExportScan.LogDatabasePerformance(startDb, stopDb, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
		}

        /// <summary>
        /// Loads a page of records from the entity table. 
        ///	Some examples.
        ///	<code>LoadPageByExportScanCompletedExportScanSuccessDateIdExportRule(1, 5, 1, 5, 1, 5, 1, 5, columnName, direction)</code>
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="exportScanSuccessDate">ExportScanSuccessDate</param>
        /// <param name="idExportRule">IdExportRule</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param> 
        /// <param name="columnName">The column to use for ordering.</param> 
        /// <param name="direction">The order direction.</param> 
        /// <returns>True if success; False otherwise.</returns>
        public virtual bool LoadPageByExportScanCompletedExportScanSuccessDateIdExportRule(bool exportScanCompleted, DateTime exportScanSuccessDate, long idExportRule, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ExportScanQuery query = new ExportScanQuery();
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
            if (columnName != String.Empty)
                query.OrderBy(columnName, direction);

            query.Where(query.ExportScanCompleted.Equal(exportScanCompleted), query.ExportScanSuccessDate.Equal(exportScanSuccessDate), query.IdExportRule.Equal(idExportRule));
		
            return this.Load(query);
        }
    
        /// <summary>
        /// Loads a collection of ExportScan 
        /// </summary> 
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="exportScanSuccessDate">ExportScanSuccessDate</param>
        /// <param name="idExportRule">IdExportRule</param>
        /// <returns>True if success; False otherwise.</returns>
        public virtual bool LoadByExportScanCompletedExportScanSuccessDateIdExportRule(bool exportScanCompleted, DateTime exportScanSuccessDate, long idExportRule)
        {
            if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByExportScanCompletedExportScanSuccessDateIdExportRuleDynamic(exportScanCompleted, exportScanSuccessDate, idExportRule);
            else
                return LoadByExportScanCompletedExportScanSuccessDateIdExportRuleStoredProcedure(exportScanCompleted, exportScanSuccessDate, idExportRule);
        }
	
	
        /// <summary>
        /// Loads a collection of ExportScan using the dynamic query, as no stored procedure loads by these columns.
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="exportScanSuccessDate">ExportScanSuccessDate</param>
        /// <param name="idExportRule">IdExportRule</param>
        /// <returns>True if success; False otherwise.</returns>
        private bool LoadByExportScanCompletedExportScanSuccessDateIdExportRuleStoredProcedure(bool exportScanCompleted, DateTime exportScanSuccessDate, long idExportRule)
        {
            return LoadByExportScanCompletedExportScanSuccessDateIdExportRuleDynamic(exportScanCompleted, exportScanSuccessDate, idExportRule);
        }

        /// <summary>
        /// Loads a collection of ExportScan using a dynamic query.
        /// </summary>
        /// <param name="exportScanCompleted">ExportScanCompleted</param>
        /// <param name="exportScanSuccessDate">ExportScanSuccessDate</param>
        /// <param name="idExportRule">IdExportRule</param>
        /// <returns>True if success; False otherwise.</returns>
        private bool LoadByExportScanCompletedExportScanSuccessDateIdExportRuleDynamic(bool exportScanCompleted, DateTime exportScanSuccessDate, long idExportRule)
        {        
            ExportScanQuery query = new ExportScanQuery();

			query.Where
			(
				query.ExportScanCompleted == exportScanCompleted,
				query.ExportScanSuccessDate == exportScanSuccessDate,
				query.IdExportRule == idExportRule
			);
		
            return this.Load(query);
        }
    #endregion
        
        
        #endregion

		#region Query Logic

        /// <summary>
        /// This runs for every query the collection uses. It sets the load delegate each time, so a
        /// query reused across collections reports to the last one that initialised it.
        /// </summary>
        protected void InitQuery(ExportScanQuery query)
        {
			query.OnLoadDelegate = OnQueryLoaded;

			// An existing connection is never replaced. Read-only routing chosen on the query is
			// therefore kept.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
        }

		/// <summary>
		/// EntitySpaces hands a generic esDynamicQuery here. The cast assumes it is always an
		/// ExportScanQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ExportScanQuery)query);
		}

		#region Dynamic Query Delgates

        override protected esDynamicQuery GetDynamicQuery()
        {
			// The query is created lazily and cached. GetDynamicQuery and the Query property share
			// the same instance.
			if (query == null)
			{
				query = new ExportScanQuery();
                InitQuery(query);
			}
			return query;
        }

		#endregion

		#region Query Logic
		
		/// <summary>
		/// This is hidden from designers and property grids, so the query object is not shown as a
		/// bindable property.
		/// </summary>
		[Browsable(false)]
		public ExportScanQuery Query
		{
			get
			{
				// The first access creates and initialises the query, and later accesses return
				// the same object until Load replaces it.
				if (query == null)
				{
					query = new ExportScanQuery();
					InitQuery(query);
				}

				return query;
			}
		}
		
		public bool Load(ExportScanQuery query)
		{
            DateTime startDb = DateTime.UtcNow;

			// Load adopts the query passed in as the collection's own query. It also copies that
			// query's database group. Any group set earlier through ForceDataBaseGroup on the
			// collection is overwritten here. To keep a forced group, set it on the query before
			// calling Load.
			this.query = query;
            // A query built with new ExportScanQuery() carries group 0. Loading it therefore
            // clears a group previously forced on this collection.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			// This must run before Query.Load() so the load-complete delegate is attached. A query
			// that already has its own connection keeps it. This lets read-only or forced routing
			// chosen on the query survive. Only a query without a connection inherits this
			// collection's connection.
			this.InitQuery(this.query);
			// Query returns the instance assigned just above, so this loads the caller's query and
			// not a lazily created one.
			bool retVal = this.Query.Load();

            DateTime stopDb = DateTime.UtcNow;

            // The logged row count is the collection's Count after the load. The elapsed time
            // covers only the database load, not the loop below.
            ExportScan.LogDatabasePerformance(startDb, stopDb, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

            // Group 0 means nothing is forced. Only a positive group is pushed down to every
            // loaded entity, so later saves or reloads of those entities use the same group as the
            // read.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (ExportScan e in this)
                {
                    e.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return retVal;
		}
		#endregion
		#endregion
	}
}
