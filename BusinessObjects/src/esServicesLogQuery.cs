/*
 * Loads, pages and counts ServicesLog rows through an EntitySpaces collection, a dynamic query
 * class and the column and provider metadata both of them read. Every load builds a fresh
 * ServicesLogQuery, copies the collection's forced database group onto it when that group is above
 * zero, and passes it to Load. Load adopts the query and its group, runs it, logs the timing
 * through ServicesLog.LogDatabasePerformance, and pushes the group onto each loaded entity. Each
 * connection name comes from DataAccess.SessionData from a server key plus the current group. Any
 * later call that sets the group or access mode replaces the name set before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	#region ServicesLogCollection
	/// <summary>
	/// Collection side. It keeps the last query it ran and a forced database group that every load
	/// it builds passes along.
	/// </summary>
	[Serializable]
	public abstract class esServicesLogCollection : esEntityCollectionWAuditLog<ServicesLog>
	{
        /// <summary>
        /// Zero means no group was forced. Most query-building methods below copy the group onto
        /// the query only when it is above zero.
        /// </summary>
        internal int forceDatabaseGroup;
        private ServicesLogQuery query;

        /// <summary>
        /// Field initializers run before this body, so the group is still zero here and the name
        /// resolves against SQL2 with the default group.
        /// </summary>
        public esServicesLogCollection()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ServicesLog", "Constructor");
        }

        /// <summary>
        /// Re-resolves the collection's connection for the new group. Queries built afterwards pick
        /// the group up through the checks on forceDatabaseGroup. For example,
        /// ForceDataBaseGroup(2) followed by LoadPageBy sends a query for group 2, and Load then
        /// stamps 2 on each entity.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ServicesLog", "ForceDataBaseGroup");
        }

		#region IMetadataProvider

        protected override IMetadata Meta
        {
            get { return ServicesLogMetadata.Meta(); }
        }
		#endregion

        protected override string GetCollectionName()
        {
            return "ServicesLogCollection";
        }

        /// <summary>
        /// Loads one page of the whole table. The page size and number go to the query unchanged,
        /// and the rows come back through Load, which adopts this query.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ServicesLogQuery pageQuery = new ServicesLogQuery();
            if (forceDatabaseGroup > 0) pageQuery.ForceDataBaseGroup(forceDatabaseGroup);
            pageQuery.es.PageSize = pageSize;
            pageQuery.es.PageNumber = pageNumber;
            // With no order items the page is read without an ORDER BY from this method.
            if (orderByItem.Length != 0)
            {
                pageQuery.OrderBy(orderByItem);
            }
            return this.Load(pageQuery);
        }

        /// <summary>
        /// Same paging as the overload above, but it orders by a single named column.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ServicesLogQuery pageQuery = new ServicesLogQuery();
            if (forceDatabaseGroup > 0) pageQuery.ForceDataBaseGroup(forceDatabaseGroup);
            pageQuery.es.PageSize = pageSize;
            pageQuery.es.PageNumber = pageNumber;
            // Only the empty string skips ordering. A null name is not equal to string.Empty, so
            // it is passed on to OrderBy.
            if (columnName != string.Empty)
            {
                pageQuery.OrderBy(columnName, direction);
            }
            return this.Load(pageQuery);
        }

        /// <summary>
        /// Counts every row with a COUNT query instead of loading entities, then logs the time
        /// taken and the SQL that ran.
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime startTime = DateTime.UtcNow;

            ServicesLogQuery countQuery = new ServicesLogQuery();
            // Unlike the other builders, this call is made even when the group is zero, so the
            // count runs on the SQL2 name rather than the read-only name the query constructor
            // picked.
            countQuery.ForceDataBaseGroup(forceDatabaseGroup);
            countQuery.es.CountAll = true;
            int count = (int)countQuery.ExecuteScalar();

            DateTime endTime = DateTime.UtcNow;
            ServicesLog.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, countQuery.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Pages through rows whose created time exactly equals the given value. Ordering and
        /// paging are set first, then the equality filter.
        /// </summary>
        public virtual bool LoadPageByServicesLogCreatedDateTime(DateTime servicesLogCreatedDateTime, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ServicesLogQuery pageQuery = new ServicesLogQuery();
            if (forceDatabaseGroup > 0) pageQuery.ForceDataBaseGroup(forceDatabaseGroup);
            pageQuery.es.PageSize = pageSize;
            pageQuery.es.PageNumber = pageNumber;
            if (orderByItem.Length != 0)
            {
                pageQuery.OrderBy(orderByItem);
            }
            pageQuery.Where(pageQuery.ServicesLogCreatedDateTime.Equal(servicesLogCreatedDateTime));
            return this.Load(pageQuery);
        }

        /// <summary>
        /// Counts the rows with this exact created time, using the same filter as the paged load,
        /// so callers can work out how many pages there are.
        /// </summary>
        public virtual int GetRecordCountByServicesLogCreatedDateTime(DateTime servicesLogCreatedDateTime)
        {
            DateTime startTime = DateTime.UtcNow;

            ServicesLogQuery countQuery = new ServicesLogQuery();
            if (forceDatabaseGroup > 0) countQuery.ForceDataBaseGroup(forceDatabaseGroup);
            countQuery.es.CountAll = true;
            countQuery.Where(countQuery.ServicesLogCreatedDateTime.Equal(servicesLogCreatedDateTime));
            int count = (int)countQuery.ExecuteScalar();

            DateTime endTime = DateTime.UtcNow;
            ServicesLog.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, countQuery.es.LastQuery);

            return count;
        }

        public virtual bool LoadPageByServicesLogCreatedDateTime(DateTime servicesLogCreatedDateTime, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ServicesLogQuery pageQuery = new ServicesLogQuery();
            if (forceDatabaseGroup > 0) pageQuery.ForceDataBaseGroup(forceDatabaseGroup);
            pageQuery.es.PageSize = pageSize;
            pageQuery.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
            {
                pageQuery.OrderBy(columnName, direction);
            }
            pageQuery.Where(pageQuery.ServicesLogCreatedDateTime.Equal(servicesLogCreatedDateTime));
            return this.Load(pageQuery);
        }

        public virtual bool LoadByServicesLogCreatedDateTime(DateTime servicesLogCreatedDateTime)
        {
            // The filter is built as dynamic SQL whatever the access type of the connection; no
            // stored procedure loads by this column.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByServicesLogCreatedDateTimeDynamic(servicesLogCreatedDateTime);
            }
            return LoadByServicesLogCreatedDateTimeStoredProcedure(servicesLogCreatedDateTime);
        }

        /// <summary>
        /// Builds an unpaged, unordered query with the exact-match filter and loads it through
        /// Load.
        /// </summary>
        private bool LoadByServicesLogCreatedDateTimeDynamic(DateTime servicesLogCreatedDateTime)
        {
            ServicesLogQuery loadQuery = new ServicesLogQuery();
            if (forceDatabaseGroup > 0) loadQuery.ForceDataBaseGroup(forceDatabaseGroup);
            // The overloaded == operator on esQueryItem builds a filter condition here, not a C#
            // boolean, just as Equal does in the paged methods.
            loadQuery.Where(loadQuery.ServicesLogCreatedDateTime == servicesLogCreatedDateTime);
            return this.Load(loadQuery);
        }

        private bool LoadByServicesLogCreatedDateTimeStoredProcedure(DateTime servicesLogCreatedDateTime)
        {
            // No procedure loads by these columns, so the dynamic query is used.
            return LoadByServicesLogCreatedDateTimeDynamic(servicesLogCreatedDateTime);
        }

        /// <summary>
        /// Hidden from designers through Browsable(false). It creates the query on first access and
        /// wires it to this collection through InitQuery.
        /// </summary>
        [Browsable(false)]
        public ServicesLogQuery Query
        {
            get
            {
                // After Load, this returns the query that Load adopted, not a new one.
                if (this.query == null)
                {
                    this.query = new ServicesLogQuery();
                    InitQuery(this.query);
                }
                return this.query;
            }
        }

        /// <summary>
        /// Any caller-built query can be passed in. Because the group is copied from it, a query
        /// without a forced group sets the collection's group back to zero.
        /// </summary>
        public bool Load(ServicesLogQuery query)
        {
            DateTime startTime = DateTime.UtcNow;

            // The collection takes on the passed query's forced group, replacing its own. The new
            // queries built by the LoadPageBy methods carry this collection's group, so loading
            // through them keeps it.
            this.query = query;
            forceDatabaseGroup = this.query.forceDatabaseGroup;
            InitQuery(this.query);
            // Query now returns the adopted query, so this runs the query that was passed in.
            bool loaded = Query.Load();

            DateTime endTime = DateTime.UtcNow;
            // The row count logged is the collection's Count after loading, not a separate COUNT
            // query.
            ServicesLog.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

            // The entities get the group only when it is above zero. With zero, each entity keeps
            // whatever its own construction set.
            if (forceDatabaseGroup > 0)
            {
                foreach (ServicesLog entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }

            return loaded;
        }

        /// <summary>
        /// The base collection asks for its query here. It shares lazy creation and wiring with the
        /// Query property.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new ServicesLogQuery();
                InitQuery(this.query);
            }
            return this.query;
        }

        /// <summary>
        /// Wires a query to this collection before it runs. It is called from Load, Query,
        /// GetDynamicQuery and HookupQuery.
        /// </summary>
        protected void InitQuery(ServicesLogQuery query)
        {
            // The load delegate is what hands the query's results back to this collection through
            // OnQueryLoaded.
            query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
            // A query that already has a connection keeps it. Only one without a connection
            // borrows the collection's.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the base class passes any query that is not a
        /// ServicesLogQuery.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            InitQuery((ServicesLogQuery)query);
        }
	}
	#endregion

	#region ServicesLogQuery
	/// <summary>
	/// Query side. It starts on the read-only connection name and offers methods that switch the
	/// name. Each switch uses the group held at the time of the call.
	/// </summary>
	[Serializable]
	public abstract class esServicesLogQuery : esDynamicQuery
	{
        /// <summary>
        /// Zero means no group was forced. It is read by the collection's Load to adopt the group.
        /// </summary>
        internal int forceDatabaseGroup;

        /// <summary>
        /// The group is still zero here, so a new query resolves the SQL2RO name for the default
        /// group.
        /// </summary>
        public esServicesLogQuery() : base()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, forceDatabaseGroup, "ServicesLog", "Constructor");
		}

        /// <summary>
        /// Switches to the read-write SQL2 name, keeping the current group.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ServicesLog", "ReadWriteDb");
        }

        /// <summary>
        /// Uses the current group. Call ForceDataBaseGroup first and this second, because
        /// ForceDataBaseGroup always re-resolves to SQL2 and would replace this name.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, forceDatabaseGroup, "ServicesLog", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Stores the group and always moves the query to the SQL2 name, whatever read-only mode
        /// was chosen before.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ServicesLog", "ForceDataBaseGroup");
           
        }

        /// <summary>
        /// Passes group zero and leaves forceDatabaseGroup as it is, so a later switch method
        /// brings the stored group back.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ServicesLog", "ForceSQL1CAREWHENUSED");

        }
		
		/// <summary>
		/// Counts rows with this query's own filters instead of building a new query, then turns
		/// CountAll off so the same query can still load rows.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;
			
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// This reset is skipped if ExecuteScalar throws, and CountAll then stays on.
			this.es.CountAll = false;
			
			DateTime endTime = DateTime.UtcNow;
			BusinessObjects.ServicesLog.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		#region IMetadataProvider

        protected override IMetadata Meta
        {
            get { return ServicesLogMetadata.Meta(); }
        }
		#endregion

		#region Properites

			/// <summary>
			/// Each column getter returns a new esQueryItem bound to this query, with the column
			/// name and value type taken from the metadata names. Where, OrderBy and the
			/// comparisons are built from these items.
			/// </summary>
			public  esQueryItem  IdServicesLog
			{
				get 
				{
					return new esQueryItem(this, ServicesLogMetadata.ColumnNames.IdServicesLog, esSystemType.Int64);
				}
			}

			public  esQueryItem  IdServices
			{
				get 
				{
					return new esQueryItem(this, ServicesLogMetadata.ColumnNames.IdServices, esSystemType.Int64);
				}
			}

			public  esQueryItem  ServicesLogCreatedDateTime
			{
				get 
				{
					return new esQueryItem(this, ServicesLogMetadata.ColumnNames.ServicesLogCreatedDateTime, esSystemType.DateTime);
				}
			}

			public  esQueryItem  ServicesLogStartTime
			{
				get 
				{
					return new esQueryItem(this, ServicesLogMetadata.ColumnNames.ServicesLogStartTime, esSystemType.DateTime);
				}
			}

			public  esQueryItem  ServicesLogWorkerCount
			{
				get 
				{
					return new esQueryItem(this, ServicesLogMetadata.ColumnNames.ServicesLogWorkerCount, esSystemType.Int32);
				}
			}

			public  esQueryItem  ServicesLogExecutionTimeSecs
			{
				get 
				{
					return new esQueryItem(this, ServicesLogMetadata.ColumnNames.ServicesLogExecutionTimeSecs, esSystemType.Int32);
				}
			}

			public  esQueryItem  ServicesLogExtraNotes
			{
				get 
				{
					return new esQueryItem(this, ServicesLogMetadata.ColumnNames.ServicesLogExtraNotes, esSystemType.String);
				}
			}

			public  esQueryItem  ServicesLogCompleted
			{
				get 
				{
					return new esQueryItem(this, ServicesLogMetadata.ColumnNames.ServicesLogCompleted, esSystemType.Boolean);
				}
			}

			public  esQueryItem  ServiceLogExecutedByServicePriority
			{
				get 
				{
					return new esQueryItem(this, ServicesLogMetadata.ColumnNames.ServiceLogExecutedByServicePriority, esSystemType.Int32);
				}
			}

		#endregion
		
	}
	#endregion
	

	/// <summary>
	/// Describes the ServicesLog table to EntitySpaces: the columns, their .NET and database types,
	/// the table name and the stored procedure names. One shared instance is built once per
	/// application.
	/// </summary>
	[Serializable]
	public class ServicesLogMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Set by RegisterDelegateesDefault during type initialization and returned by Meta().
		/// </summary>
		private static ServicesLogMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds it. Only "esDefault" is registered.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty, and nothing in this file adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// The second number passed to each column is its ordinal, from 0 to 8, in table order.
		/// </summary>
		public ServicesLogMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The key is an auto-incremented Int64 with numeric precision 19.
			c = new esColumnMetadata(ServicesLogMetadata.ColumnNames.IdServicesLog, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ServicesLogMetadata.PropertyNames.IdServicesLog;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ServicesLogMetadata.ColumnNames.IdServices, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ServicesLogMetadata.PropertyNames.IdServices;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ServicesLogMetadata.ColumnNames.ServicesLogCreatedDateTime, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ServicesLogMetadata.PropertyNames.ServicesLogCreatedDateTime;
			m_columns.Add(c);

			c = new esColumnMetadata(ServicesLogMetadata.ColumnNames.ServicesLogStartTime, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ServicesLogMetadata.PropertyNames.ServicesLogStartTime;
			m_columns.Add(c);

			c = new esColumnMetadata(ServicesLogMetadata.ColumnNames.ServicesLogWorkerCount, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ServicesLogMetadata.PropertyNames.ServicesLogWorkerCount;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(ServicesLogMetadata.ColumnNames.ServicesLogExecutionTimeSecs, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ServicesLogMetadata.PropertyNames.ServicesLogExecutionTimeSecs;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(ServicesLogMetadata.ColumnNames.ServicesLogExtraNotes, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = ServicesLogMetadata.PropertyNames.ServicesLogExtraNotes;
			// 2147483647 is int.MaxValue.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);

			c = new esColumnMetadata(ServicesLogMetadata.ColumnNames.ServicesLogCompleted, 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ServicesLogMetadata.PropertyNames.ServicesLogCompleted;
			m_columns.Add(c);

			c = new esColumnMetadata(ServicesLogMetadata.ColumnNames.ServiceLogExecutedByServicePriority, 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ServicesLogMetadata.PropertyNames.ServiceLogExecutedByServicePriority;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		#region ColumnNames
		public class ColumnNames
		{
            public const string IdServicesLog = "IdServicesLog";
            public const string IdServices = "IdServices";
            public const string ServicesLogCreatedDateTime = "ServicesLogCreatedDateTime";
            public const string ServicesLogStartTime = "ServicesLogStartTime";
            public const string ServicesLogWorkerCount = "ServicesLogWorkerCount";
            public const string ServicesLogExecutionTimeSecs = "ServicesLogExecutionTimeSecs";
            public const string ServicesLogExtraNotes = "ServicesLogExtraNotes";
            public const string ServicesLogCompleted = "ServicesLogCompleted";
            public const string ServiceLogExecutedByServicePriority = "ServiceLogExecutedByServicePriority";
		}
		#endregion

		#region PropertyNames
		public class PropertyNames
		{
            public const string IdServicesLog = "IdServicesLog";
            public const string IdServices = "IdServices";
            public const string ServicesLogCreatedDateTime = "ServicesLogCreatedDateTime";
            public const string ServicesLogStartTime = "ServicesLogStartTime";
            public const string ServicesLogWorkerCount = "ServicesLogWorkerCount";
            public const string ServicesLogExecutionTimeSecs = "ServicesLogExecutionTimeSecs";
            public const string ServicesLogExtraNotes = "ServicesLogExtraNotes";
            public const string ServicesLogCompleted = "ServicesLogCompleted";
            public const string ServiceLogExecutedByServicePriority = "ServiceLogExecutedByServicePriority";
		}
		#endregion
		
		/// <summary>
		/// Reading meta triggers the static initializer of _esDefault, so this returns the built
		/// instance.
		/// </summary>
		static public ServicesLogMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}

        public esColumnMetadataCollection Columns
        {
            get	{ return base.m_columns; }
        }
        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for an unknown name. The null branch
		/// is reached only if a null delegate were stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region Private Static Methods		
		/// <summary>
		/// Creates the delegate map and the shared instance if they are missing, registers the
		/// default map, and calls the delegate once so the provider map is built straight away.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ServicesLogMetadata))
			{
				if(ServicesLogMetadata.mapDelegates == null)
				{
					ServicesLogMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
                if (ServicesLogMetadata.meta == null)
				{
					ServicesLogMetadata.meta = new ServicesLogMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key. The only caller is the static field
				// initializer, so the key is added once.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider-specific map on its first call and caches it. The check uses mapName
		/// but the store and return use "esDefault", and these agree only because that is the
		/// single registered name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Each entry pairs a column with its database type name and its .NET type. These
				// are the same nine columns the constructor lists.
				meta.AddTypeMap("IdServicesLog", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdServices", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ServicesLogCreatedDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ServicesLogStartTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ServicesLogWorkerCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ServicesLogExecutionTimeSecs", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ServicesLogExtraNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ServicesLogCompleted", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ServiceLogExecutedByServicePriority", new esTypeMap("int", "System.Int32"));			
				
				
				 
				// The table is both read from and written to under this name.
				meta.Source = "ServicesLog";
				meta.Destination = "ServicesLog";
				
				// Stored procedure names for insert, update, delete, load-all and load by primary
				// key. None is set for loading by created time, which the collection loads by
				// dynamic query.
				meta.spInsert = "proc_ServicesLogInsert";				
				meta.spUpdate = "proc_ServicesLogUpdate";		
				meta.spDelete = "proc_ServicesLogDelete";
				meta.spLoadAll = "proc_ServicesLogLoadAll";
				meta.spLoadByPrimaryKey = "proc_ServicesLogLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion	
		
		/// <summary>
		/// The returned 0 is not used. The assignment exists so that registration runs during type
		/// initialization.
		/// </summary>
		static private int _esDefault = ServicesLogMetadata.RegisterDelegateesDefault();
    }
}
