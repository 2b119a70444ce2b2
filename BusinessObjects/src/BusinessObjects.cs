/*
 * Data-access layer for a KeyValuePair table built on EntitySpaces. It has an abstract collection
 * that loads rows (whole, paged, or filtered by client id and pair type) and counts them, an
 * abstract dynamic query with one query item per column, and a metadata class that describes eight
 * columns and their SQL types. The collection and the query each pick a named connection through
 * SessionData.GetSqlConnName, passing a database-group number that stays 0 until a group is
 * forced. Each Load... method here ends in Load(KeyValuePairQuery), which binds the query, times
 * and logs the call, and then pushes a forced group onto each loaded entity.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text.RegularExpressions;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{	
	[Serializable]
	abstract public class esKeyValuePairCollection : esEntityCollection<KeyValuePair>
	{
		#region DataBase Group Routines
		#region Constructor
		/// <summary>
		/// Group passed to GetSqlConnName. It is 0 until ForceDataBaseGroup sets it, and Load
		/// overwrites it with the group of whichever query it runs.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// The collection's current query. Query and GetDynamicQuery create it on first use, and
		/// Load replaces it with the query passed in.
		/// </summary>
		private KeyValuePairQuery query;
		public esKeyValuePairCollection()
		{
			// No group can have been forced yet, so forceDatabaseGroup is still 0 here and the
			// name comes from SQL1 with group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "KeyValuePair", "Constructor");
		}
		#endregion

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored first because the call below reads the field. GetRecordCount and Load also
			// use this stored value later.
			this.forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "KeyValuePair", "ForceDataBaseGroup");
		}
		#endregion

		#region Meta Data

		protected override IMetadata Meta { get { return KeyValuePairMetadata.Meta(); } }

		#endregion

		#region Collection Name
		protected override string GetCollectionName()
		{
			return "KeyValuePairCollection";
		}
		#endregion
		
		#region LoadPageBy...
		/// <summary>
		/// Loads one page of all rows. With no orderByItem the OrderBy call is skipped. The new
		/// query keeps group 0, and Load copies that 0 into this collection.
		/// </summary>
		public virtual bool LoadPageBy(
			System.Int32 pageSize,
			System.Int32 pageNumber,
			params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			KeyValuePairQuery query = new KeyValuePairQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}
		
		/// <summary>
		/// Same as the overload above, but orders by a single column name. An empty columnName
		/// loads the page unordered.
		/// </summary>
		public virtual bool LoadPageBy(
			System.Int32 pageSize,
			System.Int32 pageNumber,
			string columnName, esOrderByDirection direction)
		{
			KeyValuePairQuery query = new KeyValuePairQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}
		
		#endregion		
		
		#region GetRecordCount
		/// <summary>
		/// Counts every row with a CountAll query. The cast unboxes, so the scalar must come back
		/// as a boxed Int32.
		/// </summary>
		public virtual int GetRecordCount()
		{
			System.DateTime startTime = System.DateTime.UtcNow;
			
			KeyValuePairQuery tmp = new KeyValuePairQuery();
			// The group is forwarded even when it is 0, which switches the new query from its
			// constructor's SQL1RO name to SQL1.
			tmp.ForceDataBaseGroup(this.forceDatabaseGroup);

			tmp.es.CountAll = true;
			int count = (Int32)tmp.ExecuteScalar();

			System.DateTime stopTime = System.DateTime.UtcNow;
			// Reading this.Query creates and initialises the collection's query if none exists
			// yet.
			BusinessObjects.KeyValuePair.LogDatabasePerformance(
				startTime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
        #endregion
		
		#region LoadPageByIdClientKeyValuePairType...
		/// <summary>
		/// Loads a page of rows matching both idClient and keyValuePairType. Both comparisons are
		/// passed together to one Where call.
		/// </summary>
		public virtual bool LoadPageByIdClientKeyValuePairType(
			System.Int64 idClient,
			System.Int32 keyValuePairType,
			System.Int32 pageSize,
			System.Int32 pageNumber,
			params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			KeyValuePairQuery query = new KeyValuePairQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdClient == idClient, query.KeyValuePairType == keyValuePairType);
			return this.Load(query);
		}
		
		/// <summary>
		/// Counts rows for one client and pair type. Unlike GetRecordCount, the group is forwarded
		/// only when it is positive, so with group 0 the query keeps the SQL1RO name its
		/// constructor chose.
		/// </summary>
		public virtual int GetRecordCountByIdClientKeyValuePairType(System.Int64 idClient,System.Int32 keyValuePairType)
		{
			DateTime startTime = System.DateTime.UtcNow;
			
			KeyValuePairQuery tmp = new KeyValuePairQuery();
			if (this.forceDatabaseGroup > 0) tmp.ForceDataBaseGroup(this.forceDatabaseGroup);
			tmp.es.CountAll = true;

			tmp.Where(tmp.IdClient == idClient, tmp.KeyValuePairType == keyValuePairType);
			int count = (Int32)tmp.ExecuteScalar();
			System.DateTime stopTime = System.DateTime.UtcNow;
			BusinessObjects.KeyValuePair.LogDatabasePerformance(
			startTime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Filtered page ordered by one column name. An empty columnName leaves the page unordered.
		/// </summary>
		public virtual bool LoadPageByIdClientKeyValuePairType(
			System.Int64 idClient, System.Int32 keyValuePairType, 
			System.Int32 pageSize,
			System.Int32 pageNumber,
			string columnName, esOrderByDirection direction)
		{
			KeyValuePairQuery query = new KeyValuePairQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdClient == idClient, query.KeyValuePairType == keyValuePairType);
			return this.Load(query);
		}
		
		public virtual bool LoadByIdClientKeyValuePairType(System.Int64 idClient, System.Int32 keyValuePairType)
		{
			// DynamicSQL and any other access type alike build a WHERE query; no stored procedure
			// loads by these columns.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientKeyValuePairTypeDynamic(idClient, keyValuePairType);
			else
				return LoadByIdClientKeyValuePairTypeStoredProcedure(idClient, keyValuePairType);
		}
		
		private bool LoadByIdClientKeyValuePairTypeDynamic(System.Int64 idClient, System.Int32 keyValuePairType)
		{
			KeyValuePairQuery query = new KeyValuePairQuery();
			query.Where(query.IdClient == idClient, query.KeyValuePairType == keyValuePairType);
			return this.Load(query);
		}
		
		private bool LoadByIdClientKeyValuePairTypeStoredProcedure(System.Int64 idClient, System.Int32 keyValuePairType)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientKeyValuePairTypeDynamic(idClient, keyValuePairType);
		}
		#endregion

		#region Query Logic
		/// <summary>
		/// Created lazily and wired through InitQuery. BrowsableAttribute(false) keeps it out of
		/// property grids.
		/// </summary>
		[BrowsableAttribute(false)]
		public KeyValuePairQuery Query
		{
			get
			{
				if(null == query)
				{
					query = new KeyValuePairQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Adopts the given query as the collection's own, so later Query reads and LastQuery
		/// logging refer to it. It also copies the query's group before running.
		/// </summary>
		public bool Load(KeyValuePairQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			this.query = query;
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			// Must precede Query.Load, so that loaded data reaches OnQueryLoaded and the query has
			// a connection.
			this.InitQuery(this.query);

			// Query now returns the query just assigned, not a fresh one.
			bool loadResult = Query.Load();
			DateTime stopTime = DateTime.UtcNow;
			// Count is read after loading, so the log records the number of rows loaded.
			BusinessObjects.KeyValuePair.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Entities get the group only when it is positive. With group 0 they keep their own
			// connection setup.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (BusinessObjects.KeyValuePair entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return loadResult;
		}
		
		/// <summary>
		/// Same lazy creation as Query, for when the EntitySpaces base asks for the collection's
		/// query.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(null == query)
			{
				query = new KeyValuePairQuery();
				InitQuery(query);
			}
			return query;
		}		
		
		/// <summary>
		/// Routes loaded data to OnQueryLoaded. The collection's connection is given to the query
		/// only when the query has none, so an existing query connection is kept.
		/// </summary>
		protected void InitQuery(KeyValuePairQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException for any query that is not a KeyValuePairQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((KeyValuePairQuery)query);
		}
		#endregion
	}



	/// <summary>
	/// Each connection method below calls GetSqlConnName with its own constant and overwrites
	/// es2.Connection.Name, so the last call made decides the connection.
	/// </summary>
	[Serializable]
	abstract public class esKeyValuePairQuery : esDynamicQuery
	{
		#region DataBase Group Routines
		#region Constructor
		/// <summary>
		/// Group that the collection's Load copies from this query. It is 0 by default.
		/// </summary>
		internal int forceDatabaseGroup;
		public esKeyValuePairQuery()
		{
			// forceDatabaseGroup is still 0 here, so every new query starts on SQL1RO with group
			// 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "KeyValuePair", "Constructor");
		}
		#endregion

		/// <summary>
		/// Switches to SQL1 and keeps the current group.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "KeyValuePair", "ReadWriteDb");
		}

		/// <summary>
		/// Switches to SQL1RO_Force and keeps the current group.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "KeyValuePair", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Stores the group for Load to copy, then names the SQL1 connection for that group. A
		/// later ReadOnlyForceDb keeps the group but changes the constant.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "KeyValuePair", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Always passes group 0 with SQL1RO_Force, whatever forceDatabaseGroup holds.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, 0, "KeyValuePair", "ForceSQL1CAREWHENUSED");
		}
		#endregion

		#region Meta Data

		protected override IMetadata Meta { get { return KeyValuePairMetadata.Meta(); } }

		#endregion

		#region GetRecordCount
		/// <summary>
		/// Counts rows matching this query's current conditions by setting CountAll around
		/// ExecuteScalar. Resetting CountAll to false lets the same query object load rows
		/// afterwards.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime startTime = System.DateTime.UtcNow;
			
			base.es.CountAll = true;
			
			int count = (Int32)this.ExecuteScalar();

			base.es.CountAll = false;

			System.DateTime stopTime = System.DateTime.UtcNow;
			BusinessObjects.KeyValuePair.LogDatabasePerformance(
				startTime, stopTime, DataAccess.QueryTypes.RecordCount, count, base.es.LastQuery);

			return count;
		}
        #endregion
		
		#region Columns

		/// <summary>
		/// Each column property returns a new esQueryItem bound to this query. Its name and
		/// esSystemType match the matching column in KeyValuePairMetadata.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdKeyValuePair
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdKeyValuePair", esSystemType.Int64); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem KeyValuePairType
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "KeyValuePairType", esSystemType.Int32); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem KeyStr
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "KeyStr", esSystemType.String); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ValueStr
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ValueStr", esSystemType.String); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", esSystemType.Int64); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem KeyValueStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "KeyValueStatus", esSystemType.Int32); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem KeyValueCreatedIdUser
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "KeyValueCreatedIdUser", esSystemType.Int64); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem KeyValueCreatedDateTime
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "KeyValueCreatedDateTime", esSystemType.DateTime); }
		}
		
		#endregion
	}


}
namespace BusinessObjects
{	
	#region Entity Specific Metadata
	[Serializable]
	public class KeyValuePairMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		/// <summary>
		/// Single shared instance. RegisterDelegateesDefault creates it during static
		/// initialisation, and Meta() returns it.
		/// </summary>
		static KeyValuePairMetadata meta;
		/// <summary>
		/// Maps provider names to builder delegates. Only esDefault is registered here.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty. MergeFieldList returns this same list, not a copy.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		/// <summary>
		/// Describes the columns with ordinals 0 to 7 in table order. IdKeyValuePair is the
		/// auto-increment primary key, and KeyValueCreatedIdUser is the only column marked
		/// nullable.
		/// </summary>
		public KeyValuePairMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata("IdKeyValuePair", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = KeyValuePairMetadata.PropertyNames.IdKeyValuePair;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata("KeyValuePairType", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = KeyValuePairMetadata.PropertyNames.KeyValuePairType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			c = new esColumnMetadata("KeyStr", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = KeyValuePairMetadata.PropertyNames.KeyStr;
			// KeyStr holds up to 100 characters, and ValueStr below holds up to 5000.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
			
			c = new esColumnMetadata("ValueStr", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = KeyValuePairMetadata.PropertyNames.ValueStr;
			c.CharacterMaxLength = 5000;
			m_columns.Add(c);
			
			c = new esColumnMetadata("IdClient", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = KeyValuePairMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata("KeyValueStatus", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = KeyValuePairMetadata.PropertyNames.KeyValueStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			c = new esColumnMetadata("KeyValueCreatedIdUser", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = KeyValuePairMetadata.PropertyNames.KeyValueCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("KeyValueCreatedDateTime", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = KeyValuePairMetadata.PropertyNames.KeyValueCreatedDateTime;
			m_columns.Add(c);
			
		}
		#endregion

		/// <summary>
		/// Calling this first runs the static initialiser, so meta is already built when it
		/// returns.
		/// </summary>
		static public KeyValuePairMetadata Meta()
		{
			return meta;
		}

		public Guid DataID { get { return base.m_dataID; } }
		public bool MultiProviderMode { get { return false; } }

		public esColumnMetadataCollection Columns	
		{ 
			get { return base.m_columns; } 
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdKeyValuePair = "IdKeyValuePair";
			public const string KeyValuePairType = "KeyValuePairType";
			public const string KeyStr = "KeyStr";
			public const string ValueStr = "ValueStr";
			public const string IdClient = "IdClient";
			public const string KeyValueStatus = "KeyValueStatus";
			public const string KeyValueCreatedIdUser = "KeyValueCreatedIdUser";
			public const string KeyValueCreatedDateTime = "KeyValueCreatedDateTime";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdKeyValuePair = "IdKeyValuePair";
			public const string KeyValuePairType = "KeyValuePairType";
			public const string KeyStr = "KeyStr";
			public const string ValueStr = "ValueStr";
			public const string IdClient = "IdClient";
			public const string KeyValueStatus = "KeyValueStatus";
			public const string KeyValueCreatedIdUser = "KeyValueCreatedIdUser";
			public const string KeyValueCreatedDateTime = "KeyValueCreatedDateTime";
		}
		#endregion	
		
		#region MergeFieldNames
		public List<string> MergeFieldList { get { return this.mergeFieldList; } }
		#endregion	

		
		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for any unregistered name. The null
		/// branch only covers a null delegate registered under a valid name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];
				
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
			
		/// <summary>
		/// Runs once, from the _esDefault initializer. Dictionary.Add would throw ArgumentException
		/// if esDefault were added a second time. Invoking the delegate right away builds and
		/// caches the esDefault provider metadata.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(KeyValuePairMetadata))
			{
                if(KeyValuePairMetadata.mapDelegates == null)
				{
					KeyValuePairMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (KeyValuePairMetadata.meta == null)
				{
					KeyValuePairMetadata.meta = new KeyValuePairMetadata();
				}

				// meta was assigned just above, so its esDefault method is bound to the shared
				// instance.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// On the first call, builds the SQL type map, the source and destination table, and the
		/// stored procedure names, and caches them under esDefault. Later calls return the cached
		/// object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("IdKeyValuePair", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("KeyValuePairType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("KeyStr", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ValueStr", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("KeyValueStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("KeyValueCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("KeyValueCreatedDateTime", new esTypeMap("datetime", "System.DateTime"));			
				
				
				// Source
				meta.Source = "KeyValuePair";
				// Destination
				meta.Destination = "KeyValuePair";
				
				// Procedures for insert, update, delete, load-all and load-by-primary-key. None of
				// them loads by IdClient and KeyValuePairType.
				meta.spInsert = "proc_KeyValuePairInsert";				
				meta.spUpdate = "proc_KeyValuePairUpdate";		
				meta.spDelete = "proc_KeyValuePairDelete";
				meta.spLoadAll = "proc_KeyValuePairLoadAll";
				meta.spLoadByPrimaryKey = "proc_KeyValuePairLoadByPrimaryKey";
				
	
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Static field initializer that performs the registration when the type is first used. The
		/// stored 0 is never read here.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		#endregion

	}
	#endregion
}
