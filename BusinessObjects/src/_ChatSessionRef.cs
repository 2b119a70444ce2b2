/*
 * Defines the query and metadata layer for the ChatSessionRef table. esChatSessionRefQuery picks a
 * named SQL connection through SessionData when it is built and lets callers re-point it. It
 * exposes one esQueryItem per column for building filters, and it counts matching rows while
 * logging the timing. ChatSessionRefMetadata describes the eight columns, their SQL types and the
 * stored procedure names. A static field initializer builds one shared metadata instance and
 * registers its "esDefault" provider map during type initialization, and Meta() then hands that
 * instance to every query.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esChatSessionRefQuery : esDynamicQuery
	{
		/// <summary>
		/// Every query instance shares the single metadata object built when ChatSessionRefMetadata
		/// is first touched.
		/// </summary>
		override protected IMetadata Meta { get { return ChatSessionRefMetadata.Meta(); }}

        /// <summary>
        /// Database group passed to GetSqlConnName; it stays 0 until ForceDataBaseGroup sets it, so
        /// the constructor always sends 0.
        /// </summary>
        internal int forceDatabaseGroup;

        /// <summary>
        /// New queries start on the SQL1RO connection. The methods below overwrite Connection.Name,
        /// so whichever one is called last before executing decides the connection.
        /// </summary>
        public esChatSessionRefQuery()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ChatSessionRef", "Constructor");
        }

        /// <summary>
        /// Switches to SQL1 and keeps the current forceDatabaseGroup.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRef", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ChatSessionRef", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Stores the group and also resets the connection to SQL1, so calling it after
        /// ReadOnlyForceDb discards that choice; call it first and the read-only switch afterwards.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRef", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Unlike ReadOnlyForceDb, this passes group 0 regardless of forceDatabaseGroup.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ChatSessionRef", "ForceSQL1CAREWHENUSED");
        }

		
		
        
		
		#region GetRecordCount
		/// <summary>
		/// Turns on CountAll so ExecuteScalar returns the row count for the current filters, then
		/// turns it off so later loads of this query fetch rows again. For example, a count of 5 is
		/// logged as RecordCount with 5 and the SQL text, then returned.
		/// </summary>
		public int GetRecordCount()
        {
            DateTime startTime = DateTime.UtcNow;
            this.es.CountAll = true;
            int val = (int)this.ExecuteScalar();
            this.es.CountAll = false;
            DateTime finishTime = DateTime.UtcNow;
            ChatSessionRef.LogDatabasePerformance(startTime, finishTime, DataAccess.QueryTypes.RecordCount, val, es.LastQuery);
            return val;
        }
		#endregion

		
		/// <summary>
		/// Each access builds a fresh esQueryItem bound to this query and column, for use in Where
		/// expressions such as query.IdChatSession == 5. The esSystemType given here matches the
		/// column's metadata entry.
		/// </summary>
		public esQueryItem IdChatSessionRef
        {
            get { return new esQueryItem(this, "IdChatSessionRef", esSystemType.Int64); }
        }
		
		
		
		public esQueryItem IdChatSession
        {
            get { return new esQueryItem(this, "IdChatSession", esSystemType.Int64); }
        }
		
		
		
		public esQueryItem ChatSessionDataTable
        {
            get { return new esQueryItem(this, "ChatSessionDataTable", esSystemType.Int32); }
        }
		
		
		
		public esQueryItem ChatSessionFK
        {
            get { return new esQueryItem(this, "ChatSessionFK", esSystemType.Int64); }
        }
		
		
		
		public esQueryItem IdClient
        {
            get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
        }
		
		
		
		/// <summary>
		/// An Int32 column, unlike the Int64 identifier columns around it.
		/// </summary>
		public esQueryItem ChatSessionRefStatus
        {
            get { return new esQueryItem(this, "ChatSessionRefStatus", esSystemType.Int32); }
        }
		
		
		
		public esQueryItem ChatSessionCreatedIdUser
        {
            get { return new esQueryItem(this, "ChatSessionCreatedIdUser", esSystemType.Int64); }
        }
		
		
		
		public esQueryItem ChatSessionCreatedDate
        {
            get { return new esQueryItem(this, "ChatSessionCreatedDate", esSystemType.DateTime); }
        }
		
	}



	[Serializable]
	public class ChatSessionRefMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Column ordinals 0 to 7 follow the table's column order. NumericPrecision is the decimal
		/// digit count: 19 for bigint, because the Int64 maximum has 19 digits, and 10 for int,
		/// because the Int32 maximum has 10.
		/// </summary>
		public ChatSessionRefMetadata()
		{

			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;


			c = new esColumnMetadata("IdChatSessionRef", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdChatSessionRef";
			// The sole primary key; auto-increment means the database assigns its value on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdChatSession", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdChatSession";
			c.NumericPrecision = 19;
			// Only IdChatSession, ChatSessionFK, IdClient and ChatSessionCreatedIdUser set
			// IsNullable in this constructor.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ChatSessionDataTable", 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ChatSessionDataTable";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("ChatSessionFK", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ChatSessionFK";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ChatSessionRefStatus", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ChatSessionRefStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("ChatSessionCreatedIdUser", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ChatSessionCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ChatSessionCreatedDate", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ChatSessionCreatedDate";
			m_columns.Add(c);

		}
		
		/// <summary>
		/// Returns the instance created by RegisterDelegateesDefault. The static initializer of
		/// _esDefault runs before any static member is used, so the instance is already set.
		/// </summary>
		static public ChatSessionRefMetadata Meta()
		{
			return meta;
		}	
		
		
		public Guid DataID { get { return m_dataID; } }
		/// <summary>
		/// Reports a single provider mode; only the "esDefault" map is registered below.
		/// </summary>
		public bool MultiProviderMode { get { return false; } }

		public esColumnMetadataCollection Columns
		{
            get	{ return m_columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Each constant equals its PropertyNames counterpart, so column and property names
		/// coincide for this table.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdChatSessionRef = "IdChatSessionRef";
			public const string IdChatSession = "IdChatSession";
			public const string ChatSessionDataTable = "ChatSessionDataTable";
			public const string ChatSessionFK = "ChatSessionFK";
			public const string IdClient = "IdClient";
			public const string ChatSessionRefStatus = "ChatSessionRefStatus";
			public const string ChatSessionCreatedIdUser = "ChatSessionCreatedIdUser";
			public const string ChatSessionCreatedDate = "ChatSessionCreatedDate";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdChatSessionRef = "IdChatSessionRef";
			public const string IdChatSession = "IdChatSession";
			public const string ChatSessionDataTable = "ChatSessionDataTable";
			public const string ChatSessionFK = "ChatSessionFK";
			public const string IdClient = "IdClient";
			public const string ChatSessionRefStatus = "ChatSessionRefStatus";
			public const string ChatSessionCreatedIdUser = "ChatSessionCreatedIdUser";
			public const string ChatSessionCreatedDate = "ChatSessionCreatedDate";
		}
		#endregion
		

		#region Properties
        /// <summary>
        /// The property and the public field below expose the same list instance, which starts
        /// empty.
        /// </summary>
        public List<string> MergeFieldList
        {
            get
            {
                return mergeFieldList;
            }
        }

        public List<string> mergeFieldList = new List<string>();
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            // The Dictionary indexer throws KeyNotFoundException for an unregistered name, so the
            // null branch only covers a registered null delegate.
            MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
		}
		#endregion
		
        /// <summary>
        /// Runs from the static initializer of _esDefault while meta and mapDelegates are still
        /// null, so it creates both before registering.
        /// </summary>
        static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ChatSessionRefMetadata))
			{
                if (ChatSessionRefMetadata.mapDelegates == null)
                {
                    ChatSessionRefMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (ChatSessionRefMetadata.meta == null)
                {
                    ChatSessionRefMetadata.meta = new ChatSessionRefMetadata();
                }

				// Binds esDefault to the shared instance and calls it once so the provider map
				// exists before any query asks for it; a second run would throw on the duplicate
				// "esDefault" key.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the SQL type map, table name and stored procedure names on first call and caches
		/// them under "esDefault"; later calls return the cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				meta.AddTypeMap("IdChatSessionRef", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdChatSession", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ChatSessionDataTable", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ChatSessionFK", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ChatSessionRefStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ChatSessionCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ChatSessionCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				// Reads and writes both target the same ChatSessionRef table.
				meta.Source = "ChatSessionRef";
				meta.Destination = "ChatSessionRef";
				
				meta.spInsert = "proc_ChatSessionRefInsert";				
				meta.spUpdate = "proc_ChatSessionRefUpdate";		
				meta.spDelete = "proc_ChatSessionRefDelete";
				meta.spLoadAll = "proc_ChatSessionRefLoadAll";
				meta.spLoadByPrimaryKey = "proc_ChatSessionRefLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		private static ChatSessionRefMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Assigning from RegisterDelegateesDefault makes the registration run during type
		/// initialization.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
	}
}
