/*
 * Loads EmailDownload rows into a collection, either as pages or filtered by status, download date
 * or file location, and counts matching rows. Each loader builds a new EmailDownloadQuery and
 * hands it to Load. Load makes that query the collection's own, wires it to the collection's
 * connection and load callback, runs it, and logs timing and row count. The forced database group
 * is shared state: it picks the connection name, travels from query to collection in Load, and
 * then passes to each loaded entity. The StoredProcedure branches reuse the dynamic queries, so
 * both access types run the same filters.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;




namespace BusinessObjects
{
	[Serializable]
	abstract public class esEmailDownloadCollection : esEntityCollection<EmailDownload>
	{
		/// <summary>
		/// Database group passed to GetSqlConnName to choose the connection. It stays 0 unless
		/// ForceDataBaseGroup is called or Load copies a nonzero value from its query. A value
		/// above 0 is also pushed to every loaded entity.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Backing field for Query. Load replaces it with the caller's query, so after any LoadBy
		/// call, Query returns the query that was last run.
		/// </summary>
		private EmailDownloadQuery query;
		public esEmailDownloadCollection()
		{
			// A constructor runs before ForceDataBaseGroup can be called, so this resolves the
			// SQL1 connection name with group 0.
			this.es.Connection.Name = (DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EmailDownload", "Constructor"));
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is set before the name is resolved because the lookup on the next line
			// reads it. Load and GetRecordCount also read it later.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = (DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EmailDownload", "ForceDataBaseGroup"));
		}

		protected override IMetadata Meta
		{
            get { return EmailDownloadMetadata.Meta(); }
		}

        protected override System.String GetCollectionName()
        {
            return "EmailDownloadCollection";
        }

		/// <summary>
		/// An empty orderByItem array skips OrderBy, so rows come back in the database's own order.
		/// Connection setup and logging happen inside Load.
		/// </summary>
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			EmailDownloadQuery query = new EmailDownloadQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0) query.OrderBy(orderByItem);
			return Load(query);
		}
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, System.String columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			EmailDownloadQuery query = new EmailDownloadQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name means no ordering is applied. The direction is then ignored.
			if(columnName != string.Empty) query.OrderBy(columnName, direction);
			return Load(query);
		}


        /// <summary>
        /// CountAll makes ExecuteScalar return the number of matching rows, cast here to int. This
        /// count method passes the collection's forced group to its query; the filtered counts
        /// below do not call ForceDataBaseGroup.
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime queryStart = DateTime.UtcNow;
            EmailDownloadQuery query = new EmailDownloadQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();
            DateTime queryEnd = DateTime.UtcNow;
            EmailDownload.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

		 public virtual bool LoadPageByEmailDownloadStatus(System.Int32 emailDownloadStatus, System.Int32 pageSize, System.Int32 pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		 {
			EmailDownloadQuery query = new EmailDownloadQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0) query.OrderBy(orderByItem);

			// Paging, ordering and this filter all sit on one query, so the page is taken from the
			// filtered rows only.
			query.Where(query.EmailDownloadStatus == emailDownloadStatus);

			return Load(query);
		 }

		/// <summary>
		/// Builds the same counting query as GetRecordCount, limited to rows whose status equals
		/// the argument. The elapsed time is logged as a RecordCount query.
		/// </summary>
		public virtual int GetRecordCountByEmailDownloadStatus(System.Int32 emailDownloadStatus)
		{
			DateTime queryStart = DateTime.UtcNow;
			EmailDownloadQuery query = new EmailDownloadQuery();
			query.es.CountAll = true;
			query.Where(query.EmailDownloadStatus == emailDownloadStatus);
			int count = (int)query.ExecuteScalar();
            DateTime queryEnd = DateTime.UtcNow;
            EmailDownload.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
		}

		 public virtual bool LoadPageByEmailDownloadStatus(System.Int32 emailDownloadStatus, System.Int32 pageSize, System.Int32 pageNumber, System.String columnName, EntitySpaces.DynamicQuery.esOrderByDirection  direction)
		 {
			EmailDownloadQuery query = new EmailDownloadQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty) query.OrderBy(columnName, direction);

			query.Where(query.EmailDownloadStatus == emailDownloadStatus);

			return Load(query);
		 }

		/// <summary>
		/// Dynamic SQL filters on the column; any other access type also filters on the column
		/// through the dynamic query.
		/// </summary>
		public virtual bool LoadByEmailDownloadStatus(System.Int32 emailDownloadStatus)
		{
  		    if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
					return LoadByEmailDownloadStatusDynamic(emailDownloadStatus);
			else
				return LoadByEmailDownloadStatusStoredProcedure(emailDownloadStatus);
		}

		private bool LoadByEmailDownloadStatusDynamic(System.Int32 emailDownloadStatus)
		{
			EmailDownloadQuery query = new EmailDownloadQuery();

			query.Where(query.EmailDownloadStatus == emailDownloadStatus);

			return Load(query);
		}

		private bool LoadByEmailDownloadStatusStoredProcedure(System.Int32 emailDownloadStatus)
		{
			// No procedure filters by status, so the dynamic query on the status column is used.
			return LoadByEmailDownloadStatusDynamic(emailDownloadStatus);
		}

		 public virtual bool LoadPageByEmailDownloadDate(System.DateTime emailDownloadDate, System.Int32 pageSize, System.Int32 pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		 {
			EmailDownloadQuery query = new EmailDownloadQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0) query.OrderBy(orderByItem);

			query.Where(query.EmailDownloadDate == emailDownloadDate);

			return Load(query);
		 }

		public virtual int GetRecordCountByEmailDownloadDate(System.DateTime emailDownloadDate)
		{
			DateTime queryStart = DateTime.UtcNow;
			EmailDownloadQuery query = new EmailDownloadQuery();
			query.es.CountAll = true;
			query.Where(query.EmailDownloadDate == emailDownloadDate);
			int count = (int)query.ExecuteScalar();
            DateTime queryEnd = DateTime.UtcNow;
            EmailDownload.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
		}

		 public virtual bool LoadPageByEmailDownloadDate(System.DateTime emailDownloadDate, System.Int32 pageSize, System.Int32 pageNumber, System.String columnName, EntitySpaces.DynamicQuery.esOrderByDirection  direction)
		 {
			EmailDownloadQuery query = new EmailDownloadQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty) query.OrderBy(columnName, direction);

			query.Where(query.EmailDownloadDate == emailDownloadDate);

			return Load(query);
		 }

		/// <summary>
		/// Same split as LoadByEmailDownloadStatus; the stored-procedure branch also uses the
		/// dynamic query on the date column.
		/// </summary>
		public virtual bool LoadByEmailDownloadDate(System.DateTime emailDownloadDate)
		{
  		    if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
					return LoadByEmailDownloadDateDynamic(emailDownloadDate);
			else
				return LoadByEmailDownloadDateStoredProcedure(emailDownloadDate);
		}

		private bool LoadByEmailDownloadDateDynamic(System.DateTime emailDownloadDate)
		{
			EmailDownloadQuery query = new EmailDownloadQuery();

			query.Where(query.EmailDownloadDate == emailDownloadDate);

			return Load(query);
		}

		private bool LoadByEmailDownloadDateStoredProcedure(System.DateTime emailDownloadDate)
		{
			return LoadByEmailDownloadDateDynamic(emailDownloadDate);
		}

		 public virtual bool LoadPageByIdFileLocation(System.Int64 idFileLocation, System.Int32 pageSize, System.Int32 pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		 {
			EmailDownloadQuery query = new EmailDownloadQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0) query.OrderBy(orderByItem);

			query.Where(query.IdFileLocation == idFileLocation);

			return Load(query);
		 }

		public virtual int GetRecordCountByIdFileLocation(System.Int64 idFileLocation)
		{
			DateTime queryStart = DateTime.UtcNow;
			EmailDownloadQuery query = new EmailDownloadQuery();
			query.es.CountAll = true;
			query.Where(query.IdFileLocation == idFileLocation);
			int count = (int)query.ExecuteScalar();
            DateTime queryEnd = DateTime.UtcNow;
            EmailDownload.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
		}

		 public virtual bool LoadPageByIdFileLocation(System.Int64 idFileLocation, System.Int32 pageSize, System.Int32 pageNumber, System.String columnName, EntitySpaces.DynamicQuery.esOrderByDirection  direction)
		 {
			EmailDownloadQuery query = new EmailDownloadQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty) query.OrderBy(columnName, direction);

			query.Where(query.IdFileLocation == idFileLocation);

			return Load(query);
		 }

		/// <summary>
		/// Same split as the other LoadBy methods; both branches use the dynamic query on the
		/// file-location column.
		/// </summary>
		public virtual bool LoadByIdFileLocation(System.Int64 idFileLocation)
		{
  		    if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
					return LoadByIdFileLocationDynamic(idFileLocation);
			else
				return LoadByIdFileLocationStoredProcedure(idFileLocation);
		}

		private bool LoadByIdFileLocationDynamic(System.Int64 idFileLocation)
		{
			EmailDownloadQuery query = new EmailDownloadQuery();

			query.Where(query.IdFileLocation == idFileLocation);

			return Load(query);
		}

		private bool LoadByIdFileLocationStoredProcedure(System.Int64 idFileLocation)
		{
			return LoadByIdFileLocationDynamic(idFileLocation);
		}

        /// <summary>
        /// Hidden from designer property grids. The query is created on first access and wired
        /// through InitQuery, so callers can add conditions to it and then load.
        /// </summary>
        [BrowsableAttribute( false )]
		public EmailDownloadQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new EmailDownloadQuery();
					InitQuery(query);
				}
		
				return query;
			}
		}

		public bool Load(EmailDownloadQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;
			// The stored query is what Query returns afterwards. The collection also takes over
			// the query's forced group, replacing any group set on the collection itself.
			this.query = query;
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			// Must run before Load so that the query has a connection and so that OnQueryLoaded
			// receives the rows. Without it the results would not fill this collection.
			this.InitQuery(query);
			// Query returns the query stored a few lines above, so this runs the caller's query.
			bool result = this.Query.Load();
            DateTime queryEnd = DateTime.UtcNow;
            // Count is read after loading, so the log records how many rows this load returned.
            EmailDownload.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Load, this.Count, ((esDynamicQuery)this.Query).es.LastQuery);
			// Group 0 leaves the entities on their default connection. A positive group is copied
			// to each entity so that later saves from them use the same database group.
			if(forceDatabaseGroup > 0)
			{
				foreach (EmailDownload entity1 in this)
					entity1.ForceDataBaseGroup(forceDatabaseGroup);
			}
			return result;
		}

		/// <summary>
		/// Shares the lazily created field with the Query property, so the framework and callers
		/// work on one query instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new EmailDownloadQuery();
				InitQuery(query);
			}
			
			return query;
		}
		protected void InitQuery(EmailDownloadQuery query)
		{
			// Routes the query's loaded rows into this collection. A query that already has a
			// connection keeps it, and only one without a connection borrows the collection's.
			query.OnLoadDelegate = OnQueryLoaded;
			if( !query.es2.HasConnection )
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the query is not an EmailDownloadQuery.
			InitQuery((EmailDownloadQuery)query);
		}
	}
}
