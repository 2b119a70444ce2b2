/*
 * Builds database queries over the WebserviceApiLog table and describes that table's columns to
 * EntitySpaces. Each query picks a named connection from SessionData when it is created and can be
 * moved to another one by the methods that rewrite es2.Connection.Name. ForceDataBaseGroup stores
 * a group number, and later connection lookups pass that number. The metadata class keeps one
 * shared instance, which a static field initializer creates and registers under the "esDefault"
 * map. The query's column properties take their names from ColumnNames.
 */
using System;
using System.Collections.Generic;

using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWebserviceApiLogQuery : esDynamicQuery
	{
        /// <summary>
        /// Starts at 0 and changes only through ForceDataBaseGroup; the collection's Load copies it
        /// and, when above 0, applies it to each loaded entity.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		public esWebserviceApiLogQuery() 
		{
			// The field is still 0 here, so a new query always starts on the read-only connection
			// for group 0.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2RO, forceDatabaseGroup, "WebserviceApiLog", "Constructor");
		}
		
				
		public void ReadWriteDb()
		{
            // Uses whatever group is stored at call time, so calling ForceDataBaseGroup(3) first
            // keeps group 3, while calling it first uses group 0.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "WebserviceApiLog", "ReadWriteDb");
		}

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2RO_Force, forceDatabaseGroup, "WebserviceApiLog", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Besides storing the group, this switches to the read-write connection and replaces any
        /// earlier ReadOnlyForceDb choice; call ReadOnlyForceDb afterwards to keep the group but
        /// read from SQL2RO_Force.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "WebserviceApiLog", "ForceDataBaseGroup");
        }


        public void ForceSQL1CAREWHENUSED()
        {
            // Always passes group 0 and leaves forceDatabaseGroup unchanged, so a later
            // ReadWriteDb still uses the stored group.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "WebserviceApiLog", "ForceSQL1CAREWHENUSED");
        }

                            		
		override protected IMetadata Meta
		{
			get
			{
				return WebserviceApiLogMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
            DateTime dtStart = DateTime.UtcNow;

			// CountAll turns this query into a row count, and it is cleared after execution so
			// that a later Load on the same query returns rows again.
			this.es.CountAll = true;
			int count = (int)base.ExecuteScalar();
			this.es.CountAll = false;

            DateTime dtEnd = DateTime.UtcNow;
            WebserviceApiLog.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}					

        /// <summary>
        /// Each access creates a new item bound to this query, for use in Where and OrderBy
        /// expressions.
        /// </summary>
        public esQueryItem IdWebserviceApiLog
        {
			get { return new esQueryItem(this, WebserviceApiLogMetadata.ColumnNames.IdWebserviceApiLog, esSystemType.Int64); }
		}

        public esQueryItem WebserviceApiLogTime
        {
			get { return new esQueryItem(this, WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogTime, esSystemType.DateTime); }
		}

        public esQueryItem WebserviceApiLogUrl
        {
			get { return new esQueryItem(this, WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogUrl, esSystemType.String); }
		}

        public esQueryItem WebserviceApiSourceIP
        {
			get { return new esQueryItem(this, WebserviceApiLogMetadata.ColumnNames.WebserviceApiSourceIP, esSystemType.String); }
		}	

        public esQueryItem WebserviceApiMethod
        {
			get { return new esQueryItem(this, WebserviceApiLogMetadata.ColumnNames.WebserviceApiMethod, esSystemType.String); }
		}	

		
	}
	

	[Serializable]
	public class WebserviceApiLogMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Read by Meta(); reading it triggers the static initializer, so _esDefault has already
		/// filled it.
		/// </summary>
		private static WebserviceApiLogMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is exposed unchanged through MergeFieldList.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		public WebserviceApiLogMetadata()
		{

			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;	
			
            // Ordinals 0 to 4 follow the column order; precision 19 matches the range of Int64.
            c = new esColumnMetadata("IdWebserviceApiLog", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdWebserviceApiLog";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

            c = new esColumnMetadata("WebserviceApiLogTime", 1, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "WebserviceApiLogTime";
			m_columns.Add(c);

            c = new esColumnMetadata("WebserviceApiLogUrl", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "WebserviceApiLogUrl";
			// Lengths are 250, 20 and 10 characters; only WebserviceApiMethod is nullable.
			c.CharacterMaxLength = 250;
			m_columns.Add(c);

            c = new esColumnMetadata("WebserviceApiSourceIP", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "WebserviceApiSourceIP";
			c.CharacterMaxLength = 20;
			m_columns.Add(c);

            c = new esColumnMetadata("WebserviceApiMethod", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "WebserviceApiMethod";
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);


		}
		
		static public WebserviceApiLogMetadata Meta()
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
			get { return this.mergeFieldList;	}
		}
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unknown mapName makes the indexer throw KeyNotFoundException; null is returned
			// only when a stored delegate is null.
			MapToMeta mapMethod = mapDelegates[mapName];

			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs through the _esDefault initializer; a second run would make Add throw because
		/// "esDefault" is already a key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(WebserviceApiLogMetadata))
			{
                if (WebserviceApiLogMetadata.mapDelegates == null)
                {
					WebserviceApiLogMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
                if (meta == null)
                {
					meta = new WebserviceApiLogMetadata();
                }
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds and caches the provider map before any query
				// asks for it.
				mapMethod("esDefault");
			}
            return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only on the first call; later calls return the cached entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("IdWebserviceApiLog", new esTypeMap("bigint", "System.Int64"));
			meta.AddTypeMap("WebserviceApiLogTime", new esTypeMap("datetime", "System.DateTime"));
			meta.AddTypeMap("WebserviceApiLogUrl", new esTypeMap("varchar", "System.String"));
			meta.AddTypeMap("WebserviceApiSourceIP", new esTypeMap("varchar", "System.String"));
			meta.AddTypeMap("WebserviceApiMethod", new esTypeMap("varchar", "System.String"));			



				// Rows are read from and written to the same table.
				meta.Source = "WebserviceApiLog";
				meta.Destination = "WebserviceApiLog";
				
				// These procedures back the framework's built-in insert, update, delete and load
				// operations.
				meta.spInsert = "proc_WebserviceApiLogInsert";				
				meta.spUpdate = "proc_WebserviceApiLogUpdate";		
				meta.spDelete = "proc_WebserviceApiLogDelete";
				meta.spLoadAll = "proc_WebserviceApiLogLoadAll";
				meta.spLoadByPrimaryKey = "proc_WebserviceApiLogLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

        /// <summary>
        /// The value is never read; evaluating this initializer performs the one-time registration.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
	
		/// <summary>
		/// ColumnNames and PropertyNames hold identical strings; the query items use ColumnNames.
		/// </summary>
		public class ColumnNames
		{
			public const string IdWebserviceApiLog = "IdWebserviceApiLog";
			public const string WebserviceApiLogTime = "WebserviceApiLogTime";
			public const string WebserviceApiLogUrl = "WebserviceApiLogUrl";
			public const string WebserviceApiSourceIP = "WebserviceApiSourceIP";
			public const string WebserviceApiMethod = "WebserviceApiMethod";
		}
	
		public class PropertyNames
		{
			public const string IdWebserviceApiLog = "IdWebserviceApiLog";
			public const string WebserviceApiLogTime = "WebserviceApiLogTime";
			public const string WebserviceApiLogUrl = "WebserviceApiLogUrl";
			public const string WebserviceApiSourceIP = "WebserviceApiSourceIP";
			public const string WebserviceApiMethod = "WebserviceApiMethod";
		}
	}
}
