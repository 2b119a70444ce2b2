/*
 * Describes the ZoneMappingGroup table to EntitySpaces: six columns with ordinals, CLR types, key,
 * auto-increment, length and nullability, plus the SQL type names, table names and stored
 * procedure names of the default provider map. One shared instance is built during static
 * initialization. There, RegisterDelegateesDefault creates it, registers its esDefault method
 * under "esDefault" and calls it once so the map is cached. Callers reach that instance through
 * Meta(). They fetch provider data by map name through GetProviderMetadata, which dispatches to
 * the registered delegate.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;
using System.Data.SqlTypes;

namespace BusinessObjects
{
    [Serializable]
    public class ZoneMappingGroupMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Shared instance returned by Meta(); assigned only inside RegisterDelegateesDefault.
        /// </summary>
        private static ZoneMappingGroupMetadata meta;
        /// <summary>
        /// Map name to the method that builds that map's provider metadata; "esDefault" is the only
        /// key this class adds.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// The same list object MergeFieldList returns, so a change made through either is seen by
		/// both; it starts empty.
		/// </summary>
		public List<string> mergeFieldList = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Builds the column collection in ordinal order 0 to 5, taking each PropertyName from
        /// PropertyNames so a column can be found by property name.
        /// </summary>
        public ZoneMappingGroupMetadata()
        {
			m_columns = new esColumnMetadataCollection();

            	esColumnMetadata c;

			c = new esColumnMetadata("IdZoneMappingGroup", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ZoneMappingGroupMetadata.PropertyNames.IdZoneMappingGroup;
			// The key is marked auto-increment, so its value is expected from the database rather
			// than set by the entity.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);			


			c = new esColumnMetadata("ZoneMappingGroupName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = ZoneMappingGroupMetadata.PropertyNames.ZoneMappingGroupName;
			// Limit of 50 characters; the type map below gives this column as varchar.
			c.CharacterMaxLength = 50;
			m_columns.Add(c);		
			

			c = new esColumnMetadata("ZoneMappingGroupCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ZoneMappingGroupMetadata.PropertyNames.ZoneMappingGroupCreatedDate;
			m_columns.Add(c);				

			c = new esColumnMetadata("ZoneMappingGroupCreatedIdUser", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ZoneMappingGroupMetadata.PropertyNames.ZoneMappingGroupCreatedIdUser;
			c.NumericPrecision = 19;
			// Only this column and IdClient are flagged nullable; the other four are not.
			c.IsNullable = true;
			m_columns.Add(c);			

			c = new esColumnMetadata("ZoneMappingGroupStatus", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ZoneMappingGroupMetadata.PropertyNames.ZoneMappingGroupStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ZoneMappingGroupMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

		}

        /// <summary>
        /// Calling this static method first runs the class's static field initializers, including
        /// RegisterDelegateesDefault, so the shared instance exists by the time it is returned.
        /// </summary>
        public static ZoneMappingGroupMetadata Meta()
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

		public List<string> MergeFieldList
		{
			get {return this.mergeFieldList; }
		}

#pragma warning disable 1591

		/// <summary>
		/// Finds the delegate registered for mapName and calls it; for "esDefault" that is
		/// esDefault on the shared instance, which returns the cached map.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name never registered, so
			// the null branch is reached only for a key stored with a null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)			
				return mapMethod(mapName);
			else
				return null;
		}
		
#pragma warning restore 1591

		/// <summary>
		/// Runs as the initializer of _esDefault under a lock on the type object: fills both static
		/// fields if empty, then adds and invokes the esDefault delegate so the provider map exists
		/// before any lookup.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ZoneMappingGroupMetadata))
			{
                if (ZoneMappingGroupMetadata.mapDelegates == null)
                {
                    ZoneMappingGroupMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (ZoneMappingGroupMetadata.meta == null)
				{
					ZoneMappingGroupMetadata.meta = new ZoneMappingGroupMetadata();
				}
			
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so this must run once; the static
				// initializer is its only caller.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}				
			return 0;
		}

		/// <summary>
		/// Builds the provider metadata on the first call and caches it in m_providerMetadataMaps,
		/// returning the cached object later. The check uses mapName but storing and returning use
		/// the fixed key "esDefault"; these agree for the only registered name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();



				// Each entry pairs a column with its SQL type name and CLR type name; the column
				// names must match those declared in the constructor.
				meta.AddTypeMap("IdZoneMappingGroup", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ZoneMappingGroupName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ZoneMappingGroupCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ZoneMappingGroupCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ZoneMappingGroupStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			


				meta.Source = "ZoneMappingGroup";
				meta.Destination = "ZoneMappingGroup";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key.
				meta.spInsert = "proc_ZoneMappingGroupInsert";				
				meta.spUpdate = "proc_ZoneMappingGroupUpdate";		
				meta.spDelete = "proc_ZoneMappingGroupDelete";
				meta.spLoadAll = "proc_ZoneMappingGroupLoadAll";
				meta.spLoadByPrimaryKey = "proc_ZoneMappingGroupLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Its initializer runs RegisterDelegateesDefault once, when the class's static fields are
		/// initialized.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();


        /// <summary>
        /// Database column names; each equals the matching PropertyNames value.
        /// </summary>
        public class ColumnNames
        {
            public const string IdZoneMappingGroup = "IdZoneMappingGroup";
            public const string ZoneMappingGroupName = "ZoneMappingGroupName";
            public const string ZoneMappingGroupCreatedDate = "ZoneMappingGroupCreatedDate";
            public const string ZoneMappingGroupCreatedIdUser = "ZoneMappingGroupCreatedIdUser";
            public const string ZoneMappingGroupStatus = "ZoneMappingGroupStatus";
			public const string IdClient = "IdClient";
        }

        public class PropertyNames
        {
            public const string IdZoneMappingGroup = "IdZoneMappingGroup";
            public const string ZoneMappingGroupName = "ZoneMappingGroupName";
            public const string ZoneMappingGroupCreatedDate = "ZoneMappingGroupCreatedDate";
            public const string ZoneMappingGroupCreatedIdUser = "ZoneMappingGroupCreatedIdUser";
            public const string ZoneMappingGroupStatus = "ZoneMappingGroupStatus";
			public const string IdClient = "IdClient";
        }
    }
}
