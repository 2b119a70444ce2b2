/*
 * Loads ZoneAka rows into a collection through ZoneAkaQuery objects, with paging, ordering, a
 * filter on client, name and status, and record counts. Every load goes through
 * Load(ZoneAkaQuery). It makes the query the collection's current one, wires it up with InitQuery,
 * times the call and logs it via ZoneAka.LogDatabasePerformance. The database group kept in
 * forceDatabaseGroup selects the connection name through SessionData.GetSqlConnName. Each loaded
 * query overwrites that group, and when it is above zero it is passed on to every loaded entity.
 */
namespace BusinessObjects
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.ComponentModel;
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;

    [Serializable]
	abstract public class esZoneAkaCollection : esEntityCollection<ZoneAka>
	{
        #region Protected Members

		/// <summary>
		/// Database group passed to GetSqlConnName; it is 0 unless ForceDataBaseGroup or a loaded
		/// query sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
        /// <summary>
        /// Current query: created lazily by Query or GetDynamicQuery, or replaced by Load.
        /// </summary>
        private ZoneAkaQuery query;

		#endregion

        #region "Constructor"
        /// <summary>
        /// Field initializers have already run, so the connection name is resolved here with group
        /// 0.
        /// </summary>
        public esZoneAkaCollection()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneAka", "Constructor");
        }
        #endregion

        /// <summary>
        /// Stores the group and resolves the connection name again; a later Load replaces the group
        /// with the loaded query's value.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneAka", "ForceDataBaseGroup");
        }

        protected override IMetadata Meta
        {
            get
            {
                return BusinessObjects.ZoneAkaMetadata.Meta();
            }
        }
		
		override protected string GetCollectionName()
		{
			return "ZoneAkaCollection";
		}  

		/// <summary>
		/// Builds a fresh query for one page, and ordering is applied only when at least one item
		/// is given. The new query carries group 0, which Load then copies into this collection.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ZoneAkaQuery query = new ZoneAkaQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ZoneAkaQuery query = new ZoneAkaQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name means the page is loaded without ordering.
			if (columnName != string.Empty) query.OrderBy(columnName, direction);
			return this.Load(query);
		}

		/// <summary>
		/// Counts every row with a CountAll scalar query on this collection's database group, then
		/// logs the elapsed time together with the count.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime date = DateTime.UtcNow;
			ZoneAkaQuery query = new ZoneAkaQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime date2 = DateTime.UtcNow;
			BusinessObjects.ZoneAka.LogDatabasePerformance(
				date, 
				date2,
				DataAccess.QueryTypes.RecordCount, 
				count,
				((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return count;
		}

        /// <summary>
        /// Pages like LoadPageBy, but only returns rows whose IdClient, ZoneAkaName and
        /// ZoneAkaStatus all equal the arguments.
        /// </summary>
        public virtual bool LoadPageByIdClientZoneAkaNameZoneAkaStatus(long idClient, string zoneAkaName, int zoneAkaStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ZoneAkaQuery query = new ZoneAkaQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0) query.OrderBy(orderByItem);

            query.Where(query.IdClient.Equal(idClient), query.ZoneAkaName.Equal(zoneAkaName), query.ZoneAkaStatus.Equal(zoneAkaStatus));
            return this.Load(query);
        }

        /// <summary>
        /// Counts rows matching the same three equalities; unlike GetRecordCount, it forces no
        /// database group on the query.
        /// </summary>
        public virtual int GetRecordCountByIdClientZoneAkaNameZoneAkaStatus(long idClient, string zoneAkaName, int zoneAkaStatus)
        {
            DateTime date = DateTime.UtcNow;
            ZoneAkaQuery query = new ZoneAkaQuery();
            query.es.CountAll = true;

            query.Where(query.IdClient.Equal(idClient), query.ZoneAkaName.Equal(zoneAkaName), query.ZoneAkaStatus.Equal(zoneAkaStatus));
            int count = (int)query.ExecuteScalar();
            DateTime date2 = DateTime.UtcNow;
            BusinessObjects.ZoneAka.LogDatabasePerformance(
                date,
                date2,
                DataAccess.QueryTypes.RecordCount,
                count,
                ((esDynamicQuerySerializable)this.Query).es.LastQuery);
            return count;
        }

        public virtual bool LoadPageByIdClientZoneAkaNameZoneAkaStatus(long idClient, string zoneAkaName, int zoneAkaStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ZoneAkaQuery query = new ZoneAkaQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty) query.OrderBy(columnName, direction);

            query.Where(query.IdClient.Equal(idClient), query.ZoneAkaName.Equal(zoneAkaName), query.ZoneAkaStatus.Equal(zoneAkaStatus));
            return this.Load(query);
        }

        /// <summary>
        /// Chooses between a dynamic query and a stored procedure from the connection's
        /// SqlAccessType; only DynamicSQL takes the dynamic path.
        /// </summary>
        public virtual bool LoadByIdClientZoneAkaNameZoneAkaStatus(long idClient, string zoneAkaName, int zoneAkaStatus)
        {
            if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientZoneAkaNameZoneAkaStatusDynamic(idClient, zoneAkaName, zoneAkaStatus);
            else
                return this.LoadByIdClientZoneAkaNameZoneAkaStatusStoredProcedure(idClient, zoneAkaName, zoneAkaStatus);
        }

        private bool LoadByIdClientZoneAkaNameZoneAkaStatusDynamic(long idClient, string zoneAkaName, int zoneAkaStatus)
        {
            ZoneAkaQuery query = new ZoneAkaQuery();

            // The == operators on query items build equality conditions, giving the same filter as
            // the Equal calls above.
            query.Where(query.IdClient == idClient, query.ZoneAkaName == zoneAkaName, query.ZoneAkaStatus == zoneAkaStatus);
            return this.Load(query);
        }

        private bool LoadByIdClientZoneAkaNameZoneAkaStatusStoredProcedure(long idClient, string zoneAkaName, int zoneAkaStatus)
        {
            // Parameters are added by name, so these names must match the ones the stored
            // procedure declares.
            esParameters parms = new esParameters();
            parms.Add("IdClient", idClient);
            parms.Add("ZoneAkaName", zoneAkaName);
            parms.Add("ZoneAkaStatus", zoneAkaStatus);

            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		
		/// <summary>
		/// Hidden from designers; the query is created and wired up on first access, so callers can
		/// add conditions before loading.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ZoneAkaQuery Query
		{
			get
			{
                if (this.query == null)
                {
                    this.query = new ZoneAkaQuery();
                    this.InitQuery(this.query);
                }
                return this.query;
			}
		}

		/// <summary>
		/// Makes query the current one before loading, so afterwards Query and GetDynamicQuery
		/// return it and the logged LastQuery is its text; the timing covers only the load.
		/// </summary>
		public bool Load(ZoneAkaQuery query)
		{
			DateTime date = DateTime.UtcNow;
            this.query = query;
            // Copies the group from the query, replacing any value set earlier on the collection.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
            bool result= this.Query.Load();
			DateTime date2 = DateTime.UtcNow;
			BusinessObjects.ZoneAka.LogDatabasePerformance(
				date, 
				date2,
				DataAccess.QueryTypes.Load, 
				base.Count,
				((esDynamicQuerySerializable)this.Query).es.LastQuery);
            // Only a positive group is pushed down, so the loaded entities carry the group their
            // rows were read with.
            if (forceDatabaseGroup > 0)
            {
                foreach (BusinessObjects.ZoneAka entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup); 
                }
            }
            return result;
		}

        /// <summary>
        /// Supplies the framework with the current query, creating and wiring one if none exists
        /// yet.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
		    if (query == null)
		    {
			    query = new ZoneAkaQuery();
                this.InitQuery(query);
            }
		    return query;
        }

        /// <summary>
        /// Routes load results to OnQueryLoaded, and gives the query this collection's connection
        /// unless it already has one.
        /// </summary>
        protected void InitQuery(ZoneAkaQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;
			
			if (!query.es2.HasConnection ) 
				query.es2.Connection = ((IEntityCollection)this).Connection; 
		}

        /// <summary>
        /// Casts to ZoneAkaQuery, so any other query type causes an InvalidCastException.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((ZoneAkaQuery)query);
        }        
	}
}
