/*
 * Describes the SystemWideSettings table to the EntitySpaces framework. It covers four columns, a
 * bigint auto-increment key and three varchar columns, plus one provider map named "esDefault"
 * that holds the database types, the table name and the stored procedure names. A static field
 * initializer builds the single shared instance and registers and runs the map delegate before
 * `Meta()` hands that instance out. The entity, collection and query classes all read their
 * metadata through `Meta()`, so they share this one object.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class SystemWideSettingsMetadata : esMetadata, IMetadata
	{
		#region The Singleton Related Code
		/// <summary>
		/// Set only by `RegisterDelegateesDefault`. Reading it through `Meta()` triggers type
		/// initialization, so the instance is ready on first use.
		/// </summary>
		private static SystemWideSettingsMetadata meta;
		
		public static SystemWideSettingsMetadata Meta()
		{
			return meta;		
		}
		#endregion
		
		/// <summary>
		/// Builds the column list in ordinal order 0 to 3. Each `esColumnMetadata` gets a column
		/// name, a position, a CLR type and an EntitySpaces type.
		/// </summary>
		public SystemWideSettingsMetadata()
		{
			#region Columns of SystemWideSettings

			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			c = new esColumnMetadata(SystemWideSettingsMetadata.ColumnNames.IdSystemWideSettings,
			                0,
			                typeof(System.Int64),
			                esSystemType.Int64);
            c.PropertyName = SystemWideSettingsMetadata.PropertyNames.IdSystemWideSettings;
			// This is the only primary key column. `LoadByPrimaryKey` and the load-by-key
			// procedure take exactly this one long value.
			c.IsInPrimaryKey = true;
			// Auto-increment means the database supplies key values on insert.
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(SystemWideSettingsMetadata.ColumnNames.SystemWideSettingName,
			                1,
			                typeof(System.String),
			                esSystemType.String);
            c.PropertyName = SystemWideSettingsMetadata.PropertyNames.SystemWideSettingName;
            // `SystemWideSettingName` is capped at 500 characters. The entity's setter reads this
            // value and truncates longer strings, for example a 600-character name keeps its first
            // 500.
            c.CharacterMaxLength = 500;
			m_columns.Add(c);

			c = new esColumnMetadata(SystemWideSettingsMetadata.ColumnNames.SystemWideSetting,
			                2,
			                typeof(System.String),
			                esSystemType.String);
            c.PropertyName = SystemWideSettingsMetadata.PropertyNames.SystemWideSetting;
            // This is int.MaxValue and stands for varchar(max). Since no .NET string is that long,
            // the setter's truncation never fires for this column.
            c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);

			c = new esColumnMetadata(SystemWideSettingsMetadata.ColumnNames.SystemWideSettingUiGroupName,
			                3,
			                typeof(System.String),
			                esSystemType.String);
            c.PropertyName = SystemWideSettingsMetadata.PropertyNames.SystemWideSettingUiGroupName;
            c.CharacterMaxLength = 100;
			// Only this column is nullable. That is why the entity offers IsNull and
			// OrDefaultValue helpers for `SystemWideSettingUiGroupName` alone.
			c.IsNullable = true;
			m_columns.Add(c);
			
		}
		#endregion

		/// <summary>
		/// Maps a provider map name to the method that builds its provider metadata. "esDefault" is
		/// the only entry ever added.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Run by the static initializer. The value 0 is never read; the call exists for its side
		/// effects.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
        static int RegisterDelegateesDefault()
        {
			// This is only executed once per the life of the application
			lock (typeof(SystemWideSettingsMetadata))
			{
				if(SystemWideSettingsMetadata.mapDelegates == null)
				{
					SystemWideSettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SystemWideSettingsMetadata.meta == null)
				{
					SystemWideSettingsMetadata.meta = new SystemWideSettingsMetadata();
				}
			
				// The delegate is bound to the singleton instance, so provider metadata is cached
				// on that shared object.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// `Dictionary.Add` throws if the key already exists.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the "esDefault" provider
				// metadata before any query asks for it.
				mapMethod("esDefault");
			}
            return 0;
        }
        
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The provider metadata is built only on the first call; later calls return the cached
			// object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a column name with its database type and its CLR type.
				meta.AddTypeMap("IdSystemWideSettings", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SystemWideSettingName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SystemWideSetting", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SystemWideSettingUiGroupName", new esTypeMap("varchar", "System.String"));
	

	
				// Source and Destination are the same table, so reads and writes both target
				// SystemWideSettings.
				meta.Source = "SystemWideSettings";
				meta.Destination = "SystemWideSettings";

				// These are the procedures used when an entity's access type is not DynamicSQL.
				// `LoadByPrimaryKeyStoredProcedure` in esSystemWideSettings runs the load-by-key
				// one.
				meta.spInsert = "proc_SystemWideSettingsInsert";
				meta.spUpdate = "proc_SystemWideSettingsUpdate";
				meta.spDelete = "proc_SystemWideSettingsDelete";
				meta.spLoadAll = "proc_SystemWideSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SystemWideSettingsLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta; 
			}
            return this.m_providerMetadataMaps["esDefault"];
		}
		
	    public System.Guid DataID
	    {
	        get { return base.m_dataID; }
	    }

        public bool MultiProviderMode
        {
            // Always false, so callers are pointed at the single "esDefault" map.
            get { return false; }
        }
        
        public esColumnMetadataCollection Columns
        {
            get	{ return base.m_columns; }
        }

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only "esDefault" is registered, so any other name fails at the dictionary indexer.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		/// <summary>
		/// Starts empty for each metadata instance. `MergeFieldList` exposes this same list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

        #region ColumnNames
        /// <summary>
        /// Holds the database column names. The entity's getters and setters and the query items
        /// use these.
        /// </summary>
        public class ColumnNames
        {
		    /// <summary>
		    /// bigint
		    /// </summary>
			public const string IdSystemWideSettings = "IdSystemWideSettings";
		    /// <summary>
		    /// varchar(500)
		    /// </summary>
			public const string SystemWideSettingName = "SystemWideSettingName";
		    /// <summary>
		    /// varchar(max)
		    /// </summary>
			public const string SystemWideSetting = "SystemWideSetting";
		    /// <summary>
		    /// varchar(100)
		    /// </summary>
			public const string SystemWideSettingUiGroupName = "SystemWideSettingUiGroupName";
        }
        #endregion
        #region PropertyNames
        /// <summary>
        /// The strings are identical to those in `ColumnNames`. Lookups by property name, such as
        /// `FindByPropertyName`, therefore also match the column.
        /// </summary>
        public class PropertyNames
        {
		    /// <summary>
		    /// bigint
		    /// </summary>
			public const string IdSystemWideSettings = "IdSystemWideSettings";
		    /// <summary>
		    /// varchar(500)
		    /// </summary>
			public const string SystemWideSettingName = "SystemWideSettingName";
		    /// <summary>
		    /// varchar(max)
		    /// </summary>
			public const string SystemWideSetting = "SystemWideSetting";
		    /// <summary>
		    /// varchar(100)
		    /// </summary>
			public const string SystemWideSettingUiGroupName = "SystemWideSettingUiGroupName";
        }
        #endregion

	}
}
