/*
 * Sets up EntitySpaces query and metadata support for the WarehouseBinType table.
 * esWarehouseBinTypeQuery is a dynamic query that picks its connection name through SessionData.
 * Its column properties hand out query items typed to match the columns. WarehouseBinTypeMetadata
 * describes the thirteen columns, their SQL and CLR types, the table and its stored procedures. A
 * static field initializer creates one shared metadata instance when that type is first used. The
 * same initializer registers and runs the esDefault map, so provider metadata exists before any
 * query asks for it, and the query's Meta property returns that instance.
 */
using System;
using System.Collections.Generic;

namespace BusinessObjects
{
#pragma warning disable 1591
	
	/// <summary>
	/// Abstract base for WarehouseBinType queries. Choosing a connection means overwriting
	/// es2.Connection.Name, so whichever connection method runs last before execution decides where
	/// the query goes. forceDatabaseGroup carries a chosen group into the later calls.
	/// </summary>
	[Serializable]
	public abstract class esWarehouseBinTypeQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		#region Constructor(s)
		
		/// <summary>
		/// Database group passed to GetSqlConnName. It is 0 when the constructor body runs, because
		/// field initializers run first. Only ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Starts every query on the SQL1RO connection with group 0, so a query that never calls
		/// another connection method uses that connection.
		/// </summary>
		public esWarehouseBinTypeQuery() : base()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "WarehouseBinType", "Constructor");
		}
		
		/// <summary>
		/// Switches to SQL1 but keeps any group stored by ForceDataBaseGroup. Call it before
		/// executing, since only the name set at execution time counts.
		/// </summary>
		public void ReadWriteDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseBinType", "ReadWriteDb");
		}
		
		/// <summary>
		/// Switches to SQL1RO_Force with the stored group. Calling ForceDataBaseGroup afterwards
		/// moves the query back to SQL1.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "WarehouseBinType", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Stores the group first so the connection name is computed with it, then selects SQL1.
		/// The group stays for later ReadWriteDb or ReadOnlyForceDb calls. Example:
		/// ForceDataBaseGroup(2) followed by ReadOnlyForceDb() asks for SQL1RO_Force with group 2.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseBinType", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Asks for SQL1RO_Force with a literal group 0 and ignores the stored group without
		/// clearing it. A later ReadWriteDb or ReadOnlyForceDb therefore still uses the stored
		/// value.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "WarehouseBinType", "ForceSQL1CAREWHENUSED");
		}
		#endregion
		
		/// <summary>
		/// Returns the shared metadata instance. Touching WarehouseBinTypeMetadata runs its static
		/// initializer first, so the instance already holds the esDefault provider map.
		/// </summary>
		override protected EntitySpaces.Interfaces.IMetadata Meta { get { return BusinessObjects.WarehouseBinTypeMetadata.Meta(); } }
		
		/// <summary>
		/// Counts matching rows by turning CountAll on for one scalar execution and then off again,
		/// so later loads on the same query return rows rather than a count. The UTC start and end
		/// times, the count and es.LastQuery go to WarehouseBinType.LogDatabasePerformance as a
		/// RecordCount entry. The (int) cast is an unboxing cast, so the scalar must come back as a
		/// boxed Int32.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime timerStart = DateTime.UtcNow;
			
			es.CountAll = true;
			int count = (int)ExecuteScalar();
			es.CountAll = false;
			
			DateTime timerEnd = DateTime.UtcNow;
			BusinessObjects.WarehouseBinType.LogDatabasePerformance(timerStart, timerEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Each column property builds a new query item bound to this query on every access. Its
		/// column name comes from ColumnNames, and its esSystemType matches the type given to that
		/// column in WarehouseBinTypeMetadata, so both must change together.
		/// </summary>
		public  EntitySpaces.DynamicQuery.esQueryItem IdWarehouseBinType
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.IdWarehouseBinType, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.IdClient, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem WarehouseBinTypeMaxWeight
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxWeight, EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem WarehouseBinTypeMaxVolume
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxVolume, EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem WarehouseBinTypeMaxQty
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxQty, EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem WarehouseBinTypeLength
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeLength, EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem WarehouseBinTypeWidth
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeWidth, EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem WarehouseBinTypeHeight
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeHeight, EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem WarehouseBinTypeName
		{
			get
			{
				// The only String column here; the metadata caps it at 100 characters.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeName, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem IdWarehouse
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.IdWarehouse, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem WarehouseBinTypeStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeStatus, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem WarehouseBinTypeCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem WarehouseBinTypeCreatedByIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeCreatedByIdUser, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
	}



	/// <summary>
	/// Describes the table for EntitySpaces: the column list built in the constructor, the
	/// provider-specific type maps built by esDefault, and the delegate table that
	/// GetProviderMetadata reads. meta and mapDelegates are shared statics, filled once under a
	/// lock during type initialization.
	/// </summary>
	[Serializable]
	public class WarehouseBinTypeMetadata : EntitySpaces.Core.esMetadata, EntitySpaces.Interfaces.IMetadata
	{
		static private WarehouseBinTypeMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Per-instance list. The public field and MergeFieldList return the same list object, so a
		/// change made through either is seen through both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		#region Constructor
		
		/// <summary>
		/// Adds one esColumnMetadata per column in ordinal order 0 to 12, reusing c each time; the
		/// ordinals follow the order of ColumnNames. Name, Status and CreatedDate are the only
		/// columns that leave IsNullable unset. Int64 and Decimal columns get precision 19, and the
		/// Int32 status gets 10.
		/// </summary>
		public WarehouseBinTypeMetadata()
		{
			m_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();
			EntitySpaces.Interfaces.esColumnMetadata c;
		

			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.IdWarehouseBinType, 0, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.IdWarehouseBinType;
			// The only column marked as primary key and auto-increment.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxWeight, 2, typeof(System.Decimal), EntitySpaces.DynamicQuery.esSystemType.Decimal);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.WarehouseBinTypeMaxWeight;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxVolume, 3, typeof(System.Decimal), EntitySpaces.DynamicQuery.esSystemType.Decimal);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.WarehouseBinTypeMaxVolume;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxQty, 4, typeof(System.Decimal), EntitySpaces.DynamicQuery.esSystemType.Decimal);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.WarehouseBinTypeMaxQty;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeLength, 5, typeof(System.Decimal), EntitySpaces.DynamicQuery.esSystemType.Decimal);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.WarehouseBinTypeLength;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeWidth, 6, typeof(System.Decimal), EntitySpaces.DynamicQuery.esSystemType.Decimal);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.WarehouseBinTypeWidth;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeHeight, 7, typeof(System.Decimal), EntitySpaces.DynamicQuery.esSystemType.Decimal);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.WarehouseBinTypeHeight;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeName, 8, typeof(string), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.WarehouseBinTypeName;
			// Caps the name at 100 characters.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.IdWarehouse, 9, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.IdWarehouse;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeStatus, 10, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.WarehouseBinTypeStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeCreatedDate, 11, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.WarehouseBinTypeCreatedDate;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeCreatedByIdUser, 12, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = WarehouseBinTypeMetadata.PropertyNames.WarehouseBinTypeCreatedByIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Returns the instance built by RegisterDelegateesDefault. Calling this static method
		/// triggers type initialization first, so the field has already been filled when it is read
		/// here.
		/// </summary>
		static public WarehouseBinTypeMetadata Meta()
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
		
		public EntitySpaces.Interfaces.esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names. The strings are identical to PropertyNames, and esDefault uses
		/// the same strings as literal keys, so renaming a column means changing all three places.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdWarehouseBinType = "IdWarehouseBinType";
			 public const string IdClient = "IdClient";
			 public const string WarehouseBinTypeMaxWeight = "WarehouseBinTypeMaxWeight";
			 public const string WarehouseBinTypeMaxVolume = "WarehouseBinTypeMaxVolume";
			 public const string WarehouseBinTypeMaxQty = "WarehouseBinTypeMaxQty";
			 public const string WarehouseBinTypeLength = "WarehouseBinTypeLength";
			 public const string WarehouseBinTypeWidth = "WarehouseBinTypeWidth";
			 public const string WarehouseBinTypeHeight = "WarehouseBinTypeHeight";
			 public const string WarehouseBinTypeName = "WarehouseBinTypeName";
			 public const string IdWarehouse = "IdWarehouse";
			 public const string WarehouseBinTypeStatus = "WarehouseBinTypeStatus";
			 public const string WarehouseBinTypeCreatedDate = "WarehouseBinTypeCreatedDate";
			 public const string WarehouseBinTypeCreatedByIdUser = "WarehouseBinTypeCreatedByIdUser";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdWarehouseBinType = "IdWarehouseBinType";
			 public const string IdClient = "IdClient";
			 public const string WarehouseBinTypeMaxWeight = "WarehouseBinTypeMaxWeight";
			 public const string WarehouseBinTypeMaxVolume = "WarehouseBinTypeMaxVolume";
			 public const string WarehouseBinTypeMaxQty = "WarehouseBinTypeMaxQty";
			 public const string WarehouseBinTypeLength = "WarehouseBinTypeLength";
			 public const string WarehouseBinTypeWidth = "WarehouseBinTypeWidth";
			 public const string WarehouseBinTypeHeight = "WarehouseBinTypeHeight";
			 public const string WarehouseBinTypeName = "WarehouseBinTypeName";
			 public const string IdWarehouse = "IdWarehouse";
			 public const string WarehouseBinTypeStatus = "WarehouseBinTypeStatus";
			 public const string WarehouseBinTypeCreatedDate = "WarehouseBinTypeCreatedDate";
			 public const string WarehouseBinTypeCreatedByIdUser = "WarehouseBinTypeCreatedByIdUser";
		}
		#endregion	

		/// <summary>
		/// Looks up the delegate for mapName and runs it. Only esDefault is registered, so any
		/// other name makes the dictionary indexer throw KeyNotFoundException. The null branch
		/// returns null only if a null delegate had been stored under that key.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Runs from the static initializer of _esDefault. Under a lock on the type, it creates the
		/// delegate table and the shared instance if they are missing. It then registers esDefault
		/// and calls it once, so the provider map is built up front. Running it again would throw
		/// from Dictionary.Add, because esDefault would already be a key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(WarehouseBinTypeMetadata))
			{
				if(WarehouseBinTypeMetadata.mapDelegates == null)
				{
					WarehouseBinTypeMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (WarehouseBinTypeMetadata.meta == null)
				{
					WarehouseBinTypeMetadata.meta = new WarehouseBinTypeMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the provider map on the first call and caches it in m_providerMetadataMaps under
		/// esDefault; later calls return the cached map. Reached through GetProviderMetadata,
		/// mapName is always esDefault, since that is the only registered name.
		/// </summary>
		private EntitySpaces.Interfaces.esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				EntitySpaces.Interfaces.esProviderSpecificMetadata meta = new EntitySpaces.Interfaces.esProviderSpecificMetadata();
				
				
				
				// Each entry pairs a column with its SQL type and CLR type; the six Decimal
				// columns use the money SQL type.
				meta.AddTypeMap("IdWarehouseBinType", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WarehouseBinTypeMaxWeight", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("WarehouseBinTypeMaxVolume", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("WarehouseBinTypeMaxQty", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("WarehouseBinTypeLength", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("WarehouseBinTypeWidth", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("WarehouseBinTypeHeight", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("WarehouseBinTypeName", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdWarehouse", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WarehouseBinTypeStatus", new EntitySpaces.Interfaces.esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WarehouseBinTypeCreatedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("WarehouseBinTypeCreatedByIdUser", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));			
				
				
				
				meta.Source = "WarehouseBinType";
				meta.Destination = "WarehouseBinType";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key on this table.
				meta.spInsert = "proc_WarehouseBinTypeInsert";				
				meta.spUpdate = "proc_WarehouseBinTypeUpdate";		
				meta.spDelete = "proc_WarehouseBinTypeDelete";
				meta.spLoadAll = "proc_WarehouseBinTypeLoadAll";
				meta.spLoadByPrimaryKey = "proc_WarehouseBinTypeLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// Static field initializers run in textual order. meta and mapDelegates have no
		/// initializer, so they are still null when this call runs and fills them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
