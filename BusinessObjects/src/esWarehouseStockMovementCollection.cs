/*
 * Base collection that loads WarehouseStockMovement rows through a WarehouseStockMovementQuery,
 * with paged, filtered and counting helpers. Each load builds a query and passes it to Load. Load
 * stores it as the current query, gives it this collection's load callback and connection, runs
 * it, logs the elapsed time and row count, and pushes any forced database group onto the loaded
 * entities. The forceDatabaseGroup value selects the connection name from SessionData and travels
 * from query to collection to entity. Metadata comes from the shared
 * WarehouseStockMovementMetadata instance.
 */
using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseStockMovementCollection : esEntityCollection<WarehouseStockMovement>
	{
		#region Convenience Methods
		
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 and the SQL1
		/// connection name for group 0 is chosen.
		/// </summary>
		public esWarehouseStockMovementCollection()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseStockMovement", "Constructor");
        }
		
        /// <summary>
        /// Load overwrites this with the query's own value; a value above 0 is then copied onto
        /// each loaded entity.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// Updates the stored group and the collection's connection name together.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseStockMovement", "ForceDataBaseGroup");
        }

		protected override IMetadata Meta
		{
			get
			{
				return WarehouseStockMovementMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "WarehouseStockMovementCollection";
		}

		/// <summary>
		/// Page size and page number go on a new query; an empty orderByItem array adds no
		/// ordering.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber,  params esOrderByItem[] orderByItem )
		{
			WarehouseStockMovementQuery query = new WarehouseStockMovementQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
	        {
				query.OrderBy(orderByItem);
	        }
			return this.Load(query);
		}

		/// <summary>
		/// An empty columnName skips OrderBy, so no sort order is requested.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WarehouseStockMovementQuery query = new WarehouseStockMovementQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if( columnName != string.Empty )
			    query.OrderBy(columnName, direction);
			return this.Load(query);
		}

		/// <summary>
		/// Always passes the collection's group to the count query, including 0, which moves that
		/// query from its read-only constructor connection to SQL1. The scalar result is cast to
		/// int.
		/// </summary>
		public virtual int GetRecordCount()
        {
            
            DateTime start = DateTime.UtcNow;
		
            WarehouseStockMovementQuery query = new WarehouseStockMovementQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup); 
            
            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();
            
            DateTime end = DateTime.UtcNow;
            WarehouseStockMovement.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery );
            
            return count;
        }
		
		/// <summary>
		/// Same paging and ordering as LoadPageBy, plus four equality conditions that must all
		/// hold.
		/// </summary>
		public virtual bool LoadPageByIdClientIdStockServiceItemWarehouseStockMovementTypeWarehouseStockMovementStatus(long idClient, long idStockServiceItem, int warehouseStockMovementType, int warehouseStockMovementStatus,  int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			WarehouseStockMovementQuery query = new WarehouseStockMovementQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
	        {
				query.OrderBy(orderByItem);
	        }
			query.Where(query.IdClient.Equal(idClient), query.IdStockServiceItem.Equal(idStockServiceItem), query.WarehouseStockMovementType.Equal(warehouseStockMovementType), query.WarehouseStockMovementStatus.Equal(warehouseStockMovementStatus));
			return this.Load(query);
		}
		
		/// <summary>
		/// Like GetRecordCount, this count query applies this collection's forced database group.
		/// </summary>
		public virtual int GetRecordCountByIdClientIdStockServiceItemWarehouseStockMovementTypeWarehouseStockMovementStatus(long idClient, long idStockServiceItem, int warehouseStockMovementType, int warehouseStockMovementStatus)
		{
			DateTime start = DateTime.UtcNow;
			
			WarehouseStockMovementQuery query = new WarehouseStockMovementQuery();
			
			// When the group is 0 this call is skipped, so the query stays on the read-only
			// connection chosen by its constructor; GetRecordCount switches it in every case.
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), query.IdStockServiceItem.Equal(idStockServiceItem), query.WarehouseStockMovementType.Equal(warehouseStockMovementType), query.WarehouseStockMovementStatus.Equal(warehouseStockMovementStatus));
			int count = (int)query.ExecuteScalar();

            DateTime end = DateTime.UtcNow;
            WarehouseStockMovement.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            
			return count;
		}
		
		public virtual bool LoadPageByIdClientIdStockServiceItemWarehouseStockMovementTypeWarehouseStockMovementStatus(long idClient, long idStockServiceItem, int warehouseStockMovementType, int warehouseStockMovementStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WarehouseStockMovementQuery query = new WarehouseStockMovementQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if( columnName != string.Empty )
			    query.OrderBy(columnName, direction);
			query.Where(query.IdClient.Equal(idClient), query.IdStockServiceItem.Equal(idStockServiceItem), query.WarehouseStockMovementType.Equal(warehouseStockMovementType), query.WarehouseStockMovementStatus.Equal(warehouseStockMovementStatus));
			return this.Load(query);
		}

		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByIdClientIdStockServiceItemWarehouseStockMovementTypeWarehouseStockMovementStatus(long idClient, long idStockServiceItem, int warehouseStockMovementType, int warehouseStockMovementStatus)
		{
			// Chooses dynamic SQL or the stored-procedure path from the connection's access type;
			// both return the result of Load.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
				return this.LoadByIdClientIdStockServiceItemWarehouseStockMovementTypeWarehouseStockMovementStatusDynamic(idClient, idStockServiceItem, warehouseStockMovementType, warehouseStockMovementStatus);
			else
				return this.LoadByIdClientIdStockServiceItemWarehouseStockMovementTypeWarehouseStockMovementStatusStoredProcedure(idClient, idStockServiceItem, warehouseStockMovementType, warehouseStockMovementStatus);
		}

		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByIdClientIdStockServiceItemWarehouseStockMovementTypeWarehouseStockMovementStatusDynamic(long idClient, long idStockServiceItem, int warehouseStockMovementType, int warehouseStockMovementStatus)
		{
			WarehouseStockMovementQuery query = new WarehouseStockMovementQuery();
			query.Where(query.IdClient == idClient, query.IdStockServiceItem == idStockServiceItem, query.WarehouseStockMovementType == warehouseStockMovementType, query.WarehouseStockMovementStatus == warehouseStockMovementStatus);
			return this.Load(query);
		}
		
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByIdClientIdStockServiceItemWarehouseStockMovementTypeWarehouseStockMovementStatusStoredProcedure(long idClient, long idStockServiceItem, int warehouseStockMovementType, int warehouseStockMovementStatus)
		{
			// Passes the four filter values by name to the procedure named in
			// es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);			parms.Add("IdStockServiceItem",idStockServiceItem);			parms.Add("WarehouseStockMovementType",warehouseStockMovementType);			parms.Add("WarehouseStockMovementStatus",warehouseStockMovementStatus);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Current query; every Load call replaces it, and Query and GetDynamicQuery create it
		/// lazily.
		/// </summary>
		private WarehouseStockMovementQuery query;

		[System.ComponentModel.Browsable(false)]
		public WarehouseStockMovementQuery Query
		{
			get
			{
				// The first access creates and wires a query, so the getter never returns null.
				if(this.query == null)
				{
					this.query = new WarehouseStockMovementQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

        public bool Load(WarehouseStockMovementQuery query)
        {
            DateTime start = DateTime.UtcNow;

            // Replaces the current query, so the Query property afterwards refers to the query
            // just run.
            this.query = query;
            // Copies the query's group; a group set only on the collection is replaced here, and
            // becomes 0 if the query has none.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(this.query);
            bool value = this.Query.Load();

            DateTime end = DateTime.UtcNow;
            WarehouseStockMovement.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Only a positive group is pushed to each loaded entity; 0 leaves the entities
            // untouched.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (WarehouseStockMovement obj in this)
                {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return value;
        }
		
		/// <summary>
		/// Same lazy creation as Query, for framework code that works with esDynamicQuery.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
					this.query = new WarehouseStockMovementQuery();
					InitQuery(query);
			}
			
			return this.query;
		}
		
		#endregion
		
		#region Named Query Hookup - Private Methods

		/// <summary>
		/// OnQueryLoaded receives the loaded rows. The collection's connection is given to the
		/// query only when the query reports no connection of its own.
		/// </summary>
		protected void InitQuery(WarehouseStockMovementQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)            
                query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		#endregion
		
		/// <summary>
		/// The cast throws InvalidCastException for any other query type.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((WarehouseStockMovementQuery)query);
		}
	}
}
