/*
 * Describes the Vehicle table to the EntitySpaces framework. A single shared metadata object lists
 * 64 columns with their ordinals, CLR types, sizes and nullability. A provider map pairs each
 * column with a SQL type and names the table and stored procedures. During type initialization, a
 * static field initializer runs under a lock: it creates the delegate dictionary and the
 * singleton, registers the esDefault builder under the key "esDefault", and calls it once so the
 * provider map is cached before any lookup. Callers reach the singleton through Meta() and request
 * a map by name from GetProviderMetadata. The constructor, esDefault, ColumnNames and
 * PropertyNames each repeat the same column names and must be kept in step.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Static fields, such as the singleton and the delegate table, are not part of a serialized
	/// instance, so a deserialized copy does not become the object that Meta() returns.
	/// </summary>
	[Serializable]
	public class VehicleMetadata : esMetadata, IMetadata
	{
		#region Constructors
		
		/// <summary>
		/// Builds the column list in ordinal order: each esColumnMetadata gets the database column
		/// name, its zero-based ordinal, the CLR type and the matching esSystemType, then optional
		/// size, key and nullability settings. Ordinals run from 0 to 63 without gaps, so a new
		/// column takes the next number, 64, and must be added at the end in that position.
		/// </summary>
		public VehicleMetadata()
		{
			// Assigns the base class's column collection, which the Columns property later
			// returns; only this constructor fills it, and nothing in this class removes entries.
			this.m_columns = new esColumnMetadataCollection();
			// One variable is reused for every column; each Add stores the current instance before
			// the next new replaces the reference, so the stored entries stay distinct objects.
			esColumnMetadata c;
			
			// The only column with IsInPrimaryKey and IsAutoIncrement set. Precision 19 is the
			// digit count of the largest 64-bit integer, 9,223,372,036,854,775,807.
			c = new esColumnMetadata("IdVehicleInfo", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMetadata.PropertyNames.IdVehicleInfo;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);

			// One of five columns that leave IsNullable unset, together with IdVehicleInfo,
			// VehicleCreatedDate, VehicleName and VehicleCrc; every other column sets it to true.
			// Precision 10 is the digit count of the largest Int32, 2,147,483,647.
			c = new esColumnMetadata("VehicleStatus", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleStatus;
			c.NumericPrecision = 10;
			this.m_columns.Add(c);

			// DateTime columns set neither precision nor length; nullability is the only property
			// configured on them.
			c = new esColumnMetadata("VehicleCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCreatedDate;
			this.m_columns.Add(c);

			// Every Int64 column other than IdVehicleInfo, including this one, is nullable with
			// precision 19.
			c = new esColumnMetadata("VehicleCreatedIdUser", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// CharacterMaxLength records the varchar width, so VehicleName accepts up to 50
			// characters. Like VehicleCrc, it does not set IsNullable.
			c = new esColumnMetadata("VehicleName", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleName;
			c.CharacterMaxLength = 50;
			this.m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleAka", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleAka;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// Capped at 20 characters, the same width used for the odometer, date-of-manufacture
			// and GVM text columns; the string widths in this table are 20, 30, 50, 200 or 250.
			c = new esColumnMetadata("VehicleRego", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleRego;
			c.CharacterMaxLength = 20;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleCrc", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCrc;
			c.CharacterMaxLength = 50;
			this.m_columns.Add(c);

			// One of two 250-character text columns; VehicleTypesTowable is the other.
			c = new esColumnMetadata("VehicleTypeTag", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleTypeTag;
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleCurrentIdDevice", 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCurrentIdDevice;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// Coordinates are stored as 50-character text rather than as numbers. This column and
			// the next six location columns, through VehicleCurrentLatLngSpeed, carry the same
			// Description string, and no other column sets Description.
			c = new esColumnMetadata("VehicleCurrentLat", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCurrentLat;
			c.CharacterMaxLength = 50;
			c.Description = "-nl-";
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleCurrentLong", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCurrentLong;
			c.CharacterMaxLength = 50;
			c.Description = "-nl-";
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleCurrentLatLngSetTime", 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCurrentLatLngSetTime;
			c.Description = "-nl-";
			c.IsNullable = true;
			this.m_columns.Add(c);

			// Decimal columns use precision 19, which matches the money type that esDefault
			// assigns to every Decimal column.
			c = new esColumnMetadata("VehicleCurrentLatLngAccuracy", 14, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCurrentLatLngAccuracy;
			c.NumericPrecision = 19;
			c.Description = "-nl-";
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleCurrentLatLngAltitude", 15, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCurrentLatLngAltitude;
			c.NumericPrecision = 19;
			c.Description = "-nl-";
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleCurrentLatLngBearing", 16, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCurrentLatLngBearing;
			c.NumericPrecision = 19;
			c.Description = "-nl-";
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleCurrentLatLngSpeed", 17, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCurrentLatLngSpeed;
			c.NumericPrecision = 19;
			c.Description = "-nl-";
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleCurrentIdUser", 18, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCurrentIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleLatLngDisplayName", 19, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleLatLngDisplayName;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// Every Int32 column except VehicleStatus, including this one, is nullable with
			// precision 10.
			c = new esColumnMetadata("VehicleMapIcon", 20, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleMapIcon;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleLimitTo", 21, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleLimitTo;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// Boolean columns map to bit in esDefault and, like the DateTime columns, set no size.
			c = new esColumnMetadata("VehicleIsCompanyOwned", 22, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleIsCompanyOwned;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleImageIdFileLocation", 23, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleImageIdFileLocation;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleLastServiced", 24, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleLastServiced;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleLastWorkPerformed", 25, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleLastWorkPerformed;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// The date of manufacture is kept as 20-character text rather than as a DateTime, so
			// the framework treats it as a plain string with no date conversion.
			c = new esColumnMetadata("VehicleDateOfManf", 26, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleDateOfManf;
			c.CharacterMaxLength = 20;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleMake", 27, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleMake;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleModel", 28, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleModel;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleSerial", 29, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleSerial;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleVin", 30, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleVin;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehiclePurchaseDate", 31, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleMetadata.PropertyNames.VehiclePurchaseDate;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// Odometer values are stored as text of up to 20 characters, while the service
			// interval and next-service distance below are Int32. Comparing the two kinds of value
			// therefore needs the text parsed first.
			c = new esColumnMetadata("VehicleLastServiceOdometer", 32, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleLastServiceOdometer;
			c.CharacterMaxLength = 20;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleBaseIdZone", 33, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleBaseIdZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleAssestNumber", 34, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleAssestNumber;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleServiceIntervalMonths", 35, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleServiceIntervalMonths;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleServiceIntervalDistance", 36, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleServiceIntervalDistance;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleCurrentOdometer", 37, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCurrentOdometer;
			c.CharacterMaxLength = 20;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleCurrentOdometerReadingDate", 38, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCurrentOdometerReadingDate;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleNextServiceDate", 39, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleNextServiceDate;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleNextServiceDistance", 40, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleNextServiceDistance;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehiclePurchasedOdometer", 41, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehiclePurchasedOdometer;
			c.CharacterMaxLength = 20;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// Every column from here through VehicleFuelConsumptionTotal, ordinals 42 to 50, is a
			// nullable Decimal with precision 19.
			c = new esColumnMetadata("VehicleFuelCostPerDistanceTotal", 42, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleFuelCostPerDistanceTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleFuelCostPerDistance3Mths", 43, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleFuelCostPerDistance3Mths;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleMaintCostPerDistance", 44, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleMaintCostPerDistance;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleMaintCostTotal", 45, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleMaintCostTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleFuelCostTotal", 46, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleFuelCostTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleCostTotal", 47, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCostTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleCostPerDistance", 48, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCostPerDistance;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleFuelConsumption3mths", 49, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleFuelConsumption3mths;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleFuelConsumptionTotal", 50, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleFuelConsumptionTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleStatsCalReq", 51, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleStatsCalReq;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleRegoDue", 52, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleRegoDue;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// Three parallel 50-character descriptions, numbered 1 to 3 in their names, occupy
			// ordinals 53 to 55.
			c = new esColumnMetadata("VehicleLinehaulConDescriptionFor1Vehicle", 53, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleLinehaulConDescriptionFor1Vehicle;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleLinehaulConDescriptionFor2Vehicle", 54, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleLinehaulConDescriptionFor2Vehicle;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleLinehaulConDescriptionFor3Vehicle", 55, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleLinehaulConDescriptionFor3Vehicle;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleAgentIdClient", 56, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleAgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleMemo", 57, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleMemo;
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// A Decimal with precision 19, given the money type in esDefault like the cost columns
			// above.
			c = new esColumnMetadata("VehicleRunsheetHourlyRate", 58, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleRunsheetHourlyRate;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleNotToBeUsed", 59, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleNotToBeUsed;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleTypesTowable", 60, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleTypesTowable;
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("VehicleRegoStateProvince", 61, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleRegoStateProvince;
			c.CharacterMaxLength = 30;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// A second 50-character text column beside VehicleCrc, but nullable, whereas
			// VehicleCrc does not set IsNullable.
			c = new esColumnMetadata("VehicleCrcBi", 62, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleCrcBi;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// The last column, ordinal 63, which brings the collection to 64 entries.
			c = new esColumnMetadata("VehicleGvm", 63, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMetadata.PropertyNames.VehicleGvm;
			c.CharacterMaxLength = 20;
			c.IsNullable = true;
			this.m_columns.Add(c);

		}
		#endregion	
	
		#region Static Meta Properties
		
		/// <summary>
		/// Returns the shared instance. Reading the static field triggers type initialization
		/// first, so the _esDefault initializer has already created meta when this returns.
		/// </summary>
		public static VehicleMetadata Meta()
		{
			return meta;
		}

		/// <summary>
		/// Looks up the builder delegate registered for mapName and invokes it with that same name.
		/// Only "esDefault" is registered, so GetProviderMetadata("esDefault") returns the map
		/// cached at startup. A name absent from the dictionary makes the indexer throw
		/// KeyNotFoundException. The delegate is bound to the singleton, so calling this on any
		/// other VehicleMetadata instance still returns the singleton's map.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		/// <summary>
		/// Runs from the _esDefault field initializer during type initialization. The int it
		/// returns exists only so the method can serve as that initializer.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(VehicleMetadata))
			{
				// mapDelegates has no initializer of its own, so on the first run it is still null
				// and is created here.
				if (VehicleMetadata.mapDelegates == null)
				{
					VehicleMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				// Constructing the singleton runs the constructor above, so all 64 columns exist
				// before esDefault is bound and invoked.
				if (VehicleMetadata.meta == null)
				{
					VehicleMetadata.meta = new VehicleMetadata();
				}
				
				// Binds the delegate to the singleton's instance method, which ties every later
				// GetProviderMetadata call to the singleton's own map cache.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this method must
				// not run a second time; running it once during type initialization keeps the key
				// unique.
				mapDelegates.Add("esDefault", mapDelegate);
				// Invoking the delegate now builds and caches the provider map eagerly, so later
				// lookups find it already in m_providerMetadataMaps. The map returned here is
				// discarded.
				mapDelegate("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the default provider map on its first call and returns the cached map afterwards.
		/// The cache check uses mapName, but storage and retrieval use the literal "esDefault". The
		/// only registered caller passes "esDefault", so both refer to the same entry.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static singleton field within the block, so the
				// assignments below apply to the new provider map, not to the VehicleMetadata
				// instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each type map pairs a column name with its SQL type and CLR type name. The
				// pairing follows one pattern: bigint for Int64, int for Int32, datetime for
				// DateTime, varchar for String, money for Decimal and bit for Boolean. The names
				// must match those given to esColumnMetadata in the constructor, one entry per
				// column, 64 in all.
				meta.AddTypeMap("IdVehicleInfo",new esTypeMap("bigint","System.Int64"));
				meta.AddTypeMap("VehicleStatus",new esTypeMap("int","System.Int32"));
				meta.AddTypeMap("VehicleCreatedDate",new esTypeMap("datetime","System.DateTime"));
				meta.AddTypeMap("VehicleCreatedIdUser",new esTypeMap("bigint","System.Int64"));
				meta.AddTypeMap("VehicleName",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("IdClient",new esTypeMap("bigint","System.Int64"));
				meta.AddTypeMap("VehicleAka",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleRego",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleCrc",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleTypeTag",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleCurrentIdDevice",new esTypeMap("bigint","System.Int64"));
				meta.AddTypeMap("VehicleCurrentLat",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleCurrentLong",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleCurrentLatLngSetTime",new esTypeMap("datetime","System.DateTime"));
				// The four location metrics are Decimal in the column list, so they also take the
				// money type here.
				meta.AddTypeMap("VehicleCurrentLatLngAccuracy",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleCurrentLatLngAltitude",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleCurrentLatLngBearing",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleCurrentLatLngSpeed",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleCurrentIdUser",new esTypeMap("bigint","System.Int64"));
				meta.AddTypeMap("VehicleLatLngDisplayName",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleMapIcon",new esTypeMap("int","System.Int32"));
				meta.AddTypeMap("VehicleLimitTo",new esTypeMap("int","System.Int32"));
				meta.AddTypeMap("VehicleIsCompanyOwned",new esTypeMap("bit","System.Boolean"));
				meta.AddTypeMap("VehicleImageIdFileLocation",new esTypeMap("bigint","System.Int64"));
				meta.AddTypeMap("VehicleLastServiced",new esTypeMap("datetime","System.DateTime"));
				meta.AddTypeMap("VehicleLastWorkPerformed",new esTypeMap("datetime","System.DateTime"));
				meta.AddTypeMap("VehicleDateOfManf",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleMake",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleModel",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleSerial",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleVin",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehiclePurchaseDate",new esTypeMap("datetime","System.DateTime"));
				meta.AddTypeMap("VehicleLastServiceOdometer",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleBaseIdZone",new esTypeMap("bigint","System.Int64"));
				meta.AddTypeMap("VehicleAssestNumber",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleServiceIntervalMonths",new esTypeMap("int","System.Int32"));
				meta.AddTypeMap("VehicleServiceIntervalDistance",new esTypeMap("int","System.Int32"));
				meta.AddTypeMap("VehicleCurrentOdometer",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleCurrentOdometerReadingDate",new esTypeMap("datetime","System.DateTime"));
				meta.AddTypeMap("VehicleNextServiceDate",new esTypeMap("datetime","System.DateTime"));
				meta.AddTypeMap("VehicleNextServiceDistance",new esTypeMap("int","System.Int32"));
				meta.AddTypeMap("VehiclePurchasedOdometer",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleFuelCostPerDistanceTotal",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleFuelCostPerDistance3Mths",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleMaintCostPerDistance",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleMaintCostTotal",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleFuelCostTotal",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleCostTotal",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleCostPerDistance",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleFuelConsumption3mths",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleFuelConsumptionTotal",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleStatsCalReq",new esTypeMap("bit","System.Boolean"));
				meta.AddTypeMap("VehicleRegoDue",new esTypeMap("datetime","System.DateTime"));
				meta.AddTypeMap("VehicleLinehaulConDescriptionFor1Vehicle",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleLinehaulConDescriptionFor2Vehicle",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleLinehaulConDescriptionFor3Vehicle",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleAgentIdClient",new esTypeMap("bigint","System.Int64"));
				meta.AddTypeMap("VehicleMemo",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleRunsheetHourlyRate",new esTypeMap("money","System.Decimal"));
				meta.AddTypeMap("VehicleNotToBeUsed",new esTypeMap("bit","System.Boolean"));
				meta.AddTypeMap("VehicleTypesTowable",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleRegoStateProvince",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleCrcBi",new esTypeMap("varchar","System.String"));
				meta.AddTypeMap("VehicleGvm",new esTypeMap("varchar","System.String"));			
				
				// Source and Destination both name Vehicle, so reads and writes for this entity
				// use the same table name.
				meta.Source = "Vehicle";
				meta.Destination = "Vehicle";
				
				// Stored procedure names, one each for insert, update, delete, load-all and
				// load-by-primary-key, all formed as proc_Vehicle followed by the operation.
				meta.spInsert = "proc_VehicleInsert";				
				meta.spUpdate = "proc_VehicleUpdate";		
				meta.spDelete = "proc_VehicleDelete";
				meta.spLoadAll = "proc_VehicleLoadAll";
				meta.spLoadByPrimaryKey = "proc_VehicleLoadByPrimaryKey";
				
				// Stored under the same fixed key that the return below reads. Once this entry
				// exists, later calls skip the build and reuse this map.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// The shared instance, set only by RegisterDelegateesDefault. Neither this field nor
		/// mapDelegates has an initializer, and static initializers run in textual order. If either
		/// field were given an initializer placed after _esDefault, that initializer would
		/// overwrite the value RegisterDelegateesDefault stored.
		/// </summary>
		private static VehicleMetadata meta;
		/// <summary>
		/// Maps provider-map names to builder delegates. It is shared by the whole type and filled
		/// only by RegisterDelegateesDefault.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Initializing this field calls RegisterDelegateesDefault during type initialization,
		/// which builds the singleton and its provider map before any static member of the class is
		/// used.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		#endregion

        #region MAdHoc fields
        /// <summary>
        /// A per-instance list that starts empty, and nothing in this class adds to it. Because
        /// Meta() returns the same object each time, any entries added through the singleton are
        /// seen by every caller of Meta().
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
       
        #endregion
        #region Properties	
			
		/// <summary>
		/// Exposes the identifier held by the base class; this class never assigns m_dataID.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Fixed at false, which matches the single "esDefault" map registered by this class.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		/// <summary>
		/// Returns the live collection built by the constructor, not a copy. Changes made through
		/// it therefore alter the metadata seen by every user of that instance.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// Returns the same list object as the mergeFieldList field, so both names read and write
		/// one shared list.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		#endregion
		
		#region ColumnNames
		/// <summary>
		/// Database column names, matching the first argument of each esColumnMetadata. As const
		/// fields they are compiled into calling code, so changing a value here requires rebuilding
		/// the callers as well.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdVehicleInfo = "IdVehicleInfo";
			public const string VehicleStatus = "VehicleStatus";
			public const string VehicleCreatedDate = "VehicleCreatedDate";
			public const string VehicleCreatedIdUser = "VehicleCreatedIdUser";
			public const string VehicleName = "VehicleName";
			public const string IdClient = "IdClient";
			public const string VehicleAka = "VehicleAka";
			public const string VehicleRego = "VehicleRego";
			public const string VehicleCrc = "VehicleCrc";
			public const string VehicleTypeTag = "VehicleTypeTag";
			public const string VehicleCurrentIdDevice = "VehicleCurrentIdDevice";
			public const string VehicleCurrentLat = "VehicleCurrentLat";
			public const string VehicleCurrentLong = "VehicleCurrentLong";
			public const string VehicleCurrentLatLngSetTime = "VehicleCurrentLatLngSetTime";
			public const string VehicleCurrentLatLngAccuracy = "VehicleCurrentLatLngAccuracy";
			public const string VehicleCurrentLatLngAltitude = "VehicleCurrentLatLngAltitude";
			public const string VehicleCurrentLatLngBearing = "VehicleCurrentLatLngBearing";
			public const string VehicleCurrentLatLngSpeed = "VehicleCurrentLatLngSpeed";
			public const string VehicleCurrentIdUser = "VehicleCurrentIdUser";
			public const string VehicleLatLngDisplayName = "VehicleLatLngDisplayName";
			public const string VehicleMapIcon = "VehicleMapIcon";
			public const string VehicleLimitTo = "VehicleLimitTo";
			public const string VehicleIsCompanyOwned = "VehicleIsCompanyOwned";
			public const string VehicleImageIdFileLocation = "VehicleImageIdFileLocation";
			public const string VehicleLastServiced = "VehicleLastServiced";
			public const string VehicleLastWorkPerformed = "VehicleLastWorkPerformed";
			public const string VehicleDateOfManf = "VehicleDateOfManf";
			public const string VehicleMake = "VehicleMake";
			public const string VehicleModel = "VehicleModel";
			public const string VehicleSerial = "VehicleSerial";
			public const string VehicleVin = "VehicleVin";
			public const string VehiclePurchaseDate = "VehiclePurchaseDate";
			public const string VehicleLastServiceOdometer = "VehicleLastServiceOdometer";
			public const string VehicleBaseIdZone = "VehicleBaseIdZone";
			public const string VehicleAssestNumber = "VehicleAssestNumber";
			public const string VehicleServiceIntervalMonths = "VehicleServiceIntervalMonths";
			public const string VehicleServiceIntervalDistance = "VehicleServiceIntervalDistance";
			public const string VehicleCurrentOdometer = "VehicleCurrentOdometer";
			public const string VehicleCurrentOdometerReadingDate = "VehicleCurrentOdometerReadingDate";
			public const string VehicleNextServiceDate = "VehicleNextServiceDate";
			public const string VehicleNextServiceDistance = "VehicleNextServiceDistance";
			public const string VehiclePurchasedOdometer = "VehiclePurchasedOdometer";
			public const string VehicleFuelCostPerDistanceTotal = "VehicleFuelCostPerDistanceTotal";
			public const string VehicleFuelCostPerDistance3Mths = "VehicleFuelCostPerDistance3Mths";
			public const string VehicleMaintCostPerDistance = "VehicleMaintCostPerDistance";
			public const string VehicleMaintCostTotal = "VehicleMaintCostTotal";
			public const string VehicleFuelCostTotal = "VehicleFuelCostTotal";
			public const string VehicleCostTotal = "VehicleCostTotal";
			public const string VehicleCostPerDistance = "VehicleCostPerDistance";
			public const string VehicleFuelConsumption3mths = "VehicleFuelConsumption3mths";
			public const string VehicleFuelConsumptionTotal = "VehicleFuelConsumptionTotal";
			public const string VehicleStatsCalReq = "VehicleStatsCalReq";
			public const string VehicleRegoDue = "VehicleRegoDue";
			public const string VehicleLinehaulConDescriptionFor1Vehicle = "VehicleLinehaulConDescriptionFor1Vehicle";
			public const string VehicleLinehaulConDescriptionFor2Vehicle = "VehicleLinehaulConDescriptionFor2Vehicle";
			public const string VehicleLinehaulConDescriptionFor3Vehicle = "VehicleLinehaulConDescriptionFor3Vehicle";
			public const string VehicleAgentIdClient = "VehicleAgentIdClient";
			public const string VehicleMemo = "VehicleMemo";
			public const string VehicleRunsheetHourlyRate = "VehicleRunsheetHourlyRate";
			public const string VehicleNotToBeUsed = "VehicleNotToBeUsed";
			public const string VehicleTypesTowable = "VehicleTypesTowable";
			public const string VehicleRegoStateProvince = "VehicleRegoStateProvince";
			public const string VehicleCrcBi = "VehicleCrcBi";
			public const string VehicleGvm = "VehicleGvm";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// The strings assigned to each column's PropertyName in the constructor. Every value
		/// currently equals the ColumnNames entry of the same name; changing one here changes only
		/// the property name, not the column name used for the database.
		/// </summary>
		public class PropertyNames
		{
			public const string IdVehicleInfo = "IdVehicleInfo";
			public const string VehicleStatus = "VehicleStatus";
			public const string VehicleCreatedDate = "VehicleCreatedDate";
			public const string VehicleCreatedIdUser = "VehicleCreatedIdUser";
			public const string VehicleName = "VehicleName";
			public const string IdClient = "IdClient";
			public const string VehicleAka = "VehicleAka";
			public const string VehicleRego = "VehicleRego";
			public const string VehicleCrc = "VehicleCrc";
			public const string VehicleTypeTag = "VehicleTypeTag";
			public const string VehicleCurrentIdDevice = "VehicleCurrentIdDevice";
			public const string VehicleCurrentLat = "VehicleCurrentLat";
			public const string VehicleCurrentLong = "VehicleCurrentLong";
			public const string VehicleCurrentLatLngSetTime = "VehicleCurrentLatLngSetTime";
			public const string VehicleCurrentLatLngAccuracy = "VehicleCurrentLatLngAccuracy";
			public const string VehicleCurrentLatLngAltitude = "VehicleCurrentLatLngAltitude";
			public const string VehicleCurrentLatLngBearing = "VehicleCurrentLatLngBearing";
			public const string VehicleCurrentLatLngSpeed = "VehicleCurrentLatLngSpeed";
			public const string VehicleCurrentIdUser = "VehicleCurrentIdUser";
			public const string VehicleLatLngDisplayName = "VehicleLatLngDisplayName";
			public const string VehicleMapIcon = "VehicleMapIcon";
			public const string VehicleLimitTo = "VehicleLimitTo";
			public const string VehicleIsCompanyOwned = "VehicleIsCompanyOwned";
			public const string VehicleImageIdFileLocation = "VehicleImageIdFileLocation";
			public const string VehicleLastServiced = "VehicleLastServiced";
			public const string VehicleLastWorkPerformed = "VehicleLastWorkPerformed";
			public const string VehicleDateOfManf = "VehicleDateOfManf";
			public const string VehicleMake = "VehicleMake";
			public const string VehicleModel = "VehicleModel";
			public const string VehicleSerial = "VehicleSerial";
			public const string VehicleVin = "VehicleVin";
			public const string VehiclePurchaseDate = "VehiclePurchaseDate";
			public const string VehicleLastServiceOdometer = "VehicleLastServiceOdometer";
			public const string VehicleBaseIdZone = "VehicleBaseIdZone";
			public const string VehicleAssestNumber = "VehicleAssestNumber";
			public const string VehicleServiceIntervalMonths = "VehicleServiceIntervalMonths";
			public const string VehicleServiceIntervalDistance = "VehicleServiceIntervalDistance";
			public const string VehicleCurrentOdometer = "VehicleCurrentOdometer";
			public const string VehicleCurrentOdometerReadingDate = "VehicleCurrentOdometerReadingDate";
			public const string VehicleNextServiceDate = "VehicleNextServiceDate";
			public const string VehicleNextServiceDistance = "VehicleNextServiceDistance";
			public const string VehiclePurchasedOdometer = "VehiclePurchasedOdometer";
			public const string VehicleFuelCostPerDistanceTotal = "VehicleFuelCostPerDistanceTotal";
			public const string VehicleFuelCostPerDistance3Mths = "VehicleFuelCostPerDistance3Mths";
			public const string VehicleMaintCostPerDistance = "VehicleMaintCostPerDistance";
			public const string VehicleMaintCostTotal = "VehicleMaintCostTotal";
			public const string VehicleFuelCostTotal = "VehicleFuelCostTotal";
			public const string VehicleCostTotal = "VehicleCostTotal";
			public const string VehicleCostPerDistance = "VehicleCostPerDistance";
			public const string VehicleFuelConsumption3mths = "VehicleFuelConsumption3mths";
			public const string VehicleFuelConsumptionTotal = "VehicleFuelConsumptionTotal";
			public const string VehicleStatsCalReq = "VehicleStatsCalReq";
			public const string VehicleRegoDue = "VehicleRegoDue";
			public const string VehicleLinehaulConDescriptionFor1Vehicle = "VehicleLinehaulConDescriptionFor1Vehicle";
			public const string VehicleLinehaulConDescriptionFor2Vehicle = "VehicleLinehaulConDescriptionFor2Vehicle";
			public const string VehicleLinehaulConDescriptionFor3Vehicle = "VehicleLinehaulConDescriptionFor3Vehicle";
			public const string VehicleAgentIdClient = "VehicleAgentIdClient";
			public const string VehicleMemo = "VehicleMemo";
			public const string VehicleRunsheetHourlyRate = "VehicleRunsheetHourlyRate";
			public const string VehicleNotToBeUsed = "VehicleNotToBeUsed";
			public const string VehicleTypesTowable = "VehicleTypesTowable";
			public const string VehicleRegoStateProvince = "VehicleRegoStateProvince";
			public const string VehicleCrcBi = "VehicleCrcBi";
			/// <summary>
			/// The last entry, matching the column at ordinal 63.
			/// </summary>
			public const string VehicleGvm = "VehicleGvm";
		}
		#endregion
	}
}
