/*
 * Describes the WarehouseInboundBatchSub table to EntitySpaces. The constructor builds four column
 * descriptors, and a static initializer creates one shared instance and registers an "esDefault"
 * provider map for it. Entities, collections and queries reach the descriptors through Meta().
 * GetProviderMetadata looks up a map delegate by name, and that delegate lazily builds the SQL
 * type map, table name and stored procedure names. Because the shared instance and delegate table
 * are filled by the _esDefault field initializer, they exist before Meta() can be read.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	public class WarehouseInboundBatchSubMetadata : esMetadata, IMetadata
	{
		#region Protected Members
		/// <summary>
		/// Single shared instance returned by Meta(). It is assigned only inside
		/// RegisterDelegateesDefault while the type lock is held.
		/// </summary>
		private static WarehouseInboundBatchSubMetadata meta;
		/// <summary>
		/// Maps a provider map name to its builder delegate. After type initialization it holds
		/// only "esDefault".
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();
		#endregion

		public WarehouseInboundBatchSubMetadata()
		{
			// Ordinals 0 to 3 follow the table column order, and the same names key the esDefault
			// type map.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(WarehouseInboundBatchSubMetadata.ColumnNames.IdWarehouseInboundBatchSub, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseInboundBatchSubMetadata.PropertyNames.IdWarehouseInboundBatchSub;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubBarcode, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = WarehouseInboundBatchSubMetadata.PropertyNames.WarehouseBatchSubBarcode;
			// The entity's WarehouseBatchSubBarcode setter reads this 500 limit and truncates
			// longer strings, so a 520-character barcode keeps its first 500 characters.
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(WarehouseInboundBatchSubMetadata.ColumnNames.IdWarehouseInboundBatch, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseInboundBatchSubMetadata.PropertyNames.IdWarehouseInboundBatch;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Not marked nullable, unlike the barcode and batch id columns, and the entity getter
			// reads .Value on it.
			c = new esColumnMetadata(WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubOriginalQuantity, 3, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = WarehouseInboundBatchSubMetadata.PropertyNames.WarehouseBatchSubOriginalQuantity;
			c.NumericPrecision = 19;
			m_columns.Add(c);
		}

		#region MergeFieldList
		
		public System.Collections.Generic.List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		#endregion

				
		#region StaticMeta
		public static WarehouseInboundBatchSubMetadata Meta()
		{
			return meta;
		}
		#endregion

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
		public class ColumnNames
		{ 	
			 public const string IdWarehouseInboundBatchSub = "IdWarehouseInboundBatchSub";
			 public const string WarehouseBatchSubBarcode = "WarehouseBatchSubBarcode";
			 public const string IdWarehouseInboundBatch = "IdWarehouseInboundBatch";
			 public const string WarehouseBatchSubOriginalQuantity = "WarehouseBatchSubOriginalQuantity";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 	
			 public const string IdWarehouseInboundBatchSub = "IdWarehouseInboundBatchSub";
			 public const string WarehouseBatchSubBarcode = "WarehouseBatchSubBarcode";
			 public const string IdWarehouseInboundBatch = "IdWarehouseInboundBatch";
			 public const string WarehouseBatchSubOriginalQuantity = "WarehouseBatchSubOriginalQuantity";
		}
		#endregion	

			
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for an unregistered name, so the
			// null branch applies only when a null delegate was stored.
			MapToMeta mapMethod = mapDelegates[mapName];

			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
				
		#region esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// Locking on the type object serializes the one-time setup.
			lock (typeof(WarehouseInboundBatchSubMetadata))
			{
				if(WarehouseInboundBatchSubMetadata.mapDelegates == null)
				{
					WarehouseInboundBatchSubMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (WarehouseInboundBatchSubMetadata.meta == null)
				{
					WarehouseInboundBatchSubMetadata.meta = new WarehouseInboundBatchSubMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws on a duplicate key, so this can run only once; it is called from the
				// _esDefault initializer.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked once here so the provider map is built now rather than on the first
				// lookup.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call, and later calls return the cached entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			

				meta.AddTypeMap("IdWarehouseInboundBatchSub", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("WarehouseBatchSubBarcode", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("IdWarehouseInboundBatch", new esTypeMap("bigint", "System.Int64"));			
				// Quantity is money in SQL and decimal in .NET.
				meta.AddTypeMap("WarehouseBatchSubOriginalQuantity", new esTypeMap("money", "System.Decimal"));			
				
				
				
				// Source
				meta.Source = "WarehouseInboundBatchSub";
				meta.Destination = "WarehouseInboundBatchSub";
				
				// Stored Procedure Names
				meta.spInsert = "proc_WarehouseInboundBatchSubInsert";
				meta.spUpdate = "proc_WarehouseInboundBatchSubUpdate";
				meta.spDelete = "proc_WarehouseInboundBatchSubDelete";
				meta.spLoadAll = "proc_WarehouseInboundBatchSubLoadAll";
				meta.spLoadByPrimaryKey = "proc_WarehouseInboundBatchSubLoadByPrimaryKey";
				

				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// The stored value is unused. The initializer exists to trigger registration when the type
		/// is initialized.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
	}
}
