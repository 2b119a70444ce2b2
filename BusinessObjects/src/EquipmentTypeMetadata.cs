/*
 * Describes the EquipmentType table to the EntitySpaces framework. The constructor lists its
 * eleven columns with ordinal, CLR type, key flag, nullability and size, and esDefault maps each
 * column to a SQL type and names the table and stored procedures. A single shared instance is
 * built during static initialization by RegisterDelegateesDefault. That method also registers
 * esDefault under the map name "esDefault" and calls it once, so the provider map is cached before
 * any query runs. Meta hands the shared instance to the entity collection and query classes, and
 * GetProviderMetadata looks a map name up in the shared delegate dictionary to return the cached
 * provider map.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;

namespace BusinessObjects
{
	[Serializable]
	public class EquipmentTypeMetadata : esMetadata, IMetadata
	{
		#region Public Constructor

		/// <summary>
		/// Builds the column list in ordinal order 0 to 10, and each ordinal equals the column's
		/// position in m_columns. Adding a column means giving it the next ordinal plus matching
		/// entries in ColumnNames, PropertyNames and esDefault's type maps.
		/// </summary>
		public EquipmentTypeMetadata()
		{
			
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata(EquipmentTypeMetadata.ColumnNames.IdEquipmentType, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdEquipmentType;
			// IdEquipmentType is the only column marked as primary key, and it is also flagged
			// auto-increment.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of the largest 64-bit integer (9223372036854775807); the Int32
			// status column below uses 10 for 2147483647.
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata(EquipmentTypeMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
			c.NumericPrecision = 19;
			// Columns that never set IsNullable keep the esColumnMetadata default. Here IdClient,
			// EquipmentCreatedIdUser, EquipmentTypeCrc, EquipmentNameShort, EquipmentNameAka and
			// EquipmentForceCountIfZeroLogic are set nullable.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(EquipmentTypeMetadata.ColumnNames.EquipmentName, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EquipmentName;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
			
			c = new esColumnMetadata(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.EquipmentCreatedDate;
			m_columns.Add(c);
			
			c = new esColumnMetadata(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.EquipmentCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(EquipmentTypeMetadata.ColumnNames.EquipmentRequiresRefNumber, 5, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.EquipmentRequiresRefNumber;
			m_columns.Add(c);
			
			c = new esColumnMetadata(EquipmentTypeMetadata.ColumnNames.EquipmentTypeStatus, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.EquipmentTypeStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			c = new esColumnMetadata(EquipmentTypeMetadata.ColumnNames.EquipmentTypeCrc, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EquipmentTypeCrc;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(EquipmentTypeMetadata.ColumnNames.EquipmentNameShort, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EquipmentNameShort;
			c.CharacterMaxLength = 5;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(EquipmentTypeMetadata.ColumnNames.EquipmentNameAka, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EquipmentNameAka;
			c.CharacterMaxLength = 750;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(EquipmentTypeMetadata.ColumnNames.EquipmentForceCountIfZeroLogic, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EquipmentForceCountIfZeroLogic;
			// 2147483647 is Int32.MaxValue, the largest length this int property can hold, unlike
			// the 50, 5 and 750 limits on the other string columns.
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
		
        /// <summary>
        /// Returns the instance created by RegisterDelegateesDefault. Calling this static method
        /// reads the static field meta, so the class's static initializers have run and meta is set
        /// before the value is returned.
        /// </summary>
        static public EquipmentTypeMetadata Meta()
        {
			return meta;
        }		

		#region Public Properties
		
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
        
        #region ColumnNames
        /// <summary>
        /// The constructor passes these names to esColumnMetadata and the PropertyNames set to
        /// PropertyName; both sets currently hold identical strings.
        /// </summary>
        public class ColumnNames
        { 
            public const string IdEquipmentType = "IdEquipmentType";
            public const string IdClient = "IdClient";
            public const string EquipmentName = "EquipmentName";
            public const string EquipmentCreatedDate = "EquipmentCreatedDate";
            public const string EquipmentCreatedIdUser = "EquipmentCreatedIdUser";
            public const string EquipmentRequiresRefNumber = "EquipmentRequiresRefNumber";
            public const string EquipmentTypeStatus = "EquipmentTypeStatus";
            public const string EquipmentTypeCrc = "EquipmentTypeCrc";
            public const string EquipmentNameShort = "EquipmentNameShort";
            public const string EquipmentNameAka = "EquipmentNameAka";
            public const string EquipmentForceCountIfZeroLogic = "EquipmentForceCountIfZeroLogic";
        }
        #endregion
        
        #region PropertyNames
        public class PropertyNames
        {
            public const string IdEquipmentType = "IdEquipmentType";
            public const string IdClient = "IdClient";
            public const string EquipmentName = "EquipmentName";
            public const string EquipmentCreatedDate = "EquipmentCreatedDate";
            public const string EquipmentCreatedIdUser = "EquipmentCreatedIdUser";
            public const string EquipmentRequiresRefNumber = "EquipmentRequiresRefNumber";
            public const string EquipmentTypeStatus = "EquipmentTypeStatus";
            public const string EquipmentTypeCrc = "EquipmentTypeCrc";
            public const string EquipmentNameShort = "EquipmentNameShort";
            public const string EquipmentNameAka = "EquipmentNameAka";
            public const string EquipmentForceCountIfZeroLogic = "EquipmentForceCountIfZeroLogic";
       }
        #endregion
        
		/// <summary>
		/// Runs the delegate registered for mapName, which for "esDefault" returns the map cached
		/// by esDefault. Dictionary's indexer throws KeyNotFoundException for a name never
		/// registered; the null test covers a registered entry holding a null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		#endregion
		
		#region MergeLists By Provider
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		/// <summary>
		/// Public field behind MergeFieldList; each instance starts with its own empty list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		#endregion

		#region Static Methods

		/// <summary>
		/// Runs through the _esDefault field initializer during static initialization. Existing
		/// dictionary and instance values are kept, then esDefault is bound to meta and stored
		/// under "esDefault". Dictionary.Add throws if that key is already present. The delegate is
		/// then invoked once so the provider map is built eagerly rather than on first use.
		/// </summary>
		static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(EquipmentTypeMetadata))
			{
                if(EquipmentTypeMetadata.mapDelegates == null)
                {
					EquipmentTypeMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (EquipmentTypeMetadata.meta == null)
                {
                    EquipmentTypeMetadata.meta = new EquipmentTypeMetadata();
                }

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider metadata on the first call and stores it in m_providerMetadataMaps;
		/// later calls skip the block and return the same object. Source and Destination name the
		/// table read from and written to. The sp names are what the stored-procedure path uses,
		/// such as es.spLoadByPrimaryKey in the collection's key lookup.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				// Each type map pairs a column, keyed by the same string as in ColumnNames, with
				// its SQL type and CLR type name.
				meta.AddTypeMap("IdEquipmentType", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("EquipmentName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("EquipmentCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("EquipmentCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("EquipmentRequiresRefNumber", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("EquipmentTypeStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("EquipmentTypeCrc", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("EquipmentNameShort", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("EquipmentNameAka", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("EquipmentForceCountIfZeroLogic", new esTypeMap("varchar", "System.String"));			
				


				meta.Source = "EquipmentType";
				meta.Destination = "EquipmentType";
				
				meta.spInsert = "proc_EquipmentTypeInsert";				
				meta.spUpdate = "proc_EquipmentTypeUpdate";		
				meta.spDelete = "proc_EquipmentTypeDelete";
				meta.spLoadAll = "proc_EquipmentTypeLoadAll";
				meta.spLoadByPrimaryKey = "proc_EquipmentTypeLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Static field initializers run in textual order. meta and mapDelegates below have no
		/// initializers, so the values RegisterDelegateesDefault assigns are not reset afterwards;
		/// giving either one an initializer would overwrite it after registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion

       
        static private EquipmentTypeMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
	}
}
