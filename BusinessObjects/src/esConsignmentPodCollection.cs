/*
 * Builds and runs EntitySpaces queries that fill a collection of ConsignmentPod rows, filtered on
 * one or two columns, one page at a time, as a row count, or all matching rows at once. Every load
 * method builds a fresh ConsignmentPodQuery and passes it to Load. Load makes it the collection's
 * current query, lines its database group up with the collection's, runs it, logs the timing and
 * row count, and then passes the group on to each loaded entity. The group number set through
 * ForceDataBaseGroup picks the connection name and is also carried to count queries and loaded
 * rows, so it must be set before a load for that load to use it. The count methods run their own
 * scalar query and leave the collection's contents and current query alone.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the ConsignmentPod collection. Each filter comes as two paged loads
	/// (explicit order items or one column name), a record count and an unpaged load that runs
	/// dynamic SQL whatever the connection's access type.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentPodCollection : esEntityCollection<ConsignmentPod>
	{
		#region Constructor

		/// <summary>
		/// This runs after the field initializers, so forceDatabaseGroup is still 0 when the
		/// connection name is first resolved here. A later ForceDataBaseGroup call resolves the
		/// name again with the chosen group.
		/// </summary>
		public esConsignmentPodCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPod", "Constructor");
		}

		/// <summary>
		/// Database group number, where 0 means no group is forced. Load copies it onto a query
		/// that has no group of its own, then copies the query's group back. After any load it
		/// therefore equals the group that query ran under.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Sets the group and resolves the connection name again for it. It passes its own method
		/// name as the last argument, where the constructor passes "Constructor". It has to be
		/// called before a load or count for that call to use the new group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is stored before the lookup so that the next line, and every later load
			// and count, sees the new value.
			forceDatabaseGroup = databaseGroupEnumVal;		
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPod", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Column and table metadata are read from ConsignmentPodMetadata on each access rather
		/// than kept in this class.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ConsignmentPodMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "ConsignmentPodCollection";
		}

		/// <summary>
		/// Loads one page of all rows, with no filter. Ordering is added only when at least one
		/// order item is passed; with none, the page order is left to the database. The group is
		/// not set on the query here, because Load copies the collection's group onto it.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentPodQuery query = new ConsignmentPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);
			// Load replaces the collection's current query with this one, so afterwards Query and
			// its LastQuery describe this page load.
			return Load(query);
		}
		
		/// <summary>
		/// Works like the overload above but orders by a single column given by name and direction.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentPodQuery query = new ConsignmentPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only a name exactly equal to string.Empty skips ordering. Any other string,
			// including one made only of spaces, is passed to OrderBy as a column name.
			if (columnName != string.Empty)
                query.OrderBy(columnName, direction);
			return Load(query);
		}
        
		/// <summary>
		/// Counts every row in the table with a CountAll scalar query. No rows are loaded into the
		/// collection, and its current query is not replaced.
		/// </summary>
		public virtual int GetRecordCount() 
		{ 
            // The clock is read before the query is built, so the logged span covers building the
            // query as well as running it.
            DateTime before = System.DateTime.UtcNow;
		
			ConsignmentPodQuery query = new ConsignmentPodQuery();
			// Unlike the filtered counts below, this call passes the collection's group even when
			// it is 0.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// ExecuteScalar returns object, and the cast unboxes it. The unboxing works only when
			// the scalar comes back as a boxed Int32; any other type throws InvalidCastException.
			int count = (int)query.ExecuteScalar();
			
            DateTime after = System.DateTime.UtcNow;
			// Passes both UTC readings, the query type, the count and the query text to the shared
			// performance logger on ConsignmentPod.
			ConsignmentPod.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, Query.es.LastQuery);
		
			return count;
		}

        /// <summary>
        /// Loads one page of rows whose ConsignmentPodStatus equals the given string. The page is
        /// ordered by the given items when any are supplied.
        /// </summary>
        public virtual bool LoadPageByConsignmentPodStatus(System.String consignmentPodStatus, int pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

                query.Where(query.ConsignmentPodStatus.Equal(consignmentPodStatus));

            return Load(query);
        }

        /// <summary>
        /// Counts rows with the given status. It follows the same timing and logging steps as
        /// GetRecordCount.
        /// </summary>
        public virtual int GetRecordCountByConsignmentPodStatus(System.String consignmentPodStatus)
        {
            DateTime before = System.DateTime.UtcNow;

            ConsignmentPodQuery query = new ConsignmentPodQuery();
            // The group is copied only when it is above 0. With 0 the query's own group is left as
            // it is.
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
                query.Where(query.ConsignmentPodStatus.Equal(consignmentPodStatus));
            int count = (int)query.ExecuteScalar();

            DateTime after = System.DateTime.UtcNow;
            ConsignmentPod.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Column-name overload of the status page load. An empty column name leaves the page
        /// unordered but still filtered by status.
        /// </summary>
        public virtual bool LoadPageByConsignmentPodStatus(System.String consignmentPodStatus, int pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);
                query.Where(query.ConsignmentPodStatus.Equal(consignmentPodStatus));
            return Load(query);
        }

        /// <summary>
        /// Loads every record with the given status, with no paging. Dynamic SQL and any other
        /// access type alike build a query; no stored procedure loads by this column.
        /// </summary>
        public virtual bool LoadByConsignmentPodStatus(System.String consignmentPodStatus)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByConsignmentPodStatusDynamic(consignmentPodStatus);
            else
                return LoadByConsignmentPodStatusStoredProcedure(consignmentPodStatus);
        }

        /// <summary>
        /// Builds the unpaged status filter with the == operator form instead of Equal. No page
        /// size or number is set, so every matching row is loaded.
        /// </summary>
        private bool LoadByConsignmentPodStatusDynamic(System.String consignmentPodStatus)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();

                query.Where(query.ConsignmentPodStatus == consignmentPodStatus);

            return Load(query);
        }
			
        /// <summary>
        /// Runs the dynamic query with the same filter.
        /// </summary>
        private bool LoadByConsignmentPodStatusStoredProcedure(System.String consignmentPodStatus)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentPodStatusDynamic(consignmentPodStatus);
        }

        /// <summary>
        /// Loads one page of rows whose Int32 ConsignmentPodReplicateStatus equals the argument.
        /// The page is ordered by the given items when any are supplied.
        /// </summary>
        public virtual bool LoadPageByConsignmentPodReplicateStatus(System.Int32 consignmentPodReplicateStatus, int pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

                query.Where(query.ConsignmentPodReplicateStatus.Equal(consignmentPodReplicateStatus));

            return Load(query);
        }

        /// <summary>
        /// Counts rows with the given replicate status. The group reaches the query only when the
        /// collection's group is above 0.
        /// </summary>
        public virtual int GetRecordCountByConsignmentPodReplicateStatus(System.Int32 consignmentPodReplicateStatus)
        {
            DateTime before = System.DateTime.UtcNow;

            ConsignmentPodQuery query = new ConsignmentPodQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
                query.Where(query.ConsignmentPodReplicateStatus.Equal(consignmentPodReplicateStatus));
            int count = (int)query.ExecuteScalar();

            DateTime after = System.DateTime.UtcNow;
            ConsignmentPod.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Column-name overload of the replicate-status page load; only an empty name skips
        /// ordering.
        /// </summary>
        public virtual bool LoadPageByConsignmentPodReplicateStatus(System.Int32 consignmentPodReplicateStatus, int pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);
                query.Where(query.ConsignmentPodReplicateStatus.Equal(consignmentPodReplicateStatus));
            return Load(query);
        }

        /// <summary>
        /// Loads every row with the given replicate status. Both branches end in the same dynamic
        /// query, so the connection's access type does not change which rows are returned.
        /// </summary>
        public virtual bool LoadByConsignmentPodReplicateStatus(System.Int32 consignmentPodReplicateStatus)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByConsignmentPodReplicateStatusDynamic(consignmentPodReplicateStatus);
            else
                return LoadByConsignmentPodReplicateStatusStoredProcedure(consignmentPodReplicateStatus);
        }

        /// <summary>
        /// Unpaged replicate-status filter with no page settings. The collection's group, if any,
        /// is applied inside Load.
        /// </summary>
        private bool LoadByConsignmentPodReplicateStatusDynamic(System.Int32 consignmentPodReplicateStatus)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();

                query.Where(query.ConsignmentPodReplicateStatus == consignmentPodReplicateStatus);

            return Load(query);
        }
			
        /// <summary>
        /// Used when the access type is anything other than DynamicSQL.
        /// </summary>
        private bool LoadByConsignmentPodReplicateStatusStoredProcedure(System.Int32 consignmentPodReplicateStatus)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentPodReplicateStatusDynamic(consignmentPodReplicateStatus);
        }

        /// <summary>
        /// Loads one page of rows that match both a consignment id and a status. The &amp; operator
        /// joins the two conditions, so a row must satisfy both to be included.
        /// </summary>
        public virtual bool LoadPageByIdConsignmentConsignmentPodStatus(System.Int64 idConsignment, System.String consignmentPodStatus, int pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

                query.Where(query.IdConsignment.Equal(idConsignment) & query.ConsignmentPodStatus.Equal(consignmentPodStatus));

            return Load(query);
        }

        /// <summary>
        /// Counts rows holding both values. For example, with idConsignment 42 and a given status,
        /// a row with id 42 but any other status is not counted.
        /// </summary>
        public virtual int GetRecordCountByIdConsignmentConsignmentPodStatus(System.Int64 idConsignment, System.String consignmentPodStatus)
        {
            DateTime before = System.DateTime.UtcNow;

            ConsignmentPodQuery query = new ConsignmentPodQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
                query.Where(query.IdConsignment.Equal(idConsignment) & query.ConsignmentPodStatus.Equal(consignmentPodStatus));
            int count = (int)query.ExecuteScalar();

            DateTime after = System.DateTime.UtcNow;
            ConsignmentPod.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Column-name overload of the consignment-and-status page load, with the same joined
        /// filter.
        /// </summary>
        public virtual bool LoadPageByIdConsignmentConsignmentPodStatus(System.Int64 idConsignment, System.String consignmentPodStatus, int pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);
                query.Where(query.IdConsignment.Equal(idConsignment) & query.ConsignmentPodStatus.Equal(consignmentPodStatus));
            return Load(query);
        }

        /// <summary>
        /// Loads every row for the id and status pair through the same access-type switch as the
        /// single-column loads.
        /// </summary>
        public virtual bool LoadByIdConsignmentConsignmentPodStatus(System.Int64 idConsignment, System.String consignmentPodStatus)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdConsignmentConsignmentPodStatusDynamic(idConsignment, consignmentPodStatus);
            else
                return LoadByIdConsignmentConsignmentPodStatusStoredProcedure(idConsignment, consignmentPodStatus);
        }

        private bool LoadByIdConsignmentConsignmentPodStatusDynamic(System.Int64 idConsignment, System.String consignmentPodStatus)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();

                // The two conditions are passed to Where as separate arguments, not joined with &
                // as in the paged form.
                query.Where(query.IdConsignment == idConsignment, query.ConsignmentPodStatus == consignmentPodStatus);

            return Load(query);
        }
			
        /// <summary>
        /// Runs the dynamic query with both values.
        /// </summary>
        private bool LoadByIdConsignmentConsignmentPodStatusStoredProcedure(System.Int64 idConsignment, System.String consignmentPodStatus)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByIdConsignmentConsignmentPodStatusDynamic(idConsignment, consignmentPodStatus);
        }

        /// <summary>
        /// Loads one page filtered on ConsignmentPodDate. The argument is compared as a whole
        /// DateTime, and nothing here removes its time part before the comparison.
        /// </summary>
        public virtual bool LoadPageByConsignmentPodDate(System.DateTime consignmentPodDate, int pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

                query.Where(query.ConsignmentPodDate.Equal(consignmentPodDate));

            return Load(query);
        }

        /// <summary>
        /// Counts rows whose ConsignmentPodDate equals the full DateTime given. The group is copied
        /// only when it is above 0.
        /// </summary>
        public virtual int GetRecordCountByConsignmentPodDate(System.DateTime consignmentPodDate)
        {
            DateTime before = System.DateTime.UtcNow;

            ConsignmentPodQuery query = new ConsignmentPodQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
                query.Where(query.ConsignmentPodDate.Equal(consignmentPodDate));
            int count = (int)query.ExecuteScalar();

            DateTime after = System.DateTime.UtcNow;
            ConsignmentPod.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Column-name overload of the date page load; an empty column name leaves the page
        /// unordered.
        /// </summary>
        public virtual bool LoadPageByConsignmentPodDate(System.DateTime consignmentPodDate, int pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);
                query.Where(query.ConsignmentPodDate.Equal(consignmentPodDate));
            return Load(query);
        }

        /// <summary>
        /// Loads every row for the given date value. Either access type ends in the dynamic query.
        /// </summary>
        public virtual bool LoadByConsignmentPodDate(System.DateTime consignmentPodDate)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByConsignmentPodDateDynamic(consignmentPodDate);
            else
                return LoadByConsignmentPodDateStoredProcedure(consignmentPodDate);
        }

        /// <summary>
        /// Unpaged date filter. Like the paged form, it compares the whole DateTime value, time
        /// part included.
        /// </summary>
        private bool LoadByConsignmentPodDateDynamic(System.DateTime consignmentPodDate)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();

                query.Where(query.ConsignmentPodDate == consignmentPodDate);

            return Load(query);
        }
			
        private bool LoadByConsignmentPodDateStoredProcedure(System.DateTime consignmentPodDate)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentPodDateDynamic(consignmentPodDate);
        }

        /// <summary>
        /// Loads one page of rows whose Int64 IdConsignmentImage equals the argument. The page is
        /// ordered by the given items when any are supplied.
        /// </summary>
        public virtual bool LoadPageByIdConsignmentImage(System.Int64 idConsignmentImage, int pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

                query.Where(query.IdConsignmentImage.Equal(idConsignmentImage));

            return Load(query);
        }

        /// <summary>
        /// Counts rows with the given image id. The group is copied only when it is above 0.
        /// </summary>
        public virtual int GetRecordCountByIdConsignmentImage(System.Int64 idConsignmentImage)
        {
            DateTime before = System.DateTime.UtcNow;

            ConsignmentPodQuery query = new ConsignmentPodQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
                query.Where(query.IdConsignmentImage.Equal(idConsignmentImage));
            int count = (int)query.ExecuteScalar();

            DateTime after = System.DateTime.UtcNow;
            ConsignmentPod.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Column-name overload of the image-id page load.
        /// </summary>
        public virtual bool LoadPageByIdConsignmentImage(System.Int64 idConsignmentImage, int pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);
                query.Where(query.IdConsignmentImage.Equal(idConsignmentImage));
            return Load(query);
        }

        /// <summary>
        /// Loads every row for the image id. Both branches end in the same dynamic query.
        /// </summary>
        public virtual bool LoadByIdConsignmentImage(System.Int64 idConsignmentImage)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdConsignmentImageDynamic(idConsignmentImage);
            else
                return LoadByIdConsignmentImageStoredProcedure(idConsignmentImage);
        }

        /// <summary>
        /// Unpaged image-id filter, built with the == operator form.
        /// </summary>
        private bool LoadByIdConsignmentImageDynamic(System.Int64 idConsignmentImage)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();

                query.Where(query.IdConsignmentImage == idConsignmentImage);

            return Load(query);
        }
			
        /// <summary>
        /// Used for any access type other than DynamicSQL.
        /// </summary>
        private bool LoadByIdConsignmentImageStoredProcedure(System.Int64 idConsignmentImage)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByIdConsignmentImageDynamic(idConsignmentImage);
        }

        /// <summary>
        /// Loads one page matching both a date value and a user id. The &amp; operator requires
        /// both conditions to hold.
        /// </summary>
        public virtual bool LoadPageByConsignmentPodDateIdUser(System.DateTime consignmentPodDate, System.Int64 idUser, int pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

                query.Where(query.ConsignmentPodDate.Equal(consignmentPodDate) & query.IdUser.Equal(idUser));

            return Load(query);
        }

        /// <summary>
        /// Counts rows for the date and user pair. The date is matched as a full DateTime value,
        /// time part included.
        /// </summary>
        public virtual int GetRecordCountByConsignmentPodDateIdUser(System.DateTime consignmentPodDate, System.Int64 idUser)
        {
            DateTime before = System.DateTime.UtcNow;

            ConsignmentPodQuery query = new ConsignmentPodQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
                query.Where(query.ConsignmentPodDate.Equal(consignmentPodDate) & query.IdUser.Equal(idUser));
            int count = (int)query.ExecuteScalar();

            DateTime after = System.DateTime.UtcNow;
            ConsignmentPod.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Column-name overload of the date-and-user page load.
        /// </summary>
        public virtual bool LoadPageByConsignmentPodDateIdUser(System.DateTime consignmentPodDate, System.Int64 idUser, int pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);
                query.Where(query.ConsignmentPodDate.Equal(consignmentPodDate) & query.IdUser.Equal(idUser));
            return Load(query);
        }

        /// <summary>
        /// Loads every row for the date and user pair through the access-type switch.
        /// </summary>
        public virtual bool LoadByConsignmentPodDateIdUser(System.DateTime consignmentPodDate, System.Int64 idUser)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByConsignmentPodDateIdUserDynamic(consignmentPodDate, idUser);
            else
                return LoadByConsignmentPodDateIdUserStoredProcedure(consignmentPodDate, idUser);
        }

        private bool LoadByConsignmentPodDateIdUserDynamic(System.DateTime consignmentPodDate, System.Int64 idUser)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();

                // The date and user conditions are passed to Where as separate arguments.
                query.Where(query.ConsignmentPodDate == consignmentPodDate, query.IdUser == idUser);

            return Load(query);
        }
			
        /// <summary>
        /// Used for any access type other than DynamicSQL.
        /// </summary>
        private bool LoadByConsignmentPodDateIdUserStoredProcedure(System.DateTime consignmentPodDate, System.Int64 idUser)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentPodDateIdUserDynamic(consignmentPodDate, idUser);
        }

        /// <summary>
        /// Loads one page matching both a date value and the ConsignmentPodDriver string. The &amp;
        /// operator requires both conditions to hold.
        /// </summary>
        public virtual bool LoadPageByConsignmentPodDateConsignmentPodDriver(System.DateTime consignmentPodDate, System.String consignmentPodDriver, int pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

                query.Where(query.ConsignmentPodDate.Equal(consignmentPodDate) & query.ConsignmentPodDriver.Equal(consignmentPodDriver));

            return Load(query);
        }

        /// <summary>
        /// Counts rows for the date and driver pair. The group is copied only when it is above 0.
        /// </summary>
        public virtual int GetRecordCountByConsignmentPodDateConsignmentPodDriver(System.DateTime consignmentPodDate, System.String consignmentPodDriver)
        {
            DateTime before = System.DateTime.UtcNow;

            ConsignmentPodQuery query = new ConsignmentPodQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
                query.Where(query.ConsignmentPodDate.Equal(consignmentPodDate) & query.ConsignmentPodDriver.Equal(consignmentPodDriver));
            int count = (int)query.ExecuteScalar();

            DateTime after = System.DateTime.UtcNow;
            ConsignmentPod.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Column-name overload of the date-and-driver page load.
        /// </summary>
        public virtual bool LoadPageByConsignmentPodDateConsignmentPodDriver(System.DateTime consignmentPodDate, System.String consignmentPodDriver, int pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);
                query.Where(query.ConsignmentPodDate.Equal(consignmentPodDate) & query.ConsignmentPodDriver.Equal(consignmentPodDriver));
            return Load(query);
        }

        /// <summary>
        /// Loads every row for the date and driver pair. Both branches end in the same dynamic
        /// query.
        /// </summary>
        public virtual bool LoadByConsignmentPodDateConsignmentPodDriver(System.DateTime consignmentPodDate, System.String consignmentPodDriver)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByConsignmentPodDateConsignmentPodDriverDynamic(consignmentPodDate, consignmentPodDriver);
            else
                return LoadByConsignmentPodDateConsignmentPodDriverStoredProcedure(consignmentPodDate, consignmentPodDriver);
        }

        private bool LoadByConsignmentPodDateConsignmentPodDriverDynamic(System.DateTime consignmentPodDate, System.String consignmentPodDriver)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();

                // The date and driver conditions are passed to Where as separate arguments.
                query.Where(query.ConsignmentPodDate == consignmentPodDate, query.ConsignmentPodDriver == consignmentPodDriver);

            return Load(query);
        }
			
        private bool LoadByConsignmentPodDateConsignmentPodDriverStoredProcedure(System.DateTime consignmentPodDate, System.String consignmentPodDriver)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByConsignmentPodDateConsignmentPodDriverDynamic(consignmentPodDate, consignmentPodDriver);
        }

        /// <summary>
        /// Loads one page matching both a consignment id and a date value. The &amp; operator
        /// requires both conditions to hold.
        /// </summary>
        public virtual bool LoadPageByIdConsignmentConsignmentPodDate(System.Int64 idConsignment, System.DateTime consignmentPodDate, int pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

                query.Where(query.IdConsignment.Equal(idConsignment) & query.ConsignmentPodDate.Equal(consignmentPodDate));

            return Load(query);
        }

        /// <summary>
        /// Counts rows for the consignment and date pair. The group is copied only when it is above
        /// 0.
        /// </summary>
        public virtual int GetRecordCountByIdConsignmentConsignmentPodDate(System.Int64 idConsignment, System.DateTime consignmentPodDate)
        {
            DateTime before = System.DateTime.UtcNow;

            ConsignmentPodQuery query = new ConsignmentPodQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
                query.Where(query.IdConsignment.Equal(idConsignment) & query.ConsignmentPodDate.Equal(consignmentPodDate));
            int count = (int)query.ExecuteScalar();

            DateTime after = System.DateTime.UtcNow;
            ConsignmentPod.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Column-name overload of the consignment-and-date page load.
        /// </summary>
        public virtual bool LoadPageByIdConsignmentConsignmentPodDate(System.Int64 idConsignment, System.DateTime consignmentPodDate, int pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);
                query.Where(query.IdConsignment.Equal(idConsignment) & query.ConsignmentPodDate.Equal(consignmentPodDate));
            return Load(query);
        }

        /// <summary>
        /// Loads every row for the consignment and date pair through the access-type switch.
        /// </summary>
        public virtual bool LoadByIdConsignmentConsignmentPodDate(System.Int64 idConsignment, System.DateTime consignmentPodDate)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdConsignmentConsignmentPodDateDynamic(idConsignment, consignmentPodDate);
            else
                return LoadByIdConsignmentConsignmentPodDateStoredProcedure(idConsignment, consignmentPodDate);
        }

        private bool LoadByIdConsignmentConsignmentPodDateDynamic(System.Int64 idConsignment, System.DateTime consignmentPodDate)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();

                // The id and date conditions are passed to Where as separate arguments.
                query.Where(query.IdConsignment == idConsignment, query.ConsignmentPodDate == consignmentPodDate);

            return Load(query);
        }
			
        private bool LoadByIdConsignmentConsignmentPodDateStoredProcedure(System.Int64 idConsignment, System.DateTime consignmentPodDate)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByIdConsignmentConsignmentPodDateDynamic(idConsignment, consignmentPodDate);
        }

        /// <summary>
        /// Loads one page matching both a device id and a date value. The &amp; operator requires
        /// both conditions to hold.
        /// </summary>
        public virtual bool LoadPageByIdDeviceConsignmentPodDate(System.Int64 idDevice, System.DateTime consignmentPodDate, int pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

                query.Where(query.IdDevice.Equal(idDevice) & query.ConsignmentPodDate.Equal(consignmentPodDate));

            return Load(query);
        }

        /// <summary>
        /// Counts rows for the device and date pair. The group is copied only when it is above 0.
        /// </summary>
        public virtual int GetRecordCountByIdDeviceConsignmentPodDate(System.Int64 idDevice, System.DateTime consignmentPodDate)
        {
            DateTime before = System.DateTime.UtcNow;

            ConsignmentPodQuery query = new ConsignmentPodQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
                query.Where(query.IdDevice.Equal(idDevice) & query.ConsignmentPodDate.Equal(consignmentPodDate));
            int count = (int)query.ExecuteScalar();

            DateTime after = System.DateTime.UtcNow;
            ConsignmentPod.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Column-name overload of the device-and-date page load.
        /// </summary>
        public virtual bool LoadPageByIdDeviceConsignmentPodDate(System.Int64 idDevice, System.DateTime consignmentPodDate, int pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);
                query.Where(query.IdDevice.Equal(idDevice) & query.ConsignmentPodDate.Equal(consignmentPodDate));
            return Load(query);
        }

        /// <summary>
        /// Loads every row for the device and date pair. Both branches end in the same dynamic
        /// query.
        /// </summary>
        public virtual bool LoadByIdDeviceConsignmentPodDate(System.Int64 idDevice, System.DateTime consignmentPodDate)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdDeviceConsignmentPodDateDynamic(idDevice, consignmentPodDate);
            else
                return LoadByIdDeviceConsignmentPodDateStoredProcedure(idDevice, consignmentPodDate);
        }

        private bool LoadByIdDeviceConsignmentPodDateDynamic(System.Int64 idDevice, System.DateTime consignmentPodDate)
        {
            ConsignmentPodQuery query = new ConsignmentPodQuery();

                // The device and date conditions are passed to Where as separate arguments.
                query.Where(query.IdDevice == idDevice, query.ConsignmentPodDate == consignmentPodDate);

            return Load(query);
        }
			
        /// <summary>
        /// Used for any access type other than DynamicSQL.
        /// </summary>
        private bool LoadByIdDeviceConsignmentPodDateStoredProcedure(System.Int64 idDevice, System.DateTime consignmentPodDate)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByIdDeviceConsignmentPodDateDynamic(idDevice, consignmentPodDate);
        }

		#endregion
	
	    #region Dynamic Query Engine Load Methods

		/// <summary>
		/// The collection's current query. Load sets it, and the Query property and GetDynamicQuery
		/// create it lazily; all three share this one field.
		/// </summary>
		private ConsignmentPodQuery query;

        /// <summary>
        /// BrowsableAttribute(false) keeps this property out of designer property grids.
        /// </summary>
        [BrowsableAttribute( false )]
		public ConsignmentPodQuery Query
		{
			get
			{
				// The query is created only on first access, so repeated reads return the same
				// object until Load replaces it.
				if(null == query)
				{
					query = new ConsignmentPodQuery();
					// Links the new query to this collection's load callback and connection before
					// it is used.
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Runs a prepared query into this collection. It stores the query, reconciles the group,
		/// initialises the query, loads, logs, and then pushes the group onto every loaded entity.
		/// It returns the result of Query.Load.
		/// </summary>
		public bool Load(ConsignmentPodQuery  query)
		{
            DateTime before = System.DateTime.UtcNow;

            // The query is stored first so that the Query property read below returns this query
            // and not an earlier one.
            this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group, so the entities loaded below inherit it.
			if (this.forceDatabaseGroup > 0 && query.forceDatabaseGroup == 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// For example, a collection group of 2 with a query group of 0 leaves both at 2. A
			// collection group of 2 with a query group of 3 keeps the query at 3 and switches the
			// collection to 3. With both at 0 both stay 0, and the entity loop below is skipped.
			this.forceDatabaseGroup = query.forceDatabaseGroup;

			// This runs on every load, so a query built outside the collection still gets this
			// collection's load callback, and also its connection if the query has none.
			InitQuery(this.query);

			// Reads through the property. Because the field was just set, this runs the query
			// passed in.
			bool result = Query.Load();

            DateTime after = System.DateTime.UtcNow;
            // Logs this.Count, the number of rows now in the collection, together with the text of
            // the query just run.
            ConsignmentPod.LogDatabasePerformance(before, after, QueryTypes.Load, this.Count, query.es.LastQuery);

			// Only a group above 0 is pushed down; with 0 the loaded entities are not touched.
			if(this.forceDatabaseGroup > 0)
			{
				// Each loaded ConsignmentPod gets the same group number the collection ran under.
				foreach (ConsignmentPod obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);				
				}
			}
			return result;
		}

	    /// <summary>
	    /// Framework hook that returns the collection's query. It shares the lazily created field
	    /// with Query, so both return the same object.
	    /// </summary>
	    protected override esDynamicQuery GetDynamicQuery()
	    {
		    if(null == query)
		    {
			    query = new ConsignmentPodQuery();
			    InitQuery(query);
		    }
		    return query;
	    }

		/// <summary>
		/// Prepares a query to run for this collection. Its OnLoadDelegate is pointed at this
		/// collection's OnQueryLoaded.
		/// </summary>
		protected void InitQuery(ConsignmentPodQuery query)
		{
            query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already on the query is kept. Only a query without one takes the
			// collection's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Framework hook for a query passed to the collection some other way. The cast throws
		/// InvalidCastException if the query is not a ConsignmentPodQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ConsignmentPodQuery)query);
		}
		

		#endregion
        
	}
}
