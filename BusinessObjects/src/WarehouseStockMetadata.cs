/*
 * Describes the WarehouseStock table to the EntitySpaces layer. The constructor builds the eleven
 * column descriptions, and Meta() serves one shared instance of them, created during static
 * initialization. That initialization runs RegisterDelegateesDefault, which creates the shared
 * instance and the delegate dictionary, registers the esDefault map builder, and calls it once. As
 * a result the provider map (SQL types, table name and stored procedure names) is cached before
 * any query asks for it. GetProviderMetadata later looks up a builder by map name and returns what
 * it builds, while the collection and query classes reach all of this through Meta() and the
 * nested ColumnNames constants.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class WarehouseStockMetadata : esMetadata, IMetadata
	{
		#region Protected Compiler Generated Members
		/// <summary>
		/// Shared instance returned by Meta(). It is set only inside RegisterDelegateesDefault.
		/// </summary>
		private static WarehouseStockMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate. After static initialization it holds only
		/// "esDefault".
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static field initializers run in textual order when the type is first initialized, so
		/// this call runs then. Its purpose is its side effects: creating meta and mapDelegates and
		/// caching the default provider map.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		public List<string> mergeFieldList;
		#endregion

		#region Constructs And Loads MetaData
		/// <summary>
		/// Ordinals 0 to 10 follow the order of the Add calls. NumericPrecision is 19 on the Int64
		/// and Decimal columns and 10 on the Int32 column. IdWarehouseStock, WarehouseStockStatus
		/// and WarehouseStockCreatedDate are the only columns not marked nullable.
		/// </summary>
		public WarehouseStockMetadata()
		{
			m_columns = new esColumnMetadataCollection();			
			esColumnMetadata c;

			#region IdWarehouseStock
			// The primary key is marked auto-increment, so its value comes from the database
			// rather than from the entity.
			c = new esColumnMetadata("IdWarehouseStock", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdWarehouseStock";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			#endregion
			#region IdClient
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
			#region IdWarehouse
			c = new esColumnMetadata("IdWarehouse", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdWarehouse";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
			#region IdStockServiceItem
			c = new esColumnMetadata("IdStockServiceItem", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdStockServiceItem";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
			#region WarehouseStockStatus
			c = new esColumnMetadata("WarehouseStockStatus", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "WarehouseStockStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
			#endregion
			#region WarehouseStockCreatedDate
			c = new esColumnMetadata("WarehouseStockCreatedDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "WarehouseStockCreatedDate";
			m_columns.Add(c);
			#endregion
			#region WarehouseStockCreatedByIdUser
			c = new esColumnMetadata("WarehouseStockCreatedByIdUser", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "WarehouseStockCreatedByIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
			#region WarehouseStockOnShelfQty
			// The esDefault map stores the Decimal quantity columns as SQL money, which has 19
			// digits of precision and so matches the NumericPrecision set here.
			c = new esColumnMetadata("WarehouseStockOnShelfQty", 7, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "WarehouseStockOnShelfQty";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
			#region WarehouseStockCommitedQty
			c = new esColumnMetadata("WarehouseStockCommitedQty", 8, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "WarehouseStockCommitedQty";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
			#region WarehouseStockOnHoldQty
			c = new esColumnMetadata("WarehouseStockOnHoldQty", 9, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "WarehouseStockOnHoldQty";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
			#region WarehouseStockOnOrderQty
			c = new esColumnMetadata("WarehouseStockOnOrderQty", 10, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "WarehouseStockOnOrderQty";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
			
			mergeFieldList = new List<string>();
			
		}
		
		/// <summary>
		/// Calling a static method triggers static initialization first, so
		/// RegisterDelegateesDefault has already set meta when this returns.
		/// </summary>
		static public WarehouseStockMetadata Meta()
		{
			return meta;
		}	
		

		public Guid DataID
		{
			get { return m_dataID; }
		}

		/// <summary>
		/// Returns false because only the single esDefault map is registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		#endregion
		
		/// <summary>
		/// A map name that is not registered makes the Dictionary indexer throw
		/// KeyNotFoundException; null comes back only for a key stored with a null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(WarehouseStockMetadata))
			{
                // The null checks keep any dictionary or instance that already exists instead of
                // replacing it.
                if(WarehouseStockMetadata.mapDelegates == null)
                {
                    WarehouseStockMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (WarehouseStockMetadata.meta == null)
                {
                    WarehouseStockMetadata.meta = new WarehouseStockMetadata();
                }
                
                // The delegate is bound to the shared instance, so the cached map lives in that
                // instance's m_providerMetadataMaps.
                MapToMeta mapMethod = new MapToMeta(WarehouseStockMetadata.meta.esDefault);
				// Dictionary.Add throws ArgumentException if "esDefault" is already registered.
				mapDelegates.Add("esDefault", mapMethod);
                // Builds and caches the map now; the returned value is discarded.
                mapMethod("esDefault");
			}
			return 0;
		}			

		
		/// <summary>
		/// Builds the map on the first call and caches it, and later calls return the same object.
		/// The check uses mapName, but the store and the return use the fixed key "esDefault"; the
		/// two agree because "esDefault" is the only name ever registered.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
	        if (!m_providerMetadataMaps.ContainsKey(mapName))
	        {
	            esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
				// Each entry pairs a column with its SQL Server type and its .NET type. bigint and
				// int match the Int64 and Int32 columns declared in the constructor.
				meta.AddTypeMap("IdWarehouseStock", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdWarehouse", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdStockServiceItem", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WarehouseStockStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WarehouseStockCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("WarehouseStockCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WarehouseStockOnShelfQty", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("WarehouseStockCommitedQty", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("WarehouseStockOnHoldQty", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("WarehouseStockOnOrderQty", new esTypeMap("money", "System.Decimal"));			

			
			
				// The table that rows are read from and written to.
				meta.Source = "WarehouseStock";
				meta.Destination = "WarehouseStock";
				
		        // These procedure names are used when the connection uses stored procedures
		        // instead of dynamic SQL. The collection's key-based loads call spLoadByPrimaryKey
		        // with the IdClient, IdStockServiceItem and WarehouseStockStatus parameters, plus
		        // IdWarehouse in one overload.
		        meta.spInsert = "proc_WarehouseStockInsert";				
		        meta.spUpdate = "proc_WarehouseStockUpdate";		        
				meta.spDelete = "proc_WarehouseStockDelete";
		        meta.spLoadAll = "proc_WarehouseStockLoadAll";
		        meta.spLoadByPrimaryKey = "proc_WarehouseStockLoadByPrimaryKey";
				
	            this.m_providerMetadataMaps["esDefault"] = meta;
	        }
	        return this.m_providerMetadataMaps["esDefault"];
		}



		/// <summary>
		/// Database column names; the query class builds its query items from these constants.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdWarehouseStock = "IdWarehouseStock";
			public const string IdClient = "IdClient";
			public const string IdWarehouse = "IdWarehouse";
			public const string IdStockServiceItem = "IdStockServiceItem";
			public const string WarehouseStockStatus = "WarehouseStockStatus";
			public const string WarehouseStockCreatedDate = "WarehouseStockCreatedDate";
			public const string WarehouseStockCreatedByIdUser = "WarehouseStockCreatedByIdUser";
			public const string WarehouseStockOnShelfQty = "WarehouseStockOnShelfQty";
			public const string WarehouseStockCommitedQty = "WarehouseStockCommitedQty";
			public const string WarehouseStockOnHoldQty = "WarehouseStockOnHoldQty";
			public const string WarehouseStockOnOrderQty = "WarehouseStockOnOrderQty";
		}
		
		
		/// <summary>
		/// Entity property names. Each equals its column name, matching the PropertyName set in the
		/// constructor.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdWarehouseStock = "IdWarehouseStock";
			public const string IdClient = "IdClient";
			public const string IdWarehouse = "IdWarehouse";
			public const string IdStockServiceItem = "IdStockServiceItem";
			public const string WarehouseStockStatus = "WarehouseStockStatus";
			public const string WarehouseStockCreatedDate = "WarehouseStockCreatedDate";
			public const string WarehouseStockCreatedByIdUser = "WarehouseStockCreatedByIdUser";
			public const string WarehouseStockOnShelfQty = "WarehouseStockOnShelfQty";
			public const string WarehouseStockCommitedQty = "WarehouseStockCommitedQty";
			public const string WarehouseStockOnHoldQty = "WarehouseStockOnHoldQty";
			public const string WarehouseStockOnOrderQty = "WarehouseStockOnOrderQty";
		}
	}
}
