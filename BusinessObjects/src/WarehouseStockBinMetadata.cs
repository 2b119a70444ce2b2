/*
 * Describes the WarehouseStockBin table for the EntitySpaces runtime. It lists ten columns with
 * their ordinal, CLR type, precision, nullability and key flags, plus one provider map holding
 * database type names, the table name and stored procedure names. A single shared instance is
 * built while the type initializes. That same step registers the "esDefault" map builder in a
 * static dictionary and calls it once, so the map is already cached before Meta() hands the
 * instance out. GetProviderMetadata looks a builder up by name and calls it, and later calls get
 * the cached map back.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class WarehouseStockBinMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Adds the columns in ordinal order 0 to 9. IdWarehouseStockBin is the only primary key
		/// and auto-increment column. It, WarehouseStockBinStatus and WarehouseStockBinCreatedDate
		/// are the only columns not flagged nullable.
		/// </summary>
		public WarehouseStockBinMetadata()
		{
			m_columns = new esColumnMetadataCollection();

			#region IdWarehouseStockBin
			m_columns.Add( new esColumnMetadata("IdWarehouseStockBin", 0, typeof(System.Int64), esSystemType.Int64) {PropertyName = "IdWarehouseStockBin",IsInPrimaryKey = true,IsAutoIncrement = true,NumericPrecision = 19} );
			#endregion

			#region IdWarehouseBin
			m_columns.Add( new esColumnMetadata("IdWarehouseBin", 1, typeof(System.Int64), esSystemType.Int64) {PropertyName = "IdWarehouseBin",NumericPrecision = 19,IsNullable = true} );
			#endregion

			#region IdClient
			m_columns.Add( new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64) {PropertyName = "IdClient",NumericPrecision = 19,IsNullable = true} );
			#endregion

			#region IdStockServiceItem
			m_columns.Add( new esColumnMetadata("IdStockServiceItem", 3, typeof(System.Int64), esSystemType.Int64) {PropertyName = "IdStockServiceItem",NumericPrecision = 19,IsNullable = true} );
			#endregion

			#region IdWarehouseInboundBatchSub
			m_columns.Add( new esColumnMetadata("IdWarehouseInboundBatchSub", 4, typeof(System.Int64), esSystemType.Int64) {PropertyName = "IdWarehouseInboundBatchSub",NumericPrecision = 19,IsNullable = true} );
			#endregion

			#region WarehouseStockBinStatus
			m_columns.Add( new esColumnMetadata("WarehouseStockBinStatus", 5, typeof(System.Int32), esSystemType.Int32) {PropertyName = "WarehouseStockBinStatus",NumericPrecision = 10} );
			#endregion

			#region WarehouseStockBinCreatedDate
			m_columns.Add( new esColumnMetadata("WarehouseStockBinCreatedDate", 6, typeof(System.DateTime), esSystemType.DateTime) {PropertyName = "WarehouseStockBinCreatedDate"} );
			#endregion

			#region WarehouseStockBinCreatedBy
			m_columns.Add( new esColumnMetadata("WarehouseStockBinCreatedBy", 7, typeof(System.Int64), esSystemType.Int64) {PropertyName = "WarehouseStockBinCreatedBy",NumericPrecision = 19,IsNullable = true} );
			#endregion

			#region WarehouseStockBinLastPickDate
			m_columns.Add( new esColumnMetadata("WarehouseStockBinLastPickDate", 8, typeof(System.DateTime), esSystemType.DateTime) {PropertyName = "WarehouseStockBinLastPickDate",IsNullable = true} );
			#endregion

			#region WarehouseStockBinUnitQuantity
			// Declared as Decimal here, while the esDefault map gives this column the database
			// type "money".
			m_columns.Add( new esColumnMetadata("WarehouseStockBinUnitQuantity", 9, typeof(System.Decimal), esSystemType.Decimal) {PropertyName = "WarehouseStockBinUnitQuantity",NumericPrecision = 19,IsNullable = true} );
			#endregion

		}
		
		/// <summary>
		/// Returns the one instance created during type initialization, not a new object, so every
		/// caller shares its column collection, merge list and cached provider maps.
		/// </summary>
		static public WarehouseStockBinMetadata Meta()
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
		
		#region ColumnNames
		/// <summary>
		/// The column-name and property-name constants below hold identical strings, because every
		/// database column name here matches its property name.
		/// </summary>
		public class ColumnNames
        { 
			 public const string IdWarehouseStockBin = "IdWarehouseStockBin";
			 public const string IdWarehouseBin = "IdWarehouseBin";
			 public const string IdClient = "IdClient";
			 public const string IdStockServiceItem = "IdStockServiceItem";
			 public const string IdWarehouseInboundBatchSub = "IdWarehouseInboundBatchSub";
			 public const string WarehouseStockBinStatus = "WarehouseStockBinStatus";
			 public const string WarehouseStockBinCreatedDate = "WarehouseStockBinCreatedDate";
			 public const string WarehouseStockBinCreatedBy = "WarehouseStockBinCreatedBy";
			 public const string WarehouseStockBinLastPickDate = "WarehouseStockBinLastPickDate";
			 public const string WarehouseStockBinUnitQuantity = "WarehouseStockBinUnitQuantity";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
        {
            public const string IdWarehouseStockBin = "IdWarehouseStockBin";
            public const string IdWarehouseBin = "IdWarehouseBin";
            public const string IdClient = "IdClient";
            public const string IdStockServiceItem = "IdStockServiceItem";
            public const string IdWarehouseInboundBatchSub = "IdWarehouseInboundBatchSub";
            public const string WarehouseStockBinStatus = "WarehouseStockBinStatus";
            public const string WarehouseStockBinCreatedDate = "WarehouseStockBinCreatedDate";
            public const string WarehouseStockBinCreatedBy = "WarehouseStockBinCreatedBy";
            public const string WarehouseStockBinLastPickDate = "WarehouseStockBinLastPickDate";
            public const string WarehouseStockBinUnitQuantity = "WarehouseStockBinUnitQuantity";
		}
		#endregion	
	
		#region ProVar
		/// <summary>
		/// Starts empty, and nothing in this class adds to it. MergeFieldList returns this same
		/// list object, so anything a caller adds is seen by every user of the shared Meta()
		/// instance.
		/// </summary>
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();
		#endregion
		
		public System.Collections.Generic.List<string> MergeFieldList
		{
			get {return mergeFieldList;}
		}		

		/// <summary>
		/// An unknown mapName makes the Dictionary indexer throw KeyNotFoundException before the
		/// null check is reached. For "esDefault" the registered builder returns the map cached in
		/// the shared instance.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region Statics
		private static WarehouseStockBinMetadata meta;

		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		#endregion

		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Runs as the initializer of _esDefault while the type initializes. It creates the
		/// dictionary and shared instance if they are absent, adds the "esDefault" builder, and
		/// calls it once so the map exists eagerly. Dictionary.Add throws on a duplicate key, so a
		/// second registration would fail. The returned 0 only gives the field a value.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application		
            lock (typeof(WarehouseStockBinMetadata))
			{
                if (WarehouseStockBinMetadata.mapDelegates == null)
				{
					WarehouseStockBinMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}

                if (WarehouseStockBinMetadata.meta == null)
				{
					WarehouseStockBinMetadata.meta = new WarehouseStockBinMetadata();
				}
				// The delegate is bound to the shared instance, so every map it builds is cached
				// in that instance's m_providerMetadataMaps and not in any other object.
				MapToMeta mapMethod = new MapToMeta(WarehouseStockBinMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
            return 0;
		}

		/// <summary>
		/// Checks the cache under mapName but stores and returns under the literal "esDefault".
		/// With mapName "esDefault" the first call builds the map and the second finds the key and
		/// skips straight to the return.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				 meta.AddTypeMap("IdWarehouseStockBin", new esTypeMap("bigint", "System.Int64"));			
				 meta.AddTypeMap("IdWarehouseBin", new esTypeMap("bigint", "System.Int64"));			
				 meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				 meta.AddTypeMap("IdStockServiceItem", new esTypeMap("bigint", "System.Int64"));			
				 meta.AddTypeMap("IdWarehouseInboundBatchSub", new esTypeMap("bigint", "System.Int64"));			
				 meta.AddTypeMap("WarehouseStockBinStatus", new esTypeMap("int", "System.Int32"));			
				 meta.AddTypeMap("WarehouseStockBinCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				 meta.AddTypeMap("WarehouseStockBinCreatedBy", new esTypeMap("bigint", "System.Int64"));			
				 meta.AddTypeMap("WarehouseStockBinLastPickDate", new esTypeMap("datetime", "System.DateTime"));			
				 meta.AddTypeMap("WarehouseStockBinUnitQuantity", new esTypeMap("money", "System.Decimal"));			



                // Source and Destination name the same table, and the five procedure names below
                // follow the pattern "proc_" + table name + operation.
                meta.Source = "WarehouseStockBin";
                meta.Destination = "WarehouseStockBin";
                meta.spInsert = "proc_WarehouseStockBinInsert";
				meta.spUpdate = "proc_WarehouseStockBinUpdate";		
				meta.spDelete = "proc_WarehouseStockBinDelete";
				meta.spLoadAll = "proc_WarehouseStockBinLoadAll";
				meta.spLoadByPrimaryKey = "proc_WarehouseStockBinLoadByPrimaryKey";
				
				// Stored under "esDefault" whatever mapName was, which matches the key read back
				// by the return below.
				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];		

		}	
		
}
}
