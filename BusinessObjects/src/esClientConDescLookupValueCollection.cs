/*
 * Loads, pages and counts rows of the ClientConDescLookupValue table through EntitySpaces, and
 * picks each connection by name from SessionData for a database group number. The collection and
 * its query each hold their own forceDatabaseGroup, and a connection name is chosen from it
 * whenever the group changes. Every load goes through Load(query): the collection takes over the
 * query and its group, wires it to the collection's connection, runs it, logs the timing, and
 * passes a nonzero group on to each loaded entity. The metadata class describes eight columns and
 * builds its single instance and default provider map once, during static initialization.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientConDescLookupValueCollection : esEntityCollection<ClientConDescLookupValue>
	{
		/// <summary>
		/// Group number used when picking the connection name, where 0 is the default; Load
		/// overwrites it with the group carried by the query it is given.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Query used by the last load, created lazily by Query or GetDynamicQuery when no load has
		/// set one.
		/// </summary>
		private ClientConDescLookupValueQuery query;
		
		/// <summary>
		/// Field initializers run before this body, so the name is always chosen here with group 0
		/// and the SQL1 selector.
		/// </summary>
		public esClientConDescLookupValueCollection()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientConDescLookupValue", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and chooses the connection name again at once, so later loads on this
		/// collection use it until a Load replaces the group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientConDescLookupValue", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get { return ClientConDescLookupValueMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "ClientConDescLookupValueCollection";
		}
		
		/// <summary>
		/// Each paging overload builds a fresh query rather than reusing Query, and Load then
		/// adopts it, so any filter set earlier on Query is not carried over.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			
			ClientConDescLookupValueQuery query = new ClientConDescLookupValueQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty params array leaves the query unordered, so the page order is whatever the
			// database returns.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			return this.Load(query);
			
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientConDescLookupValueQuery query = new ClientConDescLookupValueQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Passing string.Empty skips ordering, as an empty params array does in the other
			// overload.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			return this.Load(query);
			
		}
		/// <summary>
		/// Counts every row of the table, with no filter, on the collection's current group.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			ClientConDescLookupValueQuery query = new ClientConDescLookupValueQuery();
			// Copies the collection's group onto the new query so the count uses the same
			// connection choice as the collection.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// CountAll makes ExecuteScalar return the row count; the cast unboxes, so the scalar
			// must be a boxed Int32 or an InvalidCastException follows.
			int totalRecords = (int) query.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			// The text logged comes from this.Query, the query of the last load, not from the
			// count query built here.
			ClientConDescLookupValue.LogDatabasePerformance(start, end, QueryTypes.RecordCount, totalRecords, this.Query.es.LastQuery);
			
			return totalRecords;
		}
		/// <summary>
		/// Same as the ordered paging overload, restricted to rows whose IdClientConDescLookup
		/// equals the given id.
		/// </summary>
		public virtual bool LoadPageByIdClientConDescLookup(long idClientConDescLookup, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			
			ClientConDescLookupValueQuery query = new ClientConDescLookupValueQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			query.Where(query.IdClientConDescLookup.Equal(idClientConDescLookup));
			
			return this.Load(query);
			
		}
		/// <summary>
		/// The query built here keeps its default group of 0 and is not given the collection's
		/// group, unlike GetRecordCount.
		/// </summary>
		public virtual int GetRecordCountByIdClientConDescLookup(long idClientConDescLookup)
		{
			DateTime start = DateTime.UtcNow;
			
			ClientConDescLookupValueQuery query = new ClientConDescLookupValueQuery();
			query.es.CountAll = true;
			query.Where(query.IdClientConDescLookup.Equal(idClientConDescLookup));
			int totalRecords = (int) query.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			ClientConDescLookupValue.LogDatabasePerformance(start, end, QueryTypes.RecordCount, totalRecords, this.Query.es.LastQuery);
			
			return totalRecords;
		}

		/// <summary>
		/// Page of rows for one IdClientConDescLookup, ordered by a single column name unless it is
		/// string.Empty.
		/// </summary>
		public virtual bool LoadPageByIdClientConDescLookup(long idClientConDescLookup, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientConDescLookupValueQuery query = new ClientConDescLookupValueQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			query.Where(query.IdClientConDescLookup.Equal(idClientConDescLookup));
			
			return this.Load(query);
		}

		public virtual bool LoadByIdClientConDescLookup(long idClientConDescLookup)
		{
			// Both access types end in the same filtered query, because no stored procedure loads
			// by the parent id.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientConDescLookupDynamic(idClientConDescLookup);
			else
				return this.LoadByIdClientConDescLookupStoredProcedure(idClientConDescLookup);
		}
		
		/// <summary>
		/// Loads every matching row with no paging; an id with no rows leaves the collection empty.
		/// </summary>
		private bool LoadByIdClientConDescLookupDynamic(long idClientConDescLookup)
		{
			ClientConDescLookupValueQuery query = new ClientConDescLookupValueQuery();
			query.Where(query.IdClientConDescLookup == idClientConDescLookup);
			return this.Load(query);
		}
		
		private bool LoadByIdClientConDescLookupStoredProcedure(long idClientConDescLookup)
		{
			// No stored procedure loads by the parent id, so the filtered dynamic query is used
			// to load all rows with IdClientConDescLookup.
			return this.LoadByIdClientConDescLookupDynamic(idClientConDescLookup);
		}
		
		/// <summary>
		/// Hidden from designers; returns the query of the last load, or a new query wired through
		/// InitQuery.
		/// </summary>
		[BrowsableAttribute( false )]
		public ClientConDescLookupValueQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ClientConDescLookupValueQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Takes over the caller's query, so the caller's object becomes this collection's Query
		/// and gets its load delegate and, if it has none, its connection.
		/// </summary>
		public bool Load(ClientConDescLookupValueQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			// The query's group replaces the collection's group; a query built by the paging
			// methods carries 0, so after such a load the collection's group is 0.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Loads through the property, which returns the query just stored in the field, not a
			// new one.
			bool val = this.Query.Load();
			
			DateTime end = DateTime.UtcNow;
			// The timing spans the start of wiring through the end of the load and records the
			// number of entities now held.
			ClientConDescLookupValue.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// A group of 0 leaves the loaded entities as they are; a nonzero group, say 2, is
			// pushed to every entity so each picks its connection for group 2.
			if (forceDatabaseGroup > 0)
				foreach (ClientConDescLookupValue clientcondesclookupvalue in this)
				{
					clientcondesclookupvalue.ForceDataBaseGroup(forceDatabaseGroup);
				}
			
			return val;
		}
		/// <summary>
		/// Called by the EntitySpaces base class when it needs the collection's query; shares the
		/// lazy creation used by the Query property.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ClientConDescLookupValueQuery();
				this.InitQuery(query);
			}
			return query;
		}
		/// <summary>
		/// Routes load results back to this collection, and sets the collection's connection only
		/// when the query has none, so a connection already on the query is kept.
		/// </summary>
		protected void InitQuery(ClientConDescLookupValueQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Base class hook; the cast throws InvalidCastException if a query of another type is
		/// passed.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ClientConDescLookupValueQuery)query);
		}
		
	}
	
	[Serializable]
	abstract public class esClientConDescLookupValueQuery : esDynamicQuery
	{
		/// <summary>
		/// Group for this query alone; Load copies it into the collection, so setting it here
		/// before loading moves the whole collection to that group.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// The field is still 0 here, so the initial name uses the SQL1RO selector and group 0.
		/// </summary>
		public esClientConDescLookupValueQuery() : base()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "ClientConDescLookupValue", "Constructor");
		}
		
		/// <summary>
		/// Each of these four methods overwrites the connection name, so the last one called
		/// decides which connection the query runs on.
		/// </summary>
		public void ReadWriteDb()
		{
		   	 this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientConDescLookupValue", "ReadWriteDb");
		}
		/// <summary>
		/// Uses the current group, so call ForceDataBaseGroup first and this method after it to
		/// keep both the group and the SQL1RO_Force selector.
		/// </summary>
		public void ReadOnlyForceDb()
		{
		   	 this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ClientConDescLookupValue", "ReadOnlyForceDb");
		}
		/// <summary>
		/// Sets the group and switches the selector to SQL1, replacing a name set earlier by the
		/// SQL1RO or SQL1RO_Force methods.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientConDescLookupValue", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Passes group 0 directly and leaves the stored group unchanged, so a later Load still
		/// copies the stored group into the collection.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ClientConDescLookupValue", "ForceSQL1CAREWHENUSED");
		}
		protected override IMetadata Meta
		{
			get { return ClientConDescLookupValueMetadata.Meta(); }
		}
		
		/// <summary>
		/// Runs this query's own filters as a count and then clears CountAll, so the same query
		/// object can still load rows afterwards.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

            this.es.CountAll = true;
			Object scalarValue = this.ExecuteScalar();
            // Cleared before the cast, so a bad cast still leaves the flag off; if ExecuteScalar
            // throws, the flag stays on.
            this.es.CountAll = false;
			int totalRecords = (int)scalarValue;

			DateTime end = DateTime.UtcNow;
			BusinessObjects.ClientConDescLookupValue.LogDatabasePerformance(start, end, QueryTypes.RecordCount, totalRecords, this.es.LastQuery);
			
			return totalRecords;
		}
		
		
		
		
		
		/// <summary>
		/// Each column getter returns a new esQueryItem bound to this query, with the system type
		/// matching the column metadata below.
		/// </summary>
		public esQueryItem IdClientConDescLookupValue
		{
			get { return new esQueryItem(this, ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookupValue, esSystemType.Int64); }
		}
		
		
		public esQueryItem IdClientConDescLookup
		{
			get { return new esQueryItem(this, ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookup, esSystemType.Int64); }
		}
		
		
		public esQueryItem ClientConDescLookupValueStatus
		{
			get { return new esQueryItem(this, ClientConDescLookupValueMetadata.ColumnNames.ClientConDescLookupValueStatus, esSystemType.Int32); }
		}
		
		
		public esQueryItem ClientConDescLookupValue
		{
			get { return new esQueryItem(this, ClientConDescLookupValueMetadata.ColumnNames.ClientConDescLookupValue, esSystemType.String); }
		}
		
		
		public esQueryItem ClientConDescDefaultWeight
		{
			get { return new esQueryItem(this, ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultWeight, esSystemType.Int32); }
		}
		
		
		public esQueryItem ClientConDescDefaultLength
		{
			get { return new esQueryItem(this, ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultLength, esSystemType.Decimal); }
		}
		
		
		public esQueryItem ClientConDescDefaultWidth
		{
			get { return new esQueryItem(this, ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultWidth, esSystemType.Decimal); }
		}
		
		
		public esQueryItem ClientConDescDefaultHeight
		{
			get { return new esQueryItem(this, ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultHeight, esSystemType.Decimal); }
		}

	}
	
	[Serializable]
	public class ClientConDescLookupValueMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Single instance returned by Meta(), created during static initialization by
		/// RegisterDelegateesDefault.
		/// </summary>
		private static ClientConDescLookupValueMetadata meta;
		
        /// <summary>
        /// Maps a provider map name to the method that builds its metadata; only esDefault is
        /// registered.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;
		
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Builds the eight column descriptions in ordinal order 0 through 7.
		/// </summary>
		public ClientConDescLookupValueMetadata()
		{	
			#region Columns
			
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata(ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookupValue, 0, typeof(Int64), esSystemType.Int64);
			c.PropertyName = ClientConDescLookupValueMetadata.PropertyNames.IdClientConDescLookupValue;
			// The auto-increment primary key is set by the database, so new rows get their id from
			// it.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookup, 1, typeof(Int64), esSystemType.Int64);
			c.PropertyName = ClientConDescLookupValueMetadata.PropertyNames.IdClientConDescLookup;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Unlike the other non-key columns, status and the value text are not marked nullable.
			c = new esColumnMetadata(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescLookupValueStatus, 2, typeof(Int32), esSystemType.Int32);
			c.PropertyName = ClientConDescLookupValueMetadata.PropertyNames.ClientConDescLookupValueStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescLookupValue, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = ClientConDescLookupValueMetadata.PropertyNames.ClientConDescLookupValue;
			// The value text is limited to 200 characters, matching its varchar column.
			c.CharacterMaxLength = 200;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultWeight, 4, typeof(Int32), esSystemType.Int32);
			c.PropertyName = ClientConDescLookupValueMetadata.PropertyNames.ClientConDescDefaultWeight;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultLength, 5, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = ClientConDescLookupValueMetadata.PropertyNames.ClientConDescDefaultLength;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultWidth, 6, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = ClientConDescLookupValueMetadata.PropertyNames.ClientConDescDefaultWidth;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultHeight, 7, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = ClientConDescLookupValueMetadata.PropertyNames.ClientConDescDefaultHeight;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			#endregion
		}
		#region Static Meta Properties
		
		/// <summary>
		/// Returns the instance built when the static fields were initialized; it is the object
		/// shared by collection, query and entity metadata.
		/// </summary>
		static public ClientConDescLookupValueMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false, so one provider map, esDefault, serves every connection.
		/// </summary>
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
		#endregion
		
		/// <summary>
		/// Looks the name up with the dictionary indexer, so a name other than esDefault throws
		/// KeyNotFoundException rather than returning null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#region MAP esDefault
			
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
            lock (typeof(ClientConDescLookupValueMetadata))
			{
		        if(ClientConDescLookupValueMetadata.mapDelegates == null)
				{
					ClientConDescLookupValueMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ClientConDescLookupValueMetadata.meta == null)
				{
					ClientConDescLookupValueMetadata.meta = new ClientConDescLookupValueMetadata();
				}
				
				// Add throws if the key already exists, so this registration can succeed only once
				// for the type.
				ClientConDescLookupValueMetadata.mapDelegates.Add("esDefault", new MapToMeta(meta.esDefault));
				// Invoking the delegate right away builds and caches the esDefault provider map
				// before any query needs it.
				ClientConDescLookupValueMetadata.mapDelegates["esDefault"]("esDefault");
			}
			return 0;
		}
			
	   	/// <summary>
		/// Called by ClientConDescLookupValueMetadata.RegisterDelegateesDefault()
		/// </summary> 
		/// <param name="mapName">All calls are directed to esDefault()</param> 
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // The cache is checked under mapName but filled under esDefault, so any other name
            // would rebuild the map on each call while still returning the esDefault entry.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // Maps each property to its SQL Server column type and .NET type; the three
                // dimension columns use money and map to Decimal.
                meta.AddTypeMap("IdClientConDescLookupValue", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdClientConDescLookup", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ClientConDescLookupValueStatus", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("ClientConDescLookupValue", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("ClientConDescDefaultWeight", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("ClientConDescDefaultLength", new esTypeMap("money", "System.Decimal"));
                meta.AddTypeMap("ClientConDescDefaultWidth", new esTypeMap("money", "System.Decimal"));
                meta.AddTypeMap("ClientConDescDefaultHeight", new esTypeMap("money", "System.Decimal"));


                // Reads and writes both go to the ClientConDescLookupValue table; the stored
                // procedure names follow the same proc_ naming for insert, update, delete and
                // loads.
                meta.Source = "ClientConDescLookupValue";
				meta.Destination = "ClientConDescLookupValue";
				meta.spInsert = "proc_ClientConDescLookupValueInsert";
                meta.spUpdate = "proc_ClientConDescLookupValueUpdate";
                meta.spDelete = "proc_ClientConDescLookupValueDelete";
                meta.spLoadAll = "proc_ClientConDescLookupValueLoadAll";
                meta.spLoadByPrimaryKey = "proc_ClientConDescLookupValueLoadByPrimaryKey";

                this.m_providerMetadataMaps["esDefault"] = meta;
            }
            return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Static field initializers run in textual order, so meta and mapDelegates are declared
		/// above this line and are still null when registration fills them.
		/// </summary>
		static private int _esDefault = ClientConDescLookupValueMetadata.RegisterDelegateesDefault();
		
		/// <summary>
		/// Column names and property names hold the same strings, so the database columns and the
		/// entity properties share their names.
		/// </summary>
		public class ColumnNames
		{
			public const string IdClientConDescLookupValue = "IdClientConDescLookupValue";
			public const string IdClientConDescLookup = "IdClientConDescLookup";
			public const string ClientConDescLookupValueStatus = "ClientConDescLookupValueStatus";
			public const string ClientConDescLookupValue = "ClientConDescLookupValue";
			public const string ClientConDescDefaultWeight = "ClientConDescDefaultWeight";
			public const string ClientConDescDefaultLength = "ClientConDescDefaultLength";
			public const string ClientConDescDefaultWidth = "ClientConDescDefaultWidth";
			public const string ClientConDescDefaultHeight = "ClientConDescDefaultHeight";
		}
		
		public class PropertyNames
		{
			public const string IdClientConDescLookupValue = "IdClientConDescLookupValue";
			public const string IdClientConDescLookup = "IdClientConDescLookup";
			public const string ClientConDescLookupValueStatus = "ClientConDescLookupValueStatus";
			public const string ClientConDescLookupValue = "ClientConDescLookupValue";
			public const string ClientConDescDefaultWeight = "ClientConDescDefaultWeight";
			public const string ClientConDescDefaultLength = "ClientConDescDefaultLength";
			public const string ClientConDescDefaultWidth = "ClientConDescDefaultWidth";
			public const string ClientConDescDefaultHeight = "ClientConDescDefaultHeight";
		}
	}
}
