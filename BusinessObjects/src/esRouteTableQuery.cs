/*
 * Describes the RouteTable table to the EntitySpaces dynamic query engine: an abstract query base
 * that picks a named SQL connection and exposes typed column items, and a metadata class holding
 * column definitions and a provider map. The static field initializer at the end of the metadata
 * class builds one shared RouteTableMetadata instance and registers its "esDefault" map when the
 * type is first used. Meta() hands that instance to the query's Meta property. Each query's
 * connection name is chosen in its constructor and can then be switched by calling one of the
 * connection methods before the query runs.
 */
using System;
using System.Collections.Generic;

using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Query base for RouteTable; concrete query classes derive from it, and the connection name
	/// set here decides where the generated SQL runs.
	/// </summary>
	[Serializable]
	abstract public class esRouteTableQuery : esDynamicQuery
	{
        /// <summary>
        /// Database group number passed to GetSqlConnName; it stays 0 unless ForceDataBaseGroup is
        /// called, and ReadWriteDb and ReadOnlyForceDb called later reuse the stored value.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Field initializers run before this body, so the first connection lookup always uses
		/// group 0 with the SQL1RO connection kind.
		/// </summary>
		public esRouteTableQuery()
        {
            // The last two arguments pass the table name and the calling method's name alongside
            // the connection kind and group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "RouteTable", "Constructor");
        }

        // Call these methods to ensure something, override later if need to
        // or add to custom code
        public void ReadWriteDb()
        {
            // Switches to the SQL1 connection kind while keeping whatever group is currently
            // stored.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RouteTable", "ReadWriteDb");
        }
        public void ReadOnlyForceDb()
        {
            // Same as ReadWriteDb but with the SQL1RO_Force connection kind.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "RouteTable", "ReadOnlyForceDb");
        }
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // The group is stored before the lookup so this call and any later connection switches
            // use it; the connection kind here is SQL1.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RouteTable", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 directly and leaves forceDatabaseGroup unchanged, so a later
            // ReadWriteDb or ReadOnlyForceDb still uses the previously forced group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "RouteTable", "ForceSQL1CAREWHENUSED");
        }

        /// <summary>
        /// Supplies the shared metadata instance built by the static registration below, not a new
        /// one per query.
        /// </summary>
        override protected IMetadata Meta
        {
            get
            {
                return RouteTableMetadata.Meta();
            }
        }	
		
		/// <summary>
		/// Counts the rows matching the query as built so far and logs the timing; CountAll is
		/// switched on only around this one scalar call so later loads on the same query select
		/// rows again.
		/// </summary>
		public int GetRecordCount()
		{		
            System.DateTime dtb = DateTime.UtcNow;
            this.es.CountAll = true;
            // The scalar result is unboxed straight to int, so the value the provider returns must
            // be a boxed Int32 for this cast to succeed.
            int stepCount = (int)this.ExecuteScalar();
            this.es.CountAll = false;
            System.DateTime dt = DateTime.UtcNow;
            // Start and end times are both UTC, so the logged span covers only the scalar
            // execution; LastQuery is the SQL text just run.
            RouteTable.LogDatabasePerformance(dtb, dt, DataAccess.QueryTypes.RecordCount, stepCount, this.es.LastQuery);
            return stepCount;
		}
		
		#region Rensponse Result
		
		/// <summary>
		/// Each column accessor builds a new esQueryItem on every get, tied to this query, using
		/// the ColumnNames constant and the same system type the metadata constructor declares for
		/// that column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdRouteTable
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.IdRouteTable, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.IdClient, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem RouteTableStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.RouteTableStatus, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem RouteTablePriority
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.RouteTablePriority, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem RouteTableType
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.RouteTableType, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem FromIdZone
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.FromIdZone, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ToIdZone
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.ToIdZone, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem RouteCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.RouteCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem RouteCreatedIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.RouteCreatedIdUser, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem RouteTableIsDefault
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.RouteTableIsDefault, EntitySpaces.DynamicQuery.esSystemType.Boolean);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem RouteTableName
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.RouteTableName, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem RouteTableDisplayType
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.RouteTableDisplayType, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem RouteTableLimitedServiceLevel
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, RouteTableMetadata.ColumnNames.RouteTableLimitedServiceLevel, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}

		#endregion
	}
	
	/// <summary>
	/// Column and provider metadata for RouteTable; one instance, created during static
	/// registration, is shared through Meta().
	/// </summary>
	[Serializable]
	public class RouteTableMetadata : esMetadata, IMetadata
	{
		private static RouteTableMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// Starts empty; MergeFieldList returns this same list, so entries added by callers stay on
        /// the shared instance.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Declares the thirteen columns with ordinals 0 through 12 in table order; each ordinal,
		/// type and name must line up with the query items above and the type map in esDefault.
		/// </summary>
		public RouteTableMetadata()
		{
		
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// IdRouteTable is the only primary key column and is auto-increment, so its value is
			// produced on insert rather than supplied.
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.IdRouteTable, 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = RouteTableMetadata.PropertyNames.IdRouteTable;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 matches the digit count of the largest Int64; the Int32 columns use 10
			// for the same reason.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = RouteTableMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			// Only the columns marked IsNullable here accept null; the others keep the
			// esColumnMetadata default.
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.RouteTableStatus, 2, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = RouteTableMetadata.PropertyNames.RouteTableStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.RouteTablePriority, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RouteTableMetadata.PropertyNames.RouteTablePriority;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.RouteTableType, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RouteTableMetadata.PropertyNames.RouteTableType;
			c.NumericPrecision = 10;
            c.Description = "Could be a full route or a 'joining' route";
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.FromIdZone, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RouteTableMetadata.PropertyNames.FromIdZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.ToIdZone, 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RouteTableMetadata.PropertyNames.ToIdZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.RouteCreatedDate, 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RouteTableMetadata.PropertyNames.RouteCreatedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.RouteCreatedIdUser, 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RouteTableMetadata.PropertyNames.RouteCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.RouteTableIsDefault, 9, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RouteTableMetadata.PropertyNames.RouteTableIsDefault;
            c.Description = "If this row should be used if no other match found - also will be the first auto genereted row created";
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.RouteTableName, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = RouteTableMetadata.PropertyNames.RouteTableName;
			// The 100-character limit pairs with the varchar type map for this column in
			// esDefault.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.RouteTableDisplayType, 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RouteTableMetadata.PropertyNames.RouteTableDisplayType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableMetadata.ColumnNames.RouteTableLimitedServiceLevel, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = RouteTableMetadata.PropertyNames.RouteTableLimitedServiceLevel;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
		}
					
		/// <summary>
		/// Returns the static instance, which is set by the static field initializer at the bottom
		/// of this class.
		/// </summary>
		public static RouteTableMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false: only the single "esDefault" map is registered.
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
			get
			{ return mergeFieldList; }		
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdRouteTable = "IdRouteTable";
			public const string IdClient = "IdClient";
			public const string RouteTableStatus = "RouteTableStatus";
			public const string RouteTablePriority = "RouteTablePriority";
			public const string RouteTableType = "RouteTableType";
			public const string FromIdZone = "FromIdZone";
			public const string ToIdZone = "ToIdZone";
			public const string RouteCreatedDate = "RouteCreatedDate";
			public const string RouteCreatedIdUser = "RouteCreatedIdUser";
			public const string RouteTableIsDefault = "RouteTableIsDefault";
			public const string RouteTableName = "RouteTableName";
			public const string RouteTableDisplayType = "RouteTableDisplayType";
			public const string RouteTableLimitedServiceLevel = "RouteTableLimitedServiceLevel";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdRouteTable = "IdRouteTable";
			public const string IdClient = "IdClient";
			public const string RouteTableStatus = "RouteTableStatus";
			public const string RouteTablePriority = "RouteTablePriority";
			public const string RouteTableType = "RouteTableType";
			public const string FromIdZone = "FromIdZone";
			public const string ToIdZone = "ToIdZone";
			public const string RouteCreatedDate = "RouteCreatedDate";
			public const string RouteCreatedIdUser = "RouteCreatedIdUser";
			public const string RouteTableIsDefault = "RouteTableIsDefault";
			public const string RouteTableName = "RouteTableName";
			public const string RouteTableDisplayType = "RouteTableDisplayType";
			public const string RouteTableLimitedServiceLevel = "RouteTableLimitedServiceLevel";
		}
		#endregion
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name that was never registered;
		/// null is returned only if the stored delegate itself is null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
            {
				return mapMethod(mapName);
            }
			else
            {
				return null;
            }
		}
		
		#region MAP esDefault

		/// <summary>
		/// Runs once from the _esDefault static initializer; creates the map dictionary and the
		/// shared instance if absent, then registers and runs the esDefault builder.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RouteTableMetadata))
			{
                if (mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

				if (RouteTableMetadata.meta == null)
                {
					RouteTableMetadata.meta = new RouteTableMetadata();
                }

                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);

				// Dictionary.Add throws if "esDefault" is already present, so this method can
				// succeed only once per dictionary.
				mapDelegates.Add("esDefault", mapDelegate);
				// Invoking the delegate right away builds and caches the provider map during type
				// initialization instead of on first lookup.
				mapDelegate("esDefault");
			}

			return 0;		
		}  
	
		/// <summary>
		/// Reached through the registered delegate only with "esDefault", so the key checked and
		/// the key stored are the same and the map is built at most once.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry maps a column to its SQL type and .NET type name; the types must
				// agree with the column definitions in the constructor.
				meta.AddTypeMap("IdRouteTable", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RouteTableStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RouteTablePriority", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RouteTableType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FromIdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ToIdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RouteCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RouteCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RouteTableIsDefault", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RouteTableName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("RouteTableDisplayType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RouteTableLimitedServiceLevel", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source and Destination both point at the RouteTable table for reads and writes.
				meta.Source = "RouteTable";
				meta.Destination = "RouteTable";
				
				// Stored procedure names the provider uses for insert, update, delete, load-all
				// and load-by-key.
				meta.spInsert = "proc_RouteTableInsert";				
				meta.spUpdate = "proc_RouteTableUpdate";		
				meta.spDelete = "proc_RouteTableDelete";
				meta.spLoadAll = "proc_RouteTableLoadAll";
				meta.spLoadByPrimaryKey = "proc_RouteTableLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion

		/// <summary>
		/// The int value is unused; declaring it after meta and mapDelegates makes their
		/// registration run as part of static initialization, when the class is first used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
	}
}
