/*
 * Describes the RateServiceType table to the EntitySpaces runtime. The constructor lists its 17
 * columns with ordinal, CLR type, precision and nullability. esDefault adds the database type
 * names, the table name and the stored procedure names under the "esDefault" map. Type
 * initialization runs RegisterDelegateesDefault, which builds the single shared instance returned
 * by Meta() and registers esDefault as the delegate that GetProviderMetadata looks up by name. The
 * collection and query classes shown here reach this metadata through Meta(), so they share that
 * one instance and its provider map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class RateServiceTypeMetadata : esMetadata, IMetadata
	{
		#region Public Constructor

		/// <summary>
		/// Ordinals run from 0 to 16 in the order columns are added, and the same names reappear in
		/// ColumnNames, PropertyNames and the esDefault type maps. Adding a column means adding it
		/// in all four places with the next ordinal.
		/// </summary>
		public RateServiceTypeMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The key column is also auto-increment, so the database assigns it on insert.
			// Precision 19 is the digit count of the largest Int64 value.
			c = new esColumnMetadata("IdRateServiceType", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRateServiceType";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			// The id columns other than the key are marked nullable, so a row may leave any of
			// them unset.
			c = new esColumnMetadata("IdRateServiceLevel", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRateServiceLevel";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("IdRateSchedule", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRateSchedule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("IdRate", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRate";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("IdClient", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			// Unlike the id columns, no nullability is set for the created date, title, status and
			// default flag.
			c = new esColumnMetadata("RateServiceTypeCreatedDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "RateServiceTypeCreatedDate";
			m_columns.Add(c);

				
			c = new esColumnMetadata("RateServiceTypeCreatedIdUser", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "RateServiceTypeCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			// Title is capped at 100 characters and maps to varchar in esDefault.
			c = new esColumnMetadata("RateServiceTypeTitle", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "RateServiceTypeTitle";
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

				
			// Precision 10 is the digit count of the largest Int32 value.
			c = new esColumnMetadata("RateServiceTypeStatus", 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RateServiceTypeStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);

				
			c = new esColumnMetadata("RateServiceTypeDefault", 9, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "RateServiceTypeDefault";
			m_columns.Add(c);

				
			// Precision 18 with scale 8 leaves 10 digits before the decimal point, so
			// 1234567890.12345678 is the widest value that fits.
			c = new esColumnMetadata("RateServiceTypeDefaultCubicConversion", 10, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "RateServiceTypeDefaultCubicConversion";
			c.NumericPrecision = 18;
			c.NumericScale = 8;
			c.IsNullable = true;
			m_columns.Add(c);

				
			// 2147483647 is Int32.MaxValue, so no practical length cap is recorded for this text
			// column.
			c = new esColumnMetadata("RateServiceTypeDataFilter", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "RateServiceTypeDataFilter";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("RateServiceOverrideIdRateServiceType", 12, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "RateServiceOverrideIdRateServiceType";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("RateServiceOverrideValueChanges", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "RateServiceOverrideValueChanges";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);

				
			// The three pro-rata columns set precision 19 but no scale, and they map to the money
			// type in esDefault.
			c = new esColumnMetadata("RateServiceTypeProRataDefault", 14, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "RateServiceTypeProRataDefault";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("RateServiceTypeProRataHeightDefault", 15, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "RateServiceTypeProRataHeightDefault";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("RateServiceTypeProRataXYDefault", 16, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "RateServiceTypeProRataXYDefault";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

		}
		#endregion
		
		/// <summary>
		/// Returns the instance built during type initialization. The initializer of _esDefault
		/// runs before this static field is read, so the result is already populated on the first
		/// call.
		/// </summary>
		static public RateServiceTypeMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Always false: only the esDefault map is registered below.
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdRateServiceType = "IdRateServiceType";
			 public const string IdRateServiceLevel = "IdRateServiceLevel";
			 public const string IdRateSchedule = "IdRateSchedule";
			 public const string IdRate = "IdRate";
			 public const string IdClient = "IdClient";
			 public const string RateServiceTypeCreatedDate = "RateServiceTypeCreatedDate";
			 public const string RateServiceTypeCreatedIdUser = "RateServiceTypeCreatedIdUser";
			 public const string RateServiceTypeTitle = "RateServiceTypeTitle";
			 public const string RateServiceTypeStatus = "RateServiceTypeStatus";
			 public const string RateServiceTypeDefault = "RateServiceTypeDefault";
			 public const string RateServiceTypeDefaultCubicConversion = "RateServiceTypeDefaultCubicConversion";
			 public const string RateServiceTypeDataFilter = "RateServiceTypeDataFilter";
			 public const string RateServiceOverrideIdRateServiceType = "RateServiceOverrideIdRateServiceType";
			 public const string RateServiceOverrideValueChanges = "RateServiceOverrideValueChanges";
			 public const string RateServiceTypeProRataDefault = "RateServiceTypeProRataDefault";
			 public const string RateServiceTypeProRataHeightDefault = "RateServiceTypeProRataHeightDefault";
			 public const string RateServiceTypeProRataXYDefault = "RateServiceTypeProRataXYDefault";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdRateServiceType = "IdRateServiceType";
			 public const string IdRateServiceLevel = "IdRateServiceLevel";
			 public const string IdRateSchedule = "IdRateSchedule";
			 public const string IdRate = "IdRate";
			 public const string IdClient = "IdClient";
			 public const string RateServiceTypeCreatedDate = "RateServiceTypeCreatedDate";
			 public const string RateServiceTypeCreatedIdUser = "RateServiceTypeCreatedIdUser";
			 public const string RateServiceTypeTitle = "RateServiceTypeTitle";
			 public const string RateServiceTypeStatus = "RateServiceTypeStatus";
			 public const string RateServiceTypeDefault = "RateServiceTypeDefault";
			 public const string RateServiceTypeDefaultCubicConversion = "RateServiceTypeDefaultCubicConversion";
			 public const string RateServiceTypeDataFilter = "RateServiceTypeDataFilter";
			 public const string RateServiceOverrideIdRateServiceType = "RateServiceOverrideIdRateServiceType";
			 public const string RateServiceOverrideValueChanges = "RateServiceOverrideValueChanges";
			 public const string RateServiceTypeProRataDefault = "RateServiceTypeProRataDefault";
			 public const string RateServiceTypeProRataHeightDefault = "RateServiceTypeProRataHeightDefault";
			 public const string RateServiceTypeProRataXYDefault = "RateServiceTypeProRataXYDefault";
		}
		#endregion	
		
		/// <summary>
		/// Looks the name up in the shared delegate table. An unregistered name throws
		/// KeyNotFoundException from the dictionary indexer before the null check is reached, so
		/// only "esDefault" yields a map.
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
		/// Maps to RateServiceType
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RateServiceTypeMetadata))
			{

                // Both statics are still null at this point during type initialization, because
                // their declarations come before _esDefault and have no initializers.
                if(mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (meta == null)
				{
					meta = new RateServiceTypeMetadata();
				}
				
				// The delegate is bound to the shared instance, and calling it once here builds
				// and caches that instance's provider map up front. A second registration would
				// throw from Add because the key already exists.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}					
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only once per instance and cached; later calls return the stored
			// object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local hides the static field meta; here it names the provider map being
				// built, not the metadata instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				// Each entry pairs a column name with its database type name and CLR type, and the
				// names must match the column metadata above.
				meta.AddTypeMap("IdRateServiceType", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRateServiceLevel", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRateSchedule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRate", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServiceTypeCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RateServiceTypeCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServiceTypeTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("RateServiceTypeStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RateServiceTypeDefault", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RateServiceTypeDefaultCubicConversion", new esTypeMap("numeric", "System.Decimal"));
				meta.AddTypeMap("RateServiceTypeDataFilter", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("RateServiceOverrideIdRateServiceType", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServiceOverrideValueChanges", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("RateServiceTypeProRataDefault", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("RateServiceTypeProRataHeightDefault", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("RateServiceTypeProRataXYDefault", new esTypeMap("money", "System.Decimal"));			
				


				// Source and Destination both name the RateServiceType table, so reads and writes
				// use the same table.
				meta.Source = "RateServiceType";
				meta.Destination = "RateServiceType";
				
				// These procedure names apply when a connection uses stored-procedure access
				// rather than dynamic SQL.
				meta.spInsert = "proc_RateServiceTypeInsert";				
				meta.spUpdate = "proc_RateServiceTypeUpdate";		
				meta.spDelete = "proc_RateServiceTypeDelete";
				meta.spLoadAll = "proc_RateServiceTypeLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateServiceTypeLoadByPrimaryKey";
				
				// Stored under the fixed key "esDefault" whatever mapName is, and read back under
				// the same key below.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		static private RateServiceTypeMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Declared after meta and mapDelegates so that its initializer runs last and fills both.
		/// Its value 0 is not read in this class.
		/// </summary>
		static private int _esDefault = RateServiceTypeMetadata.RegisterDelegateesDefault();
        /// <summary>
        /// Each instance starts with an empty list, and MergeFieldList returns this same list
        /// object. Additions made through either member are therefore shared by every user of the
        /// single instance from Meta().
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
        public List<string> MergeFieldList
        {
            get 
            {
                return mergeFieldList;
            }
        }
    }
}
