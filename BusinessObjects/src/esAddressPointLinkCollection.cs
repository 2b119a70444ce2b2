/*
 * Loads AddressPointLink rows into a collection by page, by fixed column filters, or as a row
 * count. Each LoadPageBy and dynamic LoadBy method builds a fresh AddressPointLinkQuery, which
 * starts on its constructor's read-only connection, and passes it to Load. Load makes that query
 * the collection's current query, settles the database group between collection and query, wires
 * the query through InitQuery, runs it, logs timing and stamps the group onto every loaded entity.
 * The GetRecordCount methods run a CountAll scalar query instead of loading rows. The
 * forceDatabaseGroup field is the shared state, so ForceDataBaseGroup must be called before a load
 * for that load to use the group.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the AddressPointLink collection; the paging, filtered loading and counting
	/// here are inherited by whatever class derives from it.
	/// </summary>
	[Serializable]
	abstract public class esAddressPointLinkCollection : esEntityCollection<AddressPointLink>
	{
        /// <summary>
        /// Database group for this collection; 0 means no group is forced. ForceDataBaseGroup sets
        /// it, Load can take it over from a query, and GetRecordCount passes it on.
        /// </summary>
        internal Int32 forceDatabaseGroup;
        /// <summary>
        /// Query most recently passed to Load, or the one created lazily by Query or
        /// GetDynamicQuery.
        /// </summary>
        private AddressPointLinkQuery query;
        public esAddressPointLinkCollection()
        {
            // The group field still holds its default 0 here, so the SQL1 connection is chosen for
            // group 0.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AddressPointLink", "Constructor");
        }


        /// <summary>
        /// Sets the group and picks the SQL1 connection again for this collection only; queries
        /// built inside the LoadPageBy and LoadBy methods keep their read-only connection unless
        /// this group is above 0, in which case Load gives them the group and its SQL1 connection.
        /// </summary>
        public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AddressPointLink", "ForceDataBaseGroup");
        }


		/// <summary>
		/// Same metadata source that the query class returns, so collection and query describe the
		/// same columns.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return AddressPointLinkMetadata.Meta(); }
		}

        protected override string GetCollectionName()
		{
			return "AddressPointLinkCollection";
		}

        #region LoadPageBy methods
        /// <summary>
        /// Loads one page of all rows. orderByItem must not be null, because its Length is read;
        /// with zero items no ORDER BY is added.
        /// </summary>
        public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            var qry = new AddressPointLinkQuery();
            qry.es.PageSize = pageSize;
            qry.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
            {
                qry.OrderBy(orderByItem);
            }
            return this.Load(qry);
        }

        /// <summary>
        /// Same paging, ordered by a single column given by name; an empty name leaves the query
        /// without ordering.
        /// </summary>
        public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
        {
            var qry = new AddressPointLinkQuery();
            qry.es.PageSize = pageSize;
            qry.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                qry.OrderBy(columnName, direction);
            }
            return this.Load(qry);
        }

        /// <summary>
        /// Counts every row without loading any.
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime timer1 = DateTime.UtcNow;
            var qry = new AddressPointLinkQuery();
            // This call sets the query's connection to SQL1 even when the group is 0, so this
            // count does not use the read-only connection the query constructor picked.
            qry.ForceDataBaseGroup(this.forceDatabaseGroup);
            qry.es.CountAll = true;
            // The unboxing cast needs the scalar to be a boxed Int32; a null or Int64 result
            // throws.
            int count = (int)qry.ExecuteScalar();
            DateTime timer2 = DateTime.UtcNow;
            // The logged text is read from this.Query, which is the query last given to Load or a
            // new one the getter creates, not from qry.
            AddressPointLink.LogDatabasePerformance(timer1, timer2, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

        /// <summary>
        /// Loads one page of rows whose IdAddressPoint, AddressPointLinkStatus, IdClient and
        /// AddressPointLinkType each equal the given values.
        /// </summary>
        public virtual bool LoadPageByIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkType(Int64 idAddressPoint, Int32 addressPointLinkStatus, Int64 idClient, Int32 addressPointLinkType, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            var qry = new AddressPointLinkQuery();
            qry.es.PageSize = pageSize;
            qry.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
            {
                qry.OrderBy(orderByItem);
            }
            qry.Where(qry.IdAddressPoint.Equal(idAddressPoint), qry.AddressPointLinkStatus.Equal(addressPointLinkStatus), qry.IdClient.Equal(idClient), qry.AddressPointLinkType.Equal(addressPointLinkType));
            return this.Load(qry);
        }

        /// <summary>
        /// Counts with the same four-column filter. The collection's group is not passed on, so the
        /// count runs on the read-only connection set in the query constructor.
        /// </summary>
        public virtual int GetRecordCountByIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkType(Int64 idAddressPoint, Int32 addressPointLinkStatus, Int64 idClient, Int32 addressPointLinkType)
        {
            DateTime timer1 = DateTime.UtcNow;
            var qry = new AddressPointLinkQuery();
            qry.es.CountAll = true;
            qry.Where(qry.IdAddressPoint.Equal(idAddressPoint), qry.AddressPointLinkStatus.Equal(addressPointLinkStatus), qry.IdClient.Equal(idClient), qry.AddressPointLinkType.Equal(addressPointLinkType));
            int count = (int)qry.ExecuteScalar();
            DateTime timer2 = DateTime.UtcNow;
            AddressPointLink.LogDatabasePerformance(timer1, timer2, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

        /// <summary>
        /// Four-column filtered page, ordered by one named column; an empty name skips ordering.
        /// </summary>
        public virtual bool LoadPageByIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkType(Int64 idAddressPoint, Int32 addressPointLinkStatus, Int64 idClient, Int32 addressPointLinkType, Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
        {
            var qry = new AddressPointLinkQuery();
            qry.es.PageSize = pageSize;
            qry.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                qry.OrderBy(columnName, direction);
            }
            qry.Where(qry.IdAddressPoint.Equal(idAddressPoint), qry.AddressPointLinkStatus.Equal(addressPointLinkStatus), qry.IdClient.Equal(idClient), qry.AddressPointLinkType.Equal(addressPointLinkType));
            return this.Load(qry);
        }

        /// <summary>
        /// Loads a collection of AddressPointLink object  
        /// </summary>
        public virtual bool LoadByIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkType(Int64 idAddressPoint, Int32 addressPointLinkStatus, Int64 idClient, Int32 addressPointLinkType)
        {
            // Either access type ends in the same dynamic WHERE query, as no stored procedure
            // loads by these four values.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkTypeDynamic(idAddressPoint, addressPointLinkStatus, idClient, addressPointLinkType);
            else
                return this.LoadByIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkTypeStoredProcedure(idAddressPoint, addressPointLinkStatus, idClient, addressPointLinkType);
        }
        
        /// <summary>
        /// The == operators build the same equality conditions as Equal. No page size is set, so
        /// every matching row is loaded.
        /// </summary>
        private bool LoadByIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkTypeDynamic(Int64 idAddressPoint, Int32 addressPointLinkStatus, Int64 idClient, Int32 addressPointLinkType)
        {
            var qry = new AddressPointLinkQuery();
            qry.Where(qry.IdAddressPoint == idAddressPoint, qry.AddressPointLinkStatus == addressPointLinkStatus, qry.IdClient == idClient, qry.AddressPointLinkType == addressPointLinkType);
            return this.Load(qry);
        }

        /// <summary>
        /// These four values are not the key, so the rows are loaded through the dynamic query.
        /// </summary>
        private bool LoadByIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkTypeStoredProcedure(Int64 idAddressPoint, Int32 addressPointLinkStatus, Int64 idClient, Int32 addressPointLinkType)
        {
            return this.LoadByIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkTypeDynamic(idAddressPoint, addressPointLinkStatus, idClient, addressPointLinkType);
        }
        #endregion

        #region LoadPageByParent methods
        /// <summary>
        /// Same as the IdAddressPoint paging, but filters on ParentIdAddressPoint together with
        /// status, client and type.
        /// </summary>
        public virtual bool LoadPageByParentIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkType(Int64 parentIdAddressPoint, Int32 addressPointLinkStatus, Int64 idClient, Int32 addressPointLinkType, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            var qry = new AddressPointLinkQuery();
            qry.es.PageSize = pageSize;
            qry.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
            {
                qry.OrderBy(orderByItem);
            }
            qry.Where(qry.ParentIdAddressPoint.Equal(parentIdAddressPoint), qry.AddressPointLinkStatus.Equal(addressPointLinkStatus), qry.IdClient.Equal(idClient), qry.AddressPointLinkType.Equal(addressPointLinkType));
            return this.Load(qry);
        }

        /// <summary>
        /// Count with the parent filter; like the other filtered counts, it ignores the
        /// collection's group.
        /// </summary>
        public virtual int GetRecordCountByParentIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkType(Int64 parentIdAddressPoint, Int32 addressPointLinkStatus, Int64 idClient, Int32 addressPointLinkType)
        {
            DateTime timer1 = DateTime.UtcNow;
            var qry = new AddressPointLinkQuery();
            qry.es.CountAll = true;
            qry.Where(qry.ParentIdAddressPoint.Equal(parentIdAddressPoint), qry.AddressPointLinkStatus.Equal(addressPointLinkStatus), qry.IdClient.Equal(idClient), qry.AddressPointLinkType.Equal(addressPointLinkType));
            int count = (int)qry.ExecuteScalar();
            DateTime timer2 = DateTime.UtcNow;
            AddressPointLink.LogDatabasePerformance(timer1, timer2, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

        /// <summary>
        /// Parent-filtered page ordered by one named column; an empty name skips ordering.
        /// </summary>
        public virtual bool LoadPageByParentIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkType(Int64 parentIdAddressPoint, Int32 addressPointLinkStatus, Int64 idClient, Int32 addressPointLinkType, Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
        {
            var qry = new AddressPointLinkQuery();
            qry.es.PageSize = pageSize;
            qry.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                qry.OrderBy(columnName, direction);
            }
            qry.Where(qry.ParentIdAddressPoint.Equal(parentIdAddressPoint), qry.AddressPointLinkStatus.Equal(addressPointLinkStatus), qry.IdClient.Equal(idClient), qry.AddressPointLinkType.Equal(addressPointLinkType));
            return this.Load(qry);
        }

        /// <summary>
        /// Loads a collection of AddressPointLink object  
        /// </summary>
        public virtual bool LoadByParentIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkType(Int64 parentIdAddressPoint, Int32 addressPointLinkStatus, Int64 idClient, Int32 addressPointLinkType)
        {
            // Unlike the other two LoadBy dispatchers, the non-dynamic branch here really calls a
            // stored procedure.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByParentIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkTypeDynamic(parentIdAddressPoint, addressPointLinkStatus, idClient, addressPointLinkType);
            else
                return this.LoadByParentIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkTypeStoredProcedure(parentIdAddressPoint, addressPointLinkStatus, idClient, addressPointLinkType);
        }
        
        /// <summary>
        /// Loads every row matching the four values, through Load so group and logging apply.
        /// </summary>
        private bool LoadByParentIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkTypeDynamic(Int64 parentIdAddressPoint, Int32 addressPointLinkStatus, Int64 idClient, Int32 addressPointLinkType)
        {
            var qry = new AddressPointLinkQuery();
            qry.Where(qry.ParentIdAddressPoint == parentIdAddressPoint, qry.AddressPointLinkStatus == addressPointLinkStatus, qry.IdClient == idClient, qry.AddressPointLinkType == addressPointLinkType);
            return this.Load(qry);
        }

        /// <summary>
        /// Passes the four values as named parameters to the procedure named by
        /// es.spLoadByPrimaryKey.
        /// </summary>
        private bool LoadByParentIdAddressPointAddressPointLinkStatusIdClientAddressPointLinkTypeStoredProcedure(Int64 parentIdAddressPoint, Int32 addressPointLinkStatus, Int64 idClient, Int32 addressPointLinkType)
        {
            esParameters parms = new esParameters();
            parms.Add("ParentIdAddressPoint", parentIdAddressPoint);
            parms.Add("AddressPointLinkStatus", addressPointLinkStatus);
            parms.Add("IdClient", idClient);
            parms.Add("AddressPointLinkType", addressPointLinkType);
            // This overload of Load is not the one defined in this class, so no timing is logged
            // here and the collection's group is not stamped onto the loaded entities.
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        #endregion

        #region LoadPageByIdClientAddressPointLinkStatus methods
        /// <summary>
        /// Loads one page of rows whose IdClient and AddressPointLinkStatus equal the given values.
        /// </summary>
        public virtual bool LoadPageByIdClientAddressPointLinkStatus(Int64 idClient, Int32 addressPointLinkStatus, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            var qry = new AddressPointLinkQuery();
            qry.es.PageSize = pageSize;
            qry.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
            {
                qry.OrderBy(orderByItem);
            }
            qry.Where(qry.IdClient.Equal(idClient), qry.AddressPointLinkStatus.Equal(addressPointLinkStatus));
            return this.Load(qry);
        }

        /// <summary>
        /// Counts rows for one client and status on the query's own read-only connection.
        /// </summary>
        public virtual int GetRecordCountByIdClientAddressPointLinkStatus(Int64 idClient, Int32 addressPointLinkStatus)
        {
            DateTime timer1 = DateTime.UtcNow;
            var qry = new AddressPointLinkQuery();
            qry.es.CountAll = true;
            qry.Where(qry.IdClient.Equal(idClient), qry.AddressPointLinkStatus.Equal(addressPointLinkStatus));
            int count = (int)qry.ExecuteScalar();
            DateTime timer2 = DateTime.UtcNow;
            AddressPointLink.LogDatabasePerformance(timer1, timer2, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

        /// <summary>
        /// Client-and-status page ordered by one named column; an empty name skips ordering.
        /// </summary>
        public virtual bool LoadPageByIdClientAddressPointLinkStatus(Int64 idClient, Int32 addressPointLinkStatus, Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
        {
            var qry = new AddressPointLinkQuery();
            qry.es.PageSize = pageSize;
            qry.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                qry.OrderBy(columnName, direction);
            }
            qry.Where(qry.IdClient.Equal(idClient), qry.AddressPointLinkStatus.Equal(addressPointLinkStatus));
            return this.Load(qry);
        }

        /// <summary>
        /// Loads a collection of AddressPointLink object  
        /// </summary>
        public virtual bool LoadByIdClientAddressPointLinkStatus(Int64 idClient, Int32 addressPointLinkStatus)
        {
            // Both branches end in the dynamic query, because the StoredProcedure variant forwards
            // to it.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientAddressPointLinkStatusDynamic(idClient, addressPointLinkStatus);
            else
                return this.LoadByIdClientAddressPointLinkStatusStoredProcedure(idClient, addressPointLinkStatus);
        }
        
        /// <summary>
        /// Loads every row for the client and status, with no paging.
        /// </summary>
        private bool LoadByIdClientAddressPointLinkStatusDynamic(Int64 idClient, Int32 addressPointLinkStatus)
        {
            var qry = new AddressPointLinkQuery();
            qry.Where(qry.IdClient == idClient, qry.AddressPointLinkStatus == addressPointLinkStatus);
            return this.Load(qry);
        }

        /// <summary>
        /// These two values are not the key, so the rows are loaded through the dynamic query.
        /// </summary>
        private bool LoadByIdClientAddressPointLinkStatusStoredProcedure(Int64 idClient, Int32 addressPointLinkStatus)
        {
            return this.LoadByIdClientAddressPointLinkStatusDynamic(idClient, addressPointLinkStatus);
        }
        #endregion

		
		/// <summary>
		/// 	Used internally by the entity's hierarchical properties.
		/// </summary>
		[BrowsableAttribute( false )]
		public AddressPointLinkQuery Query
		{
			// Creates and wires a query on first read, so callers can chain filters onto Query
			// before calling Load.
			get
			{
				if (this.query == null)
				{
					this.query = new AddressPointLinkQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
        /// <summary>
		/// 	Used internally for retrieving AutoGenerated AddressPointLinkCollection by perhaps chaining query filters and then calling Load() or LoadAll() 
		/// </summary>
		public bool Load(AddressPointLinkQuery query)
		{ 
            // The timer covers group handling and the load itself.
            DateTime timer1 = DateTime.UtcNow;
			// Storing the argument first makes the Query getter below return it, so the query that
			// runs and the LastQuery that is logged both belong to this argument.
			this.query = query;
            // A query without a group first takes the collection's group, so it reads from that
            // group's database.
            if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
                this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            // The collection then takes the query's group. Example: collection 2 and query 0 give
            // the query 2 and both stay 2; collection 0 and query 3 make the collection 3;
            // collection 2 and query 5 make the collection 5.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup; 
			// Wiring happens after the group change, so a connection the query already holds is
			// kept.
			this.InitQuery(query);
            // The query fills this collection through the OnLoadDelegate that InitQuery set.
            bool result = this.Query.Load();
            DateTime timer2 = DateTime.UtcNow;
            // this.Count is read after the load, so it logs how many entities were loaded.
            AddressPointLink.LogDatabasePerformance(timer1, timer2, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
            // A group of 0 leaves the entities as they are; a positive group is copied to each
            // entity so they use the same group as the collection.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (AddressPointLink entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
            return result;
		}
		
		#region Query Hookup
		/// <summary>
		/// Same lazy creation as the Query property, so the framework always receives a wired
		/// query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new AddressPointLinkQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}

		/// <summary>
		/// Routes the query's loaded data back into this collection through OnQueryLoaded. A query
		/// that already has a connection keeps it; otherwise it shares the collection's connection.
		/// </summary>
		protected void InitQuery(AddressPointLinkQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
			    query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

        /// <summary>
        /// The cast throws InvalidCastException if the framework passes a query that is not an
        /// AddressPointLinkQuery.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((AddressPointLinkQuery)query);
        }
        #endregion	
	}
}
