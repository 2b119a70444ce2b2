/*
 * Loads pages, filtered sets and row counts of EventAction rows through EventActionQuery objects,
 * and each load method builds a fresh query and hands it to Load. Load is the shared path: it
 * makes the given query the current one, settles the database group between collection and query,
 * wires the query to the collection, runs it, logs timing and pushes any positive group onto every
 * loaded entity. The Query property and GetDynamicQuery share one lazily created query field,
 * which Load replaces. Count methods run their own query through ExecuteScalar and log timing the
 * same way.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so it is used through a derived collection class.
	/// </summary>
	[Serializable]
	abstract public class esEventActionCollection : esEntityCollection<EventAction>
	{
        #region Internal forceDatabaseGroup

        /// <summary>
        /// Zero means no forced group. Load passes this group to a query that carries none, and
        /// otherwise takes the group of the query it is given.
        /// </summary>
        internal int forceDatabaseGroup;

        #endregion

		/// <summary>
		/// The current query. Load sets it, or Query and GetDynamicQuery create it on first use.
		/// Load overwrites it with each query it runs, so Query afterwards returns the last one
		/// loaded.
		/// </summary>
		private EventActionQuery query;

        public esEventActionCollection()
        {
            // Runs before any ForceDataBaseGroup call, so forceDatabaseGroup is still zero here
            // and the connection is named for the SQL2 key with no group.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "EventAction", "Constructor");
        }

		#region ForceDataBaseGroup Methods

        /// <summary>
        /// Reroutes the collection's own connection to the given group. Queries built inside the
        /// LoadPageBy and LoadBy methods carry no group and take this one when Load runs.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // The group is stored before the name is looked up, because GetSqlConnName is given
            // the field rather than the parameter.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "EventAction", "ForceDataBaseGroup");
        }

		#endregion

		#region ITypedList Methods

		/// <summary>
		/// Column metadata for EventAction; esEventActionQuery reads the same
		/// EventActionMetadata.Meta().
		/// </summary>
		protected override IMetadata Meta
		{
			get 
			{
				return EventActionMetadata.Meta();
			}
		}	

		#endregion

		#region GetCollectionName

		/// <summary>
		/// Returns a fixed name, the same for every instance.
		/// </summary>
		protected override string GetCollectionName()
		{
			 return "EventActionCollection";
		}

		#endregion

		#region LoadPageBy

		/// <summary>
		/// Paging is set first, and an empty orderByItem array skips OrderBy entirely. Example:
		/// LoadPageBy(20, 3) asks for page 3 of 20-row pages with no sort items.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EventActionQuery query = new EventActionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		/// <summary>
		/// Same as the params overload but sorts by one named column; an empty columnName skips the
		/// OrderBy call.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EventActionQuery query = new EventActionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}

		#endregion

		#region RecordCount

		/// <summary>
		/// Counts rows with CountAll instead of loading them into the collection.
		/// </summary>
		virtual public int GetRecordCount()
		{
            DateTime startTime = DateTime.UtcNow;
			EventActionQuery query = new EventActionQuery();
            // Unlike the filtered counts below, this passes the collection's group to the query.
            // ForceDataBaseGroup names the SQL2 connection even for group zero, which replaces the
            // SQL2RO name chosen by the query constructor.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			int count = (int)query.ExecuteScalar();

            DateTime stopTime = DateTime.UtcNow;

            // Timing covers only the scalar call. The logged query text is read from the
            // collection's Query property, not from the local count query.
            EventAction.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadPageBy EventActionIdForeignKey

		/// <summary>
		/// Adds an equality filter on EventActionIdForeignKey to the paged load; paging and
		/// ordering follow the LoadPageBy rules.
		/// </summary>
		virtual public bool LoadPageByEventActionIdForeignKey(System.Int64 eventActionIdForeignKey, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EventActionQuery query = new EventActionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.EventActionIdForeignKey.Equal(eventActionIdForeignKey));

			return this.Load(query);
		}

		/// <summary>
		/// Built on a fresh query without ForceDataBaseGroup, so it keeps the constructor's
		/// group-zero read-only connection whatever group the collection holds.
		/// </summary>
		virtual public int GetRecordCountByEventActionIdForeignKey(System.Int64 eventActionIdForeignKey)
		{
            DateTime startTime = DateTime.UtcNow;
			EventActionQuery query = new EventActionQuery();
			query.es.CountAll = true;

			query.Where(query.EventActionIdForeignKey.Equal(eventActionIdForeignKey));

			int count = (int)query.ExecuteScalar();

            DateTime stopTime = DateTime.UtcNow;

            EventAction.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Single-column sort variant of the filtered page load; an empty columnName means no sort.
		/// </summary>
		virtual public bool LoadPageByEventActionIdForeignKey(System.Int64 eventActionIdForeignKey, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EventActionQuery query = new EventActionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.EventActionIdForeignKey.Equal(eventActionIdForeignKey));

			return this.Load(query);
		}

		#endregion

		#region LoadBy EventActionIdForeignKey

		/// <summary>
		/// Dynamic SQL filters on the column directly. Any other access type runs the same dynamic
		/// query, as no stored procedure loads by this column.
		/// </summary>
		virtual public bool LoadByEventActionIdForeignKey(System.Int64 eventActionIdForeignKey) 
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByEventActionIdForeignKeyDynamic(eventActionIdForeignKey);
			else
				return this.LoadByEventActionIdForeignKeyStoredProcedure(eventActionIdForeignKey);
		}

		#region LoadByEventActionIdForeignKeyDynamic

		/// <summary>
		/// No paging or ordering, so every row with this key is loaded.
		/// </summary>
		private bool LoadByEventActionIdForeignKeyDynamic(System.Int64 eventActionIdForeignKey)
		{
			EventActionQuery query = new EventActionQuery();
			// On an esQueryItem, == builds a query condition, as Equal does, rather than comparing
			// values in C#.
			query.Where(query.EventActionIdForeignKey == eventActionIdForeignKey);
			return this.Load(query);
		}

		#endregion

		#region LoadByEventActionIdForeignKeyStoredProcedure

		private bool LoadByEventActionIdForeignKeyStoredProcedure(System.Int64 eventActionIdForeignKey)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByEventActionIdForeignKeyDynamic(eventActionIdForeignKey);
		}

		#endregion

		#endregion

		#region LoadPageBy EventActionIdForeignKey,EventActionType

		/// <summary>
		/// Both filters go into one Where call together with the paging and sort settings.
		/// </summary>
		virtual public bool LoadPageByEventActionIdForeignKeyEventActionType(System.Int64 eventActionIdForeignKey, System.String eventActionType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EventActionQuery query = new EventActionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.EventActionIdForeignKey.Equal(eventActionIdForeignKey), query.EventActionType.Equal(eventActionType));

			return this.Load(query);
		}

		/// <summary>
		/// Counts the rows matching key and type on the constructor's connection, without the
		/// collection's group.
		/// </summary>
		virtual public int GetRecordCountByEventActionIdForeignKeyEventActionType(System.Int64 eventActionIdForeignKey, System.String eventActionType)
		{
            DateTime startTime = DateTime.UtcNow;
			EventActionQuery query = new EventActionQuery();
			query.es.CountAll = true;

			query.Where(query.EventActionIdForeignKey.Equal(eventActionIdForeignKey), query.EventActionType.Equal(eventActionType));

			int count = (int)query.ExecuteScalar();

            DateTime stopTime = DateTime.UtcNow;

            EventAction.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Single-column sort variant; an empty columnName leaves the result unsorted.
		/// </summary>
		virtual public bool LoadPageByEventActionIdForeignKeyEventActionType(System.Int64 eventActionIdForeignKey, System.String eventActionType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EventActionQuery query = new EventActionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.EventActionIdForeignKey.Equal(eventActionIdForeignKey), query.EventActionType.Equal(eventActionType));

			return this.Load(query);
		}

		#endregion

		#region LoadBy EventActionIdForeignKey,EventActionType

		/// <summary>
		/// Both branches end in the same dynamic query, so the access type does not change the
		/// result.
		/// </summary>
		virtual public bool LoadByEventActionIdForeignKeyEventActionType(System.Int64 eventActionIdForeignKey, System.String eventActionType) 
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByEventActionIdForeignKeyEventActionTypeDynamic(eventActionIdForeignKey, eventActionType);
			else
				return this.LoadByEventActionIdForeignKeyEventActionTypeStoredProcedure(eventActionIdForeignKey, eventActionType);
		}

		#region LoadByEventActionIdForeignKeyEventActionTypeDynamic

		/// <summary>
		/// Loads every row matching both values, with no paging.
		/// </summary>
		private bool LoadByEventActionIdForeignKeyEventActionTypeDynamic(System.Int64 eventActionIdForeignKey, System.String eventActionType)
		{
			EventActionQuery query = new EventActionQuery();
			query.Where(query.EventActionIdForeignKey == eventActionIdForeignKey, query.EventActionType == eventActionType);
			return this.Load(query);
		}

		#endregion

		#region LoadByEventActionIdForeignKeyEventActionTypeStoredProcedure

		private bool LoadByEventActionIdForeignKeyEventActionTypeStoredProcedure(System.Int64 eventActionIdForeignKey, System.String eventActionType)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByEventActionIdForeignKeyEventActionTypeDynamic(eventActionIdForeignKey, eventActionType);
		}

		#endregion

		#endregion

		#region LoadPageBy EventActionType,EventActionDateTime

		/// <summary>
		/// The timestamp filter is an equality test, so only rows whose EventActionDateTime equals
		/// the given value exactly are returned.
		/// </summary>
		virtual public bool LoadPageByEventActionTypeEventActionDateTime(System.String eventActionType, System.DateTime eventActionDateTime, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EventActionQuery query = new EventActionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.EventActionType.Equal(eventActionType), query.EventActionDateTime.Equal(eventActionDateTime));

			return this.Load(query);
		}

		/// <summary>
		/// Counts rows with this exact type and timestamp, using the same two conditions as the
		/// page loads.
		/// </summary>
		virtual public int GetRecordCountByEventActionTypeEventActionDateTime(System.String eventActionType, System.DateTime eventActionDateTime)
		{
            DateTime startTime = DateTime.UtcNow;
			EventActionQuery query = new EventActionQuery();
			query.es.CountAll = true;

			query.Where(query.EventActionType.Equal(eventActionType), query.EventActionDateTime.Equal(eventActionDateTime));

			int count = (int)query.ExecuteScalar();

            DateTime stopTime = DateTime.UtcNow;

            EventAction.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Single-column sort variant of the type and timestamp page load.
		/// </summary>
		virtual public bool LoadPageByEventActionTypeEventActionDateTime(System.String eventActionType, System.DateTime eventActionDateTime, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EventActionQuery query = new EventActionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.EventActionType.Equal(eventActionType), query.EventActionDateTime.Equal(eventActionDateTime));

			return this.Load(query);
		}

		#endregion

		#region LoadBy EventActionType,EventActionDateTime

		/// <summary>
		/// Either access type reaches the same dynamic query.
		/// </summary>
		virtual public bool LoadByEventActionTypeEventActionDateTime(System.String eventActionType, System.DateTime eventActionDateTime) 
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByEventActionTypeEventActionDateTimeDynamic(eventActionType, eventActionDateTime);
			else
				return this.LoadByEventActionTypeEventActionDateTimeStoredProcedure(eventActionType, eventActionDateTime);
		}

		#region LoadByEventActionTypeEventActionDateTimeDynamic

		/// <summary>
		/// Loads every row with this exact type and timestamp, unpaged.
		/// </summary>
		private bool LoadByEventActionTypeEventActionDateTimeDynamic(System.String eventActionType, System.DateTime eventActionDateTime)
		{
			EventActionQuery query = new EventActionQuery();
			query.Where(query.EventActionType == eventActionType, query.EventActionDateTime == eventActionDateTime);
			return this.Load(query);
		}

		#endregion

		#region LoadByEventActionTypeEventActionDateTimeStoredProcedure

		private bool LoadByEventActionTypeEventActionDateTimeStoredProcedure(System.String eventActionType, System.DateTime eventActionDateTime)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByEventActionTypeEventActionDateTimeDynamic(eventActionType, eventActionDateTime);
		}

		#endregion

		#endregion

		#region LoadPageBy EventActionIdForeignKey,EventActionDateTime,EventActionType

		/// <summary>
		/// Three equality filters in one Where call, plus paging and any sort items.
		/// </summary>
		virtual public bool LoadPageByEventActionIdForeignKeyEventActionDateTimeEventActionType(System.Int64 eventActionIdForeignKey, System.DateTime eventActionDateTime, System.String eventActionType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EventActionQuery query = new EventActionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.EventActionIdForeignKey.Equal(eventActionIdForeignKey), query.EventActionDateTime.Equal(eventActionDateTime), query.EventActionType.Equal(eventActionType));

			return this.Load(query);
		}

		/// <summary>
		/// Count over the same three conditions, without the collection's group.
		/// </summary>
		virtual public int GetRecordCountByEventActionIdForeignKeyEventActionDateTimeEventActionType(System.Int64 eventActionIdForeignKey, System.DateTime eventActionDateTime, System.String eventActionType)
		{
            DateTime startTime = DateTime.UtcNow;
			EventActionQuery query = new EventActionQuery();
			query.es.CountAll = true;

			query.Where(query.EventActionIdForeignKey.Equal(eventActionIdForeignKey), query.EventActionDateTime.Equal(eventActionDateTime), query.EventActionType.Equal(eventActionType));

			int count = (int)query.ExecuteScalar();

            DateTime stopTime = DateTime.UtcNow;

            EventAction.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Single-column sort variant of the three-column page load.
		/// </summary>
		virtual public bool LoadPageByEventActionIdForeignKeyEventActionDateTimeEventActionType(System.Int64 eventActionIdForeignKey, System.DateTime eventActionDateTime, System.String eventActionType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EventActionQuery query = new EventActionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.EventActionIdForeignKey.Equal(eventActionIdForeignKey), query.EventActionDateTime.Equal(eventActionDateTime), query.EventActionType.Equal(eventActionType));

			return this.Load(query);
		}

		#endregion

		#region LoadBy EventActionIdForeignKey,EventActionDateTime,EventActionType

		/// <summary>
		/// Either access type reaches the same dynamic query.
		/// </summary>
		virtual public bool LoadByEventActionIdForeignKeyEventActionDateTimeEventActionType(System.Int64 eventActionIdForeignKey, System.DateTime eventActionDateTime, System.String eventActionType) 
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByEventActionIdForeignKeyEventActionDateTimeEventActionTypeDynamic(eventActionIdForeignKey, eventActionDateTime, eventActionType);
			else
				return this.LoadByEventActionIdForeignKeyEventActionDateTimeEventActionTypeStoredProcedure(eventActionIdForeignKey, eventActionDateTime, eventActionType);
		}

		#region LoadByEventActionIdForeignKeyEventActionDateTimeEventActionTypeDynamic

		/// <summary>
		/// Loads every row matching all three values, unpaged.
		/// </summary>
		private bool LoadByEventActionIdForeignKeyEventActionDateTimeEventActionTypeDynamic(System.Int64 eventActionIdForeignKey, System.DateTime eventActionDateTime, System.String eventActionType)
		{
			EventActionQuery query = new EventActionQuery();
			query.Where(query.EventActionIdForeignKey == eventActionIdForeignKey, query.EventActionDateTime == eventActionDateTime, query.EventActionType == eventActionType);
			return this.Load(query);
		}

		#endregion

		#region LoadByEventActionIdForeignKeyEventActionDateTimeEventActionTypeStoredProcedure

		private bool LoadByEventActionIdForeignKeyEventActionDateTimeEventActionTypeStoredProcedure(System.Int64 eventActionIdForeignKey, System.DateTime eventActionDateTime, System.String eventActionType)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByEventActionIdForeignKeyEventActionDateTimeEventActionTypeDynamic(eventActionIdForeignKey, eventActionDateTime, eventActionType);
		}

		#endregion

		#endregion

		#region Static Query Source Helpers

		/// <summary>
		/// Browsable(false) hides it from property grids. The first read creates and initialises a
		/// query, so the property never returns null.
		/// </summary>
		[BrowsableAttribute(false)]
		public EventActionQuery Query
		{
			get { if (query == null) { query = new EventActionQuery(); InitQuery(query); } return query; }
		}		

		/// <summary>
		/// Load is the path every load method in this class goes through.
		/// </summary>
		public bool Load(EventActionQuery query)
		{
            DateTime startTime = DateTime.UtcNow;

            this.query = query;
            // A query that carries no group inherits a positive collection group, and a query with
            // its own group keeps it. Example: with collection group 3, a new query at group 0
            // gets group 3, while a query forced to 5 stays at 5.
            if (query.forceDatabaseGroup == 0 && this.forceDatabaseGroup > 0)
                query.ForceDataBaseGroup(this.forceDatabaseGroup);
            // The collection then adopts the query's group, so in the second case it holds 5 for
            // later loads and record counts. Its own connection name is not changed here.
            this.forceDatabaseGroup = query.forceDatabaseGroup;
            // Must run before loading so the query's load callback points at this collection.
            InitQuery(this.query);

			// Query returns the field set above, not a new query.
			bool retVal = Query.Load(); 

            DateTime stopTime = DateTime.UtcNow;

            // Count is read after loading, so the log records how many rows the collection now
            // holds.
            EventAction.LogDatabasePerformance(startTime, stopTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // With a positive group, each loaded entity is rerouted to it as well. With zero,
            // entities are left as loaded.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (EventAction tmpEventAction in this)
                {
                    tmpEventAction.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

			return retVal;
		}

        /// <summary>
        /// Same lazy creation as the Query property, exposed to the base class.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
			if (query == null)
			{
				query = new EventActionQuery();
				InitQuery(query);
			}
			return query;
        }

		/// <summary>
		/// Always replaces the load callback. It keeps any connection the query already has and
		/// otherwise gives it the collection's connection.
		/// </summary>
		protected void InitQuery(EventActionQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection; 			
		}

        /// <summary>
        /// The cast throws InvalidCastException for any query that is not an EventActionQuery.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
			InitQuery((EventActionQuery)query);
        }

        #endregion

    }
}
