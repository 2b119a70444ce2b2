using System;
using System.Data;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection for import monitor records. The connection starts on the read-write
	/// connection for the default group, and a forced group is carried into each loaded entity by
	/// Load.
	/// </summary>
	[Serializable]
	public abstract class esImportMonitorCollection : esEntityCollection<ImportMonitor>
	{
		#region Constructor
		
		/// <summary>
		/// Initializes a new instance of the <see cref="esImportMonitorCollection"/> class. 
		/// </summary> 
		public esImportMonitorCollection() 
		{ 
            // forceDatabaseGroup is still 0 when the constructor runs, so this always resolves the
            // default group's read-write connection. ForceDataBaseGroup resolves it again later.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1, forceDatabaseGroup,
                "ImportMonitor","Constructor" );
		}

        #endregion

        #region Force DatabaseGroup

        /// <summary>
        /// A value of 0 means no forced group. Load overwrites it with the group of whatever query
        /// it is given.
        /// </summary>
        internal int forceDatabaseGroup;

        /// <summary>
        /// Resolves the connection name again for the new group. Load will then copy the group from
        /// its query, so the query passed to Load needs the same group forced on it.
        /// </summary>
        public void ForceDataBaseGroup( int databaseGroupEnumVal )
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1, forceDatabaseGroup,
                "ImportMonitor","ForceDataBaseGroup" );
        }

        #endregion

		#region Provider Properties 

		protected override IMetadata Meta
		{
			get
			{
				return ImportMonitorMetadata.Meta();
			}
		}	
		#endregion
		
		#region esGet Collection
		
		protected override string GetCollectionName() 
		{
			return "ImportMonitorCollection";
		}

		/// <summary>
		/// Loads an <see cref="esImportMonitorCollection"/> object from the database with pagination and sorting support.
		/// </summary>
		/// <param name="pageSize">Number of records returned in one page</param>
		/// <param name="pageNumber">Page to be returned from DB, note that page numbering starts from zero</param>
		/// <param name="orderByItem"><see cref="esOrderByItem"/> object to be used for sorting</param>
		/// <returns><c>true</c> if the Requested Page is there, <c>false</c> if the Requested Page is not there, e.g. the entity collection is empty</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A fresh query starts with forceDatabaseGroup 0, so a group forced on this collection
			// is put on it before Load copies it from this query.
			ImportMonitorQuery query = new ImportMonitorQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);

			query.es.PageSize = pageSize;
			// Page numbers start at zero, so pageSize 20 and pageNumber 2 returns rows 41 to 60.
			query.es.PageNumber = pageNumber;

			// With no sort items the page order is left to the database and EntitySpaces.
			if (orderByItem.Length != 0)
				query.OrderBy(orderByItem);

			return Load(query);
		}

		/// <summary>
		/// Loads an <see cref="esImportMonitorCollection"/> object from the database with pagination and sorting support.
		/// </summary> 
		/// <param name="pageSize">Number of records returned in one page</param>
		/// <param name="pageNumber">Page to be returned from DB, note that page numbering starts from zero</param>
		/// <param name="columnName">Name of the DB column (table field) to be used for sorting</param>
		/// <param name="direction"><see cref="esOrderByDirection"/> enum, ASC or DESC</param>
		/// <returns><c>true</c> if the Requested Page is there, <c>false</c> if the Requested Page is not there, e.g. the entity collection is empty</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportMonitorQuery query = new ImportMonitorQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only the empty string skips sorting. A null columnName is passed on to OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			return Load(query);
		}

		/// <summary>
		/// Gets the record count for an <see cref="esImportMonitorCollection"/> object.
		/// </summary>
		/// <returns>Total number of records in the corresponding DB table</returns>
		/// <returns><c>0</c> if the collection is empty.</returns>
		public virtual int GetRecordCount()
		{
            // The timing covers building and running the count, and is logged with the query text.
            DateTime queryStartTime = DateTime.UtcNow;

			ImportMonitorQuery query = new ImportMonitorQuery();
            // This is the only count here that carries the collection's forced group onto its
            // query. The other counts use the query's default read-only connection.
            query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast assumes the scalar comes back as an int. A count above int range, or
			// another numeric type, throws here.
			int count = (int)query.ExecuteScalar();

            DateTime queryStopTime = DateTime.UtcNow;
            // The logged text is taken from the collection's Query property, not from the local
            // count query. It may show the last load instead of this count.
            ImportMonitor.LogDatabasePerformance(queryStartTime, queryStopTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

        #region LoadPageByIdClient

        public virtual bool LoadPageByIdClient( long idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem )
        {
            ImportMonitorQuery query = new ImportMonitorQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if ( orderByItem.Length != 0 )
                query.OrderBy( orderByItem );

            // The filter is added after paging and ordering are set. EntitySpaces builds the SQL
            // only on Load, so the order of these calls does not change the result.
            query.Where( query.IdClient.Equal( idClient ) );

            return Load( query );
        }


        public virtual int GetRecordCountByIdClient( long idClient )
        {
            DateTime queryStartTime = DateTime.UtcNow;

            ImportMonitorQuery query = new ImportMonitorQuery();
            query.es.CountAll = true;
            query.Where( query.IdClient.Equal( idClient ) );

            int count = (int)query.ExecuteScalar();

            DateTime queryStopTime = DateTime.UtcNow;
            ImportMonitor.LogDatabasePerformance( queryStartTime, queryStopTime, QueryTypes.RecordCount, count, Query.es.LastQuery );

            return count;
        }


        public virtual bool LoadPageByIdClient( long idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction )
        {
            ImportMonitorQuery query = new ImportMonitorQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if ( columnName != string.Empty )
                query.OrderBy( columnName, direction );

            query.Where( query.IdClient.Equal( idClient ) );

            return Load( query );
        }


        public virtual bool LoadByIdClient( Int64 idClient )
        {
            // Either access type ends in the same filtered query, as no stored procedure loads
            // by client.
            if ( this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL )
                return LoadByIdClientDynamic( idClient );
            else
                return LoadByIdClientStoredProcedure( idClient );
        }

        private bool LoadByIdClientDynamic( Int64 idClient )
        {
            ImportMonitorQuery query = new ImportMonitorQuery();
            query.Where( query.IdClient == idClient );
            return Load( query );
        }

        private bool LoadByIdClientStoredProcedure( Int64 idClient )
        {
            // The primary-key procedure does not filter by client, so a filtered query loads
            // the rows instead.
            return LoadByIdClientDynamic( idClient );
        }


        #endregion LoadPageByIdClient

        #region LoadPageByImportMonitorStatus, ImportMonitorNextCheckTime

        public virtual bool LoadPageByImportMonitorStatusImportMonitorNextCheckTime( int importMonitorStatus, DateTime importMonitorNextCheckTime, int pageSize, int pageNumber, params esOrderByItem[] orderByItem )
        {
            ImportMonitorQuery query = new ImportMonitorQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if ( orderByItem.Length != 0 )
                query.OrderBy( orderByItem );

            // Both conditions must match, and the next check time must be exactly equal, not
            // earlier or later.
            query.Where( query.ImportMonitorStatus.Equal( importMonitorStatus ), query.ImportMonitorNextCheckTime.Equal( importMonitorNextCheckTime ) );

            return Load( query );
        }


        public virtual int GetRecordCountByImportMonitorStatusImportMonitorNextCheckTime( int importMonitorStatus, DateTime importMonitorNextCheckTime )
        {
            DateTime queryStartTime = DateTime.UtcNow;

            ImportMonitorQuery query = new ImportMonitorQuery();
            query.es.CountAll = true;
            query.Where( query.ImportMonitorStatus.Equal( importMonitorStatus ), query.ImportMonitorNextCheckTime.Equal( importMonitorNextCheckTime ) );

            int count = (int)query.ExecuteScalar();

            DateTime queryStopTime = DateTime.UtcNow;
            ImportMonitor.LogDatabasePerformance( queryStartTime, queryStopTime, QueryTypes.RecordCount, count, Query.es.LastQuery );

            return count;
        }


        public virtual bool LoadPageByImportMonitorStatusImportMonitorNextCheckTime( int importMonitorStatus, DateTime importMonitorNextCheckTime, int pageSize, int pageNumber, string columnName, esOrderByDirection direction )
        {
            ImportMonitorQuery query = new ImportMonitorQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if ( columnName != string.Empty )
                query.OrderBy( columnName, direction );

            query.Where( query.ImportMonitorStatus.Equal( importMonitorStatus ), query.ImportMonitorNextCheckTime.Equal( importMonitorNextCheckTime ) );

            return Load( query );
        }


        public virtual bool LoadByImportMonitorStatusImportMonitorNextCheckTime( System.Int32 importMonitorStatus, System.DateTime importMonitorNextCheckTime )
        {
            if ( this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL )
                return LoadByImportMonitorStatusImportMonitorNextCheckTimeDynamic( importMonitorStatus, importMonitorNextCheckTime );
            else
                return LoadByImportMonitorStatusImportMonitorNextCheckTimeStoredProcedure( importMonitorStatus, importMonitorNextCheckTime );
        }

        private bool LoadByImportMonitorStatusImportMonitorNextCheckTimeDynamic( System.Int32 importMonitorStatus, System.DateTime importMonitorNextCheckTime )
        {
            ImportMonitorQuery query = new ImportMonitorQuery();
            query.Where( query.ImportMonitorStatus == importMonitorStatus, query.ImportMonitorNextCheckTime == importMonitorNextCheckTime );
            return Load( query );
        }

        private bool LoadByImportMonitorStatusImportMonitorNextCheckTimeStoredProcedure( System.Int32 importMonitorStatus, System.DateTime importMonitorNextCheckTime )
        {
            // The primary-key procedure does not filter by status and next check time, so a
            // filtered query loads the rows instead.
            return LoadByImportMonitorStatusImportMonitorNextCheckTimeDynamic( importMonitorStatus, importMonitorNextCheckTime );
        }


        #endregion LoadPageByImportMonitorStatusImportMonitorNextCheckTime

		#endregion

		#region Query Logic
		
		/// <summary>
		/// <para>Gets an <see cref="ImportMonitorQuery"/> object.</para>
		/// </summary> 
		[System.ComponentModel.Browsable(false)]
		public ImportMonitorQuery Query
		{
			// Lazily creates the query and hooks it to this collection on first access, so it is
			// never null here.
			get
			{
				if(query == null)
				{
					query = new ImportMonitorQuery();
					this.InitQuery(query);
				}
			
				return query;
			}
		}

		/// <summary>
		/// Loads an <see cref="esImportMonitorCollection"/> object. 
		/// </summary>
		/// <param name="query">an <see cref="ImportMonitorQuery"/> object</param>
		/// <returns><c>true</c> if the Load succeeds, <c>false</c> if it fails, or if the Query returns no rows</returns>
		public bool Load(ImportMonitorQuery query) 
		{
            // Replaces the collection's query, so Query and its LastQuery reflect this load from
            // here on.
            DateTime queryStartTime = DateTime.UtcNow;

			this.query = query;
			// The query is the source of the forced group. A group forced on the collection and
			// not on the query is reset to 0 here.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Hooks the load callback and gives the query this collection's connection only if the
			// query has none. The query's own read-only name therefore normally wins.
			this.InitQuery(this.query);
			
			bool success = Query.Load();

            DateTime queryStopTime = DateTime.UtcNow;
            // The logged count is the number of rows held after the load, which is zero when
            // nothing matched.
            ImportMonitor.LogDatabasePerformance( queryStartTime, queryStopTime, QueryTypes.Load, this.Count, Query.es.LastQuery );

            // Each loaded entity gets the forced group so that later saves use the same database
            // group. At 0 the entities keep their default.
            if ( forceDatabaseGroup > 0 )
            {
                foreach ( ImportMonitor obj in this )
                    obj.ForceDataBaseGroup( forceDatabaseGroup );
            }
			return success;
		}

		protected override esDynamicQuery GetDynamicQuery() 
		{
			if(this.query == null)
			{
				this.query = new ImportMonitorQuery();
				this.InitQuery(this.query);
			};
			return this.query;
		}
		
		/// <summary>
		/// 	Used internally by the entity's Query property.
		/// </summary>
		/// <param name="query">an <see cref="ImportMonitorQuery"/> object</param>
		protected void InitQuery(ImportMonitorQuery query)
		{	
			// Rows loaded by the query are routed back into this collection through this callback.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query, for example by ReadWriteDb or
			// ForceDataBaseGroup, is kept.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		/// <summary>
		/// 	Used internally by the entity's Query property.
		/// </summary>
		/// <param name="query">an <see cref="ImportMonitorQuery"/> object</param>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ImportMonitorQuery)query);
		}

		private ImportMonitorQuery query;
		
		#endregion
    }
}
