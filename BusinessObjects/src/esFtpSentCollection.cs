/*
 * An abstract EntitySpaces collection of FtpSent rows. The load methods build an FtpSentQuery that
 * is paged, ordered or filtered by status, and pass it to Load. Load gives the query the
 * collection's forced group when the query has none, wires it, runs it and logs the timing and row
 * count. It then pushes the group onto every loaded entity. The count methods run a CountAll
 * scalar query instead of loading rows. Query, GetDynamicQuery and Load share one cached query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpSentCollection : esEntityCollection<FtpSent>
	{
		/// <summary>
		/// The group is still 0 here, so the name is resolved for SQL1 without a forced group.
		/// </summary>
		public esFtpSentCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"FtpSent", "Constructor");
		}

		/// <summary>
		/// 0 means no group is forced; Load copies the group of each query it runs into this field.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "ForceDataBaseGroup");
		}

		#region Helper Properties

		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return FtpSentMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "FtpSentCollection";
		}
		#endregion
		

		#region LoadPageBy hack

		/// <summary>
		/// Paging and ordering are applied to a new query, which Load routes through this
		/// collection's forced group when one is set.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			FtpSentQuery query = new FtpSentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty params array leaves the query unordered.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			FtpSentQuery query = new FtpSentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an exactly empty string skips ordering; a null columnName is passed to OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			return this.Load(query);
		}
		
        /// <summary>
        /// Retrieves the records count that would otherwise be returned for any Load() method executed. 
        /// </summary>
        /// <returns>Integer</returns>
		public virtual int GetRecordCount()
		{
			DateTime startDateTime = DateTime.UtcNow;
			FtpSentQuery query = new FtpSentQuery();
			// The group is forced even when it is 0, which resolves the name for SQL1 instead of
			// the read-only name set by the query constructor.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// With CountAll set, ExecuteScalar returns the number of matching rows instead of
			// loading them.
			query.es.CountAll = true;
            int rowCount = (int)query.ExecuteScalar();
            DateTime stopDateTime = DateTime.UtcNow;
            BusinessObjects.FtpSent.LogDatabasePerformance(startDateTime, stopDateTime, DataAccess.QueryTypes.RecordCount, rowCount, this.Query.es.LastQuery);
			return rowCount;
		}

		#endregion

		#region LoadByFtpSentStatus

		/// <summary>
		/// Loads a collection of FtpSent records by FtpSentStatus with paging.
		/// </summary>
		public virtual bool LoadPageByFtpSentStatus(int ftpSentStatus, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{			
			FtpSentQuery query = new FtpSentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);				
			// Paging and ordering apply to the rows that match this status filter.
			query.Where(query.FtpSentStatus.Equal(ftpSentStatus));
			return this.Load(query);
		}

		/// <summary>
		/// Gets the total record count for the collection. 
		/// To be used by the various forms of LoadByFtpSentStatus(...).
		/// </summary>
		/// <param name="ftpSentStatus"></param>
		/// <returns>Integer</returns>
		public virtual int GetRecordCountByFtpSentStatus(int ftpSentStatus)
		{
			DateTime startDateTime = DateTime.UtcNow;
			FtpSentQuery query = new FtpSentQuery();
			// Unlike GetRecordCount, this forces the group only when one is set, so with group 0
			// the count runs on the query constructor's read-only name.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.FtpSentStatus.Equal(ftpSentStatus));
            int rowCount = (int)query.ExecuteScalar();
            DateTime stopDateTime = DateTime.UtcNow;
            BusinessObjects.FtpSent.LogDatabasePerformance(startDateTime, stopDateTime, DataAccess.QueryTypes.RecordCount, rowCount, this.Query.es.LastQuery);
            return rowCount;
        }
		
		/// <summary>
		/// Loads a collection of FtpSent records by FtpSentStatus with paging.
		/// </summary>
		public virtual bool LoadPageByFtpSentStatus(int ftpSentStatus, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			FtpSentQuery query = new FtpSentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// As in LoadPageBy, only an exactly empty string skips ordering.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			query.Where(query.FtpSentStatus.Equal(ftpSentStatus));
			return this.Load(query);		
		}
		
		/// <summary>
		/// Loads a collection of FtpSent records by FtpSentStatus.
		/// </summary>
		public virtual bool LoadByFtpSentStatus(int ftpSentStatus)
		{
            // The choice follows the connection's access type, but both branches end up running
            // the dynamic query.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByFtpSentStatusDynamic(ftpSentStatus);
            else
                return this.LoadByFtpSentStatusStoredProcedure(ftpSentStatus);
		}
        
        private bool LoadByFtpSentStatusDynamic(int ftpSentStatus)
        {
			FtpSentQuery query = new FtpSentQuery();
            // Without paging, every row with this status is loaded.
            query.Where(query.FtpSentStatus == ftpSentStatus);
			return Load(query);
		}
        
        private bool LoadByFtpSentStatusStoredProcedure(int ftpSentStatus)
        {
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByFtpSentStatusDynamic(ftpSentStatus);
		}	
		
		#endregion
		
		#region Query Logic
			
		/// <summary>
		/// Browsable(false) keeps the property out of designers and property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public FtpSentQuery Query
        {
            get
            {
                // The query is created on first use, and InitQuery supplies the collection's
                // connection only if the new query has none.
                if (this.query == null)
                {
                    this.query = new FtpSentQuery();
                    this.InitQuery(this.query);
                }
                return this.query; 
            }
        }

		public bool Load(FtpSentQuery query)
		{
            DateTime startDateTime = DateTime.UtcNow;
		    // Example: with the collection forced to group 2, a query with no group is switched to
		    // group 2 under the SQL1 name. A query already forced to 3 keeps 3, and the collection
		    // takes 3. When both are 0, nothing is forced.
		    this.query = query;
            // A query built without ForceDataBaseGroup takes the collection's forced group.
            if (this.query.forceDatabaseGroup == 0 && this.forceDatabaseGroup > 0)
                this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Query returns the query just supplied, because the field was set above.
			bool loadSuccessful = this.Query.Load();
            DateTime stopDateTime = DateTime.UtcNow;
            // The logged row count is the number of items in the collection after the load.
            BusinessObjects.FtpSent.LogDatabasePerformance(startDateTime, stopDateTime, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Each loaded entity gets the collection's group, so its own later loads use that
            // group; with group 0 the entities keep their constructor names.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (FtpSent item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
            return loadSuccessful;
		}
		
        /// <summary>
        /// This framework hook returns the cached query, creating and wiring one if none exists, so
        /// it shares state with Query and Load.
        /// </summary>
        protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        {
			if (this.query == null)
            {
                this.query = new FtpSentQuery();
			    InitQuery(this.query);
            }

			return this.query;
        }

		private FtpSentQuery query;

		/// <summary>
		/// Load results go to OnQueryLoaded, and the collection's connection is used only when the
		/// query has none.
		/// </summary>
		protected void InitQuery(FtpSentQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the framework passes a query that is not an
			// FtpSentQuery.
			this.InitQuery((FtpSentQuery)query);
		}
		#endregion
	}
}
