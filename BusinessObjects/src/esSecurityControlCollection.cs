/*
 * Supplies the abstract collection and query bases and the metadata singleton for SecurityControl
 * rows. Collections and queries get their connection names from
 * SessionData.Instance.GetSqlConnName, passing a connection constant, the forced database group (0
 * until set) and the caller's name. Collections start on SQL1 and queries start on SQL1RO. Loading
 * runs through one cached query: Load adopts that query's group, runs it, logs timing through
 * SecurityControl.LogDatabasePerformance, then pushes a non-zero group onto each loaded entity.
 * SecurityControlMetadata is built once during static initialisation and describes four columns
 * and the default provider map.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{	
	[Serializable]
	abstract public class esSecurityControlCollection : esEntityCollection<SecurityControl>
	{
		public esSecurityControlCollection()
		{
			// forceDatabaseGroup is still 0 here, because field initialisers run before the
			// constructor body.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1,
					this.forceDatabaseGroup, "SecurityControl", "Constructor");
		}

		/// <summary>
		/// Forcing this Collection to use the Data from the Database specified in the SetDatabaseGroup.
		/// </summary>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is set before the lookup because GetSqlConnName reads it. Only the
			// collection's connection name changes; entities that are already loaded keep theirs.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1,
					this.forceDatabaseGroup, "SecurityControl", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Group passed to GetSqlConnName, where 0 means none is forced. Load pushes only values
		/// above 0 onto entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		protected override IMetadata Meta
		{
			get { return SecurityControlMetadata.Meta(); }
		}

		
		protected override string GetCollectionName()
		{
			return "SecurityControlCollection";
		}
	
		#region LoadPageBy Helper By PrimaryKey

		/// <summary>
		/// Loads page pageNumber of pageSize rows. With no order items, no ordering is added. The
		/// new query keeps its constructor defaults, and Load then adopts that query's group.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			SecurityControlQuery q = new SecurityControlQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				q.OrderBy(orderByItem);
			}
			return this.Load(q);
		}

		/// <summary>
		/// An empty column name skips ordering. A null name is not String.Empty, so it is passed on
		/// to OrderBy.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			SecurityControlQuery q = new SecurityControlQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				q.OrderBy(columnName, direction);
			}
			return this.Load(q);
		}


		#endregion
		
			
		#region GetRecordCount Helper Method
		/// <summary>
		/// Counts rows through a separate CountAll query carrying this collection's group, so no
		/// rows are loaded into the collection.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;

			SecurityControlQuery q = new SecurityControlQuery();
			q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.CountAll = true;
			int count = (int)q.ExecuteScalar();

			DateTime dtStop = DateTime.UtcNow;
			SecurityControl.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		#endregion 	

		#region Dynamic Query Methods

		private SecurityControlQuery query;
		[BrowsableAttribute( false )]
		public SecurityControlQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new SecurityControlQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Loads this collection using the supplied dynamic query.
		/// </summary>
		/// <param name="query">The dynamic query to execute.</param>
		public bool Load(SecurityControlQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;

			// Storing the query first makes this.Query below return it. The collection takes the
			// query's group, which is 0 unless ForceDataBaseGroup was called on that query.
			this.query = query; 
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);

			bool success = this.Query.Load();
			
			DateTime dtStop = DateTime.UtcNow;
			// Logs the elapsed UTC time, the number of rows now held and the SQL the query last
			// ran.
			SecurityControl.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// For example, a query forced to group 2 makes every loaded entity call
			// ForceDataBaseGroup(2). With group 0 the entities are left as they are.
			if (this.forceDatabaseGroup > 0) foreach(SecurityControl entity in this) entity.ForceDataBaseGroup(this.forceDatabaseGroup);

			return success;
		}

		/// <summary>
		/// Gets the Query object that is used internally in Load(), LoadAll(), etc. 
		/// Useful if you need to create custom queries
		/// that will be executed inside a Transaction.
		/// </summary>
		/// <returns>A dynamic query object that can be executed at a later time.</returns>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new SecurityControlQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(SecurityControlQuery query)
		{
			// The load callback is always rebound to this collection, but a connection is assigned
			// only when the query has none.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection) query.es2.Connection = this.Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((SecurityControlQuery)query);
		}

		#endregion

	}


	/// <summary>
	/// The connection name depends on which of the constructor, ReadWriteDb, ReadOnlyForceDb,
	/// ForceDataBaseGroup or ForceSQL1CAREWHENUSED ran last.
	/// </summary>
	[Serializable]
	abstract public class esSecurityControlQuery : esDynamicQuery
	{
		public esSecurityControlQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO,
						this.forceDatabaseGroup, "SecurityControl", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1,
						this.forceDatabaseGroup, "SecurityControl", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			// The group is read at call time, so order matters. ForceDataBaseGroup(3) then
			// ReadOnlyForceDb() gives the SQL1RO_Force name for group 3. The reverse order ends on
			// the SQL1 name for group 3, because ForceDataBaseGroup always uses SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force,
						this.forceDatabaseGroup, "SecurityControl", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Forcing this Query to use the Data from the Database specified in the SetDatabaseGroup.
		/// </summary>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stores the group that later ReadWriteDb and ReadOnlyForceDb calls reuse and that a
			// collection's Load copies.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1,
					this.forceDatabaseGroup, "SecurityControl", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Only for use when using scalar query methods Avg, Count, Max, Min, Sum, etc.
		/// Only for use when using scalar query methods Avg, Count, Max, Min, Sum, etc.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 regardless of forceDatabaseGroup, and leaves the field unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "SecurityControl", "ForceSQL1CAREWHENUSED");
		}

		internal int forceDatabaseGroup = 0;

		protected override IMetadata Meta
		{
			get { return SecurityControlMetadata.Meta(); }
		}

		#region GetRecordCount Helper Method
		/// <summary>
		/// Turns CountAll on for one scalar call and then off again, so a later Load of the same
		/// query returns rows rather than a count.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;

			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			
			this.es.CountAll = false;
			DateTime dtStop = DateTime.UtcNow;
			SecurityControl.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		
		#endregion 	

		#region Parameters Dynamic Query
		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query with the column's name and
		/// type, for Where and OrderBy expressions such as q.IdSecurityControl == 5.
		/// </summary>
		public esQueryItem IdSecurityControl
		{
			get { return new esQueryItem(this, SecurityControlMetadata.ColumnNames.IdSecurityControl, esSystemType.Int64); }
		} 
		
		public esQueryItem SecurityControlType
		{
			get { return new esQueryItem(this, SecurityControlMetadata.ColumnNames.SecurityControlType, esSystemType.Int32); }
		} 
		
		public esQueryItem SecurityControlName
		{
			get { return new esQueryItem(this, SecurityControlMetadata.ColumnNames.SecurityControlName, esSystemType.String); }
		} 
		
		public esQueryItem SecurityControlGroupName
		{
			get { return new esQueryItem(this, SecurityControlMetadata.ColumnNames.SecurityControlGroupName, esSystemType.String); }
		} 
		
		#endregion
		
	}



	[Serializable]
	public class SecurityControlMetadata : esMetadata, IMetadata
	{
		#region Public Constructor
        /// <summary>
        /// Ordinals 0 to 3 follow table order. Precision 19 matches the digit count of
        /// Int64.MaxValue, as 10 does for Int32.
        /// </summary>
        public SecurityControlMetadata()
        {	
			this.m_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;	
			c = new esColumnMetadata(SecurityControlMetadata.ColumnNames.IdSecurityControl, 0, typeof(System.Int64), esSystemType.Int64);				
			c.PropertyName = SecurityControlMetadata.PropertyNames.IdSecurityControl;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityControlMetadata.ColumnNames.SecurityControlType, 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SecurityControlMetadata.PropertyNames.SecurityControlType;
			c.NumericPrecision = 10;
			this.m_columns.Add(c);				
			
			c = new esColumnMetadata(SecurityControlMetadata.ColumnNames.SecurityControlName, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = SecurityControlMetadata.PropertyNames.SecurityControlName;
			c.CharacterMaxLength = 200;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityControlMetadata.ColumnNames.SecurityControlGroupName, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = SecurityControlMetadata.PropertyNames.SecurityControlGroupName;
			c.CharacterMaxLength = 200;
			this.m_columns.Add(c);
			
		}
		#endregion
			
		static public SecurityControlMetadata Meta()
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
		
		public List<String> mergeFieldList = new List<String>();
		
		public List<String> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}			

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only "esDefault" is registered here, and the Dictionary indexer throws
			// KeyNotFoundException for any other name before the null check is reached.
			MapToMeta mapMethod = mapDelegates[mapName];
            
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdSecurityControl = "IdSecurityControl";
			public const string SecurityControlType = "SecurityControlType";
			public const string SecurityControlName = "SecurityControlName";
			public const string SecurityControlGroupName = "SecurityControlGroupName";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdSecurityControl = "IdSecurityControl";
			public const string SecurityControlType = "SecurityControlType";
			public const string SecurityControlName = "SecurityControlName";
			public const string SecurityControlGroupName = "SecurityControlGroupName";
		}
		#endregion	
				
		#region MAP esDefault
		
		/// <summary>
		/// Maps to SecurityControl
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SecurityControlMetadata))
			{
				if(SecurityControlMetadata.mapDelegates == null)
				{
					SecurityControlMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SecurityControlMetadata.meta == null)
				{
					SecurityControlMetadata.meta = new SecurityControlMetadata();
				}
				
				// Calling the delegate once straight away builds and caches the provider map
				// before first use.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Pairs each column's SQL Server type with its CLR type; bigint and int match the
				// Int64 and Int32 column metadata.
				meta.AddTypeMap("IdSecurityControl", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SecurityControlType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("SecurityControlName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SecurityControlGroupName", new esTypeMap("varchar", "System.String"));			
				meta.Source = "SecurityControl";
				meta.Destination = "SecurityControl";
				
				meta.spInsert = "proc_SecurityControlInsert";				
				meta.spUpdate = "proc_SecurityControlUpdate";		
				meta.spDelete = "proc_SecurityControlDelete";
				meta.spLoadAll = "proc_SecurityControlLoadAll";
				meta.spLoadByPrimaryKey = "proc_SecurityControlLoadByPrimaryKey";
				
			
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		static private SecurityControlMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Exists to run RegisterDelegateesDefault during static initialisation. meta and
		/// mapDelegates have no initialisers, so both are null when it runs, and it creates them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();	
	}
}
