/*
 * Serves as the base collection for GpsUnknownLogs entities, opened on a read-write SQL2
 * connection resolved through SessionData. A database group set with ForceDataBaseGroup is passed
 * to each query this class builds. Load copies the group back from the query it receives and, when
 * the group is positive, pushes it into every loaded entity. The query field is created lazily by
 * Query and GetDynamicQuery, and InitQuery connects it to this collection. Load and GetRecordCount
 * time their database calls and report them through LogDatabasePerformance.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esGpsUnknownLogsCollection : esEntityCollection<GpsUnknownLogs>
	{
		#region Constructor
		public esGpsUnknownLogsCollection()
		{
			
			// forceDatabaseGroup is still 0 here, so the connection name is resolved for SQL2 with
			// group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "GpsUnknownLogs", "Constructor");
		}
		#endregion
		
		#region Dynamic Query Methods
		/// <summary>
		/// Re-resolves the collection's connection name for the new group on the read-write SQL2
		/// connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "GpsUnknownLogs", "ForceDataBaseGroup");
		}
		#endregion
		
		#region Metadata Properties
		
		internal int forceDatabaseGroup;
		
		protected override IMetadata Meta
		{
			get { return GpsUnknownLogsMetadata.Meta(); }
		}
		#endregion
		
		#region Private Methods
		
		protected override string GetCollectionName()
		{
			return "GpsUnknownLogsCollection";
		}
		
		#endregion
		
		#region Convenience Page Methods
		
		/// <summary>
		/// The group is forwarded only when positive. Otherwise the query keeps the read-only
		/// SQL2RO connection set by its constructor. Ordering is applied only when at least one
		/// item is passed.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize,int pageNumber, params esOrderByItem[] orderByItem)
		{
			 GpsUnknownLogsQuery query = new GpsUnknownLogsQuery();
			 if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			 query.es.PageSize = pageSize;
			 query.es.PageNumber = pageNumber;
			 if(orderByItem.Length > 0)
			    query.OrderBy(orderByItem);
			 return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize,int pageNumber, string columnName, esOrderByDirection direction)
		{
			 GpsUnknownLogsQuery query = new GpsUnknownLogsQuery();
			 if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			 query.es.PageSize = pageSize;
			 query.es.PageNumber = pageNumber;
			 // Only the empty string skips ordering; a null columnName still reaches OrderBy.
			 if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			 return this.Load(query);
		}
        
		#endregion

        #region Convenience Record Count Methods

        public virtual int GetRecordCount()
        {
            System.DateTime timeStart = System.DateTime.UtcNow;

            GpsUnknownLogsQuery query = new GpsUnknownLogsQuery();
            // Unlike LoadPageBy, this always forces the group, even 0, so the count runs on the
            // read-write SQL2 connection name.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);

            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();

            System.DateTime timeEnd = System.DateTime.UtcNow;
            GpsUnknownLogs.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        #endregion
        
		#region esDynamicQuery Methods
		
		private GpsUnknownLogsQuery query;
		
		[BrowsableAttribute( false )]
		public GpsUnknownLogsQuery Query
		{
			get
			{
				if(null == query)
				{
					query = new GpsUnknownLogsQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		
		/// <summary>
		/// Replaces the stored query, so later calls to Query and GetDynamicQuery return this one.
		/// The query's group overrides the collection's own group.
		/// </summary>
		public bool Load(GpsUnknownLogsQuery query)
		{
            System.DateTime timeStart = System.DateTime.UtcNow;

			this.query = query;
			
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(query);
			// Query now returns the query just passed in, so Load runs it with the callback set by
			// InitQuery.
			bool retVal = this.Query.Load();

            System.DateTime timeEnd = System.DateTime.UtcNow;
            GpsUnknownLogs.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
            // Loaded entities inherit a positive group, so their own later saves or reloads use
            // the same database group.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (GpsUnknownLogs entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
            return retVal;
		}

        protected override esDynamicQuery GetDynamicQuery()
		{
			if(null == query)
			{
				query = new GpsUnknownLogsQuery();
                this.InitQuery(query);
			}
			return query;
		}
		
		/// <summary>
		/// OnLoadDelegate hands the query's loaded data to this collection's OnQueryLoaded. The
		/// collection's connection is shared only when the query lacks one of its own.
		/// </summary>
		protected void InitQuery(GpsUnknownLogsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion

        override protected void HookupQuery(esDynamicQuery query)
        {
            // The cast throws InvalidCastException if any query other than a GpsUnknownLogsQuery
            // is hooked up.
            this.InitQuery((GpsUnknownLogsQuery)query);
        }

	}
}
