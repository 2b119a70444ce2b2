/*
 * Describes the RouteTableTimes table to the EntitySpaces framework. It holds 26 columns with
 * their ordinals, CLR types, key flags, nullability, precision and lengths, plus one provider map
 * with database types, table names and stored procedure names. A single shared instance is built
 * during static initialization, when the _esDefault field initializer calls
 * RegisterDelegateesDefault. That method creates the delegate dictionary, constructs the instance
 * (whose constructor fills the column collection), registers esDefault under "esDefault" and calls
 * it once so the provider map is cached. Callers reach the instance through Meta() and fetch
 * provider metadata by map name through GetProviderMetadata, which dispatches to the registered
 * delegate.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Implements IMetadata on top of esMetadata; the column collection, data id and provider map
	/// cache live in base fields (m_columns, m_dataID, m_providerMetadataMaps) that this class
	/// fills or exposes.
	/// </summary>
	[Serializable]
	public class RouteTableTimesMetadata : esMetadata, IMetadata
	{
		#region Protected Static Fields 

		/// <summary>
		/// The one shared instance; it is assigned only inside RegisterDelegateesDefault under the
		/// type lock and is what Meta() returns.
		/// </summary>
		private static RouteTableTimesMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds its metadata. Only "esDefault" is
		/// added here; Dictionary.Add would throw ArgumentException on a second add of that key,
		/// and static initialization runs the registering method once.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Per instance, public and starting empty; nothing in this class adds to it.
		/// MergeFieldList hands out this same list object, so changes made through either the field
		/// or the property are shared.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#endregion

		#region Public Properties
		
		/// <summary>
		/// Exposes the base class's m_dataID unchanged; this class never assigns it.
		/// </summary>
		public System.Guid DataID { get { return base.m_dataID; } }
		/// <summary>
		/// Fixed at false for every instance.
		/// </summary>
		public bool MultiProviderMode{ get { return false; } }
		
		public esColumnMetadataCollection Columns
		{ 
			// Returns the live collection built in the constructor, not a copy, so changes to it
			// affect every holder of this instance, including the shared one from Meta().
			get	{ return base.m_columns; }
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
				
		#endregion		
		
		#region Constructor

		/// <summary>
		/// Builds the column list in table order; each ordinal (the second argument, 0 through 25)
		/// equals the column's position in m_columns. NumericPrecision is the decimal digit count
		/// of the CLR type: 19 for Int64, whose maximum is 9,223,372,036,854,775,807, and 10 for
		/// Int32, whose maximum is 2,147,483,647. Columns not given IsNullable here keep the
		/// esColumnMetadata default.
		/// </summary>
		public RouteTableTimesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			// Reused for every column, so each block must finish setting properties before its
			// Add; the next block reassigns it.
			esColumnMetadata c;
			
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.IdRouteTableTimes, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.IdRouteTableTimes;
			// Primary key plus auto-increment marks this Int64 as a value generated by the
			// database rather than supplied by the caller.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.IdRouteTable, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.IdRouteTable;
			c.NumericPrecision = 19;
			// Unlike the key, this Int64 reference may hold no value.
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableTimeLogic, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableTimeLogic;
			// 2147483647 is int.MaxValue, the largest length this property can express; the
			// provider map types the column as varchar.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectFirstScanDays, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectFirstScanDays;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectDeliveryDays, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectDeliveryDays;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			// Nullable DateTime, while the forward day counts at ordinals 3 and 4 are not marked
			// nullable.
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectDeliveryTime, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectDeliveryTime;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The three Include flags at ordinals 6 to 8 are not marked nullable, whereas the
			// Exclude flags at 17 to 21 are.
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectIncludePublicHol, 6, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectIncludePublicHol;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectIncludeSat, 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectIncludeSat;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectIncludeSun, 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectIncludeSun;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableTimeStatus, 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableTimeStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableTimeName, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableTimeName;
			// Strings longer than 100 characters exceed this declared length.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableTimeCreatedDate, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableTimeCreatedDate;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableTimeCreatedIdUser, 12, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableTimeCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableTimeConsignDateToUse, 13, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableTimeConsignDateToUse;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			// The Return columns at ordinals 14 to 16 are all marked nullable, unlike their
			// forward counterparts at 3 to 5 where only the time is.
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectFirstScanDaysReturn, 14, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectFirstScanDaysReturn;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectDeliveryDaysReturn, 15, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectDeliveryDaysReturn;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectDeliveryTimeReturn, 16, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectDeliveryTimeReturn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Weekday Exclude flags run Monday to Friday at ordinals 17 to 21, each nullable
			// Boolean.
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectExcludeMon, 17, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectExcludeMon;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectExcludeTue, 18, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectExcludeTue;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectExcludeWed, 19, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectExcludeWed;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectExcludeThur, 20, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectExcludeThur;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectExcludeFri, 21, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectExcludeFri;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableDisplayTransitTime, 22, typeof(System.String), esSystemType.String);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableDisplayTransitTime;
			// Declared length 50 and nullable.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The two Min columns at ordinals 23 and 24 are nullable Int32 with precision 10.
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectDeliveryDaysMin, 23, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectDeliveryDaysMin;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableExpectDeliveryDaysReturnMin, 24, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableExpectDeliveryDaysReturnMin;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Last column, ordinal 25; the collection therefore holds 26 entries, matching the 26
			// type maps in esDefault.
			c = new esColumnMetadata(RouteTableTimesMetadata.ColumnNames.RouteTableLinehaulDaysOnly, 25, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RouteTableTimesMetadata.PropertyNames.RouteTableLinehaulDaysOnly;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
	
		#region Static Meta Properties
		
		/// <summary>
		/// Static field initializers run before this method first reads meta, so the instance it
		/// returns is already constructed and its "esDefault" provider map already cached.
		/// </summary>
		public static RouteTableTimesMetadata Meta()
		{
			return meta;
		}
		
		
		/// <summary>
		/// Looks up the builder delegate by name and invokes it with the same name. The Dictionary
		/// indexer throws KeyNotFoundException for a name never registered, so the null branch is
		/// reached only if a null delegate was stored; with the registrations here only "esDefault"
		/// succeeds.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{

            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;

		}	
		
		// Since multiple providers may be used Simultaneously and the call context	breaks	
		// at each server hop we need	are own way to track	the current provider	
		private static int _esDefault = RegisterDelegateesDefault();
        /// <summary>
        /// Runs as the initializer of the _esDefault field, which is what makes it execute during
        /// static initialization of the class.
        /// </summary>
        private static int RegisterDelegateesDefault()
        {

            // This is only executed once per the life of the application
            lock (typeof(RouteTableTimesMetadata))
            {
                // Keeps an existing dictionary if one is already set; on the first run it is null
                // and gets created.
                if (RouteTableTimesMetadata.mapDelegates == null)
                {
                    RouteTableTimesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                // The constructor runs here, so the column collection exists before the provider
                // map is built below.
                if (RouteTableTimesMetadata.meta == null)
                {
                    RouteTableTimesMetadata.meta = new RouteTableTimesMetadata();
                }

                // Binds the delegate to the shared instance, so the cached provider map lands in
                // that instance's m_providerMetadataMaps and no other.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate once here builds and caches the "esDefault" map during
                // static initialization, so later GetProviderMetadata calls only read the cache;
                // the return value is discarded.
                mapMethod("esDefault");
            }

            // The value itself is unused; returning int is what lets this method serve as a field
            // initializer.
            return 0;
        }

		/// <summary>
		/// Builds the provider metadata on the first call and caches it under the fixed key
		/// "esDefault" regardless of mapName; every later call returns that same cached object. For
		/// example, a first call with "esDefault" builds and stores the map, and a second finds the
		/// key and skips straight to the return.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName while the store and read use "esDefault"; the two agree
			// because this method is registered only under "esDefault".
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// One entry per column, in constructor order, keyed by property name. When adding
				// a column, keep the database type here consistent with the esSystemType chosen in
				// the constructor: bigint with Int64, int with Int32, bit with Boolean, datetime
				// with DateTime, varchar with String.
				meta.AddTypeMap("IdRouteTableTimes", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRouteTable", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RouteTableTimeLogic", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("RouteTableExpectFirstScanDays", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RouteTableExpectDeliveryDays", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RouteTableExpectDeliveryTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RouteTableExpectIncludePublicHol", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RouteTableExpectIncludeSat", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RouteTableExpectIncludeSun", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RouteTableTimeStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RouteTableTimeName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("RouteTableTimeCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RouteTableTimeCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RouteTableTimeConsignDateToUse", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RouteTableExpectFirstScanDaysReturn", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RouteTableExpectDeliveryDaysReturn", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RouteTableExpectDeliveryTimeReturn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RouteTableExpectExcludeMon", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RouteTableExpectExcludeTue", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RouteTableExpectExcludeWed", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RouteTableExpectExcludeThur", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RouteTableExpectExcludeFri", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RouteTableDisplayTransitTime", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("RouteTableExpectDeliveryDaysMin", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RouteTableExpectDeliveryDaysReturnMin", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RouteTableLinehaulDaysOnly", new esTypeMap("int", "System.Int32"));			

				
				// Source and Destination are both set to the same table name.
				meta.Source = "RouteTableTimes";
				meta.Destination = "RouteTableTimes";
                // Stored procedure names for insert, update, delete, load-all and load-by-key;
                // they are only names here, so each must exist in the database for any path that
                // calls it.
                meta.spInsert = "proc_RouteTableTimesInsert";				
                meta.spUpdate = "proc_RouteTableTimesUpdate";		
                meta.spDelete = "proc_RouteTableTimesDelete";
                meta.spLoadAll = "proc_RouteTableTimesLoadAll";
                meta.spLoadByPrimaryKey = "proc_RouteTableTimesLoadByPrimaryKey";
				
				// Stored under "esDefault", the same key read on the return line, so a second call
				// finds the cached object.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
	
		#region ColumnNames
		/// <summary>
		/// Database column names, passed as the first argument of each esColumnMetadata. Each of
		/// the 26 constants has the same text as its counterpart in PropertyNames, but the two
		/// classes are separate, so a column name could be changed without changing the property
		/// name.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdRouteTableTimes = "IdRouteTableTimes";
			 public const string IdRouteTable = "IdRouteTable";
			 public const string RouteTableTimeLogic = "RouteTableTimeLogic";
			 public const string RouteTableExpectFirstScanDays = "RouteTableExpectFirstScanDays";
			 public const string RouteTableExpectDeliveryDays = "RouteTableExpectDeliveryDays";
			 public const string RouteTableExpectDeliveryTime = "RouteTableExpectDeliveryTime";
			 public const string RouteTableExpectIncludePublicHol = "RouteTableExpectIncludePublicHol";
			 public const string RouteTableExpectIncludeSat = "RouteTableExpectIncludeSat";
			 public const string RouteTableExpectIncludeSun = "RouteTableExpectIncludeSun";
			 public const string RouteTableTimeStatus = "RouteTableTimeStatus";
			 public const string RouteTableTimeName = "RouteTableTimeName";
			 public const string RouteTableTimeCreatedDate = "RouteTableTimeCreatedDate";
			 public const string RouteTableTimeCreatedIdUser = "RouteTableTimeCreatedIdUser";
			 public const string RouteTableTimeConsignDateToUse = "RouteTableTimeConsignDateToUse";
			 public const string RouteTableExpectFirstScanDaysReturn = "RouteTableExpectFirstScanDaysReturn";
			 public const string RouteTableExpectDeliveryDaysReturn = "RouteTableExpectDeliveryDaysReturn";
			 public const string RouteTableExpectDeliveryTimeReturn = "RouteTableExpectDeliveryTimeReturn";
			 public const string RouteTableExpectExcludeMon = "RouteTableExpectExcludeMon";
			 public const string RouteTableExpectExcludeTue = "RouteTableExpectExcludeTue";
			 public const string RouteTableExpectExcludeWed = "RouteTableExpectExcludeWed";
			 public const string RouteTableExpectExcludeThur = "RouteTableExpectExcludeThur";
			 public const string RouteTableExpectExcludeFri = "RouteTableExpectExcludeFri";
			 public const string RouteTableDisplayTransitTime = "RouteTableDisplayTransitTime";
			 public const string RouteTableExpectDeliveryDaysMin = "RouteTableExpectDeliveryDaysMin";
			 public const string RouteTableExpectDeliveryDaysReturnMin = "RouteTableExpectDeliveryDaysReturnMin";
			 public const string RouteTableLinehaulDaysOnly = "RouteTableLinehaulDaysOnly";
		}
		#endregion	

		#region PropertyNames
		/// <summary>
		/// Property names assigned to PropertyName in the constructor. esDefault keys its type maps
		/// with literal strings of the same text rather than these constants, so renaming one here
		/// also needs the matching literal in esDefault changed.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdRouteTableTimes = "IdRouteTableTimes";
			 public const string IdRouteTable = "IdRouteTable";
			 public const string RouteTableTimeLogic = "RouteTableTimeLogic";
			 public const string RouteTableExpectFirstScanDays = "RouteTableExpectFirstScanDays";
			 public const string RouteTableExpectDeliveryDays = "RouteTableExpectDeliveryDays";
			 public const string RouteTableExpectDeliveryTime = "RouteTableExpectDeliveryTime";
			 public const string RouteTableExpectIncludePublicHol = "RouteTableExpectIncludePublicHol";
			 public const string RouteTableExpectIncludeSat = "RouteTableExpectIncludeSat";
			 public const string RouteTableExpectIncludeSun = "RouteTableExpectIncludeSun";
			 public const string RouteTableTimeStatus = "RouteTableTimeStatus";
			 public const string RouteTableTimeName = "RouteTableTimeName";
			 public const string RouteTableTimeCreatedDate = "RouteTableTimeCreatedDate";
			 public const string RouteTableTimeCreatedIdUser = "RouteTableTimeCreatedIdUser";
			 public const string RouteTableTimeConsignDateToUse = "RouteTableTimeConsignDateToUse";
			 public const string RouteTableExpectFirstScanDaysReturn = "RouteTableExpectFirstScanDaysReturn";
			 public const string RouteTableExpectDeliveryDaysReturn = "RouteTableExpectDeliveryDaysReturn";
			 public const string RouteTableExpectDeliveryTimeReturn = "RouteTableExpectDeliveryTimeReturn";
			 public const string RouteTableExpectExcludeMon = "RouteTableExpectExcludeMon";
			 public const string RouteTableExpectExcludeTue = "RouteTableExpectExcludeTue";
			 public const string RouteTableExpectExcludeWed = "RouteTableExpectExcludeWed";
			 public const string RouteTableExpectExcludeThur = "RouteTableExpectExcludeThur";
			 public const string RouteTableExpectExcludeFri = "RouteTableExpectExcludeFri";
			 public const string RouteTableDisplayTransitTime = "RouteTableDisplayTransitTime";
			 public const string RouteTableExpectDeliveryDaysMin = "RouteTableExpectDeliveryDaysMin";
			 public const string RouteTableExpectDeliveryDaysReturnMin = "RouteTableExpectDeliveryDaysReturnMin";
			 public const string RouteTableLinehaulDaysOnly = "RouteTableLinehaulDaysOnly";
		}
		#endregion		
		
	}
}
