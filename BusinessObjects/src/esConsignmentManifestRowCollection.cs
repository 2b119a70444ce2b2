using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

/// <summary>
/// Encapsulates the 'ConsignmentManifestRow' table
/// </summary>

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for a collection of ConsignmentManifestRow entities; it routes to a database
	/// group and logs the timing of each load and count.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentManifestRowCollection : esEntityCollection<ConsignmentManifestRow>
	{
        internal int forceDatabaseGroup = 0;
        private ConsignmentManifestRowQuery query;

		public esConsignmentManifestRowCollection()
		{
            // Field initializers run before the constructor body, so forceDatabaseGroup is still 0
            // here and the default group picks the connection.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentManifestRow", "Constructor");
		}

        /// <summary>
        /// Sets the group and then picks the connection again, because the name chosen by the
        /// constructor was based on group 0.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentManifestRow", "ForceDataBaseGroup");
        }

		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentManifestRowMetadata.Meta();
			}
		}
		
		override protected string GetCollectionName()
		{
		  return "ConsignmentManifestRowCollection";
		}	

		#region LoadPageBy Functions

        /// <summary>
        /// Loads a collection of ConsignmentManifestRow and paginate the results.  This
        /// function already sets and executes the Query.Load() for you. When you use this
        /// function you should *never* call the Query.Load() function
        /// </summary>
        /// <param name="pageSize">Number of rows per page</param>
        /// <param name="pageNumber">Page number that you want to pull back</param>
        /// <param name="orderByItem">EntitySpaces.DynamicQuery.esOrderByItem object. Set to null for no order</param>
        /// <returns>Returns true if data is found. If false there was an error or no data was found</returns>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            // A fresh query is built here, so any filters already set on Query are not applied to
            // this page load.
            ConsignmentManifestRowQuery query = new ConsignmentManifestRowQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem != null && orderByItem.Length > 0) query.OrderBy(orderByItem);            
            return this.Load(query);
        }

        /// <summary>
        /// Loads a collection of ConsignmentManifestRow and paginate the results. This
        /// function already sets and executes the Query.Load() for you. When you use this
        /// function you should *never* call the Query.Load() function
        /// </summary>
        /// <param name="pageSize">Number of rows per page</param>
        /// <param name="pageNumber">Page number that you want to pull back</param>
        /// <param name="columnName">Name of the column to sort on</param>
        /// <param name="direction">EntitySpaces.DynamicQuery.esOrderByDirection enum value</param>
        /// <returns>Returns true if data is found. If false there was an error or no data was found</returns>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ConsignmentManifestRowQuery query = new ConsignmentManifestRowQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            // Only the empty string skips ordering; a null columnName is still passed to OrderBy.
            if (columnName != string.Empty) query.OrderBy(columnName, direction);
            return this.Load(query);
        }

		#endregion
		
        /// <summary>
        /// Counts every row in the table on the collection's database group, ignoring filters set
        /// on Query.
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime dtStart = DateTime.UtcNow;

            ConsignmentManifestRowQuery query = new ConsignmentManifestRowQuery();
            // Without this call the count query keeps the read-only connection that its own
            // constructor chose.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);

            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();
            DateTime dtEnd = DateTime.UtcNow;

            // The logged SQL comes from this.Query, not from the count query, so it shows the
            // collection's last query text.
            ConsignmentManifestRow.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

		[BrowsableAttribute( false )]
		public ConsignmentManifestRowQuery Query
		{
			get
			{
				if(null == this.query)
				{
					this.query = new ConsignmentManifestRowQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		public bool Load(ConsignmentManifestRowQuery query)
		{
            DateTime dtStart = DateTime.UtcNow;

            // Load replaces the stored query and takes over its database group, so later calls to
            // Query return this one.
            this.query = query;
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
            bool result = this.Query.Load();

            DateTime dtEnd = DateTime.UtcNow;
            ConsignmentManifestRow.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Group 0 is the default, so only a forced group is copied to each loaded entity; that
            // keeps their saves on the same group.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (ConsignmentManifestRow entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return result;
        }
	
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(null == this.query)
			{
				this.query = new ConsignmentManifestRowQuery();
				this.InitQuery(this.query);
			}		
			return this.query;
		}		

		protected void InitQuery(ConsignmentManifestRowQuery query)
		{
            query.OnLoadDelegate = this.OnQueryLoaded;
            // A connection already set on the query, for example by ReadWriteDb or
            // ForceDataBaseGroup, is kept and never overwritten with the collection's.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.Connection;
            }
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ConsignmentManifestRowQuery)query);
		}
	}	
}
