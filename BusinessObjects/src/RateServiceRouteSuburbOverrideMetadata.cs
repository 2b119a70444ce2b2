/*
 * Describes one ten-column database table to the EntitySpaces framework. The constructor lists
 * each column with its ordinal, .NET type, key, identity and nullability flags. A lazily built
 * provider map adds the SQL types, the table name and the stored procedure names. One shared
 * instance is created during type initialization, when the static _esDefault initializer runs
 * RegisterDelegateesDefault: that call creates the instance, registers its esDefault builder under
 * "esDefault" and invokes the builder once so the map is cached. Meta() returns that instance, and
 * GetProviderMetadata resolves a map name through the registered delegate.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class RateServiceRouteSuburbOverrideMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Process-wide instance returned by Meta(). It stays null until RegisterDelegateesDefault
		/// runs during type initialization, and it is not replaced afterwards because that method
		/// only creates it when null.
		/// </summary>
		private static RateServiceRouteSuburbOverrideMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate. It is static, so every instance shares it, and
		/// it holds the single "esDefault" entry added in RegisterDelegateesDefault.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Per-instance list exposed through MergeFieldList; it starts empty and nothing here adds
		/// to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Constructor
		
		/// <summary>
		/// Builds the columns in ordinal order 0 to 9, matching the declaration order of
		/// ColumnNames. The ordinal given to each esColumnMetadata is its position, so inserting a
		/// column means renumbering every column after it.
		/// </summary>
		public RateServiceRouteSuburbOverrideMetadata()
		{
			this.m_columns = new esColumnMetadataCollection();
						
			esColumnMetadata c;
			
			// IdRateServiceRouteSuburbOverride
			c = new esColumnMetadata(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdRateServiceRouteSuburbOverride, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateServiceRouteSuburbOverrideMetadata.PropertyNames.IdRateServiceRouteSuburbOverride;
			// The identifier is the only primary key column, and because it is marked
			// auto-increment its value comes from the database rather than from the caller.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of long.MaxValue (9,223,372,036,854,775,807). The
			// Int32 columns below use 10, the digit count of int.MaxValue (2,147,483,647).
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
			
			// RateServiceRouteSuburbOverrideCreatedDate
			c = new esColumnMetadata(RateServiceRouteSuburbOverrideMetadata.ColumnNames.RateServiceRouteSuburbOverrideCreatedDate, 1, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RateServiceRouteSuburbOverrideMetadata.PropertyNames.RateServiceRouteSuburbOverrideCreatedDate;
			this.m_columns.Add(c);
			
			// RateServiceRouteSuburbOverrideCreatedIdUser
			c = new esColumnMetadata(RateServiceRouteSuburbOverrideMetadata.ColumnNames.RateServiceRouteSuburbOverrideCreatedIdUser, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateServiceRouteSuburbOverrideMetadata.PropertyNames.RateServiceRouteSuburbOverrideCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// RateServiceRouteSuburbOverrideStatus
			c = new esColumnMetadata(RateServiceRouteSuburbOverrideMetadata.ColumnNames.RateServiceRouteSuburbOverrideStatus, 3, typeof(System.Int32), esSystemType.Int32);
			// Status is not marked nullable. Together with the key and the created date, it is one
			// of the three columns without IsNullable.
			c.PropertyName = RateServiceRouteSuburbOverrideMetadata.PropertyNames.RateServiceRouteSuburbOverrideStatus;
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
			
			// IdSuburbs
			c = new esColumnMetadata(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdSuburbs, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateServiceRouteSuburbOverrideMetadata.PropertyNames.IdSuburbs;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// RateServiceRouteSuburbOverrideType
			c = new esColumnMetadata(RateServiceRouteSuburbOverrideMetadata.ColumnNames.RateServiceRouteSuburbOverrideType, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RateServiceRouteSuburbOverrideMetadata.PropertyNames.RateServiceRouteSuburbOverrideType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// IdZone
			c = new esColumnMetadata(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdZone, 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateServiceRouteSuburbOverrideMetadata.PropertyNames.IdZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// IdRate
			c = new esColumnMetadata(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdRate, 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateServiceRouteSuburbOverrideMetadata.PropertyNames.IdRate;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// IdRateSchedule
			c = new esColumnMetadata(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdRateSchedule, 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateServiceRouteSuburbOverrideMetadata.PropertyNames.IdRateSchedule;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// IdRateServiceRoute
			c = new esColumnMetadata(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdRateServiceRoute, 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateServiceRouteSuburbOverrideMetadata.PropertyNames.IdRateServiceRoute;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
		}
		
		#endregion
	
		/// <summary>
		/// Reading the static meta field forces the static initializers, including _esDefault, to
		/// run first, so the returned instance has already been built and registered.
		/// </summary>
		static public RateServiceRouteSuburbOverrideMetadata Meta()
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

#pragma warning disable 109
		/// <summary>
		/// Returns the instance's own list, not a copy, so a caller's changes are seen by every
		/// later reader of this instance.
		/// </summary>
		new public List<string> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}
#pragma warning restore 109

		#region ColumnNames
		/// <summary>
		/// Database column names. PropertyNames holds the same strings, so columns and entity
		/// properties correspond one to one by name.
		/// </summary>
		public class ColumnNames
		{
			public const string IdRateServiceRouteSuburbOverride = "IdRateServiceRouteSuburbOverride";
			public const string RateServiceRouteSuburbOverrideCreatedDate = "RateServiceRouteSuburbOverrideCreatedDate";
			public const string RateServiceRouteSuburbOverrideCreatedIdUser = "RateServiceRouteSuburbOverrideCreatedIdUser";
			public const string RateServiceRouteSuburbOverrideStatus = "RateServiceRouteSuburbOverrideStatus";
			public const string IdSuburbs = "IdSuburbs";
			public const string RateServiceRouteSuburbOverrideType = "RateServiceRouteSuburbOverrideType";
			public const string IdZone = "IdZone";
			public const string IdRate = "IdRate";
			public const string IdRateSchedule = "IdRateSchedule";
			public const string IdRateServiceRoute = "IdRateServiceRoute";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{
			public const string IdRateServiceRouteSuburbOverride = "IdRateServiceRouteSuburbOverride";
			public const string RateServiceRouteSuburbOverrideCreatedDate = "RateServiceRouteSuburbOverrideCreatedDate";
			public const string RateServiceRouteSuburbOverrideCreatedIdUser = "RateServiceRouteSuburbOverrideCreatedIdUser";
			public const string RateServiceRouteSuburbOverrideStatus = "RateServiceRouteSuburbOverrideStatus";
			public const string IdSuburbs = "IdSuburbs";
			public const string RateServiceRouteSuburbOverrideType = "RateServiceRouteSuburbOverrideType";
			public const string IdZone = "IdZone";
			public const string IdRate = "IdRate";
			public const string IdRateSchedule = "IdRateSchedule";
			public const string IdRateServiceRoute = "IdRateServiceRoute";
		}
		#endregion	
		
		#region Private Methods
		
		/// <summary>
		/// Runs from the _esDefault static initializer. The lock on the type object serializes
		/// creation of the dictionary and the instance, and the null checks make both creations
		/// no-ops if they already exist. Add, however, throws ArgumentException if "esDefault" is
		/// already a key. Invoking the delegate right away builds and caches the provider map
		/// before any caller asks for it. The returned 0 is simply the value stored in _esDefault.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(RateServiceRouteSuburbOverrideMetadata))
			{
                if (RateServiceRouteSuburbOverrideMetadata.mapDelegates == null)
				{
					RateServiceRouteSuburbOverrideMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (RateServiceRouteSuburbOverrideMetadata.meta == null)
				{
                    RateServiceRouteSuburbOverrideMetadata.meta = new RateServiceRouteSuburbOverrideMetadata();
				}							
				
				MapToMeta mapMethod = new MapToMeta(RateServiceRouteSuburbOverrideMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		
		
		/// <summary>
		/// When mapName is not yet a key, fills in the type maps, the table used for reads (Source)
		/// and writes (Destination), and five stored procedure names, then caches the result in
		/// m_providerMetadataMaps. Later calls return the cached object. The map is always stored
		/// and read back under "esDefault", whatever mapName is passed.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each entry pairs a column with its SQL type and .NET type: bigint goes with
				// Int64 and int with Int32, agreeing with the column metadata built in the
				// constructor.
				meta.AddTypeMap("IdRateServiceRouteSuburbOverride", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServiceRouteSuburbOverrideCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RateServiceRouteSuburbOverrideCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServiceRouteSuburbOverrideStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdSuburbs", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServiceRouteSuburbOverrideType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRate", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRateSchedule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRateServiceRoute", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				meta.Source = "RateServiceRouteSuburbOverride";
                meta.Destination = "RateServiceRouteSuburbOverride";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_RateServiceRouteSuburbOverrideInsert";				
				meta.spUpdate = "proc_RateServiceRouteSuburbOverrideUpdate";		
				meta.spDelete = "proc_RateServiceRouteSuburbOverrideDelete";
				meta.spLoadAll = "proc_RateServiceRouteSuburbOverrideLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateServiceRouteSuburbOverrideLoadByPrimaryKey";	
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion	
		
		#region MultiProviderMaps
		
		/// <summary>
		/// Looks up the builder delegate for mapName and returns the map it produces; for
		/// "esDefault" that is the map cached during type initialization. A name that was never
		/// registered makes the Dictionary indexer throw KeyNotFoundException before the null check
		/// is reached.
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
		#endregion

		/// <summary>
		/// Static initializer that registers and builds the default provider map as a side effect.
		/// It follows meta and mapDelegates, which have no initializers of their own, so nothing
		/// resets them after RegisterDelegateesDefault sets them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
