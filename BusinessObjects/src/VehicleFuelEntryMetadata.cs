/*
 * Describes the VehicleFuelEntry table to the EntitySpaces runtime: thirteen columns with their
 * CLR types, ordinals, key flags, nullability, precision and lengths, plus the database type map,
 * table name and stored procedure names for the "esDefault" provider. One shared instance is built
 * during static initialization by RegisterDelegateesDefault. That method also registers the
 * esDefault map builder and runs it once, so the provider map is cached before first use. Meta()
 * hands out that instance, and GetProviderMetadata looks up a map builder by name in the shared
 * delegate dictionary. ColumnNames and PropertyNames supply the string keys that tie columns,
 * properties and type-map entries together.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	public class VehicleFuelEntryMetadata : esMetadata, IMetadata
	{
		// Singleton Factory through Meta()
		public VehicleFuelEntryMetadata()
		{
			
			// Ordinals passed to each esColumnMetadata run from 0 to 12 in declaration order; a
			// new column needs the next ordinal plus matching entries in ColumnNames,
			// PropertyNames and the esDefault type map.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
	
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.IdVehicleFuelEntry, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.IdVehicleFuelEntry;
			// This is the only column flagged as primary key and as auto-increment.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of Int64.MaxValue (9223372036854775807); the Int32
			// columns below use 10, the digit count of 2147483647.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			// Only IdClient and IdVehicle are flagged nullable in this constructor; the other
			// columns leave IsNullable at its default.
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Day of month, odometer, rate, volume and cost are held as strings of at most 50
			// characters, matching the varchar entries in the esDefault type map.
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.FuelDayOfMonth, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.FuelDayOfMonth;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.VehicleTitle, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.VehicleTitle;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.VehicleOdometer, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.VehicleOdometer;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.FuelRate, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.FuelRate;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.FuelVolume, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.FuelVolume;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.FuelCost, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.FuelCost;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.ValidationResult, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.ValidationResult;
			// The two validation columns allow 500 characters, ten times the limit of the other
			// text columns.
			c.CharacterMaxLength = 500;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.ValidationWarningOnly, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.ValidationWarningOnly;
			c.CharacterMaxLength = 500;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.IdVehicle, 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.IdVehicle;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The two ChecksOnly columns are Int32 with precision 10, and map to the SQL int type
			// in esDefault.
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.VehOdometerChecksOnly, 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.VehOdometerChecksOnly;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleFuelEntryMetadata.ColumnNames.VehDayOfMonthChecksOnly, 12, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleFuelEntryMetadata.PropertyNames.VehDayOfMonthChecksOnly;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
		}
		
		/// <summary>
		/// Returns the instance created by RegisterDelegateesDefault during static initialization,
		/// so every caller shares one metadata object.
		/// </summary>
		static public VehicleFuelEntryMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false; only the esDefault map is registered for this type.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
        public esColumnMetadataCollection Columns
        {
            get	{ return base.m_columns; }
        }
        
		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdVehicleFuelEntry = "IdVehicleFuelEntry";
			 public const string IdClient = "IdClient";
			 public const string FuelDayOfMonth = "FuelDayOfMonth";
			 public const string VehicleTitle = "VehicleTitle";
			 public const string VehicleOdometer = "VehicleOdometer";
			 public const string FuelRate = "FuelRate";
			 public const string FuelVolume = "FuelVolume";
			 public const string FuelCost = "FuelCost";
			 public const string ValidationResult = "ValidationResult";
			 public const string ValidationWarningOnly = "ValidationWarningOnly";
			 public const string IdVehicle = "IdVehicle";
			 public const string VehOdometerChecksOnly = "VehOdometerChecksOnly";
			 public const string VehDayOfMonthChecksOnly = "VehDayOfMonthChecksOnly";
		}
		#endregion
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdVehicleFuelEntry = "IdVehicleFuelEntry";
			 public const string IdClient = "IdClient";
			 public const string FuelDayOfMonth = "FuelDayOfMonth";
			 public const string VehicleTitle = "VehicleTitle";
			 public const string VehicleOdometer = "VehicleOdometer";
			 public const string FuelRate = "FuelRate";
			 public const string FuelVolume = "FuelVolume";
			 public const string FuelCost = "FuelCost";
			 public const string ValidationResult = "ValidationResult";
			 public const string ValidationWarningOnly = "ValidationWarningOnly";
			 public const string IdVehicle = "IdVehicle";
			 public const string VehOdometerChecksOnly = "VehOdometerChecksOnly";
			 public const string VehDayOfMonthChecksOnly = "VehDayOfMonthChecksOnly";
		}		
		#endregion
		
    	/// <summary>
    	/// Exposes the public mergeFieldList field, which starts empty and is not filled anywhere
    	/// in this class.
    	/// </summary>
    	public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }
		public List<string> mergeFieldList = new List<string>();

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, and "esDefault" is the only name registered here.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Called once, from the _esDefault static field initializer. It creates the shared
		/// delegate dictionary and the singleton, binds esDefault to that singleton, and invokes it
		/// once so the provider map exists before any query asks for it.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(VehicleFuelEntryMetadata))
			{
                if(VehicleFuelEntryMetadata.mapDelegates == null)
				{
					VehicleFuelEntryMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new VehicleFuelEntryMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so this registration depends on the
				// method running only once.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the provider map on the first call and stores it under "esDefault" in
		/// m_providerMetadataMaps; later calls return that same cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{			
			if(!meta.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata mapMeta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a column name with its SQL type name and CLR type. These must
				// agree with the types given to esColumnMetadata in the constructor.
				mapMeta.AddTypeMap("IdVehicleFuelEntry", new esTypeMap("bigint", "System.Int64"));
				mapMeta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				mapMeta.AddTypeMap("FuelDayOfMonth", new esTypeMap("varchar", "System.String"));
				mapMeta.AddTypeMap("VehicleTitle", new esTypeMap("varchar", "System.String"));
				mapMeta.AddTypeMap("VehicleOdometer", new esTypeMap("varchar", "System.String"));
				mapMeta.AddTypeMap("FuelRate", new esTypeMap("varchar", "System.String"));
				mapMeta.AddTypeMap("FuelVolume", new esTypeMap("varchar", "System.String"));
				mapMeta.AddTypeMap("FuelCost", new esTypeMap("varchar", "System.String"));
				mapMeta.AddTypeMap("ValidationResult", new esTypeMap("varchar", "System.String"));
				mapMeta.AddTypeMap("ValidationWarningOnly", new esTypeMap("varchar", "System.String"));
				mapMeta.AddTypeMap("IdVehicle", new esTypeMap("bigint", "System.Int64"));
				mapMeta.AddTypeMap("VehOdometerChecksOnly", new esTypeMap("int", "System.Int32"));
				mapMeta.AddTypeMap("VehDayOfMonthChecksOnly", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Table name used both for reading and for writing.
				mapMeta.Source = "VehicleFuelEntry";
				mapMeta.Destination = "VehicleFuelEntry";
				
				// Procedure names used by the stored-procedure access path for each operation,
				// including the load by primary key.
				mapMeta.spInsert = "proc_VehicleFuelEntryInsert";
				mapMeta.spUpdate = "proc_VehicleFuelEntryUpdate";		
				mapMeta.spDelete = "proc_VehicleFuelEntryDelete";
				mapMeta.spLoadAll = "proc_VehicleFuelEntryLoadAll";
				mapMeta.spLoadByPrimaryKey = "proc_VehicleFuelEntryLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = mapMeta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// Static field initializers run in textual order, so this call runs first. Because meta
		/// and mapDelegates have no initializers of their own, the values it assigns to them are
		/// not overwritten afterwards.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private VehicleFuelEntryMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
	}
}
