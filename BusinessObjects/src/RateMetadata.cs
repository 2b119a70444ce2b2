/*
 * Describes the database table "Rate" to the EntitySpaces framework: its seventeen columns, their
 * types and keys, and the stored procedures used to insert, update, delete and load rows. Loading
 * the class runs the static initializer on _esDefault, which creates the single shared
 * RateMetadata instance and a name-to-delegate map, registers esDefault under "esDefault" and
 * calls it once so the provider metadata is built up front. Meta() hands out that shared instance,
 * and GetProviderMetadata finds the builder delegate by map name and returns its cached result.
 * The constructor fills the column collection that the Columns property exposes.
 */
using System;
using System.Collections.Generic;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{	
	[Serializable]
	public class RateMetadata : esMetadata, IMetadata
	{
		#region Class Methods
		/// <summary>
		/// Returns the single instance created during static initialization; every caller shares
		/// it, including its column collection and provider maps.
		/// </summary>
		public static RateMetadata Meta()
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
			get { return mergeFieldList; }
		}
		/// <summary>
		/// The MergeFieldList property returns this same list object, so changes made through
		/// either one are seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Looks up the builder registered for mapName and returns what it produces; with only
		/// "esDefault" registered, that call returns the cached default map.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch below is reached only when a stored delegate is
			// itself null.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
            else
                return null;
		}


		#endregion	

        /// <summary>
        /// Runs once, from the _esDefault field initializer, and returns 0 only so that it can
        /// serve as that initializer.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
            lock (typeof(RateMetadata))
            {
                // Each object is created only if it does not exist yet, so nothing built earlier
                // is replaced.
                if (RateMetadata.mapDelegates == null)
                {
                    RateMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (RateMetadata.meta == null)
                {
                    RateMetadata.meta = new RateMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws ArgumentException on a duplicate key, so this registration
                // can succeed only once per map.
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate right away builds and caches the default provider map
                // during static initialization instead of on first use.
                mapMethod("esDefault");

            }
            return 0;
        }

 		/// <summary>
 		/// Builds the provider metadata on the first call and stores it in m_providerMetadataMaps;
 		/// later calls skip the block and return the stored object, so the type maps and procedure
 		/// names are created once.
 		/// </summary>
 		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // Each entry pairs a property name with its SQL Server type and its .NET type; for
                // example, RateStatus is an int column read as System.Int32.
                meta.AddTypeMap("IdRate", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("RateTitle", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("RateCreatedDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("RateCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("RateStatus", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("RateType", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("IdZoneMaster", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("RateDefaultFromIdZone", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("RouteDoNotAllowReverse", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("RateMemo", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("RateWeightBreakSelectHighPrice", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("RateCalcCubicPerItemRow", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("RateCalcPricePerItemRow", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("RateCalcFallBackDefaultOnly", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("RateCalcRoundWeightUp", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("RateIsDefault", new esTypeMap("bit", "System.Boolean"));			

				
				// Both reads and writes use the same table name, "Rate".
				meta.Source = "Rate";
				meta.Destination = "Rate";
				
				// These stored procedure names are used when the connection runs in
				// stored-procedure mode rather than dynamic SQL.
				meta.spInsert = "proc_RateInsert";				
				meta.spUpdate = "proc_RateUpdate";		
				meta.spDelete = "proc_RateDelete";
				meta.spLoadAll = "proc_RateLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// C# runs static field initializers in textual order, so this one runs before any later
		/// declarations. Because meta and mapDelegates have no initializers of their own, the
		/// values it assigns stay in place; giving either field an initializer would overwrite them
		/// after registration.
		/// </summary>
		static private int _esDefault = RateMetadata.RegisterDelegateesDefault();
	
		#region Property Names
        /// <summary>
        /// Property names for use in code instead of string literals; each value matches the key
        /// used in the type maps above.
        /// </summary>
        public class PropertyNames
        {  
			public const string IdRate = "IdRate";
			public const string IdClient = "IdClient";
			public const string RateTitle = "RateTitle";
			public const string RateCreatedDate = "RateCreatedDate";
			public const string RateCreatedIdUser = "RateCreatedIdUser";
			public const string RateStatus = "RateStatus";
			public const string RateType = "RateType";
			public const string IdZoneMaster = "IdZoneMaster";
			public const string RateDefaultFromIdZone = "RateDefaultFromIdZone";
			public const string RouteDoNotAllowReverse = "RouteDoNotAllowReverse";
			public const string RateMemo = "RateMemo";
			public const string RateWeightBreakSelectHighPrice = "RateWeightBreakSelectHighPrice";
			public const string RateCalcCubicPerItemRow = "RateCalcCubicPerItemRow";
			public const string RateCalcPricePerItemRow = "RateCalcPricePerItemRow";
			public const string RateCalcFallBackDefaultOnly = "RateCalcFallBackDefaultOnly";
			public const string RateCalcRoundWeightUp = "RateCalcRoundWeightUp";
			public const string RateIsDefault = "RateIsDefault";
		}
		#endregion	
		
		#region ColumnNames
        /// <summary>
        /// Database column names; they are currently identical to the property names, but they are
        /// a separate set because a column name and its property name can differ.
        /// </summary>
        public class ColumnNames
        {  
            public const string IdRate = "IdRate";
            public const string IdClient = "IdClient";
            public const string RateTitle = "RateTitle";
            public const string RateCreatedDate = "RateCreatedDate";
            public const string RateCreatedIdUser = "RateCreatedIdUser";
            public const string RateStatus = "RateStatus";
            public const string RateType = "RateType";
            public const string IdZoneMaster = "IdZoneMaster";
            public const string RateDefaultFromIdZone = "RateDefaultFromIdZone";
            public const string RouteDoNotAllowReverse = "RouteDoNotAllowReverse";
            public const string RateMemo = "RateMemo";
            public const string RateWeightBreakSelectHighPrice = "RateWeightBreakSelectHighPrice";
            public const string RateCalcCubicPerItemRow = "RateCalcCubicPerItemRow";
            public const string RateCalcPricePerItemRow = "RateCalcPricePerItemRow";
            public const string RateCalcFallBackDefaultOnly = "RateCalcFallBackDefaultOnly";
            public const string RateCalcRoundWeightUp = "RateCalcRoundWeightUp";
            public const string RateIsDefault = "RateIsDefault";
		}
		#endregion	


		/// <summary>
		/// Set only by RegisterDelegateesDefault and returned by Meta().
		/// </summary>
		static private RateMetadata meta;
		
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
	
		/// <summary>
		/// Registers the columns in table order, with ordinals 0 through 16, and each PropertyName
		/// matches its column name.
		/// </summary>
		public RateMetadata()
		{
			
			
			m_columns = new esColumnMetadataCollection();	
			esColumnMetadata c;
		
			c = new esColumnMetadata("IdRate", 0, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdRate";
			// IdRate is the only primary key column and is generated by the database, so it is not
			// supplied on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// A precision of 19 digits matches bigint (Int64); the int columns below use 10.
			c.NumericPrecision = 19;
			m_columns.Add(c);

            c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdClient";
            c.NumericPrecision = 19;
            c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("RateTitle", 2, typeof(System.String), esSystemType.String);
            c.PropertyName = "RateTitle";
            // RateTitle can hold at most 100 characters and, unlike RateMemo (500), is left
            // without IsNullable set, like IdRate, RateCreatedDate, RateStatus and RateType.
            c.CharacterMaxLength = 100;
			m_columns.Add(c);

            c = new esColumnMetadata("RateCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "RateCreatedDate";
			m_columns.Add(c);

            c = new esColumnMetadata("RateCreatedIdUser", 4, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "RateCreatedIdUser";
            c.NumericPrecision = 19;
            c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("RateStatus", 5, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "RateStatus";
            c.NumericPrecision = 10;
			m_columns.Add(c);

            c = new esColumnMetadata("RateType", 6, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "RateType";
            c.NumericPrecision = 10;
			m_columns.Add(c);

            c = new esColumnMetadata("IdZoneMaster", 7, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdZoneMaster";
            c.NumericPrecision = 19;
            c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("RateDefaultFromIdZone", 8, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "RateDefaultFromIdZone";
            c.NumericPrecision = 19;
            c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("RouteDoNotAllowReverse", 9, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "RouteDoNotAllowReverse";
            c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("RateMemo", 10, typeof(System.String), esSystemType.String);
            c.PropertyName = "RateMemo";
            c.CharacterMaxLength = 500;
            c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("RateWeightBreakSelectHighPrice", 11, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "RateWeightBreakSelectHighPrice";
            c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("RateCalcCubicPerItemRow", 12, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "RateCalcCubicPerItemRow";
            c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("RateCalcPricePerItemRow", 13, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "RateCalcPricePerItemRow";
            c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("RateCalcFallBackDefaultOnly", 14, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "RateCalcFallBackDefaultOnly";
            c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("RateCalcRoundWeightUp", 15, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "RateCalcRoundWeightUp";
            c.IsNullable = true;
			m_columns.Add(c);

            // The final column, ordinal 16; a new column would take ordinal 17 and would also need
            // a type map entry, a PropertyNames constant and a ColumnNames constant.
            c = new esColumnMetadata("RateIsDefault", 16, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "RateIsDefault";
            c.IsNullable = true;
			m_columns.Add(c);
        }
	}
}
