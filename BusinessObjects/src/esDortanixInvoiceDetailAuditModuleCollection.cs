using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DortanixInvoiceDetailAuditModule'
	/// table.
	/// </summary>
	[Serializable]
	public abstract class esDortanixInvoiceDetailAuditModuleCollection : EntitySpaces.Core.esEntityCollection<DortanixInvoiceDetailAuditModule>
	{
        /// <summary>
        /// Given to a query passed to Load that has no group, then copied from that query, and
        /// pushed onto every loaded entity when it is above zero.
        /// </summary>
        internal int forceDatabaseGroup;
        private DortanixInvoiceDetailAuditModuleQuery query;

        #region Constructor
        public esDortanixInvoiceDetailAuditModuleCollection()
        {
            // The group is still zero at construction, so the default connection name is used
            // until ForceDataBaseGroup is called.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixInvoiceDetailAuditModule", "Constructor");
        }
        #endregion

        #region ForceDataBaseGroup
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixInvoiceDetailAuditModule", "ForceDataBaseGroup");
        }
        #endregion

        #region Properties
        protected override EntitySpaces.Interfaces.IMetadata Meta
        {
            get
            {
                return DortanixInvoiceDetailAuditModuleMetadata.Meta();
            }
        }

        /// <summary>
        /// The name returned here is fixed text and does not change with the database group.
        /// </summary>
        protected override string GetCollectionName()
        {
            return "DortanixInvoiceDetailAuditModuleCollection";
        }
        #endregion

        #region Methods

        #region QuerybyKey
		
		#region LoadPageBy...
        /// <summary>
        /// Loads a collection with paging, optionally sorted by the given items.
        /// </summary>
        /// <returns>bool - True if successful, false if it failed</returns>
        public virtual bool LoadPageBy(int pageSize, int pageNumber,
        params esOrderByItem [] orderByItem)
        {
			// This query is not given the collection's forced group here; Load passes it on, as the
			// query carries none.
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			// With no order items the rows come back in the order the database returns them, which
			// can change between pages.
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

            return this.Load(query);
        }

        /// <summary>
        /// Loads a collection with paging, sorted by the given column unless it is empty.
        /// </summary>
        /// <returns>bool - True if successful, false if it failed</returns>
        public virtual bool LoadPageBy(int pageSize, int pageNumber,
        string columnName, esOrderByDirection direction)
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			// Only an exact empty string skips sorting; a null column name is still passed to
			// OrderBy.
			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

            return this.Load(query);
        }
        #endregion

        public virtual int GetRecordCount()
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();
            DateTime timingStart = DateTime.UtcNow;
            // Only the total count forces the collection's group; the filtered counts below use
            // the query's default group.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            // CountAll turns the query into a single COUNT scalar; the cast to int throws if the
            // database returns a wider type.
            query.es.CountAll = true;

            int count = (int)query.ExecuteScalar();

            DateTime timingStop = DateTime.UtcNow;
            // The last query text is read from the collection's Query property, not from the count
            // query, so the log may show a different statement.
            DortanixInvoiceDetailAuditModule.LogDatabasePerformance(timingStart, timingStop,DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
        }				
        
        #region LoadPageByIdDortanixInvoiceDetail

		#region LoadPageBy...
        /// <summary>
        /// Loads a collection with paging, optionally sorted by the given items.
        /// </summary>
        /// <returns>bool - True if successful, false if it failed</returns>
        public virtual bool LoadPageByIdDortanixInvoiceDetail(System.Int64 idDortanixInvoiceDetail, int pageSize, int pageNumber,
        params esOrderByItem [] orderByItem)
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();

			// The filter is an equality on a nullable column, so rows whose value is null are
			// never matched.
			query.Where(query.IdDortanixInvoiceDetail == idDortanixInvoiceDetail);

            // Page size and number are passed through unchecked; their handling is left to the
            // query layer.
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

            return this.Load(query);
        }

        public virtual int GetRecordCountByIdDortanixInvoiceDetail(System.Int64 idDortanixInvoiceDetail)
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();
            DateTime timingStart = DateTime.UtcNow;
            // Same count pattern as the unfiltered total, but without forcing the collection's
            // group.
            query.es.CountAll = true;
			query.Where(query.IdDortanixInvoiceDetail == idDortanixInvoiceDetail);

            int count = (int)query.ExecuteScalar();

            DateTime timingStop = DateTime.UtcNow;
            DortanixInvoiceDetailAuditModule.LogDatabasePerformance(timingStart, timingStop,DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
        }
        #endregion

        #region LoadPageBy...
        /// <summary>
        /// Loads a collection with paging, sorted by the given column unless it is empty.
        /// </summary>
        /// <returns>bool - True if successful, false if it failed</returns>
        public virtual bool LoadPageByIdDortanixInvoiceDetail(System.Int64 idDortanixInvoiceDetail, int pageSize, int pageNumber,
        string columnName, esOrderByDirection direction)
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();

			query.Where(query.IdDortanixInvoiceDetail == idDortanixInvoiceDetail);

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

            return this.Load(query);
        }
        #endregion
				
		/// <summary>
		/// Loads a collection of DortanixInvoiceDetailAuditModule objects from the database.
		/// </summary>
		/// <returns>A bool that is true if the load succeeded.</returns>	
        public virtual bool LoadByIdDortanixInvoiceDetail(System.Int64 idDortanixInvoiceDetail) 
        {
            
			// The access type comes from the collection's connection, which defaults unless
			// ForceDataBaseGroup has changed the name.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
                return LoadByIdDortanixInvoiceDetailDynamic(idDortanixInvoiceDetail);
			else
				return LoadByIdDortanixInvoiceDetailStoredProcedure(idDortanixInvoiceDetail);
        }
		
		#region esSqlAccessType.DynamicSQL
        private bool LoadByIdDortanixInvoiceDetailDynamic(System.Int64 idDortanixInvoiceDetail)
        
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();
			
			query.Where(query.IdDortanixInvoiceDetail == idDortanixInvoiceDetail);
			
			return this.Load(query);
        }
		#endregion
		
		#region esSqlAccessType.StoredProcedure
        private bool LoadByIdDortanixInvoiceDetailStoredProcedure(System.Int64 idDortanixInvoiceDetail)
        {
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
            parms.Add("IdDortanixInvoiceDetail", idDortanixInvoiceDetail);

			// This uses the primary-key procedure with a parameter named after the linked column,
			// so the procedure must accept that parameter for this path to return rows.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion
		#endregion
		
		#region LoadPageByIdUser

		#region LoadPageBy...
        /// <summary>
        /// Loads a collection with paging, optionally sorted by the given items.
        /// </summary>
        /// <returns>bool - True if successful, false if it failed</returns>
        public virtual bool LoadPageByIdUser(System.Int64 idUser, int pageSize, int pageNumber,
        params esOrderByItem [] orderByItem)
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();

			query.Where(query.IdUser == idUser);

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

            return this.Load(query);
        }

        public virtual int GetRecordCountByIdUser(System.Int64 idUser)
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();
            DateTime timingStart = DateTime.UtcNow;
            query.es.CountAll = true;
			query.Where(query.IdUser == idUser);

            int count = (int)query.ExecuteScalar();

            DateTime timingStop = DateTime.UtcNow;
            DortanixInvoiceDetailAuditModule.LogDatabasePerformance(timingStart, timingStop,DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
        }
        #endregion

        #region LoadPageBy...
        /// <summary>
        /// Loads a collection with paging, sorted by the given column unless it is empty.
        /// </summary>
        /// <returns>bool - True if successful, false if it failed</returns>
        public virtual bool LoadPageByIdUser(System.Int64 idUser, int pageSize, int pageNumber,
        string columnName, esOrderByDirection direction)
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();

			query.Where(query.IdUser == idUser);

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

            return this.Load(query);
        }
        #endregion
				
		/// <summary>
		/// Loads a collection of DortanixInvoiceDetailAuditModule objects from the database.
		/// </summary>
		/// <returns>A bool that is true if the load succeeded.</returns>	
        public virtual bool LoadByIdUser(System.Int64 idUser) 
        {
            
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
                return LoadByIdUserDynamic(idUser);
			else
				return LoadByIdUserStoredProcedure(idUser);
        }
		
		#region esSqlAccessType.DynamicSQL
        private bool LoadByIdUserDynamic(System.Int64 idUser)
        
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();
			
			query.Where(query.IdUser == idUser);
			
			return this.Load(query);
        }
		#endregion
		
		#region esSqlAccessType.StoredProcedure
        private bool LoadByIdUserStoredProcedure(System.Int64 idUser)
        {
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
            parms.Add("IdUser", idUser);

			// Same primary-key procedure with an IdUser parameter; the stored-procedure path
			// relies on that procedure accepting it.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion
		#endregion
		
		#region LoadPageByIdClient

		#region LoadPageBy...
        /// <summary>
        /// Loads a collection with paging, optionally sorted by the given items.
        /// </summary>
        /// <returns>bool - True if successful, false if it failed</returns>
        public virtual bool LoadPageByIdClient(System.Int64 idClient, int pageSize, int pageNumber,
        params esOrderByItem [] orderByItem)
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();

			query.Where(query.IdClient == idClient);

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

            return this.Load(query);
        }

        public virtual int GetRecordCountByIdClient(System.Int64 idClient)
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();
            DateTime timingStart = DateTime.UtcNow;
            query.es.CountAll = true;
			query.Where(query.IdClient == idClient);

            int count = (int)query.ExecuteScalar();

            DateTime timingStop = DateTime.UtcNow;
            DortanixInvoiceDetailAuditModule.LogDatabasePerformance(timingStart, timingStop,DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
        }
        #endregion

        #region LoadPageBy...
        /// <summary>
        /// Loads a collection with paging, sorted by the given column unless it is empty.
        /// </summary>
        /// <returns>bool - True if successful, false if it failed</returns>
        public virtual bool LoadPageByIdClient(System.Int64 idClient, int pageSize, int pageNumber,
        string columnName, esOrderByDirection direction)
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();

			query.Where(query.IdClient == idClient);

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

            return this.Load(query);
        }
        #endregion
				
		/// <summary>
		/// Loads a collection of DortanixInvoiceDetailAuditModule objects from the database.
		/// </summary>
		/// <returns>A bool that is true if the load succeeded.</returns>	
        public virtual bool LoadByIdClient(System.Int64 idClient) 
        {
            
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
                return LoadByIdClientDynamic(idClient);
			else
				return LoadByIdClientStoredProcedure(idClient);
        }
		
		#region esSqlAccessType.DynamicSQL
        private bool LoadByIdClientDynamic(System.Int64 idClient)
        
        {
			DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();
			
			query.Where(query.IdClient == idClient);
			
			return this.Load(query);
        }
		#endregion
		
		#region esSqlAccessType.StoredProcedure
        private bool LoadByIdClientStoredProcedure(System.Int64 idClient)
        {
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
            parms.Add("IdClient", idClient);

			// Same primary-key procedure with an IdClient parameter; the stored-procedure path
			// relies on that procedure accepting it.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion
		#endregion
		
		#endregion

        #endregion

        #region Source Dynamic Query Logic
        /// <summary>
        /// Hidden from designers; created lazily and bound to the collection's connection through
        /// InitQuery.
        /// </summary>
        [BrowsableAttribute( false )]
        public DortanixInvoiceDetailAuditModuleQuery Query
        {
            get
            {
                if (this.query == null)
                {
                     this.query = new DortanixInvoiceDetailAuditModuleQuery();
                     this.InitQuery(query);
                }
                return this.query;
            }
        }

        public bool Load(DortanixInvoiceDetailAuditModuleQuery query)
        {
            DateTime timingStart = DateTime.UtcNow;
			this.query = query;
            // A query with no forced group first takes the group set earlier on the collection;
            // the collection then takes the query's group.
            if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
                this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Query is read after the field is replaced, so it loads the query that was passed in.
			bool retVal = Query.Load();

            DateTime timingStop = DateTime.UtcNow;
            // Logs the number of rows now in the collection, which is zero when the load fails or
            // finds nothing.
            DortanixInvoiceDetailAuditModule.LogDatabasePerformance(timingStart, timingStop,DataAccess.QueryTypes.Load, this.Count ,Query.es.LastQuery);
			
			// Each loaded entity gets the same forced group so its own later operations use the
			// database the rows came from; group 0 leaves the entities on their default.
			if(this.forceDatabaseGroup > 0) { foreach(var entry in this) { entry.ForceDataBaseGroup(this.forceDatabaseGroup); }  }

            return retVal;
        }

        /// <summary>
        /// Used by the base collection when it needs a query; creates and wires one the same way as
        /// the Query property.
        /// </summary>
        protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        {
           if (this.query == null)
           {
                this.query = new DortanixInvoiceDetailAuditModuleQuery();
                this.InitQuery(query);
           }
           return this.query;
        }

        protected void InitQuery(DortanixInvoiceDetailAuditModuleQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;

            // A connection already set on the query, for example from a forced group, is kept.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }

        /// <summary>
        /// Called by the base collection with a query of this type; the cast throws for any other
        /// query type.
        /// </summary>
        protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
        {
            this.InitQuery((DortanixInvoiceDetailAuditModuleQuery)query);
        }

        #endregion
	}
}
