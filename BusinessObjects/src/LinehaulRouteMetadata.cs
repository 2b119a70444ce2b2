/*
 * Describes the LinehaulRoute table to the EntitySpaces framework: its 28 columns, their .NET and
 * database types, and the table and stored-procedure names used to load and save rows. The
 * instance constructor builds the column collection in ordinal order. The static field initializer
 * of _esDefault runs registration once, which creates the shared instance returned by Meta(),
 * registers the esDefault map builder in mapDelegates and builds that map at once.
 * GetProviderMetadata later finds a builder by map name and returns the cached provider map.
 * ColumnNames and PropertyNames hold identical strings, and the type-map keys in esDefault repeat
 * them as literals, so renaming a column touches all three places.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Per-table metadata object. One shared instance is kept in meta, but the public constructor
	/// also allows other instances, and each builds its own column list.
	/// </summary>
	[Serializable]
	public class LinehaulRouteMetadata : esMetadata, IMetadata
	{
		#region Data Properties

		public System.Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false, in step with the single map name this class registers.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the collection filled by the constructor, so every instance exposes its own 28
		/// entries.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#endregion
		
		/// <summary>
		/// Shared instance, created inside RegisterDelegateesDefault when the _esDefault
		/// initializer runs; Meta() returns it.
		/// </summary>
		static LinehaulRouteMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate. It is filled once under the type lock, and
		/// 'esDefault' is the only key added here.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Public and starts empty. MergeFieldList hands out this same list, so entries added
		/// through either the field or the property are shared.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public LinehaulRouteMetadata()
		{
	
			// Each column gets its name, a zero-based ordinal (0 to 27 here), its CLR type and its
			// esSystemType. Each ordinal equals the column's position in m_columns, so keep the
			// ordinal and the order of Add calls in step when inserting a column.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Primary key generated by the database as an auto-increment value, with IsNullable
			// left unset. Precision 19 is the digit count of Int64.MaxValue
			// (9,223,372,036,854,775,807), and every Int64 column below uses it too.
			c = new esColumnMetadata(ColumnNames.IdLinehaulRoute, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ColumnNames.IdLinehaulRoute;
			c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ColumnNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteCreatedByIdUser, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ColumnNames.LinehaulRouteCreatedByIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    // Besides the key, this is the only column that does not set IsNullable to true.
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.LinehaulRouteCreatedDate;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteIdVehicle1, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ColumnNames.LinehaulRouteIdVehicle1;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteIdVehicle2, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ColumnNames.LinehaulRouteIdVehicle2;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteIdVehicle3, 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ColumnNames.LinehaulRouteIdVehicle3;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    // String columns carry CharacterMaxLength instead of a precision: 100 here and for the
		    // name, 200 for LoadedBy, and 500 for the two notes columns. They pair with varchar in
		    // esDefault.
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteStartZone, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.LinehaulRouteStartZone;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteName, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.LinehaulRouteName;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    // Int32 columns use precision 10, the digit count of Int32.MaxValue (2,147,483,647).
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteStatus, 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.LinehaulRouteStatus;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteScheduleDepartTime, 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.LinehaulRouteScheduleDepartTime;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteLoadStartTime, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.LinehaulRouteLoadStartTime;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteLoadCompleteTime, 12, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.LinehaulRouteLoadCompleteTime;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteActualLeaveTime, 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.LinehaulRouteActualLeaveTime;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteScheduledReturnTime, 14, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.LinehaulRouteScheduledReturnTime;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteActualReturnTime, 15, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.LinehaulRouteActualReturnTime;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteEstimatedReturnTime, 16, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.LinehaulRouteEstimatedReturnTime;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteLoadedBy, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.LinehaulRouteLoadedBy;
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteLoaderNotes, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.LinehaulRouteLoaderNotes;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteAgentIdClient, 19, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ColumnNames.LinehaulRouteAgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteDriverIdUser, 20, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ColumnNames.LinehaulRouteDriverIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteDangerousGoodsNotes, 21, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.LinehaulRouteDangerousGoodsNotes;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteTotalQty, 22, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.LinehaulRouteTotalQty;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    // Decimal columns take precision 19 with no scale set here; esDefault maps both of
		    // them to the database type 'money'.
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteTotalCubic, 23, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = ColumnNames.LinehaulRouteTotalCubic;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteTotalWeight, 24, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = ColumnNames.LinehaulRouteTotalWeight;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRoutePalletQty, 25, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.LinehaulRoutePalletQty;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteSkidQty, 26, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.LinehaulRouteSkidQty;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add( c );
		 
		    c = new esColumnMetadata(ColumnNames.LinehaulRouteConCount, 27, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.LinehaulRouteConCount;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			// Ordinal 27 closes the list: 28 columns in total, one for each type map added in
			// esDefault.
			m_columns.Add( c );
		

		}
		
		/// <summary>
		/// Returns the shared instance. Reading the static field meta requires the type's static
		/// field initializers, including _esDefault, to have run first, so the result is the
		/// instance built during registration.
		/// </summary>
		static public LinehaulRouteMetadata Meta()
		{
			return meta;
		}	
		

		/// <summary>
		/// Returns the mergeFieldList object itself rather than a copy.
		/// </summary>
		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		/// <summary>
		/// Looks up the builder for mapName and calls it. An unregistered name makes the Dictionary
		/// indexer throw KeyNotFoundException, so the null branch returns null only when a key
		/// holds a null delegate. For 'esDefault' the call returns the map already cached on meta.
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

		/// <summary>
		/// Runs once, as the initializer of _esDefault. It creates the dictionary and the shared
		/// instance if either is missing, binds the instance's esDefault method as a delegate,
		/// registers it and calls it. Dictionary.Add throws on a duplicate key, so this must run
		/// only once per type initialization. The int result exists only so the method can serve as
		/// a field initializer.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locking the Type object serializes this block with any other code that locks the
			// same type.
			lock (typeof(LinehaulRouteMetadata))
			{
				if(LinehaulRouteMetadata.mapDelegates == null)
				{
					LinehaulRouteMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (LinehaulRouteMetadata.meta == null)
				{
					LinehaulRouteMetadata.meta = new LinehaulRouteMetadata();
				}

				// Bound to meta, so the provider map is cached in the shared instance's
				// m_providerMetadataMaps and not on any other instance.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the builder here fills the cache during type initialization, so later
				// GetProviderMetadata calls only read it.
				mapMethod("esDefault");
			}
			
			return 0;
		}

		/// <summary>
		/// Builds the provider map on the first call and caches it; later calls skip construction
		/// and return the stored object. The existence check uses mapName, while storing and
		/// reading use the literal 'esDefault'. Both callers shown pass exactly that name, so the
		/// two agree.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta shadows the static field of the same name; inside this block it
				// is the new provider map, not the shared instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

							
				// Each key repeats a ColumnNames value as a literal and pairs a database type name
				// with a CLR type name. For example, IdLinehaulRoute maps bigint to System.Int64,
				// matching typeof(System.Int64) at ordinal 0 in the constructor.
				meta.AddTypeMap("IdLinehaulRoute", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("LinehaulRouteCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("LinehaulRouteCreatedDate", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("LinehaulRouteIdVehicle1", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("LinehaulRouteIdVehicle2", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("LinehaulRouteIdVehicle3", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("LinehaulRouteStartZone", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("LinehaulRouteName", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("LinehaulRouteStatus", new esTypeMap("int", "System.Int32"));				
				meta.AddTypeMap("LinehaulRouteScheduleDepartTime", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("LinehaulRouteLoadStartTime", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("LinehaulRouteLoadCompleteTime", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("LinehaulRouteActualLeaveTime", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("LinehaulRouteScheduledReturnTime", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("LinehaulRouteActualReturnTime", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("LinehaulRouteEstimatedReturnTime", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("LinehaulRouteLoadedBy", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("LinehaulRouteLoaderNotes", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("LinehaulRouteAgentIdClient", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("LinehaulRouteDriverIdUser", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("LinehaulRouteDangerousGoodsNotes", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("LinehaulRouteTotalQty", new esTypeMap("int", "System.Int32"));				
				meta.AddTypeMap("LinehaulRouteTotalCubic", new esTypeMap("money", "System.Decimal"));				
				meta.AddTypeMap("LinehaulRouteTotalWeight", new esTypeMap("money", "System.Decimal"));				
				meta.AddTypeMap("LinehaulRoutePalletQty", new esTypeMap("int", "System.Int32"));				
				meta.AddTypeMap("LinehaulRouteSkidQty", new esTypeMap("int", "System.Int32"));				
				meta.AddTypeMap("LinehaulRouteConCount", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Reads and writes both target the same table name.
				meta.Source = "LinehaulRoute";
				meta.Destination = "LinehaulRoute";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key. IdLinehaulRoute is the only column flagged IsInPrimaryKey.
				meta.spInsert = "proc_LinehaulRouteInsert";				
				meta.spUpdate = "proc_LinehaulRouteUpdate";		
				meta.spDelete = "proc_LinehaulRouteDelete";
				meta.spLoadAll = "proc_LinehaulRouteLoadAll";
				meta.spLoadByPrimaryKey = "proc_LinehaulRouteLoadByPrimaryKey";
				
				// Stored under the literal name that the final return reads, so that return finds
				// an entry after the first call.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// The field's value 0 is not read in this class; its initializer triggers registration
		/// during type initialization, before meta or mapDelegates are read.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#endregion

		/// <summary>
		/// Database column names. The constructor passes each one both as the column name and as
		/// PropertyName, so every column and its property share one name.
		/// </summary>
		public class ColumnNames
		{
			public const string IdLinehaulRoute = "IdLinehaulRoute";
			public const string IdClient = "IdClient";
			public const string LinehaulRouteCreatedByIdUser = "LinehaulRouteCreatedByIdUser";
			public const string LinehaulRouteCreatedDate = "LinehaulRouteCreatedDate";
			public const string LinehaulRouteIdVehicle1 = "LinehaulRouteIdVehicle1";
			public const string LinehaulRouteIdVehicle2 = "LinehaulRouteIdVehicle2";
			public const string LinehaulRouteIdVehicle3 = "LinehaulRouteIdVehicle3";
			public const string LinehaulRouteStartZone = "LinehaulRouteStartZone";
			public const string LinehaulRouteName = "LinehaulRouteName";
			public const string LinehaulRouteStatus = "LinehaulRouteStatus";
			public const string LinehaulRouteScheduleDepartTime = "LinehaulRouteScheduleDepartTime";
			public const string LinehaulRouteLoadStartTime = "LinehaulRouteLoadStartTime";
			public const string LinehaulRouteLoadCompleteTime = "LinehaulRouteLoadCompleteTime";
			public const string LinehaulRouteActualLeaveTime = "LinehaulRouteActualLeaveTime";
			public const string LinehaulRouteScheduledReturnTime = "LinehaulRouteScheduledReturnTime";
			public const string LinehaulRouteActualReturnTime = "LinehaulRouteActualReturnTime";
			public const string LinehaulRouteEstimatedReturnTime = "LinehaulRouteEstimatedReturnTime";
			public const string LinehaulRouteLoadedBy = "LinehaulRouteLoadedBy";
			public const string LinehaulRouteLoaderNotes = "LinehaulRouteLoaderNotes";
			public const string LinehaulRouteAgentIdClient = "LinehaulRouteAgentIdClient";
			public const string LinehaulRouteDriverIdUser = "LinehaulRouteDriverIdUser";
			public const string LinehaulRouteDangerousGoodsNotes = "LinehaulRouteDangerousGoodsNotes";
			public const string LinehaulRouteTotalQty = "LinehaulRouteTotalQty";
			public const string LinehaulRouteTotalCubic = "LinehaulRouteTotalCubic";
			public const string LinehaulRouteTotalWeight = "LinehaulRouteTotalWeight";
			public const string LinehaulRoutePalletQty = "LinehaulRoutePalletQty";
			public const string LinehaulRouteSkidQty = "LinehaulRouteSkidQty";
			public const string LinehaulRouteConCount = "LinehaulRouteConCount";
		}

		/// <summary>
		/// Holds the same strings as ColumnNames under the same member names; keep both classes and
		/// the esDefault literals in step when renaming a column.
		/// </summary>
		public class PropertyNames
		{
			public const string IdLinehaulRoute = "IdLinehaulRoute";
			public const string IdClient = "IdClient";
			public const string LinehaulRouteCreatedByIdUser = "LinehaulRouteCreatedByIdUser";
			public const string LinehaulRouteCreatedDate = "LinehaulRouteCreatedDate";
			public const string LinehaulRouteIdVehicle1 = "LinehaulRouteIdVehicle1";
			public const string LinehaulRouteIdVehicle2 = "LinehaulRouteIdVehicle2";
			public const string LinehaulRouteIdVehicle3 = "LinehaulRouteIdVehicle3";
			public const string LinehaulRouteStartZone = "LinehaulRouteStartZone";
			public const string LinehaulRouteName = "LinehaulRouteName";
			public const string LinehaulRouteStatus = "LinehaulRouteStatus";
			public const string LinehaulRouteScheduleDepartTime = "LinehaulRouteScheduleDepartTime";
			public const string LinehaulRouteLoadStartTime = "LinehaulRouteLoadStartTime";
			public const string LinehaulRouteLoadCompleteTime = "LinehaulRouteLoadCompleteTime";
			public const string LinehaulRouteActualLeaveTime = "LinehaulRouteActualLeaveTime";
			public const string LinehaulRouteScheduledReturnTime = "LinehaulRouteScheduledReturnTime";
			public const string LinehaulRouteActualReturnTime = "LinehaulRouteActualReturnTime";
			public const string LinehaulRouteEstimatedReturnTime = "LinehaulRouteEstimatedReturnTime";
			public const string LinehaulRouteLoadedBy = "LinehaulRouteLoadedBy";
			public const string LinehaulRouteLoaderNotes = "LinehaulRouteLoaderNotes";
			public const string LinehaulRouteAgentIdClient = "LinehaulRouteAgentIdClient";
			public const string LinehaulRouteDriverIdUser = "LinehaulRouteDriverIdUser";
			public const string LinehaulRouteDangerousGoodsNotes = "LinehaulRouteDangerousGoodsNotes";
			public const string LinehaulRouteTotalQty = "LinehaulRouteTotalQty";
			public const string LinehaulRouteTotalCubic = "LinehaulRouteTotalCubic";
			public const string LinehaulRouteTotalWeight = "LinehaulRouteTotalWeight";
			public const string LinehaulRoutePalletQty = "LinehaulRoutePalletQty";
			public const string LinehaulRouteSkidQty = "LinehaulRouteSkidQty";
			public const string LinehaulRouteConCount = "LinehaulRouteConCount";
		}
			
	}
}
