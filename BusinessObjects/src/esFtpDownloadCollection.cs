/*
 * Holds a list of FtpDownload entities and fills it from FtpDownloadQuery objects through paged,
 * status-filtered and count queries. Every load goes through Load(FtpDownloadQuery). That method
 * binds the query to the collection with InitQuery and times the load with
 * FtpDownload.LogDatabasePerformance. When the query carried a forced database group, it applies
 * that group to each loaded entity. Queries built by these helpers start on the read-only
 * connection chosen by the query constructor.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpDownloadCollection : esEntityCollection<FtpDownload>
	{
	
		/// <summary>
		/// Overwritten from the query on each Load. Zero means no group is pushed to the loaded
		/// entities.
		/// </summary>
		internal int forceDatabaseGroup;
	
	
		#region Constructor
		
		public esFtpDownloadCollection()
		{	
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FtpDownload", "Constructor");
		}
		#endregion

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FtpDownload", "ForceDataBaseGroup");
        }
        
		#region IMetadata Members

		override protected IMetadata Meta
		{
			get { return FtpDownloadMetadata.Meta(); }
		}
		#endregion

		#region GetCollectionName

		override protected string GetCollectionName()
		{
			return "FtpDownloadCollection";
		}
		#endregion
		
		#region Query Methods

		#region LoadPageBy
	
		public virtual bool LoadPageBy( int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem )
		{
			// Queries built by these helpers carry group 0, so Load resets any group forced on the
			// collection to 0.
			FtpDownloadQuery query = new FtpDownloadQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
				query.OrderBy( orderByItem );

			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			FtpDownloadQuery query = new FtpDownloadQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name skips ordering.
			if (columnName != string.Empty)
				query.OrderBy( columnName, direction);

			return this.Load(query);
		}
		#endregion
		#region GetRecordCount
		
		/// <summary>
		/// Gets a record count based upon the Dynamic API's query logic.
		/// </summary>
		/// <returns>An integer value.</returns>
		public virtual int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;

            // A separate count-only query in the collection's group. CountAll turns it into a row
            // count read with ExecuteScalar, and the collection's contents are not changed.
            FtpDownloadQuery query = new FtpDownloadQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

			DateTime stopTime = DateTime.UtcNow;
			FtpDownload.LogDatabasePerformance(startTime, stopTime,  QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion

        #region LoadPageByFtpDownloadStatus
        public virtual bool LoadPageByFtpDownloadStatus(int ftpDownloadStatus, System.Int32 pageSize, System.Int32 pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
        {
			FtpDownloadQuery query = new FtpDownloadQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
            // The status filter is combined with paging, so only rows with this status are paged.
            // GetRecordCountByFtpDownloadStatus gives the matching total.
            query.Where(query.FtpDownloadStatus.Equal(ftpDownloadStatus));

			return this.Load(query);
        }

        public virtual int GetRecordCountByFtpDownloadStatus(int ftpDownloadStatus)
        {
            DateTime startTime = DateTime.UtcNow;

			FtpDownloadQuery query = new FtpDownloadQuery();
            
            query.es.CountAll = true;
            query.Where(query.FtpDownloadStatus.Equal(ftpDownloadStatus));

            int count = (int)query.ExecuteScalar();
            
			DateTime stopTime = DateTime.UtcNow;
			FtpDownload.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        public virtual bool LoadPageByFtpDownloadStatus(int ftpDownloadStatus, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
        {
			FtpDownloadQuery query = new FtpDownloadQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
                query.OrderBy( columnName, direction);
            query.Where(query.FtpDownloadStatus.Equal(ftpDownloadStatus));

			return this.Load(query);
        }
        #endregion

        #region LoadByFtpDownloadStatus
        /// <summary>
        /// The stored-procedure branch also loads through a dynamic query filtered on
        /// FtpDownloadStatus.
        /// </summary>
        public virtual bool LoadByFtpDownloadStatus(int ftpDownloadStatus)
        {
            if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByFtpDownloadStatusDynamic(ftpDownloadStatus);
            else
                return LoadByFtpDownloadStatusStoredProcedure(ftpDownloadStatus);
        }

        private bool LoadByFtpDownloadStatusDynamic(int ftpDownloadStatus)
        {
			FtpDownloadQuery query = new FtpDownloadQuery();

            query.Where(query.FtpDownloadStatus == ftpDownloadStatus);

			return this.Load(query);
        }

        private bool LoadByFtpDownloadStatusStoredProcedure(int ftpDownloadStatus)
        {
            return LoadByFtpDownloadStatusDynamic(ftpDownloadStatus);
        }
        #endregion
		#endregion

		#region Dynamic Query Accessor

		private FtpDownloadQuery query;
		
		[BrowsableAttribute( false )]
		public FtpDownloadQuery Query
		{
			get
			{
				// Built on first use and bound to the collection's connection through InitQuery.
				if (this.query == null)
				{
					this.query = new FtpDownloadQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
        public bool Load(FtpDownloadQuery query)
        {
			DateTime startTime = DateTime.UtcNow;

			this.query = query;
            // The group is copied before loading and then pushed to each entity. For example, a
            // query forced to group 2 leaves every loaded FtpDownload on group 2's read-write
            // connection.
            forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool ret = this.Query.Load();

			DateTime stopTime = DateTime.UtcNow;
			// Logs the number of entities now in the collection as the row count.
			FtpDownload.LogDatabasePerformance(startTime, stopTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			if (this.forceDatabaseGroup > 0)
			{
				foreach (FtpDownload chkEntity in this)
				{
					chkEntity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return ret;
        }

		/// <summary>
		/// EntitySpaces asks for the query through this override, which shares the cached field
		/// used by Query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{	
			if(this.query == null)
			{
				this.query = new FtpDownloadQuery();
				InitQuery(query);
			}

			return this.query;
		}

		protected void InitQuery(FtpDownloadQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not an FtpDownloadQuery.
			InitQuery((FtpDownloadQuery)query);
		}
		#endregion

	}
}
