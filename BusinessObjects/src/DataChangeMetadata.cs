/*
 * Describes the DataChange table to the EntitySpaces runtime as one shared metadata instance. The
 * constructor lists eleven columns with their ordinals, CLR types, key, nullability and size
 * settings. esDefault adds the database type names, table name and stored-procedure names under
 * the "esDefault" map. The static initializer of _esDefault runs RegisterDelegateesDefault during
 * type initialization, which creates the singleton, registers esDefault and invokes it once, so
 * Meta() and GetProviderMetadata find everything ready.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class DataChangeMetadata : esMetadata, IMetadata
	{
		#region Private Static Fields
		/// <summary>
		/// The single shared instance; it is created inside RegisterDelegateesDefault and Meta()
		/// returns it unchanged.
		/// </summary>
		private static DataChangeMetadata meta;
		#endregion

		#region Static Constructor
		/// <summary>
		/// Map name to the delegate that builds provider metadata; created lazily under the lock in
		/// RegisterDelegateesDefault and given only the "esDefault" entry here.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        #endregion
        
		/// <summary>
		/// Starts empty and nothing in this class adds to it; MergeFieldList returns this same list
		/// object, so additions through either are visible through both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Constructor
		 /// <summary>
		 /// Adds columns in ordinal order 0 to 10; each column name must also appear in ColumnNames
		 /// and as a type map key in esDefault, so a new column needs entries in all three places.
		 /// </summary>
		 public DataChangeMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	

			
			// The only primary-key column, marked auto-increment so its value comes from the
			// database; precision 19 goes with the bigint type mapped for it in esDefault.
			c = new esColumnMetadata("IdDataChange", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDataChange";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			// Property: DataChangeHistoryPK
			c = new esColumnMetadata("DataChangeHistoryPK", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "DataChangeHistoryPK";
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			// Property: DataChangeHistoryOldValue
			c = new esColumnMetadata("DataChangeHistoryOldValue", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "DataChangeHistoryOldValue";
			// The limit is Int32.MaxValue for both value text columns, while ExtraDataInfo is
			// capped at 255 and the time-zone id at 100.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);
			
			// Property: DataChangeHistoryNewValue
			c = new esColumnMetadata("DataChangeHistoryNewValue", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "DataChangeHistoryNewValue";
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);
			
			// Property: DataChangeHistoryCreatedDateTime
			c = new esColumnMetadata("DataChangeHistoryCreatedDateTime", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DataChangeHistoryCreatedDateTime";
			m_columns.Add(c);
			
			// Property: DataChangeHistoryCreatedByIdUser
			c = new esColumnMetadata("DataChangeHistoryCreatedByIdUser", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "DataChangeHistoryCreatedByIdUser";
			c.NumericPrecision = 19;
			// Only the columns from ordinal 5 upward are flagged nullable; the key,
			// DataChangeHistoryPK, both value columns and the created time are not flagged here.
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Property: DataChangeHistoryExtraDataInfo
			c = new esColumnMetadata("DataChangeHistoryExtraDataInfo", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "DataChangeHistoryExtraDataInfo";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Property: DataChangeHistoryCreatedUsersTimeZoneId
			c = new esColumnMetadata("DataChangeHistoryCreatedUsersTimeZoneId", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "DataChangeHistoryCreatedUsersTimeZoneId";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Property: DataChangeHistoryCreatedIdClient
			c = new esColumnMetadata("DataChangeHistoryCreatedIdClient", 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "DataChangeHistoryCreatedIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Property: IdDataChangeFields
			c = new esColumnMetadata("IdDataChangeFields", 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDataChangeFields";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Property: IdTimeZone
			c = new esColumnMetadata("IdTimeZone", 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdTimeZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			

		}		
		#endregion
		
		/// <summary>
		/// Reading the static field meta forces the static initializers, including _esDefault, to
		/// have run, so the instance is already built when this returns.
		/// </summary>
		static public DataChangeMetadata Meta()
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
		
		        #region MergeFieldList

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }    
        
        #endregion
		
		#region Column Properties

		public class ColumnNames
		{ 
			public const string IdDataChange = "IdDataChange";
			public const string DataChangeHistoryPK = "DataChangeHistoryPK";
			public const string DataChangeHistoryOldValue = "DataChangeHistoryOldValue";
			public const string DataChangeHistoryNewValue = "DataChangeHistoryNewValue";
			public const string DataChangeHistoryCreatedDateTime = "DataChangeHistoryCreatedDateTime";
			public const string DataChangeHistoryCreatedByIdUser = "DataChangeHistoryCreatedByIdUser";
			public const string DataChangeHistoryExtraDataInfo = "DataChangeHistoryExtraDataInfo";
			public const string DataChangeHistoryCreatedUsersTimeZoneId = "DataChangeHistoryCreatedUsersTimeZoneId";
			public const string DataChangeHistoryCreatedIdClient = "DataChangeHistoryCreatedIdClient";
			public const string IdDataChangeFields = "IdDataChangeFields";
			public const string IdTimeZone = "IdTimeZone";
		}
		
		/// <summary>
		/// Identical to ColumnNames because every PropertyName set in the constructor equals its
		/// column name.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdDataChange = "IdDataChange";
			public const string DataChangeHistoryPK = "DataChangeHistoryPK";
			public const string DataChangeHistoryOldValue = "DataChangeHistoryOldValue";
			public const string DataChangeHistoryNewValue = "DataChangeHistoryNewValue";
			public const string DataChangeHistoryCreatedDateTime = "DataChangeHistoryCreatedDateTime";
			public const string DataChangeHistoryCreatedByIdUser = "DataChangeHistoryCreatedByIdUser";
			public const string DataChangeHistoryExtraDataInfo = "DataChangeHistoryExtraDataInfo";
			public const string DataChangeHistoryCreatedUsersTimeZoneId = "DataChangeHistoryCreatedUsersTimeZoneId";
			public const string DataChangeHistoryCreatedIdClient = "DataChangeHistoryCreatedIdClient";
			public const string IdDataChangeFields = "IdDataChangeFields";
			public const string IdTimeZone = "IdTimeZone";
		}
		#endregion
		
		/// <summary>
		/// Uses the dictionary indexer, so a map name that was never registered raises
		/// KeyNotFoundException instead of reaching the null branch; "esDefault" returns the map
		/// cached by esDefault.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region Provider Specific Metadata
		
		/// <summary>
		/// Must run only once, from the _esDefault initializer: a second call would make
		/// Dictionary.Add throw ArgumentException because "esDefault" is already a key. The int
		/// result exists only so it can serve as a field initializer.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
            lock (typeof(DataChangeMetadata))
            {
                if (DataChangeMetadata.mapDelegates == null)
                {
                    DataChangeMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (DataChangeMetadata.meta == null)
                {
                    DataChangeMetadata.meta = new DataChangeMetadata();
                }
                
                // Binds the delegate to the singleton, then calls it at once so
                // m_providerMetadataMaps holds the "esDefault" entry before any entity asks for
                // it.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }

			return 0;
		}	

		/// <summary>
		/// Builds the map on the first call and returns the cached one afterwards; the presence
		/// check uses mapName but storing and returning use the literal "esDefault", which agree
		/// because this delegate is registered only under that key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(String mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				// bigint pairs with Int64, varchar with String and datetime with DateTime,
				// matching the CLR types given to the columns in the constructor.
				meta.AddTypeMap("IdDataChange", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DataChangeHistoryPK", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DataChangeHistoryOldValue", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DataChangeHistoryNewValue", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DataChangeHistoryCreatedDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DataChangeHistoryCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DataChangeHistoryExtraDataInfo", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DataChangeHistoryCreatedUsersTimeZoneId", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DataChangeHistoryCreatedIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdDataChangeFields", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdTimeZone", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				meta.Source = "DataChange";
				meta.Destination = "DataChange";
				
				meta.spInsert = "proc_DataChangeInsert";				
				meta.spUpdate = "proc_DataChangeUpdate";		
				meta.spDelete = "proc_DataChangeDelete";
				meta.spLoadAll = "proc_DataChangeLoadAll";
				meta.spLoadByPrimaryKey = "proc_DataChangeLoadByPrimaryKey";
				
				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Exists only to run RegisterDelegateesDefault during type initialization; its value 0 is
		/// not read in this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
