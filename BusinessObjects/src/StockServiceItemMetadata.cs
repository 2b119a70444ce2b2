/*
 * Describes the StockServiceItem table to the EntitySpaces framework: its column names, property
 * names, CLR and SQL types, lengths, nullability, key column and the stored procedures used for
 * each operation. On first use of the type, the static initializer creates one shared instance and
 * registers an "esDefault" map builder in a static dictionary. It then calls that builder at once,
 * so the provider metadata is built and cached on the shared instance. The constructor fills the
 * column collection that Columns returns. GetProviderMetadata reads the map dictionary by name and
 * returns the cached provider metadata.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// The column collection and the merge field list are instance state. The shared instance and
	/// the delegate dictionary are static fields, so serialization does not carry them.
	/// </summary>
	[Serializable]
	public class StockServiceItemMetadata : esMetadata, IMetadata
	{
	

		#region meta class Meta

		public static StockServiceItemMetadata Meta()
		{
			// The static initializer has already run before any static member is read, so the
			// shared instance is set here and the same object is returned on every call.
			return meta;	
		}
		
		public Guid DataID { get { return base.m_dataID; } }
		/// <summary>
		/// Always false, so callers get one set of metadata no matter which data provider is in
		/// use.
		/// </summary>
		public bool MultiProviderMode { get { return false; } }
	
		public esColumnMetadataCollection Columns
		{
			// Set only by the constructor, which adds 36 columns with ordinals 0 through 35 in the
			// same order as ColumnNames.
			get	{ return base.m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			// Returns the live list, not a copy, so callers that add to it change the shared
			// instance.
			get	{ return mergeFieldList; }
		}
		
		#region ColumnNames

		/// <summary>
		/// These strings are the database column names passed to esColumnMetadata and AddTypeMap
		/// below; renaming one here without the others breaks the lookup between them.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdStockServiceItem = "IdStockServiceItem";
			 public const string IdClient = "IdClient";
			 public const string StockServiceItemCreatedDate = "StockServiceItemCreatedDate";
			 public const string StockServiceItemCreatedIdUser = "StockServiceItemCreatedIdUser";
			 public const string StockItemWeightUom = "StockItemWeightUom";
			 public const string StockItemLengthUom = "StockItemLengthUom";
			 public const string StockServiceName = "StockServiceName";
			 public const string StockServiceDescription = "StockServiceDescription";
			 public const string StockServiceItemStatus = "StockServiceItemStatus";
			 public const string StockServiceCode = "StockServiceCode";
			 public const string CustomerIdClient = "CustomerIdClient";
			 public const string StockItemBrand = "StockItemBrand";
			 public const string StockItemYearOfManufacture = "StockItemYearOfManufacture";
			 public const string StockCaseLength = "StockCaseLength";
			 public const string StockCaseWidth = "StockCaseWidth";
			 public const string StockCaseHeight = "StockCaseHeight";
			 public const string StockCaseWeight = "StockCaseWeight";
			 public const string StockUnitsPerCase = "StockUnitsPerCase";
			 public const string StockUnitsTitle = "StockUnitsTitle";
			 public const string StockServiceType = "StockServiceType";
			 public const string StockCasePerBin = "StockCasePerBin";
			 public const string StockIdDangerousGoods = "StockIdDangerousGoods";
			 public const string StockItemSearchField = "StockItemSearchField";
			 public const string StockServiceItemCrc = "StockServiceItemCrc";
			 public const string StockServiceAlternateCode = "StockServiceAlternateCode";
			 public const string StockBinWidth = "StockBinWidth";
			 public const string StockBinHeight = "StockBinHeight";
			 public const string StockBinLength = "StockBinLength";
			 public const string StockBinWeight = "StockBinWeight";
			 public const string StockBinFreightDescription = "StockBinFreightDescription";
			 public const string StockCaseFreightDescription = "StockCaseFreightDescription";
			 public const string StockUnitFreightDescription = "StockUnitFreightDescription";
			 public const string StockPickBinSequence = "StockPickBinSequence";
			 public const string StockUnitBarcode = "StockUnitBarcode";
			 public const string StockCaseTitle = "StockCaseTitle";
			 public const string StockBinTitle = "StockBinTitle";
		}
		#endregion
	
		#region PropertyNames

		/// <summary>
		/// Holds the same strings as ColumnNames; these are the values given to each column's
		/// PropertyName, so here column and property names match one to one.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdStockServiceItem = "IdStockServiceItem";
			 public const string IdClient = "IdClient";
			 public const string StockServiceItemCreatedDate = "StockServiceItemCreatedDate";
			 public const string StockServiceItemCreatedIdUser = "StockServiceItemCreatedIdUser";
			 public const string StockItemWeightUom = "StockItemWeightUom";
			 public const string StockItemLengthUom = "StockItemLengthUom";
			 public const string StockServiceName = "StockServiceName";
			 public const string StockServiceDescription = "StockServiceDescription";
			 public const string StockServiceItemStatus = "StockServiceItemStatus";
			 public const string StockServiceCode = "StockServiceCode";
			 public const string CustomerIdClient = "CustomerIdClient";
			 public const string StockItemBrand = "StockItemBrand";
			 public const string StockItemYearOfManufacture = "StockItemYearOfManufacture";
			 public const string StockCaseLength = "StockCaseLength";
			 public const string StockCaseWidth = "StockCaseWidth";
			 public const string StockCaseHeight = "StockCaseHeight";
			 public const string StockCaseWeight = "StockCaseWeight";
			 public const string StockUnitsPerCase = "StockUnitsPerCase";
			 public const string StockUnitsTitle = "StockUnitsTitle";
			 public const string StockServiceType = "StockServiceType";
			 public const string StockCasePerBin = "StockCasePerBin";
			 public const string StockIdDangerousGoods = "StockIdDangerousGoods";
			 public const string StockItemSearchField = "StockItemSearchField";
			 public const string StockServiceItemCrc = "StockServiceItemCrc";
			 public const string StockServiceAlternateCode = "StockServiceAlternateCode";
			 public const string StockBinWidth = "StockBinWidth";
			 public const string StockBinHeight = "StockBinHeight";
			 public const string StockBinLength = "StockBinLength";
			 public const string StockBinWeight = "StockBinWeight";
			 public const string StockBinFreightDescription = "StockBinFreightDescription";
			 public const string StockCaseFreightDescription = "StockCaseFreightDescription";
			 public const string StockUnitFreightDescription = "StockUnitFreightDescription";
			 public const string StockPickBinSequence = "StockPickBinSequence";
			 public const string StockUnitBarcode = "StockUnitBarcode";
			 public const string StockCaseTitle = "StockCaseTitle";
			 public const string StockBinTitle = "StockBinTitle";
		}
		#endregion
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so an unknown map name fails here rather than returning null. Only
			// "esDefault" is registered.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			// Reached only for a registered name; null comes back only if the stored delegate
			// itself is null.
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault

		/// <summary>
		/// Runs through the _esDefault static field initializer, so the runtime calls it once per
		/// AppDomain before any static member is used. Its int result is only there to give that
		/// initializer a value.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(StockServiceItemMetadata))
			{
                // The dictionary and the instance have no initializers of their own and start as
                // null, so this method creates them. An initializer added to them below _esDefault
                // would run later and wipe out this registration.
                if (StockServiceItemMetadata.mapDelegates == null)
                {
                    StockServiceItemMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

				if (StockServiceItemMetadata.meta == null)
				{
					// This single instance owns the cached provider metadata, since the delegate
					// below is bound to it.
					StockServiceItemMetadata.meta = new StockServiceItemMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				// Add throws on a duplicate key, so this line can only succeed once for
				// "esDefault" in a given dictionary.
				mapDelegates.Add("esDefault", mapDelegate);
				// Calling the builder now means provider metadata is built and cached during type
				// initialization, not on the first query.
				mapDelegate("esDefault");
			}
			return 0;			
		}
		 
		/// <summary>
		/// The first call builds the type maps, table names and procedure names and caches them in
		/// m_providerMetadataMaps; later calls skip building and return the cached object. It
		/// checks for the key it is given but always stores and reads the "esDefault" entry.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static meta field inside this block; the AddTypeMap calls
				// below act on the new provider metadata, not on the shared instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a SQL type with a CLR type name: bigint to Int64, int to Int32,
				// datetime to DateTime, varchar to String and money to Decimal. For example,
				// StockCaseLength is SQL money, so it is read as System.Decimal, which matches its
				// typeof(System.Decimal) column below.
				meta.AddTypeMap("IdStockServiceItem", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("StockServiceItemCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("StockServiceItemCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("StockItemWeightUom", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockItemLengthUom", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockServiceName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockServiceDescription", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockServiceItemStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("StockServiceCode", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("StockItemBrand", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockItemYearOfManufacture", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("StockCaseLength", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("StockCaseWidth", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("StockCaseHeight", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("StockCaseWeight", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("StockUnitsPerCase", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("StockUnitsTitle", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockServiceType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("StockCasePerBin", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("StockIdDangerousGoods", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("StockItemSearchField", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockServiceItemCrc", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockServiceAlternateCode", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockBinWidth", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("StockBinHeight", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("StockBinLength", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("StockBinWeight", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("StockBinFreightDescription", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockCaseFreightDescription", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockUnitFreightDescription", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockPickBinSequence", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("StockUnitBarcode", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockCaseTitle", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StockBinTitle", new esTypeMap("varchar", "System.String"));			
				

				// Reads come from, and writes go to, the same StockServiceItem table.
				meta.Source = "StockServiceItem";
				meta.Destination = "StockServiceItem";
				
				// These stored procedure names serve insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_StockServiceItemInsert";				
				meta.spUpdate = "proc_StockServiceItemUpdate";		
				meta.spDelete = "proc_StockServiceItemDelete";
				meta.spLoadAll = "proc_StockServiceItemLoadAll";
				meta.spLoadByPrimaryKey = "proc_StockServiceItemLoadByPrimaryKey";
				
												
				// Caching under the fixed key is what lets the final line return the same object
				// on every later call.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
							
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// Static field initializers run in textual order. This one comes before meta and
		/// mapDelegates, which have no initializers, so nothing resets what registration sets.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		static private StockServiceItemMetadata meta;
		/// <summary>
		/// Maps a map name to the method that builds its provider metadata. It is filled only
		/// inside the locked registration method.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// This instance initializer runs before the constructor body, so the list is empty and not
		/// null on each new instance.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		#region Constructor
		public StockServiceItemMetadata()
		{		
		
			// A new collection is created per instance, and each column's second argument is its
			// ordinal position. A new column must take the next number, 36, and needs matching
			// entries in ColumnNames, PropertyNames and the esDefault type maps.
			base.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// This is the only column marked as primary key and auto-increment. A precision of 19
			// matches bigint's 19 digits.
			c = new esColumnMetadata("IdStockServiceItem", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdStockServiceItem";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			
			base.m_columns.Add(c);
			// A column counts as nullable only where IsNullable is set to true. Only
			// IdStockServiceItem, StockServiceItemCreatedDate, StockServiceName and
			// StockServiceItemStatus leave it unset.
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			// No length or precision is set for this datetime column, and IsNullable is left
			// unset.
			c = new esColumnMetadata("StockServiceItemCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "StockServiceItemCreatedDate";
			
			base.m_columns.Add(c);
			c = new esColumnMetadata("StockServiceItemCreatedIdUser", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "StockServiceItemCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			// CharacterMaxLength gives the varchar limit in characters. The two unit-of-measure
			// columns allow 10.
			c = new esColumnMetadata("StockItemWeightUom", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockItemWeightUom";
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockItemLengthUom", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockItemLengthUom";
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			// Holds up to 250 characters and is one of the columns whose IsNullable is left unset.
			c = new esColumnMetadata("StockServiceName", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockServiceName";
			c.CharacterMaxLength = 250;
			
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockServiceDescription", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockServiceDescription";
			c.CharacterMaxLength = 1024;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			// Int32 columns use precision 10, the digit count of the largest int value. This
			// status column leaves IsNullable unset.
			c = new esColumnMetadata("StockServiceItemStatus", 8, typeof(System.Int32), esSystemType.Int);
			c.PropertyName = "StockServiceItemStatus";
			c.NumericPrecision = 10;
			
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockServiceCode", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockServiceCode";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerIdClient", 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "CustomerIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockItemBrand", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockItemBrand";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockItemYearOfManufacture", 12, typeof(System.Int32), esSystemType.Int);
			c.PropertyName = "StockItemYearOfManufacture";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			// The case and bin dimension and weight columns are money in SQL and Decimal in .NET,
			// each with precision 19.
			c = new esColumnMetadata("StockCaseLength", 13, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "StockCaseLength";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockCaseWidth", 14, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "StockCaseWidth";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockCaseHeight", 15, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "StockCaseHeight";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockCaseWeight", 16, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "StockCaseWeight";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockUnitsPerCase", 17, typeof(System.Int32), esSystemType.Int);
			c.PropertyName = "StockUnitsPerCase";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockUnitsTitle", 18, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockUnitsTitle";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockServiceType", 19, typeof(System.Int32), esSystemType.Int);
			c.PropertyName = "StockServiceType";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockCasePerBin", 20, typeof(System.Int32), esSystemType.Int);
			c.PropertyName = "StockCasePerBin";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockIdDangerousGoods", 21, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "StockIdDangerousGoods";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			// At 900 characters, this is the second-longest text column after
			// StockServiceDescription at 1024.
			c = new esColumnMetadata("StockItemSearchField", 22, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockItemSearchField";
			c.CharacterMaxLength = 900;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockServiceItemCrc", 23, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockServiceItemCrc";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockServiceAlternateCode", 24, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockServiceAlternateCode";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockBinWidth", 25, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "StockBinWidth";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockBinHeight", 26, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "StockBinHeight";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockBinLength", 27, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "StockBinLength";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockBinWeight", 28, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "StockBinWeight";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			// All three freight description columns, for bin, case and unit, share a 200-character
			// limit.
			c = new esColumnMetadata("StockBinFreightDescription", 29, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockBinFreightDescription";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockCaseFreightDescription", 30, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockCaseFreightDescription";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockUnitFreightDescription", 31, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockUnitFreightDescription";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockPickBinSequence", 32, typeof(System.Int32), esSystemType.Int);
			c.PropertyName = "StockPickBinSequence";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockUnitBarcode", 33, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockUnitBarcode";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			c = new esColumnMetadata("StockCaseTitle", 34, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockCaseTitle";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
			// This is the last column, at ordinal 35, giving 36 columns in total, one for each
			// ColumnNames constant.
			c = new esColumnMetadata("StockBinTitle", 35, typeof(System.String), esSystemType.String);
			c.PropertyName = "StockBinTitle";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			base.m_columns.Add(c);
				
		}
		#endregion
	}
}
