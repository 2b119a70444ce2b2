/*
 * Loads and counts ConsignmentComment rows through EntitySpaces queries, with paging, sorting and
 * equality filters on fixed sets of columns. Every loader below builds a new
 * ConsignmentCommentQuery, sets page size, page number, order and WHERE conditions, and passes it
 * to Load. Load stores that query as the collection's query, settles the database group between
 * query and collection, links the query to the collection, runs it, logs the timing and gives any
 * forced group to the loaded entities. The count methods run a CountAll scalar query instead and
 * log it. The forced database group is state shared by all of these, so set it with
 * ForceDataBaseGroup before loading so that the connection name and later loads use it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the ConsignmentComment collection, marked serializable. It supplies the
	/// metadata, the collection name and the query wiring that esEntityCollection calls through its
	/// protected overrides.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentCommentCollection : esEntityCollection<BusinessObjects.ConsignmentComment>
	{		
        #region Protected members
        /// <summary>
        /// Zero means no forced group. The value is passed to the connection name lookup and
        /// given by Load to a query without a group, then overwritten with the group of that query.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        /// <summary>
        /// Query the collection loads through. It is null until Query, GetDynamicQuery or Load sets
        /// it, and each call to Load replaces it.
        /// </summary>
        private ConsignmentCommentQuery query;
        #endregion

        #region Constructor

		public esConsignmentCommentCollection()
		{
            // Field initializers run before this body, so this lookup always receives group 0. A
            // group chosen later needs ForceDataBaseGroup to rename the connection.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ConsignmentComment", "Constructor");
        }

        /// <summary>
        /// Stores the group and recomputes the connection name from it. Later Load calls pass the
        /// group on to queries that have none and to the entities they load.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // The field is written first because the lookup reads this.forceDatabaseGroup.
            // Swapping the two lines would name the connection after the old group.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ConsignmentComment", "ForceDataBaseGroup");
        }

		#endregion

		#region IEntityCollection Members

		/// <summary>
		/// Metadata the base collection uses for column information, fetched from
		/// ConsignmentCommentMetadata on each read.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return BusinessObjects.ConsignmentCommentMetadata.Meta();
			}
		}

        /// <summary>
        /// Fixed name the base class uses for this collection.
        /// </summary>
        override protected String GetCollectionName()
        {
            return "ConsignmentCommentCollection";
        }

		#endregion

		#region LoadPageBy_ Overloads

        /// <summary>
        /// Loads one page of all rows with no filter. pageSize and pageNumber go to the query
        /// unchecked, so pageSize 20 with pageNumber 3 asks for the third block of 20 rows.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
	        qry.es.PageSize = pageSize;
	        qry.es.PageNumber = pageNumber;
            // A params array is empty rather than null when the caller passes no items, so this
            // check alone decides whether any ORDER BY is added.
            if (orderByItem.Length > 0)
	        {
                qry.OrderBy(orderByItem);
	        }
			return this.Load(qry);
        }

        /// <summary>
        /// Same paging as the overload above, but sorted by one column given by name and a
        /// direction.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.es.PageSize = pageSize;
	        qry.es.PageNumber = pageNumber;

	        // Ordering is added only when columnName differs from String.Empty. When no ordering
	        // is added, the direction argument is not used.
	        if (columnName != String.Empty)
	        {
                qry.OrderBy(columnName, direction);
	        }
			return this.Load(qry);
        }

        /// <summary>
        /// Counts every row of the table with a CountAll scalar query and times it for the
        /// performance log.
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime queryStart = DateTime.UtcNow;
            
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            // The count query is given the collection's forced group before it runs.
            qry.ForceDataBaseGroup(this.forceDatabaseGroup);
            qry.es.CountAll = true;
            // ExecuteScalar returns object. The cast unboxes it, so it needs a boxed Int32, and
            // any other numeric type throws InvalidCastException.
            int count = (int)qry.ExecuteScalar();
            
            DateTime queryStop = DateTime.UtcNow;
            // The logged query text is read through the Query property, not from qry. That getter
            // creates and wires a query if the collection does not hold one yet.
            ConsignmentComment.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Pages through the rows whose IdConsignment equals the given value, with optional order
        /// items.
        /// </summary>
        public virtual bool LoadPageByIdConsignment(Int64 idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
	        qry.es.PageSize = pageSize;
	        qry.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
	        {
                qry.OrderBy(orderByItem);
	        }
            qry.Where(qry.IdConsignment == idConsignment);
            return this.Load(qry);
        }

        /// <summary>
        /// Counts the rows with the given IdConsignment, using the same CountAll, cast and logging
        /// steps as GetRecordCount.
        /// </summary>
        public virtual int GetRecordCountByIdConsignment(Int64 idConsignment)
        {
            DateTime queryStart = DateTime.UtcNow;
            
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.es.CountAll = true;
            qry.Where(qry.IdConsignment == idConsignment);
            int count = (int)qry.ExecuteScalar();
            
            DateTime queryStop = DateTime.UtcNow;
            ConsignmentComment.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Paged load for one consignment, sorted by a single named column when columnName is not
        /// String.Empty.
        /// </summary>
        public virtual bool LoadPageByIdConsignment(Int64 idConsignment, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.es.PageSize = pageSize;
	        qry.es.PageNumber = pageNumber;

	        if (columnName != String.Empty)
	        {
                qry.OrderBy(columnName, direction);
	        }
            qry.Where(qry.IdConsignment == idConsignment);
            return this.Load(qry);
        }

        /// <summary>
        /// Dynamic SQL and stored-procedure connections alike run a dynamic WHERE query; no stored
        /// procedure loads by these columns.
        /// </summary>
        public virtual bool LoadByIdConsignment(Int64 idConsignment)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdConsignmentDynamic(idConsignment);
            else
                return this.LoadByIdConsignmentStoredProcedure(idConsignment);
        }

        /// <summary>
        /// Builds an unpaged query with one equality condition, so every matching row is loaded. It
        /// returns the success flag from Load.
        /// </summary>
        private bool LoadByIdConsignmentDynamic(Int64 idConsignment)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.Where(qry.IdConsignment == idConsignment);
            return this.Load(qry);
        }

        /// <summary>
        /// Runs the dynamic query with the same filter.
        /// </summary>
        private bool LoadByIdConsignmentStoredProcedure(Int64 idConsignment)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByIdConsignmentDynamic(idConsignment);
        }

        /// <summary>
        /// Pages the rows that match both a comment date and a tag.
        /// </summary>
        public virtual bool LoadPageByConsignmentCommentDateConsignmentCommentTag(DateTime consignmentCommentDate, String consignmentCommentTag, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
	        qry.es.PageSize = pageSize;
	        qry.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
	        {
                qry.OrderBy(orderByItem);
	        }
            // Where receives two conditions, which EntitySpaces joins with AND. A row is loaded
            // only when both its date equals the DateTime passed in and its tag is equal.
            qry.Where(qry.ConsignmentCommentDate == consignmentCommentDate, qry.ConsignmentCommentTag == consignmentCommentTag);
            return this.Load(qry);
        }

        /// <summary>
        /// Counts the rows matching both date and tag, timed and logged like the other counts.
        /// </summary>
        public virtual int GetRecordCountByConsignmentCommentDateConsignmentCommentTag(DateTime consignmentCommentDate, String consignmentCommentTag)
        {
            DateTime queryStart = DateTime.UtcNow;
            
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.es.CountAll = true;
            qry.Where(qry.ConsignmentCommentDate == consignmentCommentDate, qry.ConsignmentCommentTag == consignmentCommentTag);
            int count = (int)qry.ExecuteScalar();
            
            DateTime queryStop = DateTime.UtcNow;
            ConsignmentComment.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Paged date and tag load, sorted by a single named column when columnName is not
        /// String.Empty.
        /// </summary>
        public virtual bool LoadPageByConsignmentCommentDateConsignmentCommentTag(DateTime consignmentCommentDate, String consignmentCommentTag, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.es.PageSize = pageSize;
	        qry.es.PageNumber = pageNumber;

	        if (columnName != String.Empty)
	        {
                qry.OrderBy(columnName, direction);
	        }
            qry.Where(qry.ConsignmentCommentDate == consignmentCommentDate, qry.ConsignmentCommentTag == consignmentCommentTag);
            return this.Load(qry);
        }

        /// <summary>
        /// Picks the load path from the connection's access type. Both paths end in the same
        /// dynamic WHERE query on date and tag.
        /// </summary>
        public virtual bool LoadByConsignmentCommentDateConsignmentCommentTag(DateTime consignmentCommentDate, String consignmentCommentTag)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByConsignmentCommentDateConsignmentCommentTagDynamic(consignmentCommentDate, consignmentCommentTag);
            else
                return this.LoadByConsignmentCommentDateConsignmentCommentTagStoredProcedure(consignmentCommentDate, consignmentCommentTag);
        }

        /// <summary>
        /// Unpaged load of every row that has the given date and tag.
        /// </summary>
        private bool LoadByConsignmentCommentDateConsignmentCommentTagDynamic(DateTime consignmentCommentDate, String consignmentCommentTag)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.Where(qry.ConsignmentCommentDate == consignmentCommentDate, qry.ConsignmentCommentTag == consignmentCommentTag);
            return this.Load(qry);
        }

        /// <summary>
        /// Runs the dynamic query with both values.
        /// </summary>
        private bool LoadByConsignmentCommentDateConsignmentCommentTagStoredProcedure(DateTime consignmentCommentDate, String consignmentCommentTag)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentCommentDateConsignmentCommentTagDynamic(consignmentCommentDate, consignmentCommentTag);
        }

        /// <summary>
        /// Pages the rows that match consignment, user and tag at once. All three conditions must
        /// hold.
        /// </summary>
        public virtual bool LoadPageByIdConsignmentConsignmentCommentIdUserConsignmentCommentTag(Int64 idConsignment, Int64 consignmentCommentIdUser, String consignmentCommentTag, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
	        qry.es.PageSize = pageSize;
	        qry.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
	        {
                qry.OrderBy(orderByItem);
	        }
            qry.Where(qry.IdConsignment == idConsignment, qry.ConsignmentCommentIdUser == consignmentCommentIdUser, qry.ConsignmentCommentTag == consignmentCommentTag);
            return this.Load(qry);
        }

        /// <summary>
        /// Counts the rows matching all three values, timed and logged like the other counts.
        /// </summary>
        public virtual int GetRecordCountByIdConsignmentConsignmentCommentIdUserConsignmentCommentTag(Int64 idConsignment, Int64 consignmentCommentIdUser, String consignmentCommentTag)
        {
            DateTime queryStart = DateTime.UtcNow;
            
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.es.CountAll = true;
            qry.Where(qry.IdConsignment == idConsignment, qry.ConsignmentCommentIdUser == consignmentCommentIdUser, qry.ConsignmentCommentTag == consignmentCommentTag);
            int count = (int)qry.ExecuteScalar();
            
            DateTime queryStop = DateTime.UtcNow;
            ConsignmentComment.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Paged three-column load, sorted by one named column when columnName is not String.Empty.
        /// </summary>
        public virtual bool LoadPageByIdConsignmentConsignmentCommentIdUserConsignmentCommentTag(Int64 idConsignment, Int64 consignmentCommentIdUser, String consignmentCommentTag, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.es.PageSize = pageSize;
	        qry.es.PageNumber = pageNumber;

	        if (columnName != String.Empty)
	        {
                qry.OrderBy(columnName, direction);
	        }
            qry.Where(qry.IdConsignment == idConsignment, qry.ConsignmentCommentIdUser == consignmentCommentIdUser, qry.ConsignmentCommentTag == consignmentCommentTag);
            return this.Load(qry);
        }

        /// <summary>
        /// Chooses by access type, but either branch runs the dynamic three-condition query.
        /// </summary>
        public virtual bool LoadByIdConsignmentConsignmentCommentIdUserConsignmentCommentTag(Int64 idConsignment, Int64 consignmentCommentIdUser, String consignmentCommentTag)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdConsignmentConsignmentCommentIdUserConsignmentCommentTagDynamic(idConsignment, consignmentCommentIdUser, consignmentCommentTag);
            else
                return this.LoadByIdConsignmentConsignmentCommentIdUserConsignmentCommentTagStoredProcedure(idConsignment, consignmentCommentIdUser, consignmentCommentTag);
        }

        /// <summary>
        /// Unpaged load of every row matching consignment, user and tag.
        /// </summary>
        private bool LoadByIdConsignmentConsignmentCommentIdUserConsignmentCommentTagDynamic(Int64 idConsignment, Int64 consignmentCommentIdUser, String consignmentCommentTag)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.Where(qry.IdConsignment == idConsignment, qry.ConsignmentCommentIdUser == consignmentCommentIdUser, qry.ConsignmentCommentTag == consignmentCommentTag);
            return this.Load(qry);
        }

        private bool LoadByIdConsignmentConsignmentCommentIdUserConsignmentCommentTagStoredProcedure(Int64 idConsignment, Int64 consignmentCommentIdUser, String consignmentCommentTag)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByIdConsignmentConsignmentCommentIdUserConsignmentCommentTagDynamic(idConsignment, consignmentCommentIdUser, consignmentCommentTag);
        }

        /// <summary>
        /// Pages the rows whose status equals the given int.
        /// </summary>
        public virtual bool LoadPageByConsignmentCommentStatus(int consignmentCommentStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
	        qry.es.PageSize = pageSize;
	        qry.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
	        {
                qry.OrderBy(orderByItem);
	        }
            qry.Where(qry.ConsignmentCommentStatus == consignmentCommentStatus);
            return this.Load(qry);
        }

        /// <summary>
        /// Counts the rows with the given status, timed and logged like the other counts.
        /// </summary>
        public virtual int GetRecordCountByConsignmentCommentStatus(int consignmentCommentStatus)
        {
            DateTime queryStart = DateTime.UtcNow;
            
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.es.CountAll = true;
            qry.Where(qry.ConsignmentCommentStatus == consignmentCommentStatus);
            int count = (int)qry.ExecuteScalar();
            
            DateTime queryStop = DateTime.UtcNow;
            ConsignmentComment.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Status page sorted by one named column when columnName is not String.Empty.
        /// </summary>
        public virtual bool LoadPageByConsignmentCommentStatus(int consignmentCommentStatus, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.es.PageSize = pageSize;
	        qry.es.PageNumber = pageNumber;

	        if (columnName != String.Empty)
	        {
                qry.OrderBy(columnName, direction);
	        }
            qry.Where(qry.ConsignmentCommentStatus == consignmentCommentStatus);
            return this.Load(qry);
        }

        /// <summary>
        /// Chooses by access type, but both branches run the same dynamic status query.
        /// </summary>
        public virtual bool LoadByConsignmentCommentStatus(int consignmentCommentStatus)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByConsignmentCommentStatusDynamic(consignmentCommentStatus);
            else
                return this.LoadByConsignmentCommentStatusStoredProcedure(consignmentCommentStatus);
        }

        /// <summary>
        /// Unpaged load of every row with the given status.
        /// </summary>
        private bool LoadByConsignmentCommentStatusDynamic(int consignmentCommentStatus)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.Where(qry.ConsignmentCommentStatus == consignmentCommentStatus);
            return this.Load(qry);
        }

        private bool LoadByConsignmentCommentStatusStoredProcedure(int consignmentCommentStatus)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentCommentStatusDynamic(consignmentCommentStatus);
        }

        /// <summary>
        /// Pages the rows whose replicate flag equals the given bool. True and false select
        /// disjoint sets of rows.
        /// </summary>
        public virtual bool LoadPageByConsignmentCommentReplicate(bool consignmentCommentReplicate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
	        qry.es.PageSize = pageSize;
	        qry.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
	        {
                qry.OrderBy(orderByItem);
	        }
            qry.Where(qry.ConsignmentCommentReplicate == consignmentCommentReplicate);
            return this.Load(qry);
        }

        /// <summary>
        /// Counts the rows with the given replicate flag, timed and logged like the other counts.
        /// </summary>
        public virtual int GetRecordCountByConsignmentCommentReplicate(bool consignmentCommentReplicate)
        {
            DateTime queryStart = DateTime.UtcNow;
            
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.es.CountAll = true;
            qry.Where(qry.ConsignmentCommentReplicate == consignmentCommentReplicate);
            int count = (int)qry.ExecuteScalar();
            
            DateTime queryStop = DateTime.UtcNow;
            ConsignmentComment.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Replicate-flag page sorted by one named column when columnName is not String.Empty.
        /// </summary>
        public virtual bool LoadPageByConsignmentCommentReplicate(bool consignmentCommentReplicate, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.es.PageSize = pageSize;
	        qry.es.PageNumber = pageNumber;

	        if (columnName != String.Empty)
	        {
                qry.OrderBy(columnName, direction);
	        }
            qry.Where(qry.ConsignmentCommentReplicate == consignmentCommentReplicate);
            return this.Load(qry);
        }

        /// <summary>
        /// Chooses by access type, but both branches run the same dynamic replicate-flag query.
        /// </summary>
        public virtual bool LoadByConsignmentCommentReplicate(bool consignmentCommentReplicate)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByConsignmentCommentReplicateDynamic(consignmentCommentReplicate);
            else
                return this.LoadByConsignmentCommentReplicateStoredProcedure(consignmentCommentReplicate);
        }

        /// <summary>
        /// Unpaged load of every row with the given replicate flag.
        /// </summary>
        private bool LoadByConsignmentCommentReplicateDynamic(bool consignmentCommentReplicate)
        {
            ConsignmentCommentQuery qry = new ConsignmentCommentQuery();
            qry.Where(qry.ConsignmentCommentReplicate == consignmentCommentReplicate);
            return this.Load(qry);
        }

        private bool LoadByConsignmentCommentReplicateStoredProcedure(bool consignmentCommentReplicate)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentCommentReplicateDynamic(consignmentCommentReplicate);
        }
		#endregion

        #region Query Logic
        /// <summary>
        /// BrowsableAttribute(false) hides this from designer property grids. The getter returns
        /// the cached query, creating and wiring one on first access, and keeps returning that
        /// instance until Load replaces it.
        /// </summary>
        [BrowsableAttribute( false )]
        public ConsignmentCommentQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new ConsignmentCommentQuery();
                    this.InitQuery(query);
                }
                return query;
            }
        }

		/// <summary>
		/// Runs a caller-built query as this collection's load and returns the success flag of
		/// query.Load. Worked cases: with collection group 0 and query group 3, the collection ends
		/// with group 3. With collection group 2 and query group 0, the query is forced to 2 and
		/// the collection reads the query's group back. With collection group 2 and query group 5,
		/// no forcing happens and the collection switches to 5.
		/// </summary>
		public bool Load(ConsignmentCommentQuery query)
		{
            DateTime queryStart = DateTime.UtcNow;

            this.query = query;
            // A query without a group first takes the collection's group. The collection then takes
            // its database group from the query, so a group forced on the query carries over to the
            // collection and to every entity loaded below.
            if (this.forceDatabaseGroup > 0 && query.forceDatabaseGroup == 0)
                query.ForceDataBaseGroup(this.forceDatabaseGroup);
            this.forceDatabaseGroup = query.forceDatabaseGroup;
            // InitQuery runs after the group is settled and links the query to this collection
            // before it loads. A query that already has its own connection keeps it.
            this.InitQuery(this.query);
			// this.Query now returns the query stored above, so this line loads the caller's
			// query.
			bool success = this.Query.Load();

            DateTime queryStop = DateTime.UtcNow;
            // this.Count is read after loading, so the logged count is the number of rows now
            // held.
            ConsignmentComment.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Group 0 means no group is forced, so entities are touched only when a group was set.
            // Each loaded entity is then given the same group as the collection.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (ConsignmentComment e in this)
                {
                    e.ForceDataBaseGroup(this.forceDatabaseGroup);
                }                
            }

			return success;
		}

        /// <summary>
        /// Base-class hook for getting the query. It repeats the lazy creation of the Query getter,
        /// so both return the same cached instance.
        /// </summary>
        override protected esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new ConsignmentCommentQuery();
                this.InitQuery(query);
            }
            return this.query;
        }

        /// <summary>
        /// Prepares a query to load into this collection. The load delegate routes loaded results
        /// to OnQueryLoaded, and a connection is supplied only when the query lacks one.
        /// </summary>
        protected void InitQuery(ConsignmentCommentQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;

            // A query without a connection takes the collection's connection, whose name was set
            // by the constructor or by ForceDataBaseGroup.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }

		/// <summary>
		/// Base-class hook for queries attached from outside. The cast throws InvalidCastException
		/// for any query that is not a ConsignmentCommentQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
            this.InitQuery((ConsignmentCommentQuery)query);
		}
        #endregion
	}
}
