/*
 * Describes the ZoneAka table to EntitySpaces: seven columns with their ordinals, key, nullability
 * and sizes, plus a provider map of SQL types, table name and stored procedure names. A single
 * shared instance is built when the static field _esDefault is initialized. That initializer calls
 * RegisterDelegateesDefault, which creates the instance, registers esDefault under the key
 * "esDefault" and runs it once so the provider map is cached. Meta() hands out that instance, and
 * GetProviderMetadata looks up delegates by map name.
 */
namespace BusinessObjects
{
	using System;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
	using System.Collections.Generic;

	[Serializable]
	public class ZoneAkaMetadata : esMetadata, IMetadata
	{
		#region Protected Members

		/// <summary>
		/// Shared instance returned by Meta(); it is null until the type initializer runs
		/// RegisterDelegateesDefault.
		/// </summary>
		private static ZoneAkaMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds its provider metadata; only the "esDefault"
		/// entry is added, during static initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is exposed through MergeFieldList, which returns this same list
		/// instance.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#endregion

        #region ColumnNames
        /// <summary>
        /// Database column names; each value equals the matching PropertyNames entry, and both are
        /// set on every column in the constructor.
        /// </summary>
        public class ColumnNames
		{ 
			public const string IdZoneAka = "IdZoneAka";
			public const string IdZone = "IdZone";
			public const string IdClient = "IdClient";
			public const string ZoneAkaName = "ZoneAkaName";
			public const string ZoneAkaCreatedDate = "ZoneAkaCreatedDate";
			public const string ZoneAkaCreatedIdUser = "ZoneAkaCreatedIdUser";
			public const string ZoneAkaStatus = "ZoneAkaStatus";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdZoneAka = "IdZoneAka";
			public const string IdZone = "IdZone";
			public const string IdClient = "IdClient";
			public const string ZoneAkaName = "ZoneAkaName";
			public const string ZoneAkaCreatedDate = "ZoneAkaCreatedDate";
			public const string ZoneAkaCreatedIdUser = "ZoneAkaCreatedIdUser";
			public const string ZoneAkaStatus = "ZoneAkaStatus";
		}
		#endregion		
		
		static public ZoneAkaMetadata Meta()
		{
			return meta;
		}	
		
        #region Constructor
        /// <summary>
        /// Builds the column list in ordinal order 0 to 6, and each ordinal must match the column's
        /// position in the list. NumericPrecision is the digit count of the type's largest value:
        /// 19 for Int64 (9,223,372,036,854,775,807) and 10 for Int32 (2,147,483,647).
        /// </summary>
        public ZoneAkaMetadata()
		{
			m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

			c = new esColumnMetadata(ZoneAkaMetadata.ColumnNames.IdZoneAka, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ZoneAkaMetadata.PropertyNames.IdZoneAka;
			// IdZoneAka is the only key column, and it is auto-increment, so the database supplies
			// its value on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ZoneAkaMetadata.ColumnNames.IdZone, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ZoneAkaMetadata.PropertyNames.IdZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ZoneAkaMetadata.ColumnNames.IdClient, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ZoneAkaMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ZoneAkaMetadata.ColumnNames.ZoneAkaName, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = ZoneAkaMetadata.PropertyNames.ZoneAkaName;
			// ZoneAkaName holds at most 100 characters.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			c = new esColumnMetadata(ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ZoneAkaMetadata.PropertyNames.ZoneAkaCreatedDate;
			m_columns.Add(c);

			c = new esColumnMetadata(ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedIdUser, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ZoneAkaMetadata.PropertyNames.ZoneAkaCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ZoneAkaMetadata.ColumnNames.ZoneAkaStatus, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ZoneAkaMetadata.PropertyNames.ZoneAkaStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
		
		}
		#endregion
		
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

        #region MergeFields
        public List<string> MergeFieldList 
		{
			get { return mergeFieldList; }
		}
		#endregion	
		
		#region Properties	

		/// <summary>
		/// Looks up the delegate registered for mapName and runs it. The dictionary indexer throws
		/// KeyNotFoundException for any name other than "esDefault", so the null branch only covers
		/// a null delegate stored under a known key.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#endregion
		
		#region MAP esDefault
		
		/// <summary>
		/// Maps to ZoneAka
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ZoneAkaMetadata))
			{
                // Creates the dictionary and the shared instance on first use, because both static
                // fields are still null when the initializer for _esDefault reaches this method.
                if (mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (meta == null)
				{
					meta = new ZoneAkaMetadata();
				}
				
				// Registering and then invoking the delegate builds and caches the "esDefault"
				// provider map at once. Dictionary.Add throws if "esDefault" is already present,
				// so this method must run only once.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			
			return 0;
		}	

		/// <summary>
		/// Builds the provider map the first time and caches it in m_providerMetadataMaps under
		/// "esDefault"; later calls return the cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta is a new provider map; it shadows the static ZoneAkaMetadata
				// field of the same name.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a column with its SQL type name and CLR type, in agreement with
				// the esSystemType given for that column in the constructor.
				meta.AddTypeMap("IdZoneAka", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdZone", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ZoneAkaName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ZoneAkaCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ZoneAkaCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ZoneAkaStatus", new esTypeMap("int", "System.Int32"));			
				// Rows are read from and written to the same ZoneAka table.
				meta.Source = "ZoneAka";
				meta.Destination = "ZoneAka";
				
				meta.spInsert = "proc_ZoneAkaInsert";				
				meta.spUpdate = "proc_ZoneAkaUpdate";		
				meta.spDelete = "proc_ZoneAkaDelete";
				meta.spLoadAll = "proc_ZoneAkaLoadAll";
				meta.spLoadByPrimaryKey = "proc_ZoneAkaLoadByPrimaryKey";
				
			
			
				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static field initializer that triggers registration when the type is initialized; the
		/// returned 0 carries no meaning, and the call exists for its side effects.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();

		#endregion

	}

}
