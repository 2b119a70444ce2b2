/*
 * Maps the UserWorkloadLink table for EntitySpaces: an abstract collection loads rows, an abstract
 * query builds filters, counts and paging, and a metadata class describes the eleven columns and
 * the stored procedures they use. Collections and queries each pick a connection name from
 * DataAccess.SessionData when constructed, collections with the SQL1 selector and queries with
 * SQL1RO, and ForceDataBaseGroup or the query's switch methods recompute it. The collection's load
 * helpers end in Load, which adopts the query, copies its database group, wires the query back to
 * the collection through InitQuery, times the call for LogDatabasePerformance and pushes a nonzero
 * group onto each loaded entity. Metadata is built once by a static initializer and shared through
 * Meta().
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esUserWorkloadLinkCollection : esEntityCollection<UserWorkloadLink>
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; 0 means no forced group, and Load overwrites it
		/// with the group of whichever query it is given.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private UserWorkloadLinkQuery query;

		public esUserWorkloadLinkCollection()
		{
			// Field initializers run before this body, so the group here is always 0 and the name
			// comes from the SQL1 selector with no forced group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "UserWorkloadLink" ,"Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored before the lookup so the recomputed connection name and any later Load of
			// entities see the same group.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "UserWorkloadLink" ,"ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get { return UserWorkloadLinkMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "UserWorkloadLinkCollection";
		}


		/// <summary>
		/// An empty orderByItem array leaves the paged query unordered; passing null explicitly
		/// makes the Length check throw.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) {
			UserWorkloadLinkQuery query = new UserWorkloadLinkQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// The new query's group is 0, so Load resets any group set earlier on this collection
			// to 0.
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) {
			UserWorkloadLinkQuery query = new UserWorkloadLinkQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only the empty string skips ordering; a null columnName passes this check and
			// reaches OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}

		public virtual int GetRecordCount()
		{
		    DateTime start = DateTime.UtcNow;
			UserWorkloadLinkQuery query = new UserWorkloadLinkQuery();
			// Forcing the group also moves this counting query onto the SQL1 selector, unlike the
			// read-only name the query constructor chose.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll turns the query into a row count, read back through ExecuteScalar and cast
			// to int.
			query.es.CountAll = true;
			int cnt = (int)query.ExecuteScalar();
           	DateTime end = DateTime.UtcNow;
			
			// The logged SQL text comes from the collection's own Query, which the getter creates
			// if none is stored, not from the counting query built above.
			UserWorkloadLink.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, cnt, this.Query.es.LastQuery);

			return cnt;
		}

		public virtual bool LoadPageByIdClientGiveToIdUserUserWorkLoadLinkStatus(Int64 idClient, Int64 giveToIdUser, Int32 userWorkLoadLinkStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			UserWorkloadLinkQuery query = new UserWorkloadLinkQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// The three equality conditions are applied together, so a row must match client,
			// receiving user and status.
			query.Where(query.IdClient.Equal(idClient), query.GiveToIdUser.Equal(giveToIdUser), query.UserWorkLoadLinkStatus.Equal(userWorkLoadLinkStatus));
			return this.Load(query);
		}

		public virtual int GetRecordCountByIdClientGiveToIdUserUserWorkLoadLinkStatus(Int64 idClient, Int64 giveToIdUser, Int32 userWorkLoadLinkStatus)
		{
		    DateTime start = DateTime.UtcNow;
			UserWorkloadLinkQuery query = new UserWorkloadLinkQuery();
			
			// No group is forced here, so this count runs on the connection name the query
			// constructor picked.
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), query.GiveToIdUser.Equal(giveToIdUser), query.UserWorkLoadLinkStatus.Equal(userWorkLoadLinkStatus));
			int cnt = (int)query.ExecuteScalar();
           	DateTime end = DateTime.UtcNow;
			
			UserWorkloadLink.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, cnt, this.Query.es.LastQuery);

			return cnt;
		}

		public virtual bool LoadPageByIdClientGiveToIdUserUserWorkLoadLinkStatus(Int64 idClient, Int64 giveToIdUser, Int32 userWorkLoadLinkStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			UserWorkloadLinkQuery query = new UserWorkloadLinkQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.GiveToIdUser.Equal(giveToIdUser), query.UserWorkLoadLinkStatus.Equal(userWorkLoadLinkStatus));
			return this.Load(query);
		}

		public virtual bool LoadByIdClientGiveToIdUserUserWorkLoadLinkStatus(Int64 idClient, Int64 giveToIdUser, Int32 userWorkLoadLinkStatus)
		{
			// Every access type builds a WHERE clause, because no stored procedure for this
			// filter is mapped.
			return this.LoadByIdClientGiveToIdUserUserWorkLoadLinkStatusDynamic(idClient, giveToIdUser, userWorkLoadLinkStatus);
		}
		
		/// <summary>
		/// Uses the == operator form of the query items, which builds the same equality conditions
		/// as Equal in the paged variants.
		/// </summary>
		private bool LoadByIdClientGiveToIdUserUserWorkLoadLinkStatusDynamic(Int64 idClient, Int64 giveToIdUser, Int32 userWorkLoadLinkStatus)
		{
			UserWorkloadLinkQuery query = new UserWorkloadLinkQuery();
			query.Where(query.IdClient == idClient, query.GiveToIdUser == giveToIdUser, query.UserWorkLoadLinkStatus == userWorkLoadLinkStatus);
			return this.Load(query);
		}

		[BrowsableAttribute( false )]
		public UserWorkloadLinkQuery Query
		{
			get
			{
				// Lazy creation means reading Query never returns null; a query made here is wired
				// to this collection before it is handed out.
				if (null == query)
				{
					query = new UserWorkloadLinkQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		public bool Load(UserWorkloadLinkQuery query)
		{
		    DateTime start = DateTime.UtcNow;
			// Assigned before InitQuery and the Query getter so the getter returns the caller's
			// query instead of creating a fresh one.
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			// Load runs through the query, whose OnLoadDelegate set by InitQuery feeds the rows
			// into this collection, so this.Count below reflects the loaded rows.
			bool retVal = this.Query.Load();
			
           	DateTime end = DateTime.UtcNow;
			
			UserWorkloadLink.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// A group of 0 leaves entities on their own connection choice; a positive group is
			// copied so later saves from each entity use the same group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (UserWorkloadLink entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retVal;
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as the Query getter, so the base class always receives a query
			// already wired to this collection.
			if (null == query)
			{
				query = new UserWorkloadLinkQuery();
				InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(UserWorkloadLinkQuery query)
		{
			// The callback lets the query hand loaded rows to this collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it, so a name chosen by ReadWriteDb or
			// ForceDataBaseGroup survives; otherwise it shares the collection's connection.
			if (!query.es2.HasConnection)
			{
            	query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the base class passes a query of another type.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query) { this.InitQuery((UserWorkloadLinkQuery)query); }
	}
	
	[Serializable]
	abstract public class esUserWorkloadLinkQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used when naming this query's connection; Load copies it into the collection.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esUserWorkloadLinkQuery()
		{
			// The group is still 0 here, so a new query starts on the SQL1RO selector with no
			// forced group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "UserWorkloadLink" ,"Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "UserWorkloadLink" ,"ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			// Unlike ForceSQL1CAREWHENUSED, this keeps the current forced group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "UserWorkloadLink" , "ReadOnlyForceDb");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "UserWorkloadLink" ,"ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Always passes group 0 and leaves the forceDatabaseGroup field unchanged, so a later
			// Load still copies the earlier group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "UserWorkloadLink", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get { return UserWorkloadLinkMetadata.Meta(); }
		}

		public int GetRecordCount()
		{
		    DateTime start = DateTime.UtcNow;
			this.es.CountAll = true;
			int cnt = (int)this.ExecuteScalar();
			// Cleared so the same query can load rows afterwards; if ExecuteScalar throws,
			// CountAll stays set.
			this.es.CountAll = false;
           	DateTime end = DateTime.UtcNow;
			
			UserWorkloadLink.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, cnt, this.es.LastQuery);

			return cnt;
		}
		
		/// <summary>
		/// Each column getter returns a new esQueryItem bound to this query, carrying the column
		/// name and the type used for its parameters.
		/// </summary>
		public esQueryItem IdUserWorkloadLink
		{
			get { return new esQueryItem(this, UserWorkloadLinkMetadata.ColumnNames.IdUserWorkloadLink, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, UserWorkloadLinkMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem IdUser
		{
			get { return new esQueryItem(this, UserWorkloadLinkMetadata.ColumnNames.IdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem GiveToIdUser
		{
			get { return new esQueryItem(this, UserWorkloadLinkMetadata.ColumnNames.GiveToIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem UserWorkLoadLinkStatus
		{
			get { return new esQueryItem(this, UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadLinkStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem UserWorkLoadCreatedDate
		{
			get { return new esQueryItem(this, UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem UserWorkLoadCreatedIdUser
		{
			get { return new esQueryItem(this, UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadCreatedIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem UserWorkLoadLinkEndDate
		{
			get { return new esQueryItem(this, UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadLinkEndDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem UserWorkLoadLinkType
		{
			get { return new esQueryItem(this, UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadLinkType, esSystemType.Int32); }
		} 
		
		public esQueryItem UserWorkLoadEffectiveDate
		{
			get { return new esQueryItem(this, UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadEffectiveDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem UserWorkLoadExpireDate
		{
			get { return new esQueryItem(this, UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadExpireDate, esSystemType.DateTime); }
		} 
	}
	
	
	[Serializable]
	public class UserWorkloadLinkMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Starts empty and nothing here adds to it; MergeFieldList hands out this same list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Constructor
		public UserWorkloadLinkMetadata()
		{	
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
	
			// Ordinals run 0 to 10 in table order; precision 19 is the digit count of
			// Int64.MaxValue, 9223372036854775807, and 10 that of Int32.MaxValue, 2147483647.
			c = new esColumnMetadata(UserWorkloadLinkMetadata.ColumnNames.IdUserWorkloadLink, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = UserWorkloadLinkMetadata.PropertyNames.IdUserWorkloadLink;
			c.IsInPrimaryKey = true;
			// Marks the key as generated by the database, so inserts do not supply it.
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(UserWorkloadLinkMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = UserWorkloadLinkMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(UserWorkloadLinkMetadata.ColumnNames.IdUser, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = UserWorkloadLinkMetadata.PropertyNames.IdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(UserWorkloadLinkMetadata.ColumnNames.GiveToIdUser, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = UserWorkloadLinkMetadata.PropertyNames.GiveToIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			// IsNullable is not set for this column, nor for UserWorkLoadCreatedDate and
			// UserWorkLoadLinkType, unlike the other non-key columns.
			c = new esColumnMetadata(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadLinkStatus, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = UserWorkloadLinkMetadata.PropertyNames.UserWorkLoadLinkStatus;
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadCreatedDate, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserWorkloadLinkMetadata.PropertyNames.UserWorkLoadCreatedDate;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadCreatedIdUser, 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = UserWorkloadLinkMetadata.PropertyNames.UserWorkLoadCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadLinkEndDate, 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserWorkloadLinkMetadata.PropertyNames.UserWorkLoadLinkEndDate;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadLinkType, 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = UserWorkloadLinkMetadata.PropertyNames.UserWorkLoadLinkType;
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadEffectiveDate, 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserWorkloadLinkMetadata.PropertyNames.UserWorkLoadEffectiveDate;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadExpireDate, 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserWorkloadLinkMetadata.PropertyNames.UserWorkLoadExpireDate;
			c.IsNullable = true;
			this.m_columns.Add(c);
		
		}
		#endregion
	
		static public UserWorkloadLinkMetadata Meta()
		{
			// Returns the instance built by RegisterDelegateesDefault during static
			// initialization, shared by every query and collection of this table.
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// This metadata describes a single provider map, esDefault.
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
	
        #region ColumnNames
		public class ColumnNames
		{ 
			public const string IdUserWorkloadLink = "IdUserWorkloadLink";
			public const string IdClient = "IdClient";
			public const string IdUser = "IdUser";
			public const string GiveToIdUser = "GiveToIdUser";
			public const string UserWorkLoadLinkStatus = "UserWorkLoadLinkStatus";
			public const string UserWorkLoadCreatedDate = "UserWorkLoadCreatedDate";
			public const string UserWorkLoadCreatedIdUser = "UserWorkLoadCreatedIdUser";
			public const string UserWorkLoadLinkEndDate = "UserWorkLoadLinkEndDate";
			public const string UserWorkLoadLinkType = "UserWorkLoadLinkType";
			public const string UserWorkLoadEffectiveDate = "UserWorkLoadEffectiveDate";
			public const string UserWorkLoadExpireDate = "UserWorkLoadExpireDate";
		}
		#endregion	

	    #region PropertyNames
		public class PropertyNames
		{ 
			public const string IdUserWorkloadLink = "IdUserWorkloadLink";
			public const string IdClient = "IdClient";
			public const string IdUser = "IdUser";
			public const string GiveToIdUser = "GiveToIdUser";
			public const string UserWorkLoadLinkStatus = "UserWorkLoadLinkStatus";
			public const string UserWorkLoadCreatedDate = "UserWorkLoadCreatedDate";
			public const string UserWorkLoadCreatedIdUser = "UserWorkLoadCreatedIdUser";
			public const string UserWorkLoadLinkEndDate = "UserWorkLoadLinkEndDate";
			public const string UserWorkLoadLinkType = "UserWorkLoadLinkType";
			public const string UserWorkLoadEffectiveDate = "UserWorkLoadEffectiveDate";
			public const string UserWorkLoadExpireDate = "UserWorkLoadExpireDate";
		}
		#endregion
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for an unregistered name, so the
			// null branch only covers a key registered with a null delegate.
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
			lock (typeof(UserWorkloadLinkMetadata))
			{
				// Both statics are created here rather than by initializers because this method
				// itself runs as a static field initializer.
				if(UserWorkloadLinkMetadata.mapDelegates == null)
				{
					UserWorkloadLinkMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (UserWorkloadLinkMetadata.meta == null)
				{
					UserWorkloadLinkMetadata.meta = new UserWorkloadLinkMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws ArgumentException on a duplicate key, so this registration must run
				// only once.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the esDefault provider
				// metadata before first use.
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName but the result is stored under esDefault; they agree because
			// this delegate is registered only under that key.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
							
				
				// Each entry pairs a column with its SQL Server type and CLR type; bigint and int
				// match the Int64 and Int32 columns above.
				meta.AddTypeMap("IdUserWorkloadLink", new esTypeMap("bigint", "System.Int64"));			
				
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));			
				
				meta.AddTypeMap("GiveToIdUser", new esTypeMap("bigint", "System.Int64"));			
				
				meta.AddTypeMap("UserWorkLoadLinkStatus", new esTypeMap("int", "System.Int32"));			
				
				meta.AddTypeMap("UserWorkLoadCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.AddTypeMap("UserWorkLoadCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				
				meta.AddTypeMap("UserWorkLoadLinkEndDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.AddTypeMap("UserWorkLoadLinkType", new esTypeMap("int", "System.Int32"));			
				
				meta.AddTypeMap("UserWorkLoadEffectiveDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.AddTypeMap("UserWorkLoadExpireDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Table read from and written to.
				meta.Source = "UserWorkloadLink";
				meta.Destination = "UserWorkloadLink";
				
				// The framework calls these procedures by name for insert, update, delete and
				// load-all, so they must exist in the database under these names.
				meta.spInsert = "proc_UserWorkloadLinkInsert";				
				meta.spUpdate = "proc_UserWorkloadLinkUpdate";		
				meta.spDelete = "proc_UserWorkloadLinkDelete";
				meta.spLoadAll = "proc_UserWorkloadLinkLoadAll";
				// The load procedure for a single row by primary key.
				meta.spLoadByPrimaryKey = "proc_UserWorkloadLinkLoadByPrimaryKey";
		
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		/// <summary>
		/// Static initializers run in textual order, so meta and mapDelegates, which have none, are
		/// not reset after _esDefault fills them; an initializer added to either would overwrite
		/// the instance and the map.
		/// </summary>
		static private UserWorkloadLinkMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// The return value is unused; the field forces RegisterDelegateesDefault to run once when
		/// the class is initialized.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
