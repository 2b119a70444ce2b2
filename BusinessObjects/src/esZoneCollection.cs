namespace BusinessObjects {
    using System;
    using System.ComponentModel;

    using DataAccess;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;

    /// <summary>
    /// Base for the generated Zone collection. Rows load through a ZoneQuery, and the query's
    /// forced database group is copied onto the collection and then onto every loaded Zone.
    /// </summary>
    [Serializable]
    abstract public class esZoneCollection : esEntityCollection<Zone> {
        internal int forceDatabaseGroup = 0;
        private ZoneQuery query;
        public esZoneCollection() {
            // The field initializer has already run, so this always asks for the SQL1 connection
            // with group 0. A forced group only takes effect after ForceDataBaseGroup is called.
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Zone", "Constructor");
        }

        /// <summary>
        /// This only renames the collection's own connection. A query built later by a LoadPageBy
        /// or count method is a new ZoneQuery and does not pick up this group.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal) {
            forceDatabaseGroup = databaseGroupEnumVal;
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Zone", "ForceDataBaseGroup");
        }

        protected override IMetadata Meta {
            get { return ZoneMetadata.Meta(); }
        }
        protected override string GetCollectionName() {
            return "ZoneCollection";
        }

        #region LoadPageBy - QUERY TYPES
        /// <summary>
        /// Pages Query object. Combine w/Where() and OrderBy().
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <param name="orderByItem">Params of esOrderByItem(s).</param>
        /// <returns>Success or Fail</returns>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) {
            // This is a new query with its own connection and a forced group of 0. Load copies
            // that 0 back onto the collection, replacing any group set earlier.
            ZoneQuery query = new ZoneQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // When the caller passes no order items, params gives an empty array rather than null,
            // so no ORDER BY is added.
            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            return this.Load(query);
        }

        /// <summary>
        /// Pages Query object. Combine w/Where() and OrderBy().
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <param name="columnName">Name of column (exact case).</param>
        /// <param name="direction">Constants from the esOrderByDirection Enum (without the Suffix of PropertyItem).</param>
        /// <returns>Success or Fail</returns>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) {
            ZoneQuery query = new ZoneQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // Only an exact empty string skips ordering. Any other value is passed to OrderBy as a
            // column name.
            if (columnName != String.Empty) {
                query.OrderBy(columnName, direction);
            }

            return this.Load(query);
        }
        #endregion
        
        #region GetRecordCount - QUERY TYPES
        /// <summary>
        /// retrieves query > .CountAll()
        /// </summary>
        /// <returns>int</returns>
        public virtual int GetRecordCount() {
            // The timing covers building the query as well as the scalar round trip.
            DateTime start = DateTime.UtcNow;

            ZoneQuery query = new ZoneQuery();
            // Of the count methods, only this one carries the collection's forced group onto the
            // query. The filtered counts below use the query's default connection.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);

            // CountAll makes ExecuteScalar return a single row count instead of rows. The result
            // is unboxed directly to int.
            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();

            DateTime stop = DateTime.UtcNow;

            // The logged SQL text comes from the collection's Query property, not from the local
            // count query.
            Zone.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, 
                this.Query.es.LastQuery);

            return count;
        }
        #endregion

        #region LoadPageByIdZoneMasterIdClient - QUERY TYPES
        /// <summary>
        /// Pages Query object. Combine w/Where() and OrderBy().
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <param name="orderByItem">Params of esOrderByItem(s).</param>
        /// <returns>Success or Fail</returns>
        public virtual bool LoadPageByIdZoneMasterIdClient(long idZoneMaster,long idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) {
            ZoneQuery query = new ZoneQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            // Both conditions passed to one Where are combined with AND.
            query.Where(query.IdZoneMaster.Equal(idZoneMaster), query.IdClient.Equal(idClient));
            return this.Load(query);
        }

        /// <summary>
        /// retrieves query > .CountAll()
        /// </summary>  
        /// <returns>int</returns>
        public virtual int GetRecordCountByIdZoneMasterIdClient(long idZoneMaster,long idClient) {
            DateTime start = DateTime.UtcNow;

            ZoneQuery query = new ZoneQuery();
            query.es.CountAll = true;
            query.Where(query.IdZoneMaster.Equal(idZoneMaster), query.IdClient.Equal(idClient));

            // A combination that matches no rows gives 0, not an exception.
            int count = (int)query.ExecuteScalar();

            DateTime stop = DateTime.UtcNow;

            Zone.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, 
                this.Query.es.LastQuery);

            return count;
        }
        #endregion

        #region LoadPageByIdZoneMasterIdClient - QUERY TYPES
        /// <summary>
        /// Pages Query object. Combine w/Where() and OrderBy().
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <param name="columnName">Name of column (exact case).</param>
        /// <param name="direction">Constants from the esOrderByDirection Enum (without the Suffix of PropertyItem).</param>
        /// <returns>Success or Fail</returns>
        public virtual bool LoadPageByIdZoneMasterIdClient(long idZoneMaster,long idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) {
            ZoneQuery query = new ZoneQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != String.Empty) {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.IdZoneMaster.Equal(idZoneMaster), query.IdClient.Equal(idClient));
            return this.Load(query);
        }
        #endregion
        
        #region LoadByIdZoneMasterIdClient - QUERY TYPES
        /// <param name="idZoneMaster"></param>
        /// <param name="idClient"></param>
        /// <returns>bool</returns>		
        public virtual bool LoadByIdZoneMasterIdClient(long idZoneMaster,long idClient) {    
            // The access type of the collection's connection chooses between a built WHERE query
            // and the configured stored procedure. Both paths must return the same rows.
            if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdZoneMasterIdClientDynamic(idZoneMaster,idClient);
            else
                return this.LoadByIdZoneMasterIdClientStoredProcedure(idZoneMaster,idClient);
        }
        private bool LoadByIdZoneMasterIdClientDynamic(long idZoneMaster,long idClient) {
            ZoneQuery query = new ZoneQuery();
            // The == operator overloads on esQueryItem build the same comparison as Equal.
            query.Where(query.IdZoneMaster == idZoneMaster, query.IdClient == idClient );

            return Load(query);
        }

        /// <summary>
        /// The parameter names must match the stored procedure's parameter names exactly. They are
        /// sent with the procedure named by spLoadByPrimaryKey.
        /// </summary>
        private bool LoadByIdZoneMasterIdClientStoredProcedure(long idZoneMaster,long idClient) {
            esParameters parms = new esParameters();
            parms.Add("IdZoneMaster", idZoneMaster); 
            parms.Add("IdClient", idClient); 

            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        #endregion
        
        #region LoadPageByIdZoneMasterZoneTitle - QUERY TYPES
        /// <summary>
        /// Pages Query object. Combine w/Where() and OrderBy().
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <param name="orderByItem">Params of esOrderByItem(s).</param>
        /// <returns>Success or Fail</returns>
        public virtual bool LoadPageByIdZoneMasterZoneTitle(long idZoneMaster,string zoneTitle, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) {
            ZoneQuery query = new ZoneQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            // A null zoneTitle is passed straight into the comparison as given.
            query.Where(query.IdZoneMaster.Equal(idZoneMaster), query.ZoneTitle.Equal(zoneTitle));
            return this.Load(query);
        }

        /// <summary>
        /// retrieves query > .CountAll()
        /// </summary>  
        /// <returns>int</returns>
        public virtual int GetRecordCountByIdZoneMasterZoneTitle(long idZoneMaster,string zoneTitle) {
            DateTime start = DateTime.UtcNow;

            ZoneQuery query = new ZoneQuery();
            query.es.CountAll = true;
            query.Where(query.IdZoneMaster.Equal(idZoneMaster), query.ZoneTitle.Equal(zoneTitle));

            int count = (int)query.ExecuteScalar();

            DateTime stop = DateTime.UtcNow;

            Zone.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, 
                this.Query.es.LastQuery);

            return count;
        }
        #endregion

        #region LoadPageByIdZoneMasterZoneTitle - QUERY TYPES
        /// <summary>
        /// Pages Query object. Combine w/Where() and OrderBy().
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <param name="columnName">Name of column (exact case).</param>
        /// <param name="direction">Constants from the esOrderByDirection Enum (without the Suffix of PropertyItem).</param>
        /// <returns>Success or Fail</returns>
        public virtual bool LoadPageByIdZoneMasterZoneTitle(long idZoneMaster,string zoneTitle, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) {
            ZoneQuery query = new ZoneQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != String.Empty) {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.IdZoneMaster.Equal(idZoneMaster), query.ZoneTitle.Equal(zoneTitle));
            return this.Load(query);
        }
        #endregion
        
        #region LoadByIdZoneMasterZoneTitle - QUERY TYPES
        /// <param name="idZoneMaster"></param>
        /// <param name="zoneTitle"></param>
        /// <returns>bool</returns>		
        public virtual bool LoadByIdZoneMasterZoneTitle(long idZoneMaster,string zoneTitle) {    
            if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdZoneMasterZoneTitleDynamic(idZoneMaster,zoneTitle);
            else
                return this.LoadByIdZoneMasterZoneTitleStoredProcedure(idZoneMaster,zoneTitle);
        }
        private bool LoadByIdZoneMasterZoneTitleDynamic(long idZoneMaster,string zoneTitle) {
            ZoneQuery query = new ZoneQuery();
            // zoneTitle is compared exactly as given. This code does no trimming or case folding.
            query.Where(query.IdZoneMaster == idZoneMaster, query.ZoneTitle == zoneTitle );

            return Load(query);
        }

        private bool LoadByIdZoneMasterZoneTitleStoredProcedure(long idZoneMaster,string zoneTitle) {
            esParameters parms = new esParameters();
            parms.Add("IdZoneMaster", idZoneMaster); 
            // The ZoneTitle parameter is sent to the same procedure name as the primary-key load.
            parms.Add("ZoneTitle", zoneTitle); 

            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        #endregion
        
        #region LoadPageByIdZoneMasterZoneStatus - QUERY TYPES
        /// <summary>
        /// Pages Query object. Combine w/Where() and OrderBy().
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <param name="orderByItem">Params of esOrderByItem(s).</param>
        /// <returns>Success or Fail</returns>
        public virtual bool LoadPageByIdZoneMasterZoneStatus(long idZoneMaster,int zoneStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) {
            ZoneQuery query = new ZoneQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            // zoneStatus is matched as a plain Int32 column value.
            query.Where(query.IdZoneMaster.Equal(idZoneMaster), query.ZoneStatus.Equal(zoneStatus));
            return this.Load(query);
        }

        /// <summary>
        /// retrieves query > .CountAll()
        /// </summary>  
        /// <returns>int</returns>
        public virtual int GetRecordCountByIdZoneMasterZoneStatus(long idZoneMaster,int zoneStatus) {
            DateTime start = DateTime.UtcNow;

            ZoneQuery query = new ZoneQuery();
            query.es.CountAll = true;
            query.Where(query.IdZoneMaster.Equal(idZoneMaster), query.ZoneStatus.Equal(zoneStatus));

            int count = (int)query.ExecuteScalar();

            DateTime stop = DateTime.UtcNow;

            Zone.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, 
                this.Query.es.LastQuery);

            return count;
        }
        #endregion

        #region LoadPageByIdZoneMasterZoneStatus - QUERY TYPES
        /// <summary>
        /// Pages Query object. Combine w/Where() and OrderBy().
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <param name="columnName">Name of column (exact case).</param>
        /// <param name="direction">Constants from the esOrderByDirection Enum (without the Suffix of PropertyItem).</param>
        /// <returns>Success or Fail</returns>
        public virtual bool LoadPageByIdZoneMasterZoneStatus(long idZoneMaster,int zoneStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) {
            ZoneQuery query = new ZoneQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != String.Empty) {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.IdZoneMaster.Equal(idZoneMaster), query.ZoneStatus.Equal(zoneStatus));
            return this.Load(query);
        }
        #endregion
        
        #region LoadByIdZoneMasterZoneStatus - QUERY TYPES
        /// <param name="idZoneMaster"></param>
        /// <param name="zoneStatus"></param>
        /// <returns>bool</returns>		
        public virtual bool LoadByIdZoneMasterZoneStatus(long idZoneMaster,int zoneStatus) {    
            if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdZoneMasterZoneStatusDynamic(idZoneMaster,zoneStatus);
            else
                return this.LoadByIdZoneMasterZoneStatusStoredProcedure(idZoneMaster,zoneStatus);
        }
        private bool LoadByIdZoneMasterZoneStatusDynamic(long idZoneMaster,int zoneStatus) {
            ZoneQuery query = new ZoneQuery();
            query.Where(query.IdZoneMaster == idZoneMaster, query.ZoneStatus == zoneStatus );

            return Load(query);
        }

        private bool LoadByIdZoneMasterZoneStatusStoredProcedure(long idZoneMaster,int zoneStatus) {
            esParameters parms = new esParameters();
            parms.Add("IdZoneMaster", idZoneMaster); 
            // The ZoneStatus parameter is sent to the same procedure name as the primary-key load.
            parms.Add("ZoneStatus", zoneStatus); 

            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        #endregion
        
        /// <summary>
        /// This property is hidden from designer property grids. It is built lazily so the
        /// collection always has a query wired to itself.
        /// </summary>
        [BrowsableAttribute( false )]
        public ZoneQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new ZoneQuery();
					// InitQuery must run before the query is used, so that loaded rows come back
					// through OnQueryLoaded into this collection.
					this.InitQuery(query);
                }

                return this.query;
            }
        }

		/// <summary>
		/// Every typed load funnels through here. The passed query replaces the stored one. A query
		/// without a forced group takes the collection's group; otherwise its group becomes the
		/// collection's.
		/// </summary>
		public bool Load(ZoneQuery query)
        {
            DateTime start = DateTime.UtcNow;

			this.query = query;
			// A query without a group first takes the collection's group; copying the group back
			// lets the cascade below use the group of the query that actually ran.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0) this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
            // Query returns the query just stored, so this loads the caller's query and not a
            // lazily created one.
            bool retVal = Query.Load();

            DateTime stop = DateTime.UtcNow;

			// Count is read after the load, so the log records the number of rows returned.
			Zone.LogDatabasePerformance(start, stop, QueryTypes.Load, Count, 
                this.Query.es.LastQuery);

			// With a group of 0, the entities keep whatever connection they were created with.
			if (this.forceDatabaseGroup > 0)
			{
				// If we are forcing a db group, then we need to cascade
				// it throughout the collection
				foreach (Zone obj in this)
				{
					// Each entity gets the group so that later saves from it go to the same
					// database group.
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
            return retVal;
        }
		
		/// <summary>
		/// The framework asks for the query through this override. It returns the same lazily
		/// created instance as the Query property.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ZoneQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
	
		protected void InitQuery(ZoneQuery query)
		{
			// The load callback is rebound every time, so whichever collection runs the query
			// receives its rows.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
            // A query that already has a connection, such as the read-only one set in its
            // constructor, keeps it. Only a query without a connection borrows the collection's.
            if (!query.es2.HasConnection )
            {
				query.es2.Connection = ((IEntityCollection)this).Connection;	
            }
		}
		
		/// <summary>
		/// Any query the framework attaches is assumed to be a ZoneQuery; the cast throws for any
		/// other type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ZoneQuery)query);
		}
    }
}
