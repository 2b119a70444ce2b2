/*
 * Describes how the 22 columns of the RateServicePrice table map to .NET types and entity property
 * names, for use by the EntitySpaces runtime. Loading the class runs the static initializer
 * `_esDefault`, which creates the single instance and registers and runs the `esDefault` provider
 * map. The constructor builds the column collection. `esDefault` builds the provider map (database
 * types, source and destination, stored procedure names) and keeps it in `m_providerMetadataMaps`.
 * Callers reach the shared instance through `Meta()` and ask for provider data by map name through
 * `GetProviderMetadata`.
 */
using System;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class RateServicePriceMetadata : EntitySpaces.Core.esMetadata, EntitySpaces.Interfaces.IMetadata
	{
		#region Singleton
		/// <summary>
		/// The single shared instance. It is assigned inside `RegisterDelegateesDefault` during
		/// static initialization, so it is set by the time any static member can be reached.
		/// </summary>
		private static RateServicePriceMetadata meta;
		/// <summary>
		/// Map name to the delegate that builds that map's provider metadata. In this class it only
		/// ever holds the "esDefault" entry.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Calling this static method first triggers the class's static initialization, so it
		/// returns the instance built there rather than null.
		/// </summary>
		public static RateServicePriceMetadata Meta()
		{
			return meta;
		}
		#endregion

		#region Properties
		public System.Guid DataID
		{
			get { return m_dataID; }
		}

		/// <summary>
		/// Returns false, which fits the single "esDefault" map that is registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public EntitySpaces.Interfaces.esColumnMetadataCollection Columns
		{
			get { return m_columns; }
		}

		/// <summary>
		/// Exposes the same list object as the public `mergeFieldList` field. Nothing in this class
		/// adds to it, so it starts empty.
		/// </summary>
		public System.Collections.Generic.List<string> MergeFieldList
		{
			get { return this.mergeFieldList; }
		}

		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();		
		#endregion		
		
		#region ProviderMapping
		/// <summary>
		/// Looks up the delegate for `mapName` and runs it. Only "esDefault" is registered here, so
		/// any other name makes the dictionary indexer throw KeyNotFoundException.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		/// <summary>
		/// Runs exactly once, from the static field initializer `_esDefault`. A second call would
		/// throw, because `Add` rejects the existing "esDefault" key.
		/// </summary>
		static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application.

			lock (typeof(RateServicePriceMetadata))
			{
				if (mapDelegates == null)
				{
					// Created here rather than where it is declared. Static initializers run in
					// text order, and this one would otherwise depend on that order.
					mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if (RateServicePriceMetadata.meta == null)
				{
					// Runs the instance constructor, so the full column collection exists before
					// the provider map is built below.
					RateServicePriceMetadata.meta = new RateServicePriceMetadata();
				}
				
				// The delegate is bound to the shared instance, so every lookup fills and reads
				// that instance's map store.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Builds the provider map right away, so the first `GetProviderMetadata` call
				// finds it already cached.
				mapMethod("esDefault");
			}
			
			return 0;
		}	
		
		/// <summary>
		/// Builds the provider metadata only when `mapName` is not already a key. However, it
		/// always stores and returns under the "esDefault" key, whatever `mapName` is. The returned
		/// object is the same cached one on every call that finds the key.
		/// </summary>
		private EntitySpaces.Interfaces.esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				EntitySpaces.Interfaces.esProviderSpecificMetadata meta = new EntitySpaces.Interfaces.esProviderSpecificMetadata();

				// Each entry pairs a column name with its database type and its .NET type. There
				// is one entry for each of the 22 columns added in the constructor, and the names
				// must match `ColumnNames`.
				meta.AddTypeMap("IdRateServicePrice", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServicePriceCreatedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RateServicePriceCreatedIdUser", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServicePriceLogicFilter", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("RateServicePriceTitle", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("RateServicePriceStatus", new EntitySpaces.Interfaces.esTypeMap("int", "System.Int32"));
				// numeric maps to Decimal. The constructor gives this column precision 18 and
				// scale 8, which leaves 10 digits before the point; for example
				// 1234567890.12345678 fits.
				meta.AddTypeMap("RateCubicConversion", new EntitySpaces.Interfaces.esTypeMap("numeric", "System.Decimal"));
				meta.AddTypeMap("IdRate", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRateServiceType", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRateServiceRoute", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServicePriceType", new EntitySpaces.Interfaces.esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RateServicePriceProgressive", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RateServicePriceOverrideOrginIdAddressPoint", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServicePriceProRata", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("RateServicePriceIgnoreQty", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("RateServicePriceMinMaxPerItem", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RateServicePriceProRataHeight", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("RateServicePriceProRataXY", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("RateServicePriceOverrideDestIdAddressPoint", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServicePriceMinWeightQtyPerItem", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("RateServicePriceManualDistTimeOnly", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));			


				// Source and Destination name the same object, so reads and writes both go to
				// RateServicePrice.
				meta.Source = "RateServicePrice";
				meta.Destination = "RateServicePrice";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key. These are plain strings, so a renamed procedure in the
				// database has to be renamed here too.
				meta.spInsert = "proc_RateServicePriceInsert";				
				meta.spUpdate = "proc_RateServicePriceUpdate";		
				meta.spDelete = "proc_RateServicePriceDelete";
				meta.spLoadAll = "proc_RateServicePriceLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateServicePriceLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Forces `RegisterDelegateesDefault` to run during static initialization. The returned 0
		/// is only stored.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		#endregion

		/// <summary>
		/// Builds the column list in ordinal order 0 to 21. Each ordinal must match the column's
		/// position, and each `PropertyName` comes from `PropertyNames`. Only four columns are not
		/// marked nullable: the key, the created date, the title and the status.
		/// </summary>
		public RateServicePriceMetadata()
		{
			
			m_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();

			EntitySpaces.Interfaces.esColumnMetadata c;

			// The only primary key column. It is auto-increment, so the database assigns its value
			// on insert.
			c = new EntitySpaces.Interfaces.esColumnMetadata("IdRateServicePrice", 0, typeof(System.Int64),esSystemType.Int64);
			c.PropertyName = PropertyNames.IdRateServicePrice;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of a bigint, matching the Int64 type map.
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new EntitySpaces.Interfaces.esColumnMetadata("IdClient", 1, typeof(System.Int64),esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
            c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceCreatedDate", 2, typeof(System.DateTime),esSystemType.DateTime);
			c.PropertyName = PropertyNames.RateServicePriceCreatedDate;
			// No nullability is set here, unlike the neighbouring optional columns.
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceCreatedIdUser", 3, typeof(System.Int64),esSystemType.Int64);
			c.PropertyName = PropertyNames.RateServicePriceCreatedIdUser;
            c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceLogicFilter", 4, typeof(System.String),esSystemType.String);
			c.PropertyName = PropertyNames.RateServicePriceLogicFilter;
			// 2147483647 is Int32.MaxValue, so no practical length limit applies to this varchar
			// column.
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceTitle", 5, typeof(System.String),esSystemType.String);
			c.PropertyName = PropertyNames.RateServicePriceTitle;
			// The title is limited to 100 characters and is not marked nullable.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceStatus", 6, typeof(System.Int32),esSystemType.Int32);
			c.PropertyName = PropertyNames.RateServicePriceStatus;
            // Precision 10 is the digit count of an int, matching the Int32 type map.
            c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateCubicConversion", 7, typeof(System.Decimal),esSystemType.Decimal);
			c.PropertyName = PropertyNames.RateCubicConversion;
            c.NumericPrecision = 18;
            c.NumericScale = 8;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("IdRate", 8, typeof(System.Int64),esSystemType.Int64);
			c.PropertyName = PropertyNames.IdRate;
            c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("IdRateServiceType", 9, typeof(System.Int64),esSystemType.Int64);
			c.PropertyName = PropertyNames.IdRateServiceType;
            c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("IdRateServiceRoute", 10, typeof(System.Int64),esSystemType.Int64);
			c.PropertyName = PropertyNames.IdRateServiceRoute;
            c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceType", 11, typeof(System.Int32),esSystemType.Int32);
			c.PropertyName = PropertyNames.RateServicePriceType;
            c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceProgressive", 12, typeof(System.Boolean),esSystemType.Boolean);
			c.PropertyName = PropertyNames.RateServicePriceProgressive;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceOverrideOrginIdAddressPoint", 13, typeof(System.Int64),esSystemType.Int64);
			c.PropertyName = PropertyNames.RateServicePriceOverrideOrginIdAddressPoint;
            c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceProRata", 14, typeof(System.Decimal),esSystemType.Decimal);
			c.PropertyName = PropertyNames.RateServicePriceProRata;
            // The money columns get precision 19 with no scale set here, while
            // `RateCubicConversion` sets both.
            c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceIgnoreQty", 15, typeof(System.String),esSystemType.String);
			c.PropertyName = PropertyNames.RateServicePriceIgnoreQty;
			// This is a string column of up to 50 characters, even though the name suggests a
			// flag.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceMinMaxPerItem", 16, typeof(System.Boolean),esSystemType.Boolean);
			c.PropertyName = PropertyNames.RateServicePriceMinMaxPerItem;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceProRataHeight", 17, typeof(System.Decimal),esSystemType.Decimal);
			c.PropertyName = PropertyNames.RateServicePriceProRataHeight;
            c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceProRataXY", 18, typeof(System.Decimal),esSystemType.Decimal);
			c.PropertyName = PropertyNames.RateServicePriceProRataXY;
            c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceOverrideDestIdAddressPoint", 19, typeof(System.Int64),esSystemType.Int64);
			c.PropertyName = PropertyNames.RateServicePriceOverrideDestIdAddressPoint;
            c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceMinWeightQtyPerItem", 20, typeof(System.Decimal),esSystemType.Decimal);
			c.PropertyName = PropertyNames.RateServicePriceMinWeightQtyPerItem;
            c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The last column, ordinal 21, brings the total to 22 entries, matching the type maps
			// in `esDefault`.
			c = new EntitySpaces.Interfaces.esColumnMetadata("RateServicePriceManualDistTimeOnly", 21, typeof(System.Boolean),esSystemType.Boolean);
			c.PropertyName = PropertyNames.RateServicePriceManualDistTimeOnly;
			c.IsNullable = true;
			m_columns.Add(c);
				

		}
		
		/// <summary>
		/// Database column names, used as the first argument of each `esColumnMetadata` and
		/// `AddTypeMap` call. They currently hold the same strings as `PropertyNames`, but the two
		/// sets serve different ends. Renaming a database column means changing this class and the
		/// matching strings above, not `PropertyNames`.
		/// </summary>
		public	 class ColumnNames
		{ 
			
			public const string IdRateServicePrice = "IdRateServicePrice";
			public const string IdClient = "IdClient";
			public const string RateServicePriceCreatedDate = "RateServicePriceCreatedDate";
			public const string RateServicePriceCreatedIdUser = "RateServicePriceCreatedIdUser";
			public const string RateServicePriceLogicFilter = "RateServicePriceLogicFilter";
			public const string RateServicePriceTitle = "RateServicePriceTitle";
			public const string RateServicePriceStatus = "RateServicePriceStatus";
			public const string RateCubicConversion = "RateCubicConversion";
			public const string IdRate = "IdRate";
			public const string IdRateServiceType = "IdRateServiceType";
			public const string IdRateServiceRoute = "IdRateServiceRoute";
			public const string RateServicePriceType = "RateServicePriceType";
			public const string RateServicePriceProgressive = "RateServicePriceProgressive";
			public const string RateServicePriceOverrideOrginIdAddressPoint = "RateServicePriceOverrideOrginIdAddressPoint";
			public const string RateServicePriceProRata = "RateServicePriceProRata";
			public const string RateServicePriceIgnoreQty = "RateServicePriceIgnoreQty";
			public const string RateServicePriceMinMaxPerItem = "RateServicePriceMinMaxPerItem";
			public const string RateServicePriceProRataHeight = "RateServicePriceProRataHeight";
			public const string RateServicePriceProRataXY = "RateServicePriceProRataXY";
			public const string RateServicePriceOverrideDestIdAddressPoint = "RateServicePriceOverrideDestIdAddressPoint";
			public const string RateServicePriceMinWeightQtyPerItem = "RateServicePriceMinWeightQtyPerItem";
			public const string RateServicePriceManualDistTimeOnly = "RateServicePriceManualDistTimeOnly";
		}
		
		/// <summary>
		/// Entity property names assigned to each column's `PropertyName`. Changing one renames the
		/// property as seen by EntitySpaces, not the database column.
		/// </summary>
		public	 class PropertyNames
		{ 
			
			public const string IdRateServicePrice = "IdRateServicePrice";
			public const string IdClient = "IdClient";
			public const string RateServicePriceCreatedDate = "RateServicePriceCreatedDate";
			public const string RateServicePriceCreatedIdUser = "RateServicePriceCreatedIdUser";
			public const string RateServicePriceLogicFilter = "RateServicePriceLogicFilter";
			public const string RateServicePriceTitle = "RateServicePriceTitle";
			public const string RateServicePriceStatus = "RateServicePriceStatus";
			public const string RateCubicConversion = "RateCubicConversion";
			public const string IdRate = "IdRate";
			public const string IdRateServiceType = "IdRateServiceType";
			public const string IdRateServiceRoute = "IdRateServiceRoute";
			public const string RateServicePriceType = "RateServicePriceType";
			public const string RateServicePriceProgressive = "RateServicePriceProgressive";
			public const string RateServicePriceOverrideOrginIdAddressPoint = "RateServicePriceOverrideOrginIdAddressPoint";
			public const string RateServicePriceProRata = "RateServicePriceProRata";
			public const string RateServicePriceIgnoreQty = "RateServicePriceIgnoreQty";
			public const string RateServicePriceMinMaxPerItem = "RateServicePriceMinMaxPerItem";
			public const string RateServicePriceProRataHeight = "RateServicePriceProRataHeight";
			public const string RateServicePriceProRataXY = "RateServicePriceProRataXY";
			public const string RateServicePriceOverrideDestIdAddressPoint = "RateServicePriceOverrideDestIdAddressPoint";
			public const string RateServicePriceMinWeightQtyPerItem = "RateServicePriceMinWeightQtyPerItem";
			public const string RateServicePriceManualDistTimeOnly = "RateServicePriceManualDistTimeOnly";
		}
	}
}
