/*
 * Provides a serializable base collection of ConsignmentStatusChange entities that chooses a
 * connection name when built, loads rows through paged, filtered or stored-procedure queries, and
 * counts matching rows in the live database. Each query-based load ends in
 * Load(ConsignmentStatusChangeQuery), which makes the query the collection's current one, copies
 * its forced database group, attaches it through InitQuery, runs it, logs the elapsed time and
 * hands any forced group to every loaded entity. The forceDatabaseGroup field is shared state that
 * both ForceDataBaseGroup and Load write, so the last writer wins. The lazily created query field
 * backs both the Query property and GetDynamicQuery until a later Load replaces it.
 */
using System;
using System.Data;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so only a derived collection can be created, and that collection inherits the
	/// connection-name choice made in the constructor below.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentStatusChangeCollection : esEntityCollection<ConsignmentStatusChange>
	{	
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// SQL1 connection name is always computed for group 0.
		/// </summary>
		public esConsignmentStatusChangeCollection()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentStatusChange", "Constructor");
		}
		#region Forced DataBase Group
		
		/// <summary>
		/// Zero means no forced group; Load pushes the group onto loaded entities only when this is
		/// greater than 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Stores the group and recomputes the connection name at once; because Load later
		/// overwrites the field from the query without renaming the connection, force the group on
		/// the query too if loads should keep it.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentStatusChange", "ForceDataBaseGroup");
		}
		
		#endregion
		
		/// <summary>
		/// Supplies the column metadata that the base collection uses to map rows onto
		/// ConsignmentStatusChange entities.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return BusinessObjects.ConsignmentStatusChangeMetadata.Meta(); }
		}

		/// <summary>
		/// Fixed name reported to the base collection.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "ConsignmentStatusChangeCollection";
		}	

		#region LoadAll Methods

        /// <summary>
        /// Loads a page of the collection from the data store.
        /// </summary>
        /// <param name="pageSize">Number of records to return in page.</param>
        /// <param name="pageNumber">Page of records to return.</param>
        /// <param name="orderByItem">One or more OrderByItem instances to order the loaded collection by.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A fresh query is built each time, so no filter, ordering or paging left on the
			// cached Query carries into this page.
			ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Ordering is added only when at least one item is passed; with none, the order of the
			// page is left to the database.
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			// Load replaces the cached query, so after this call the Query property returns this
			// paged query.
			return this.Load(query);
		}
		
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            // An empty column name skips ordering entirely; any other value is passed straight to
            // OrderBy with the given direction.
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            return this.Load(query);
        }

        /// <summary>
        /// Counts all the records in the live database. Not the database in memory
        /// </summary>
		public virtual int GetRecordCount()
		{
            // Start and end times bracket the count so its duration can be logged.
            DateTime dtStart = DateTime.UtcNow;

			ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            // Copies the collection's forced group onto the count query so the count uses the same
            // group's connection; the filtered counts below do not do this.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll turns the query into a row count, so ExecuteScalar returns a single number
			// that is cast to int.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;
            
            // The statement text logged comes from the collection's Query property rather than
            // from the local count query.
            ConsignmentStatusChange.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		 
		#endregion
		
		#region LoadByPrimaryKey Optimized Methods
		
		#region LoadByConsignmentStatusChangeStatus

        /// <summary>
        /// Loads a page of ConsignmentStatusChange objects from the database.
        /// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByConsignmentStatusChangeStatus(int consignmentStatusChangeStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Same paging and ordering steps as LoadPageBy, with one equality filter on
			// ConsignmentStatusChangeStatus added.
			ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
            query.Where(query.ConsignmentStatusChangeStatus.Equal(consignmentStatusChangeStatus));

			return this.Load(query);
		}

		/// <summary>
		/// Counts rows whose ConsignmentStatusChangeStatus equals the argument; the collection's
		/// loaded rows are not consulted.
		/// </summary>
		public virtual int GetRecordCountByConsignmentStatusChangeStatus(int consignmentStatusChangeStatus)
		{
            DateTime dtStart = DateTime.UtcNow;

            ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            query.es.CountAll = true;
            query.Where(query.ConsignmentStatusChangeStatus.Equal(consignmentStatusChangeStatus));
            int count = (int)query.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;
            
            ConsignmentStatusChange.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
		}
		
        public virtual bool LoadPageByConsignmentStatusChangeStatus(int consignmentStatusChangeStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.ConsignmentStatusChangeStatus.Equal(consignmentStatusChangeStatus));

            return this.Load(query);
        }

		/// <summary>
		/// Loads a collection of ConsignmentStatusChange object from the database using a dynamic query or the 'By Primary Key' stored procedure.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByConsignmentStatusChangeStatus(int consignmentStatusChangeStatus)
		{
			// DynamicSQL builds a Where query; any other access type calls the stored procedure
			// named by es.spLoadByPrimaryKey with the value as a named parameter.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByConsignmentStatusChangeStatusDynamic(consignmentStatusChangeStatus);
			}
			else
			{
				return LoadByConsignmentStatusChangeStatusStoredProcedure(consignmentStatusChangeStatus);
			}
		}
		
		private bool LoadByConsignmentStatusChangeStatusDynamic(int consignmentStatusChangeStatus)
		{
			ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            // The == overload on the query item builds the same equality condition that Equal
            // builds in the paged methods.
            query.Where(query.ConsignmentStatusChangeStatus == consignmentStatusChangeStatus);
			return this.Load(query);
		}
		
		private bool LoadByConsignmentStatusChangeStatusStoredProcedure(int consignmentStatusChangeStatus)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter name for the value to
			// bind.
			parms.Add("ConsignmentStatusChangeStatus", consignmentStatusChangeStatus);
			// This base Load overload does not go through Load(ConsignmentStatusChangeQuery), so
			// the stored-procedure path writes no performance log and does not push a forced group
			// onto entities.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region LoadByConsignmentStatusReplicateStatus

        /// <summary>
        /// Loads a page of ConsignmentStatusChange objects from the database.
        /// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByConsignmentStatusReplicateStatus(int consignmentStatusReplicateStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Pages rows by ConsignmentStatusReplicateStatus; for example pageSize 20 and
			// pageNumber 3 ask the query for the third block of 20 matching rows.
			ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
            query.Where(query.ConsignmentStatusReplicateStatus.Equal(consignmentStatusReplicateStatus));

			return this.Load(query);
		}

		/// <summary>
		/// Counts rows with the given ConsignmentStatusReplicateStatus; like the other filtered
		/// counts it keeps the query's own connection and never applies the collection's forced
		/// group.
		/// </summary>
		public virtual int GetRecordCountByConsignmentStatusReplicateStatus(int consignmentStatusReplicateStatus)
		{
            DateTime dtStart = DateTime.UtcNow;

            ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            query.es.CountAll = true;
            query.Where(query.ConsignmentStatusReplicateStatus.Equal(consignmentStatusReplicateStatus));
            int count = (int)query.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;
            
            ConsignmentStatusChange.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
		}
		
        public virtual bool LoadPageByConsignmentStatusReplicateStatus(int consignmentStatusReplicateStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.ConsignmentStatusReplicateStatus.Equal(consignmentStatusReplicateStatus));

            return this.Load(query);
        }

		/// <summary>
		/// Loads a collection of ConsignmentStatusChange object from the database using a dynamic query or the 'By Primary Key' stored procedure.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByConsignmentStatusReplicateStatus(int consignmentStatusReplicateStatus)
		{
			// Chooses between the dynamic query and the stored procedure by the collection's
			// current SqlAccessType.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByConsignmentStatusReplicateStatusDynamic(consignmentStatusReplicateStatus);
			}
			else
			{
				return LoadByConsignmentStatusReplicateStatusStoredProcedure(consignmentStatusReplicateStatus);
			}
		}
		
		private bool LoadByConsignmentStatusReplicateStatusDynamic(int consignmentStatusReplicateStatus)
		{
			ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            query.Where(query.ConsignmentStatusReplicateStatus == consignmentStatusReplicateStatus);
			return this.Load(query);
		}
		
		private bool LoadByConsignmentStatusReplicateStatusStoredProcedure(int consignmentStatusReplicateStatus)
		{
			esParameters parms = new esParameters();
			// Sends only ConsignmentStatusReplicateStatus, to the same procedure name the other
			// stored-procedure loaders use.
			parms.Add("ConsignmentStatusReplicateStatus", consignmentStatusReplicateStatus);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region LoadByIdConsignment

        /// <summary>
        /// Loads a page of ConsignmentStatusChange objects from the database.
        /// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByIdConsignment(long idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Pages all status changes of one consignment; the id is a long, matching the Int64
			// IdConsignment column.
			ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
            query.Where(query.IdConsignment.Equal(idConsignment));

			return this.Load(query);
		}

		/// <summary>
		/// Returns how many status changes the database holds for one consignment id.
		/// </summary>
		public virtual int GetRecordCountByIdConsignment(long idConsignment)
		{
            DateTime dtStart = DateTime.UtcNow;

            ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            query.es.CountAll = true;
            query.Where(query.IdConsignment.Equal(idConsignment));
            int count = (int)query.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;
            
            ConsignmentStatusChange.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
		}
		
        public virtual bool LoadPageByIdConsignment(long idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.IdConsignment.Equal(idConsignment));

            return this.Load(query);
        }

		/// <summary>
		/// Loads a collection of ConsignmentStatusChange object from the database using a dynamic query or the 'By Primary Key' stored procedure.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByIdConsignment(long idConsignment)
		{
			// Same dispatch as the other LoadBy methods, keyed on IdConsignment.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByIdConsignmentDynamic(idConsignment);
			}
			else
			{
				return LoadByIdConsignmentStoredProcedure(idConsignment);
			}
		}
		
		private bool LoadByIdConsignmentDynamic(long idConsignment)
		{
			ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            query.Where(query.IdConsignment == idConsignment);
			return this.Load(query);
		}
		
		private bool LoadByIdConsignmentStoredProcedure(long idConsignment)
		{
			esParameters parms = new esParameters();
			parms.Add("IdConsignment", idConsignment);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region LoadByIdConsignmentConsignmentStatusChangeDateConsignmentCurrentStatus

        /// <summary>
        /// Loads a page of ConsignmentStatusChange objects from the database.
        /// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByIdConsignmentConsignmentStatusChangeDateConsignmentCurrentStatus(long idConsignment, System.DateTime consignmentStatusChangeDate, int consignmentCurrentStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Pages rows matching a consignment id, a change date and a current status at once.
			ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
            // Several conditions passed to one Where call are joined with AND, and the date test
            // is exact, so a row stamped 14:05 does not match a date given as midnight of that
            // day.
            query.Where(query.IdConsignment.Equal(idConsignment),
			            query.ConsignmentStatusChangeDate.Equal(consignmentStatusChangeDate),
			            query.ConsignmentCurrentStatus.Equal(consignmentCurrentStatus));

			return this.Load(query);
		}

		/// <summary>
		/// Counts rows that satisfy all three equality conditions together.
		/// </summary>
		public virtual int GetRecordCountByIdConsignmentConsignmentStatusChangeDateConsignmentCurrentStatus(long idConsignment, System.DateTime consignmentStatusChangeDate, int consignmentCurrentStatus)
		{
            DateTime dtStart = DateTime.UtcNow;

            ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            query.es.CountAll = true;
            query.Where(query.IdConsignment.Equal(idConsignment),
			            query.ConsignmentStatusChangeDate.Equal(consignmentStatusChangeDate),
			            query.ConsignmentCurrentStatus.Equal(consignmentCurrentStatus));
            int count = (int)query.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;
            
            ConsignmentStatusChange.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
		}
		
        public virtual bool LoadPageByIdConsignmentConsignmentStatusChangeDateConsignmentCurrentStatus(long idConsignment, System.DateTime consignmentStatusChangeDate, int consignmentCurrentStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.IdConsignment.Equal(idConsignment),
			            query.ConsignmentStatusChangeDate.Equal(consignmentStatusChangeDate),
			            query.ConsignmentCurrentStatus.Equal(consignmentCurrentStatus));

            return this.Load(query);
        }

		/// <summary>
		/// Loads a collection of ConsignmentStatusChange object from the database using a dynamic query or the 'By Primary Key' stored procedure.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByIdConsignmentConsignmentStatusChangeDateConsignmentCurrentStatus(long idConsignment, System.DateTime consignmentStatusChangeDate, int consignmentCurrentStatus)
		{
			// Dispatches the three-value lookup by SqlAccessType like the single-value loaders.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByIdConsignmentConsignmentStatusChangeDateConsignmentCurrentStatusDynamic(idConsignment, consignmentStatusChangeDate, consignmentCurrentStatus);
			}
			else
			{
				return LoadByIdConsignmentConsignmentStatusChangeDateConsignmentCurrentStatusStoredProcedure(idConsignment, consignmentStatusChangeDate, consignmentCurrentStatus);
			}
		}
		
		private bool LoadByIdConsignmentConsignmentStatusChangeDateConsignmentCurrentStatusDynamic(long idConsignment, System.DateTime consignmentStatusChangeDate, int consignmentCurrentStatus)
		{
			ConsignmentStatusChangeQuery query = new ConsignmentStatusChangeQuery();
            // All three comparisons must hold for a row to load.
            query.Where(query.IdConsignment == idConsignment, query.ConsignmentStatusChangeDate == consignmentStatusChangeDate, query.ConsignmentCurrentStatus == consignmentCurrentStatus);
			return this.Load(query);
		}
		
		private bool LoadByIdConsignmentConsignmentStatusChangeDateConsignmentCurrentStatusStoredProcedure(long idConsignment, System.DateTime consignmentStatusChangeDate, int consignmentCurrentStatus)
		{
			esParameters parms = new esParameters();
			// Three named parameters are added, and each name must match the procedure's own
			// parameter name.
			parms.Add("IdConsignment", idConsignment);			parms.Add("ConsignmentStatusChangeDate", consignmentStatusChangeDate);			parms.Add("ConsignmentCurrentStatus", consignmentCurrentStatus);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#endregion
		
        #region Query Logic
		/// <summary>
		/// Wires a query to this collection: the load delegate makes query results fill this
		/// collection.
		/// </summary>
		protected void InitQuery(ConsignmentStatusChangeQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;			
			
			// A connection already attached to the query is kept; only a query without one gets
			// the collection's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		#endregion

        #region ICollectionWithQuery Members
        /// <summary>
        /// Cached current query, null until Query or GetDynamicQuery first creates it, and replaced
        /// by every Load call.
        /// </summary>
        private ConsignmentStatusChangeQuery query = null;

        /// <summary>
        /// The base collection asks for its query here; it shares the same lazily created field as
        /// the Query property.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new ConsignmentStatusChangeQuery();
                this.InitQuery(this.query);
            }

            return this.query;
        }

        [System.ComponentModel.Browsable(false)]	
        public ConsignmentStatusChangeQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new ConsignmentStatusChangeQuery();
                    this.InitQuery(this.query);
                }

                return this.query;
            }
        }

		/// <summary>
		/// Runs a query into this collection; the steps below must stay in this order because each
		/// one reads state the previous step set.
		/// </summary>
		public bool Load(ConsignmentStatusChangeQuery query)
		{
            DateTime dtStart = DateTime.UtcNow;

			// Storing the query first lets the Query property below, and the logged LastQuery,
			// refer to this query.
			this.query = query;

            // Overwrites any group forced on the collection: for example, with the collection
            // forced to 2 and a query left at 0, the field becomes 0 and no entity is forced.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;		
			this.InitQuery(this.query);
			// The field was just set, so Query returns the passed query rather than creating a new
			// one.
			bool ret = this.Query.Load();

            DateTime dtEnd = DateTime.UtcNow;
            
            // Logs the load with the row count now held in the collection.
            ConsignmentStatusChange.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Only a positive group is pushed onto entities; each loaded entity is given the same
            // group the query used.
            if(this.forceDatabaseGroup > 0)
            {
                foreach (ConsignmentStatusChange e in this)
                {
                    e.ForceDataBaseGroup(this.forceDatabaseGroup);
                }     
            }
		
			return ret;
		}

        /// <summary>
        /// The cast assumes the base always passes a ConsignmentStatusChangeQuery; any other query
        /// type throws InvalidCastException.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((ConsignmentStatusChangeQuery)query);
        }
        #endregion
		
		
	}
}
