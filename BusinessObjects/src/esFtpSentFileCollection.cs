/*
 * Loads pages, counts and per-batch lists of FtpSentFile rows through EntitySpaces queries,
 * keeping them on one database group. Each load method builds a fresh FtpSentFileQuery, copies the
 * collection's forced group onto it when that group is positive, and hands it to Load. Load stores
 * the query as the collection's current query, copies its group back, wires it to the collection
 * and runs it. After a load, each loaded entity is given the same positive group. The count
 * methods run a query as a scalar, and they and Load log their timing through
 * FtpSentFile.LogDatabasePerformance.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection of sent files; loads run on the database group of the query used.
	/// </summary>
	[Serializable]
	abstract public class esFtpSentFileCollection : esEntityCollection<FtpSentFile>
	{
        /// <summary>
        /// Zero is the default group; a positive value is copied onto new queries and, after Load,
        /// onto each loaded entity.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		public esFtpSentFileCollection()
		{
            // Field initializers run before this body, so the group passed here is always 0;
            // ForceDataBaseGroup later renames the connection for another group.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSentFile", "Constructor");
		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // Set before the connection name is rebuilt so the lookup below sees the new group.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSentFile", "ForceDataBaseGroup");
        }

		override protected IMetadata Meta
		{
			get { return FtpSentFileMetadata.Meta(); }
		}
		
		override protected string GetCollectionName()
		{
			return "FtpSentFileCollection";
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			FtpSentFileQuery query = new FtpSentFileQuery();
			// Only a positive group is copied; with 0 the query is left as created, and Load's
			// InitQuery gives it the collection's connection if it has none.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Page numbers and sizes are passed straight to EntitySpaces; no range check is done
			// here.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			FtpSentFileQuery query = new FtpSentFileQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name means no ordering; a null name is not equal to string.Empty and
			// is passed on.
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			return Load(query);
		}

		public virtual int GetRecordCount()
		{
            DateTime before = DateTime.UtcNow;
			FtpSentFileQuery query = new FtpSentFileQuery();
            // Unlike the other methods, the group is passed here even when it is 0.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// With CountAll set, the scalar is the row count, unboxed straight to int.
			int count = (int)query.ExecuteScalar();
            DateTime after = DateTime.UtcNow;

            // The logged SQL is the count query's own last statement, together with the elapsed
            // UTC time.
            FtpSentFile.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);

            return count;
		}

		public virtual bool LoadPageByIdFtpSent(Int64 idFtpSent, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			FtpSentFileQuery query = new FtpSentFileQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			// The filter sits on the same query as paging and ordering, so pages are taken only
			// from this batch's rows.
			query.Where(query.IdFtpSent == idFtpSent);

			return Load(query);
		}
		
		public virtual int GetRecordCountByIdFtpSent(Int64 idFtpSent)
		{
            DateTime before = DateTime.UtcNow;
			FtpSentFileQuery query = new FtpSentFileQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdFtpSent == idFtpSent);
			int count = (int)query.ExecuteScalar();
            DateTime after = DateTime.UtcNow;

            FtpSentFile.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);
			
			return count;
		}
		
		public virtual bool LoadPageByIdFtpSent(Int64 idFtpSent, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			FtpSentFileQuery query = new FtpSentFileQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			query.Where(query.IdFtpSent == idFtpSent);
			
			return Load(query);
		}
		
		/// <summary>
		/// Loads every file belonging to one FtpSent batch.
		/// </summary>
		public virtual bool LoadByIdFtpSent(Int64 idFtpSent)
		{
			// The collection's connection decides the path; both paths end in the dynamic query.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdFtpSentDynamic(idFtpSent);
			else
				return this.LoadByIdFtpSentStoredProcedure(idFtpSent);
		}

		private bool LoadByIdFtpSentDynamic(Int64 idFtpSent)
		{
			FtpSentFileQuery query = new FtpSentFileQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.Where(query.IdFtpSent == idFtpSent);

			return Load(query);
		}
		
		private bool LoadByIdFtpSentStoredProcedure(Int64 idFtpSent)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdFtpSentDynamic(idFtpSent);
		}

		private FtpSentFileQuery query;
		
		[BrowsableAttribute( false )]
		public FtpSentFileQuery Query
		{
			get
			{
				// Built once and reused; Load replaces this field and GetDynamicQuery shares it.
				if (this.query == null)
				{
					this.query = new FtpSentFileQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
			
		public bool Load(FtpSentFileQuery query)
		{
            DateTime before = DateTime.UtcNow;
			// Storing the query in the field makes the Query property return this instance, so
			// this.Query.Load() below runs the caller's query.
			this.query = query;
            // The collection takes the query's group so items loaded below can be given the same
            // group.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
            DateTime after = DateTime.UtcNow;

            // this.Count is read after loading, so the log records the number of rows loaded.
            FtpSentFile.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Group 0 is the default, so items are only re-pointed when a non-default group was
            // forced.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (FtpSentFile entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return retVal;
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new FtpSentFileQuery();
				this.InitQuery(query);
			}
			
			return query;
		}
		
		protected void InitQuery(FtpSentFileQuery query)
		{
			// Routes the query's load result to this collection's OnQueryLoaded handler.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it; otherwise it takes the collection's
			// connection, which was named for the collection's group.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		override protected void HookupQuery(esDynamicQuery query)
		{
			// The base query type arrives here; the cast throws InvalidCastException for anything
			// that is not an FtpSentFileQuery.
			this.InitQuery((FtpSentFileQuery)query);
		}
	}
}
