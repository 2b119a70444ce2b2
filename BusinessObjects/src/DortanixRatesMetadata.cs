/*
 * Describes the DortanixRates table to EntitySpaces. The constructor lists each column in ordinal
 * order with its .NET type, precision, length and nullability. esDefault adds each column's SQL
 * type, the source and destination table, and the stored procedure names. The static initializer
 * at the end of the class runs RegisterDelegateesDefault during type initialisation. That creates
 * the singleton returned by Meta(), stores esDefault in the shared mapDelegates dictionary and
 * calls it once, so the provider map is cached before first use. GetProviderMetadata then resolves
 * a map name through that dictionary, and the nested ColumnNames and PropertyNames constants
 * repeat the strings the constructor and type maps use.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Column metadata for the DortanixRates table, read by EntitySpaces to map rows to properties
	/// and to choose the stored procedures for insert, update, delete and loads. One shared
	/// instance is built when the type is first initialised and is handed out by Meta().
	/// </summary>
	[Serializable]
	public class DortanixRatesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton set once by RegisterDelegateesDefault during type initialisation. Its
		/// esDefault delegate is the one registered, and its cached map is the one
		/// GetProviderMetadata returns.
		/// </summary>
		static private DortanixRatesMetadata meta;
		/// <summary>
		/// Shared table from map name to delegate. It has no initializer, so it stays null until
		/// RegisterDelegateesDefault creates it, and only the key "esDefault" is ever added.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty for each instance and is exposed unchanged by MergeFieldList. Because the
		/// property returns this same object, additions made through either one are seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Public Constructor
		
 		/// <summary>
 		/// Builds the column collection. Each entry's second argument is its ordinal, running 0 to
 		/// 38 in the order the columns are added. A new column needs the next ordinal, a matching
 		/// type map in esDefault, and constants in ColumnNames and PropertyNames.
 		/// </summary>
 		public DortanixRatesMetadata()
		{
			// Replaces the base collection with a fresh one, so each instance owns its own list;
			// Columns returns this object.
			m_columns = new esColumnMetadataCollection();
			// One variable is reused for every column, but each block creates a new
			// esColumnMetadata before adding it, so earlier entries are not changed.
			esColumnMetadata          _col    = null;

			// Primary key and auto-increment, so the database supplies the value, and
			// proc_DortanixRatesLoadByPrimaryKey loads by it. Precision 19 is the digit count of
			// bigint, the SQL type esDefault gives this column.
			_col = new esColumnMetadata("IdDortanixRates", 0, typeof(System.Int64), esSystemType.Int64);
			_col.PropertyName     = "IdDortanixRates";
			_col.IsInPrimaryKey   = true;
			_col.IsAutoIncrement  = true;
			_col.NumericPrecision = 19;
			m_columns.Add(_col);

			// Marked nullable, so the metadata allows a rate row with no IdClient value; bigint
			// again explains precision 19.
			_col = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			_col.PropertyName     = "IdClient";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			// One of three columns, with the key and DortanixRatesStatus, that leave IsNullable at
			// its default; every other column sets it to true. CharacterMaxLength 10 is set on
			// each DateTime column, and esDefault maps all of them to SQL date.
			_col = new esColumnMetadata("DortanixRateStartDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			_col.PropertyName       = "DortanixRateStartDate";
			_col.CharacterMaxLength = 10;
			m_columns.Add(_col);

			// Decimal columns use precision 19, which matches the SQL money type esDefault gives
			// every one of them.
			_col = new esColumnMetadata("DortanixWeeklyMin", 3, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixWeeklyMin";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixWeeklyMax", 4, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixWeeklyMax";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixPerRate", 5, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixPerRate";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			// Int32 columns use precision 10, the digit count of SQL int. This status column
			// leaves IsNullable at its default, like the start date and the key.
			_col = new esColumnMetadata("DortanixRatesStatus", 6, typeof(System.Int32), esSystemType.Int32);
			_col.PropertyName     = "DortanixRatesStatus";
			_col.NumericPrecision = 10;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixDiscountedPerRate", 7, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixDiscountedPerRate";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixChargeMethod", 8, typeof(System.Int32), esSystemType.Int32);
			_col.PropertyName     = "DortanixChargeMethod";
			_col.NumericPrecision = 10;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixDueDays", 9, typeof(System.Int32), esSystemType.Int32);
			_col.PropertyName     = "DortanixDueDays";
			_col.NumericPrecision = 10;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixInvoicePeriod", 10, typeof(System.Int32), esSystemType.Int32);
			_col.PropertyName     = "DortanixInvoicePeriod";
			_col.NumericPrecision = 10;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixRateCurrency", 11, typeof(System.Int32), esSystemType.Int32);
			_col.PropertyName     = "DortanixRateCurrency";
			_col.NumericPrecision = 10;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixEquipmentPerDeviceRate", 12, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixEquipmentPerDeviceRate";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixEquipmentDiscountedPerRate", 13, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixEquipmentDiscountedPerRate";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixVehicleMonitorPerDeviceRate", 14, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixVehicleMonitorPerDeviceRate";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixVehicleDiscountedPerRate", 15, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixVehicleDiscountedPerRate";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixPricingPerUnitRate", 16, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixPricingPerUnitRate";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixPricingDiscountedPerRate", 17, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixPricingDiscountedPerRate";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixOptimalRoutePerUnitRate", 18, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixOptimalRoutePerUnitRate";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixOptimalRouteDiscountedPerRate", 19, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixOptimalRouteDiscountedPerRate";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			// Notes columns are strings of at most 200 characters, mapped to varchar in esDefault.
			_col = new esColumnMetadata("DortanixRateNotes", 20, typeof(System.String), esSystemType.String);
			_col.PropertyName       = "DortanixRateNotes";
			_col.CharacterMaxLength = 200;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixEquipmentNotes", 21, typeof(System.String), esSystemType.String);
			_col.PropertyName       = "DortanixEquipmentNotes";
			_col.CharacterMaxLength = 200;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixVehicleMonitorNotes", 22, typeof(System.String), esSystemType.String);
			_col.PropertyName       = "DortanixVehicleMonitorNotes";
			_col.CharacterMaxLength = 200;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixOptimalRouteNotes", 23, typeof(System.String), esSystemType.String);
			_col.PropertyName       = "DortanixOptimalRouteNotes";
			_col.CharacterMaxLength = 200;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixPricingNotes", 24, typeof(System.String), esSystemType.String);
			_col.PropertyName       = "DortanixPricingNotes";
			_col.CharacterMaxLength = 200;
			_col.IsNullable = true;
			m_columns.Add(_col);

			// This name carries a different prefix from the other columns. The identical string
			// appears in esDefault, ColumnNames and PropertyNames, so a rename means changing all
			// four places together.
			_col = new esColumnMetadata("MelnodexPricingRateStartDate", 25, typeof(System.DateTime), esSystemType.DateTime);
			_col.PropertyName       = "MelnodexPricingRateStartDate";
			_col.CharacterMaxLength = 10;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixOptimalRouteStartDate", 26, typeof(System.DateTime), esSystemType.DateTime);
			_col.PropertyName       = "DortanixOptimalRouteStartDate";
			_col.CharacterMaxLength = 10;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixEquipmentStartDate", 27, typeof(System.DateTime), esSystemType.DateTime);
			_col.PropertyName       = "DortanixEquipmentStartDate";
			_col.CharacterMaxLength = 10;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixFormsStartDate", 28, typeof(System.DateTime), esSystemType.DateTime);
			_col.PropertyName       = "DortanixFormsStartDate";
			_col.CharacterMaxLength = 10;
			_col.IsNullable = true;
			m_columns.Add(_col);

			// Hourly and support-hour amounts are Decimal with precision 19 and map to money in
			// esDefault, the same as the rate columns.
			_col = new esColumnMetadata("DortanixHourlyRate", 29, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixHourlyRate";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixHoursIncludedInSupport", 30, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixHoursIncludedInSupport";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixHoursSupportExpire", 31, typeof(System.DateTime), esSystemType.DateTime);
			_col.PropertyName       = "DortanixHoursSupportExpire";
			_col.CharacterMaxLength = 10;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixSmsRate", 32, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixSmsRate";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixSmsBalance", 33, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixSmsBalance";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixSmsWarningBalance", 34, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixSmsWarningBalance";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixSmsAutoChargeAmount", 35, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixSmsAutoChargeAmount";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			// The only Boolean column; it sets no precision or length and maps to SQL bit.
			_col = new esColumnMetadata("DortanixSmsToBePaidBeforeCredited", 36, typeof(System.Boolean), esSystemType.Boolean);
			_col.PropertyName     = "DortanixSmsToBePaidBeforeCredited";
			_col.IsNullable = true;
			m_columns.Add(_col);

			_col = new esColumnMetadata("DortanixHourlyRateDevelopment", 37, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixHourlyRateDevelopment";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

			// Last column, at ordinal 38, so a column added after it takes ordinal 39.
			_col = new esColumnMetadata("DortanixHourlyRatePremium", 38, typeof(System.Decimal), esSystemType.Decimal);
			_col.PropertyName     = "DortanixHourlyRatePremium";
			_col.NumericPrecision = 19;
			_col.IsNullable = true;
			m_columns.Add(_col);

		}
		#endregion
	
		/// <summary>
		/// Returns the singleton. Reading this static field requires type initialisation first, and
		/// the _esDefault initializer assigns the field during that step.
		/// </summary>
		static public DortanixRatesMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Identifier held by the esMetadata base class in m_dataID; nothing in this class assigns
		/// it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false; only the single esDefault map is registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// The collection built in the constructor, read through the base field.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		/// <summary>
		/// Returns the mergeFieldList object itself, not a copy.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		/// <summary>
		/// Finds the delegate registered for mapName and returns whatever it builds or has cached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for any name other than
			// "esDefault". The null branch below returns null only if a null delegate were stored
			// under an existing key.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Maps to DortanixRates
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // Builds the map on the first call and caches it in the base m_providerMetadataMaps.
            // The presence test uses mapName, while storing and returning use the fixed key
            // "esDefault"; these agree because RegisterDelegateesDefault passes "esDefault".
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local shadows the static singleton field of the same name, so the
                // assignments below touch only the new provider map and not the object Meta()
                // returns.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each type map pairs a column name from the constructor with its SQL type and CLR
				// type name. The key must match the constructor's column string exactly.
				meta.AddTypeMap("IdDortanixRates", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				// Date columns map to SQL date, while the constructor types them as DateTime.
				meta.AddTypeMap("DortanixRateStartDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("DortanixWeeklyMin", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixWeeklyMax", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixPerRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixRatesStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DortanixDiscountedPerRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixChargeMethod", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DortanixDueDays", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DortanixInvoicePeriod", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DortanixRateCurrency", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DortanixEquipmentPerDeviceRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixEquipmentDiscountedPerRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixVehicleMonitorPerDeviceRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixVehicleDiscountedPerRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixPricingPerUnitRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixPricingDiscountedPerRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixOptimalRoutePerUnitRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixOptimalRouteDiscountedPerRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixRateNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixEquipmentNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixVehicleMonitorNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixOptimalRouteNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixPricingNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("MelnodexPricingRateStartDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("DortanixOptimalRouteStartDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("DortanixEquipmentStartDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("DortanixFormsStartDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("DortanixHourlyRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixHoursIncludedInSupport", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixHoursSupportExpire", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("DortanixSmsRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixSmsBalance", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixSmsWarningBalance", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixSmsAutoChargeAmount", new esTypeMap("money", "System.Decimal"));
				// The bit type pairs with the Boolean column declared at ordinal 36.
				meta.AddTypeMap("DortanixSmsToBePaidBeforeCredited", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DortanixHourlyRateDevelopment", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixHourlyRatePremium", new esTypeMap("money", "System.Decimal"));			
				


				// Reads and writes both target the DortanixRates table.
				meta.Source = "DortanixRates";
				meta.Destination = "DortanixRates";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key; the
				// procedures are called by exactly these names.
				meta.spInsert = "proc_DortanixRatesInsert";				
				meta.spUpdate = "proc_DortanixRatesUpdate";		
				meta.spDelete = "proc_DortanixRatesDelete";
				meta.spLoadAll = "proc_DortanixRatesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DortanixRatesLoadByPrimaryKey";
				
				// Cached under the fixed key, so later calls skip the build and return this same
				// object.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Reached on every call, including the first, after the map has been stored.
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Runs once, from the _esDefault initializer. Under a lock on the type object, it creates
		/// mapDelegates and the singleton if they are null. It then registers the singleton's
		/// esDefault and calls it once, so the provider map is built eagerly.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(DortanixRatesMetadata))
			{
				if(DortanixRatesMetadata.mapDelegates == null)
				{
					DortanixRatesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DortanixRatesMetadata.meta == null)
				{
					DortanixRatesMetadata.meta = new DortanixRatesMetadata();
				}
				
				// The delegate is bound to the singleton, so the map it builds is cached on that
				// instance, the one Meta() returns.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException if "esDefault" is already present. The
				// only caller shown is the static initializer, which runs once per type
				// initialisation.
				mapDelegates.Add("esDefault", mapMethod);	
				// Calling the delegate here fills the cache, so the first GetProviderMetadata call
				// finds a ready map; the returned value is discarded.
				mapMethod("esDefault");		
			}
			// The return value exists only so this method can initialise the int field below.
			return 0;
		}

		/// <summary>
		/// Static initializer that drives registration. mapDelegates and meta have no initializers
		/// of their own, so they are null when this runs and are set inside it.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();

		#region ColumnNames
		/// <summary>
		/// Database column names, as passed to each esColumnMetadata in the constructor and used as
		/// keys in esDefault's type maps.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdDortanixRates = "IdDortanixRates";
			public const string IdClient = "IdClient";
			public const string DortanixRateStartDate = "DortanixRateStartDate";
			public const string DortanixWeeklyMin = "DortanixWeeklyMin";
			public const string DortanixWeeklyMax = "DortanixWeeklyMax";
			public const string DortanixPerRate = "DortanixPerRate";
			public const string DortanixRatesStatus = "DortanixRatesStatus";
			public const string DortanixDiscountedPerRate = "DortanixDiscountedPerRate";
			public const string DortanixChargeMethod = "DortanixChargeMethod";
			public const string DortanixDueDays = "DortanixDueDays";
			public const string DortanixInvoicePeriod = "DortanixInvoicePeriod";
			public const string DortanixRateCurrency = "DortanixRateCurrency";
			public const string DortanixEquipmentPerDeviceRate = "DortanixEquipmentPerDeviceRate";
			public const string DortanixEquipmentDiscountedPerRate = "DortanixEquipmentDiscountedPerRate";
			public const string DortanixVehicleMonitorPerDeviceRate = "DortanixVehicleMonitorPerDeviceRate";
			public const string DortanixVehicleDiscountedPerRate = "DortanixVehicleDiscountedPerRate";
			public const string DortanixPricingPerUnitRate = "DortanixPricingPerUnitRate";
			public const string DortanixPricingDiscountedPerRate = "DortanixPricingDiscountedPerRate";
			public const string DortanixOptimalRoutePerUnitRate = "DortanixOptimalRoutePerUnitRate";
			public const string DortanixOptimalRouteDiscountedPerRate = "DortanixOptimalRouteDiscountedPerRate";
			public const string DortanixRateNotes = "DortanixRateNotes";
			public const string DortanixEquipmentNotes = "DortanixEquipmentNotes";
			public const string DortanixVehicleMonitorNotes = "DortanixVehicleMonitorNotes";
			public const string DortanixOptimalRouteNotes = "DortanixOptimalRouteNotes";
			public const string DortanixPricingNotes = "DortanixPricingNotes";
			public const string MelnodexPricingRateStartDate = "MelnodexPricingRateStartDate";
			public const string DortanixOptimalRouteStartDate = "DortanixOptimalRouteStartDate";
			public const string DortanixEquipmentStartDate = "DortanixEquipmentStartDate";
			public const string DortanixFormsStartDate = "DortanixFormsStartDate";
			public const string DortanixHourlyRate = "DortanixHourlyRate";
			public const string DortanixHoursIncludedInSupport = "DortanixHoursIncludedInSupport";
			public const string DortanixHoursSupportExpire = "DortanixHoursSupportExpire";
			public const string DortanixSmsRate = "DortanixSmsRate";
			public const string DortanixSmsBalance = "DortanixSmsBalance";
			public const string DortanixSmsWarningBalance = "DortanixSmsWarningBalance";
			public const string DortanixSmsAutoChargeAmount = "DortanixSmsAutoChargeAmount";
			public const string DortanixSmsToBePaidBeforeCredited = "DortanixSmsToBePaidBeforeCredited";
			public const string DortanixHourlyRateDevelopment = "DortanixHourlyRateDevelopment";
			public const string DortanixHourlyRatePremium = "DortanixHourlyRatePremium";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// Property names set through PropertyName in the constructor. Every value equals its
		/// column name, so the two classes hold the same strings, but a rename must keep each one
		/// in line with the constructor.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdDortanixRates = "IdDortanixRates";
			public const string IdClient = "IdClient";
			public const string DortanixRateStartDate = "DortanixRateStartDate";
			public const string DortanixWeeklyMin = "DortanixWeeklyMin";
			public const string DortanixWeeklyMax = "DortanixWeeklyMax";
			public const string DortanixPerRate = "DortanixPerRate";
			public const string DortanixRatesStatus = "DortanixRatesStatus";
			public const string DortanixDiscountedPerRate = "DortanixDiscountedPerRate";
			public const string DortanixChargeMethod = "DortanixChargeMethod";
			public const string DortanixDueDays = "DortanixDueDays";
			public const string DortanixInvoicePeriod = "DortanixInvoicePeriod";
			public const string DortanixRateCurrency = "DortanixRateCurrency";
			public const string DortanixEquipmentPerDeviceRate = "DortanixEquipmentPerDeviceRate";
			public const string DortanixEquipmentDiscountedPerRate = "DortanixEquipmentDiscountedPerRate";
			public const string DortanixVehicleMonitorPerDeviceRate = "DortanixVehicleMonitorPerDeviceRate";
			public const string DortanixVehicleDiscountedPerRate = "DortanixVehicleDiscountedPerRate";
			public const string DortanixPricingPerUnitRate = "DortanixPricingPerUnitRate";
			public const string DortanixPricingDiscountedPerRate = "DortanixPricingDiscountedPerRate";
			public const string DortanixOptimalRoutePerUnitRate = "DortanixOptimalRoutePerUnitRate";
			public const string DortanixOptimalRouteDiscountedPerRate = "DortanixOptimalRouteDiscountedPerRate";
			public const string DortanixRateNotes = "DortanixRateNotes";
			public const string DortanixEquipmentNotes = "DortanixEquipmentNotes";
			public const string DortanixVehicleMonitorNotes = "DortanixVehicleMonitorNotes";
			public const string DortanixOptimalRouteNotes = "DortanixOptimalRouteNotes";
			public const string DortanixPricingNotes = "DortanixPricingNotes";
			public const string MelnodexPricingRateStartDate = "MelnodexPricingRateStartDate";
			public const string DortanixOptimalRouteStartDate = "DortanixOptimalRouteStartDate";
			public const string DortanixEquipmentStartDate = "DortanixEquipmentStartDate";
			public const string DortanixFormsStartDate = "DortanixFormsStartDate";
			public const string DortanixHourlyRate = "DortanixHourlyRate";
			public const string DortanixHoursIncludedInSupport = "DortanixHoursIncludedInSupport";
			public const string DortanixHoursSupportExpire = "DortanixHoursSupportExpire";
			public const string DortanixSmsRate = "DortanixSmsRate";
			public const string DortanixSmsBalance = "DortanixSmsBalance";
			public const string DortanixSmsWarningBalance = "DortanixSmsWarningBalance";
			public const string DortanixSmsAutoChargeAmount = "DortanixSmsAutoChargeAmount";
			public const string DortanixSmsToBePaidBeforeCredited = "DortanixSmsToBePaidBeforeCredited";
			public const string DortanixHourlyRateDevelopment = "DortanixHourlyRateDevelopment";
			public const string DortanixHourlyRatePremium = "DortanixHourlyRatePremium";
		}
		#endregion
    }
}
