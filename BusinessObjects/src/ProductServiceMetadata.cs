/*
 * Describes the ProductService table for EntitySpaces. The constructor lists fifteen columns with
 * their ordinals, CLR types, precision, lengths and nullability. The default provider map adds the
 * SQL type names, the table name and the stored procedure names. The static initializer of
 * _esDefault builds one shared instance: it creates the delegate dictionary, constructs the
 * instance, registers esDefault under "esDefault" and calls it once to fill the provider map.
 * Meta() hands that instance to the collection and query classes, and GetProviderMetadata resolves
 * a map name through the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class ProductServiceMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(), assigned once by RegisterDelegateesDefault during
		/// static initialization.
		/// </summary>
		private static ProductServiceMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds provider metadata; after static
		/// initialization it holds only the "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Builds the column list in ordinal order 0 through 14. Column and property names are the
		/// same strings used in the esDefault type map and in ColumnNames and PropertyNames, so
		/// renaming a column means changing all four places.
		/// </summary>
		public ProductServiceMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
				
			// Primary key, generated by the database. NumericPrecision counts decimal digits: the
			// Int64 maximum 9,223,372,036,854,775,807 has 19 digits, the value used for every
			// Int64 column here, while Int32 columns use 10 (2,147,483,647).
			c = new esColumnMetadata("IdProductService", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdProductService";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The key, status, created date and title are the only columns that don't set
			// IsNullable to true.
			c = new esColumnMetadata("ProductServiceStatus", 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ProductServiceStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProductServerCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ProductServerCreatedDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProductServiceCreatedIdUser", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ProductServiceCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The string lengths (200, 50, 500, 750) pair with the varchar entries in the
			// esDefault type map.
			c = new esColumnMetadata("ProductServiceTitle", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "ProductServiceTitle";
			c.CharacterMaxLength = 200;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProductServiceCode", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ProductServiceCode";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Decimal columns use precision 19, matching the money SQL type they map to in
			// esDefault.
			c = new esColumnMetadata("ProductServiceDefaultWeight", 7, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ProductServiceDefaultWeight";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProductServiceDescription", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "ProductServiceDescription";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProductServiceType", 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ProductServiceType";
			c.NumericPrecision = 10;		
			c.Description = "product or service";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Same type and precision as IdProductService.
			c = new esColumnMetadata("GroupParentIdProductService", 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "GroupParentIdProductService";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProductServiceAka", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "ProductServiceAka";
			c.CharacterMaxLength = 750;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProductServiceDefaultSalePrice", 12, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ProductServiceDefaultSalePrice";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProductServiceDefaultCostPrice", 13, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ProductServiceDefaultCostPrice";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProductServicePriority", 14, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ProductServicePriority";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the shared instance. Reading meta triggers type initialization first, so the
		/// _esDefault initializer has already assigned it.
		/// </summary>
		static public ProductServiceMetadata Meta()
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

		/// <summary>
		/// Exposes the per-instance mergeFieldList, which starts empty.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		/// <summary>
		/// Looks up the builder delegate by map name and invokes it. Only "esDefault" is
		/// registered, and the Dictionary indexer throws KeyNotFoundException for any other name
		/// before the null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region ProviderMetadataMaps
		/// <summary>
		/// Runs through the _esDefault field initializer. It creates the dictionary and the shared
		/// instance if they are missing, binds esDefault to that instance, and calls it so the
		/// provider map is filled up front. Add throws ArgumentException on a repeated "esDefault",
		/// so this relies on that single call. The 0 it returns only gives the field a value.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProductServiceMetadata))
			{
                if(ProductServiceMetadata.mapDelegates == null)
                {
                    ProductServiceMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (meta == null)
                {
                    meta = new ProductServiceMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map on the first call and caches it in m_providerMetadataMaps under
		/// "esDefault"; later calls return the cached object. The local meta shadows the static
		/// field, so the static singleton is not touched here.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				// Each entry pairs the SQL column type with the CLR type name, which must stay
				// consistent with the esColumnMetadata built in the constructor.
				meta.AddTypeMap("IdProductService", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ProductServiceStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ProductServerCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ProductServiceCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ProductServiceTitle", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ProductServiceCode", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ProductServiceDefaultWeight", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("ProductServiceDescription", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ProductServiceType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("GroupParentIdProductService", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ProductServiceAka", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ProductServiceDefaultSalePrice", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("ProductServiceDefaultCostPrice", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("ProductServicePriority", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Table that rows are read from and written to.
				meta.Source = "ProductService";
				meta.Destination = "ProductService";
				
				// Stored procedure names for insert, update, delete, load-all and load by primary
				// key.
				meta.spInsert = "proc_ProductServiceInsert";				
				meta.spUpdate = "proc_ProductServiceUpdate";		
				meta.spDelete = "proc_ProductServiceDelete";
				meta.spLoadAll = "proc_ProductServiceLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProductServiceLoadByPrimaryKey";
				
				

				
				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Static initializer that triggers the one-time registration. meta and mapDelegates have
		/// no initializers of their own, so nothing resets them after this runs.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
        /// <summary>
        /// Field initializers run before the constructor body, so the list exists, empty, for every
        /// instance.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Database column names, identical to the PropertyNames strings.
		/// </summary>
		public class ColumnNames
		{ 	
			public const string IdProductService = "IdProductService";
			public const string IdClient = "IdClient";
			public const string ProductServiceStatus = "ProductServiceStatus";
			public const string ProductServerCreatedDate = "ProductServerCreatedDate";
			public const string ProductServiceCreatedIdUser = "ProductServiceCreatedIdUser";
			public const string ProductServiceTitle = "ProductServiceTitle";
			public const string ProductServiceCode = "ProductServiceCode";
			public const string ProductServiceDefaultWeight = "ProductServiceDefaultWeight";
			public const string ProductServiceDescription = "ProductServiceDescription";
			public const string ProductServiceType = "ProductServiceType";
			public const string GroupParentIdProductService = "GroupParentIdProductService";
			public const string ProductServiceAka = "ProductServiceAka";
			public const string ProductServiceDefaultSalePrice = "ProductServiceDefaultSalePrice";
			public const string ProductServiceDefaultCostPrice = "ProductServiceDefaultCostPrice";
			public const string ProductServicePriority = "ProductServicePriority";
		}
		
		/// <summary>
		/// Entity property names; they match ColumnNames because each PropertyName set in the
		/// constructor equals its column name.
		/// </summary>
		public class PropertyNames
		{
			public const string IdProductService = "IdProductService";
			public const string IdClient = "IdClient";
			public const string ProductServiceStatus = "ProductServiceStatus";
			public const string ProductServerCreatedDate = "ProductServerCreatedDate";
			public const string ProductServiceCreatedIdUser = "ProductServiceCreatedIdUser";
			public const string ProductServiceTitle = "ProductServiceTitle";
			public const string ProductServiceCode = "ProductServiceCode";
			public const string ProductServiceDefaultWeight = "ProductServiceDefaultWeight";
			public const string ProductServiceDescription = "ProductServiceDescription";
			public const string ProductServiceType = "ProductServiceType";
			public const string GroupParentIdProductService = "GroupParentIdProductService";
			public const string ProductServiceAka = "ProductServiceAka";
			public const string ProductServiceDefaultSalePrice = "ProductServiceDefaultSalePrice";
			public const string ProductServiceDefaultCostPrice = "ProductServiceDefaultCostPrice";
			public const string ProductServicePriority = "ProductServicePriority";
		}
		
    }
}
