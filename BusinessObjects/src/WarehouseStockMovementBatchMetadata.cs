/*
 * Describes the WarehouseStockMovementBatch table for EntitySpaces as a single shared metadata
 * object. It holds six column descriptions, a provider map with SQL type mappings, the table name
 * and the stored procedure names. Static initialization creates the instance, registers the
 * "esDefault" map builder under that key and runs it once, so the map is built before any caller
 * asks. Entities and queries reach the instance through Meta(). The library then asks for columns
 * through Columns and for the provider map through GetProviderMetadata.
 */
using System;

namespace BusinessObjects
{
	[Serializable]
	public class WarehouseStockMovementBatchMetadata : EntitySpaces.Core.esMetadata, EntitySpaces.Interfaces.IMetadata
	{
	
		#region Static Constructor
		/// <summary>
		/// The one shared instance, created inside RegisterDelegateesDefault and returned by
		/// Meta().
		/// </summary>
		private static WarehouseStockMovementBatchMetadata meta;
	
		protected static System.Collections.Generic.Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta> mapDelegates;	

		/// <summary>
		/// Initializing this field runs RegisterDelegateesDefault during type initialization.
		/// Static fields initialize in textual order, so meta and mapDelegates are still null when
		/// it runs and are filled in there.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();

		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(WarehouseStockMovementBatchMetadata))
			{
                if (WarehouseStockMovementBatchMetadata.mapDelegates == null)
                {
                    WarehouseStockMovementBatchMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
                }
                
                if (WarehouseStockMovementBatchMetadata.meta == null)
                {
                    WarehouseStockMovementBatchMetadata.meta = new WarehouseStockMovementBatchMetadata();
                }
                
				// The delegate is bound to the shared instance and called at once, so the provider
				// map is cached before the first lookup. Calling Add a second time with
				// "esDefault" would throw on the duplicate key, which is why this runs only from
				// the static initializer.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
				
		#endregion

		#region Constructor

		/// <summary>
		/// Builds the column list in table order with ordinals 0 to 5. For text columns,
		/// CharacterMaxLength is what the entity's Barcode setter and GetColumnLength read back.
		/// </summary>
		public WarehouseStockMovementBatchMetadata()
		{
			m_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();
			EntitySpaces.Interfaces.esColumnMetadata c;

			// The identity key is marked as primary key and auto-increment, and it is not
			// nullable.
			c = new EntitySpaces.Interfaces.esColumnMetadata(ColumnNames.IdWarehouseStockMovementBatch, 0, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = PropertyNames.IdWarehouseStockMovementBatch;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new EntitySpaces.Interfaces.esColumnMetadata(ColumnNames.IdWarehouse, 1, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = PropertyNames.IdWarehouse;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new EntitySpaces.Interfaces.esColumnMetadata(ColumnNames.IdClient, 2, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new EntitySpaces.Interfaces.esColumnMetadata(ColumnNames.WarehouseStockMovementBatchBarcode, 3, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = PropertyNames.WarehouseStockMovementBatchBarcode;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);

			// The created-date column has no IsNullable flag, unlike the other non-key columns.
			c = new EntitySpaces.Interfaces.esColumnMetadata(ColumnNames.WarehouseStockMovementBatchCreatedDate, 4, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = PropertyNames.WarehouseStockMovementBatchCreatedDate;
			m_columns.Add(c);

			c = new EntitySpaces.Interfaces.esColumnMetadata(ColumnNames.WarehouseStockMovementBatchCreatedIdUser, 5, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = PropertyNames.WarehouseStockMovementBatchCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		#endregion
		
		#region MapToMeta Delegate Methods

		/// <summary>
		/// Builds the provider map on the first call and caches it in m_providerMetadataMaps. Later
		/// calls return the cached map.
		/// </summary>
		private EntitySpaces.Interfaces.esProviderSpecificMetadata esDefault(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                 EntitySpaces.Interfaces.esProviderSpecificMetadata meta = new  EntitySpaces.Interfaces.esProviderSpecificMetadata();				
				
					// Each property name is paired with its database type and its .NET type, for
					// example IdClient with bigint and System.Int64.
					meta.AddTypeMap("IdWarehouseStockMovementBatch", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));				
					meta.AddTypeMap("IdWarehouse", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));				
					meta.AddTypeMap("IdClient", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));				
					meta.AddTypeMap("WarehouseStockMovementBatchBarcode", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));				
					meta.AddTypeMap("WarehouseStockMovementBatchCreatedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));				
					meta.AddTypeMap("WarehouseStockMovementBatchCreatedIdUser", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));			
				
				meta.Source = "WarehouseStockMovementBatch";
				meta.Destination = "WarehouseStockMovementBatch";
				
				// These stored procedure names are used when the entity loads with
				// stored-procedure access. For example, LoadByPrimaryKeyStoredProcedure reads
				// es.spLoadByPrimaryKey.
				meta.spInsert = "proc_WarehouseStockMovementBatchInsert";				
				meta.spUpdate = "proc_WarehouseStockMovementBatchUpdate";		
				meta.spDelete = "proc_WarehouseStockMovementBatchDelete";
				meta.spLoadAll = "proc_WarehouseStockMovementBatchLoadAll";
				meta.spLoadByPrimaryKey = "proc_WarehouseStockMovementBatchLoadByPrimaryKey";
				

				// The map is stored under "esDefault", whatever mapName was passed in.
				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];

		}
		#endregion
		
		static public WarehouseStockMovementBatchMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

        /// <summary>
        /// Always false, so only the "esDefault" map is ever in use.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return false; }
        }

		public EntitySpaces.Interfaces.esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		public System.Collections.Generic.List<string> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();		

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for any name other than "esDefault".
		/// The null branch is reached only if a null delegate was stored under that key.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
            {
                return mapDelegate(mapName);
            }
            else
            {
                return null;
            }
		}	

		#region ColumnNames
		/// <summary>
		/// Holds the database column names. In this table they match the property names in
		/// PropertyNames character for character.
		/// </summary>
		public class ColumnNames
		{
			 public const string IdWarehouseStockMovementBatch = "IdWarehouseStockMovementBatch";			 public const string IdWarehouse = "IdWarehouse";			 public const string IdClient = "IdClient";			 public const string WarehouseStockMovementBatchBarcode = "WarehouseStockMovementBatchBarcode";			 public const string WarehouseStockMovementBatchCreatedDate = "WarehouseStockMovementBatchCreatedDate";			 public const string WarehouseStockMovementBatchCreatedIdUser = "WarehouseStockMovementBatchCreatedIdUser";		
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{
			 public const string IdWarehouseStockMovementBatch = "IdWarehouseStockMovementBatch";			 public const string IdWarehouse = "IdWarehouse";			 public const string IdClient = "IdClient";			 public const string WarehouseStockMovementBatchBarcode = "WarehouseStockMovementBatchBarcode";			 public const string WarehouseStockMovementBatchCreatedDate = "WarehouseStockMovementBatchCreatedDate";			 public const string WarehouseStockMovementBatchCreatedIdUser = "WarehouseStockMovementBatchCreatedIdUser";		
		}
		#endregion		
	}
}
