using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	/// <summary>
	/// Base collection for DortanixMetrics rows. Reads and writes go through the connection
	/// name picked from SessionData, and loads and counts log their time through
	/// DortanixMetrics.LogDatabasePerformance.
	/// </summary>
	[Serializable]
	abstract public class esDortanixMetricsCollection : esEntityCollection<DortanixMetrics>
	{
        /// <summary>
        /// Zero means no forced database group. A value above zero is passed on to every entity
        /// after a Load.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        private DortanixMetricsQuery query;

        public esDortanixMetricsCollection()
        {
            // The collection starts on the SQL2 connection. The query class starts on SQL2RO, so
            // the collection and the queries it runs can use different connections.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "DortanixMetrics", "Constructor");

        }

        /// <summary>
        /// Sets the group and renames the connection at once. Changing the field alone would leave
        /// the connection name chosen for the old group.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "DortanixMetrics", "ForceDataBaseGroup");

        }

		#region MetaDataQuery
		
		protected override IMetadata Meta
		{
			get
			{
				return DortanixMetricsMetadata.Meta();
			}
		}
		#endregion
		
		override protected string GetCollectionName()
		{
            return "DortanixMetricsCollection";
		}
		
		#region LoadPageBy
		
		/// <summary>
		/// An empty orderByItem array adds no ORDER BY, so the order of the page is left to the
		/// database.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DortanixMetricsQuery query = new DortanixMetricsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			return Load(query);
		}

        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            DortanixMetricsQuery query = new DortanixMetricsQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // Only an exact empty string skips ordering. A null columnName passes this check and
            // reaches OrderBy.
            if (columnName != String.Empty)
                query.OrderBy(columnName, direction);

            return Load(query);
        }

		#endregion

        /// <summary>
        /// This count forces the query onto the collection's database group, as does the count by
        /// date and type.
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime start = DateTime.UtcNow;

            DortanixMetricsQuery query = new DortanixMetricsQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();

            DateTime end = DateTime.UtcNow;

            // The logged text comes from the collection's Query property, not the local count
            // query. It is the last statement run by the stored query, which may not be this
            // count.
            DortanixMetrics.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

		#region LoadPageByDortanixMetricDateDortanixMetricType
		
		virtual public bool LoadPageByDortanixMetricDateDortanixMetricType(System.DateTime dortanixMetricDate, System.Int32 dortanixMetricType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DortanixMetricsQuery query = new DortanixMetricsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			// Both conditions go into one Where call, so a row must match the date and the type.
			query.Where(query.DortanixMetricDate.Equal(dortanixMetricDate), query.DortanixMetricType.Equal(dortanixMetricType));
			
			return Load(query);
		}

        /// <summary>
        /// No paging here, so the result is the total across every page that
        /// LoadPageByDortanixMetricDateDortanixMetricType can return.
        /// </summary>
        public virtual int GetRecordCountByDortanixMetricDateDortanixMetricType(System.DateTime dortanixMetricDate, System.Int32 dortanixMetricType)
        {
            DateTime start = DateTime.UtcNow;

            DortanixMetricsQuery query = new DortanixMetricsQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            query.Where(query.DortanixMetricDate.Equal(dortanixMetricDate), query.DortanixMetricType.Equal(dortanixMetricType));
            int count = (int)query.ExecuteScalar();

            DateTime end = DateTime.UtcNow;

            // As in GetRecordCount, the logged text comes from the collection's Query, not from
            // the count query that just ran.
            DortanixMetrics.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
        }

		virtual public bool LoadPageByDortanixMetricDateDortanixMetricType(System.DateTime dortanixMetricDate, System.Int32 dortanixMetricType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DortanixMetricsQuery query = new DortanixMetricsQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != String.Empty)
                query.OrderBy(columnName, direction);
            			
			query.Where(query.DortanixMetricDate.Equal(dortanixMetricDate), query.DortanixMetricType.Equal(dortanixMetricType));

			return Load(query);
		}
		#endregion
		
		#region LoadByDortanixMetricDateDortanixMetricType_1
		
		/// <summary>
		/// Loads a collection of DortanixMetrics direct from the database
		/// </summary>
		/// <remarks>The return value from the method indicates if any rows were found in the database.
		/// 
		/// Example: 
		///		DortanixMetricsCollection myCollection =  new DortanixMetricsCollection();
		///		bool wasSuccessful = myCollection.LoadByDortanixMetricDateDortanixMetricType(dortanixMetricDate, dortanixMetricType);
		///		if(wasSuccessful)
		///		{
		///			// do stuff
		///		}
		/// </remarks>
        public virtual bool LoadByDortanixMetricDateDortanixMetricType(System.DateTime dortanixMetricDate, System.Int32 dortanixMetricType)
		{
		    // Both access types end in the same Where query; no stored procedure loads by date
		    // and type.
		    if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByDortanixMetricDateDortanixMetricTypeDynamic(dortanixMetricDate, dortanixMetricType);
            else
                return LoadByDortanixMetricDateDortanixMetricTypeStoredProcedure(dortanixMetricDate, dortanixMetricType);
		}
		
		private bool LoadByDortanixMetricDateDortanixMetricTypeDynamic(System.DateTime dortanixMetricDate, System.Int32 dortanixMetricType)
		{
			DortanixMetricsQuery query = new DortanixMetricsQuery();
			query.Where(query.DortanixMetricDate == dortanixMetricDate, query.DortanixMetricType == dortanixMetricType);
			return this.Load(query);
		}
		
		private bool LoadByDortanixMetricDateDortanixMetricTypeStoredProcedure(System.DateTime dortanixMetricDate, System.Int32 dortanixMetricType)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByDortanixMetricDateDortanixMetricTypeDynamic(dortanixMetricDate, dortanixMetricType);
		}
		#endregion		
		
		#region Dynamic Query Related Functionality

        /// <summary>
        /// Lazily creates a query bound to this collection and reused by later calls. Load replaces
        /// it with the query passed in.
        /// </summary>
        [BrowsableAttribute( false )]
        public DortanixMetricsQuery Query
		{
			get
			{
				if (null == query) 
				{
					query = new DortanixMetricsQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}

        public System.Boolean Load(DortanixMetricsQuery query)
        {
            DateTime start = DateTime.UtcNow;

            // The passed query becomes the stored one, so Query and GetDynamicQuery return it
            // after this call.
            this.query = query;

            // A query with no forced group first takes the group set earlier on the collection;
            // the collection then takes the query's group.
            if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
                this.query.ForceDataBaseGroup(forceDatabaseGroup);
            forceDatabaseGroup = this.query.forceDatabaseGroup;

            // InitQuery keeps a connection the query already has. The query's own read-only or
            // forced connection therefore wins over the collection's connection.
            InitQuery(this.query);

            bool success = Query.Load();

            DateTime end = DateTime.UtcNow;

            // The time is logged after the load, with the number of rows now in the collection.
            DortanixMetrics.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, Query.es.LastQuery);

            // Forwards the group to each loaded entity so later saves from those rows go to the
            // same database group.
            if (forceDatabaseGroup > 0)
            {
                foreach (DortanixMetrics m in this)
                {
                    m.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }

            return success;
        }
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (null == query) 
			{
				query = new DortanixMetricsQuery();
				InitQuery(query);
			}
			return query;
		}
		
		protected void InitQuery(DortanixMetricsQuery query)
		{
			// Routes loaded rows back into this collection through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// Only a query with no connection gets the collection's connection. One built by
			// esDortanixMetricsQuery already has SQL2RO.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			InitQuery((DortanixMetricsQuery)query);
		}

		#endregion
	}
}
