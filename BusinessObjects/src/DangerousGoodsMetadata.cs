/*
 * Describes the DangerousGoods table to the EntitySpaces framework. It lists the fourteen columns
 * with their types, sizes, nullability and key flags, the database type name of each column, and
 * the stored procedure names for insert, update, delete and loads. A single shared instance is
 * built during static initialization: the _esDefault field initializer calls
 * RegisterDelegateesDefault, which creates the instance, registers its esDefault method under the
 * name esDefault and calls it once so the provider map is cached. Meta() hands out that instance,
 * and the collection and query classes use it as their metadata. GetProviderMetadata finds the
 * registered delegate by map name and returns the cached map.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
#pragma warning disable 1591

namespace BusinessObjects
{
	[Serializable]
	public class DangerousGoodsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance returned by Meta(). It is assigned once, inside the lock in
		/// RegisterDelegateesDefault.
		/// </summary>
		private static DangerousGoodsMetadata meta;
	
		/// <summary>
		/// Maps a map name to the delegate that returns provider metadata. It only ever gets the
		/// single entry esDefault, so GetProviderMetadata finds no other name.
		/// </summary>
		static protected System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;

		public DangerousGoodsMetadata()
		{
			// Each column gets its ordinal position as the second argument, 0 through 13 in table
			// order, and a property name from PropertyNames. Every later entry follows the same
			// pattern.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata column;

			column = new esColumnMetadata(ColumnNames.IdDangerousGoodsList, 0, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = PropertyNames.IdDangerousGoodsList;
			// This is the only key column. It is marked auto-increment and is the one Int64 column
			// not flagged nullable.
			column.IsInPrimaryKey = true;
			column.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue, 9223372036854775807. The Int32 status
			// column below uses 10, the digit count of 2147483647.
			column.NumericPrecision = 19;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = PropertyNames.IdClient;
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DangerousGoodsCreatedIdUser, 2, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = PropertyNames.DangerousGoodsCreatedIdUser;
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DangerousGoodsCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			column.PropertyName = PropertyNames.DangerousGoodsCreatedDate;
			// Unlike the other non-key columns, the created date and the status column are not
			// flagged nullable.
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DangerousGoodsUnNumber, 4, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.DangerousGoodsUnNumber;
			// CharacterMaxLength bounds each string column. Across this table the limits are 50,
			// 150, 200 and 250.
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DangerousGoodsProperShipping, 5, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.DangerousGoodsProperShipping;
			column.CharacterMaxLength = 150;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DangerousGoodsClassDivision, 6, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.DangerousGoodsClassDivision;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DangerousGoodsSubsidiaryRisk, 7, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.DangerousGoodsSubsidiaryRisk;
			column.CharacterMaxLength = 150;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DangerousGoodsPackingGroup, 8, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.DangerousGoodsPackingGroup;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DangerousGoodsDescription, 9, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.DangerousGoodsDescription;
			column.CharacterMaxLength = 250;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DangerousGoodsDisplayValue, 10, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.DangerousGoodsDisplayValue;
			column.CharacterMaxLength = 200;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DangerousGoodsStatus, 11, typeof(System.Int32), esSystemType.Int32);
			column.PropertyName = PropertyNames.DangerousGoodsStatus;
			column.NumericPrecision = 10;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.IdFileLocation, 12, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = PropertyNames.IdFileLocation;
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.IdCountry, 13, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = PropertyNames.IdCountry;
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);
		}

		/// <summary>
		/// Runs from the _esDefault static field initializer, which comes after meta and
		/// mapDelegates in the file, so both still hold null when it starts. The lock and the null
		/// checks keep one dictionary and one instance. Dictionary.Add throws ArgumentException if
		/// esDefault is already registered, so this must run only once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DangerousGoodsMetadata))
			{
				if(DangerousGoodsMetadata.mapDelegates == null)
				{
					DangerousGoodsMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if (DangerousGoodsMetadata.meta == null)
				{
					DangerousGoodsMetadata.meta = new DangerousGoodsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate at once builds and caches the provider map, so later
				// lookups only read the cache.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map on first use and caches it in m_providerMetadataMaps. The check
		/// tests mapName, but the map is always stored and read under esDefault. With the
		/// registered name esDefault, the first call builds the map and every later call returns
		/// that same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each entry pairs a column name with its database type name and CLR type. These
				// must agree with the types declared on the columns in the constructor.
				meta.AddTypeMap("IdDangerousGoodsList", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DangerousGoodsCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DangerousGoodsCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DangerousGoodsUnNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DangerousGoodsProperShipping", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DangerousGoodsClassDivision", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DangerousGoodsSubsidiaryRisk", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DangerousGoodsPackingGroup", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DangerousGoodsDescription", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DangerousGoodsDisplayValue", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DangerousGoodsStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdCountry", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// Source is the table read from and Destination the table written to; both are
				// DangerousGoods.
				meta.Source = "DangerousGoods";
				meta.Destination = "DangerousGoods";
				
				// Names of the stored procedures the framework is given for insert, update,
				// delete, load all and load by primary key.
				meta.spInsert = "proc_DangerousGoodsInsert";				
				meta.spUpdate = "proc_DangerousGoodsUpdate";		
				meta.spDelete = "proc_DangerousGoodsDelete";
				meta.spLoadAll = "proc_DangerousGoodsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DangerousGoodsLoadByPrimaryKey";
								
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Returns the instance built during static initialization. Reading the static field makes
		/// that initialization run first.
		/// </summary>
		static public DangerousGoodsMetadata Meta()
		{
			return meta;	
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Always false: this metadata registers a single provider map, esDefault.
			get { return false; }
		}

        public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names used when building column metadata and query items. Each value
		/// equals the matching entry in PropertyNames.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdDangerousGoodsList = "IdDangerousGoodsList";
			 public const string IdClient = "IdClient";
			 public const string DangerousGoodsCreatedIdUser = "DangerousGoodsCreatedIdUser";
			 public const string DangerousGoodsCreatedDate = "DangerousGoodsCreatedDate";
			 public const string DangerousGoodsUnNumber = "DangerousGoodsUnNumber";
			 public const string DangerousGoodsProperShipping = "DangerousGoodsProperShipping";
			 public const string DangerousGoodsClassDivision = "DangerousGoodsClassDivision";
			 public const string DangerousGoodsSubsidiaryRisk = "DangerousGoodsSubsidiaryRisk";
			 public const string DangerousGoodsPackingGroup = "DangerousGoodsPackingGroup";
			 public const string DangerousGoodsDescription = "DangerousGoodsDescription";
			 public const string DangerousGoodsDisplayValue = "DangerousGoodsDisplayValue";
			 public const string DangerousGoodsStatus = "DangerousGoodsStatus";
			 public const string IdFileLocation = "IdFileLocation";
			 public const string IdCountry = "IdCountry";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdDangerousGoodsList = "IdDangerousGoodsList";
			 public const string IdClient = "IdClient";
			 public const string DangerousGoodsCreatedIdUser = "DangerousGoodsCreatedIdUser";
			 public const string DangerousGoodsCreatedDate = "DangerousGoodsCreatedDate";
			 public const string DangerousGoodsUnNumber = "DangerousGoodsUnNumber";
			 public const string DangerousGoodsProperShipping = "DangerousGoodsProperShipping";
			 public const string DangerousGoodsClassDivision = "DangerousGoodsClassDivision";
			 public const string DangerousGoodsSubsidiaryRisk = "DangerousGoodsSubsidiaryRisk";
			 public const string DangerousGoodsPackingGroup = "DangerousGoodsPackingGroup";
			 public const string DangerousGoodsDescription = "DangerousGoodsDescription";
			 public const string DangerousGoodsDisplayValue = "DangerousGoodsDisplayValue";
			 public const string DangerousGoodsStatus = "DangerousGoodsStatus";
			 public const string IdFileLocation = "IdFileLocation";
			 public const string IdCountry = "IdCountry";
		}
		#endregion
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for any name that was not registered.
		/// So the null branch is reached only if a null delegate had been stored.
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
		/// The value, always 0, is not read anywhere. The initializer is here to run the
		/// registration during static initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		/// <summary>
		/// The public field and the MergeFieldList property expose the same list, which starts
		/// empty for each instance.
		/// </summary>
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();
		public System.Collections.Generic.List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
	}
}
