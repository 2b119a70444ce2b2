/*
 * Describes the StockServiceItemMap table to the EntitySpaces core: six columns with their
 * ordinals, CLR and system types, nullability and key flags, plus a provider map holding database
 * types, the table name and stored procedure names. A static field initializer runs
 * RegisterDelegateesDefault when the type is first initialized. That call creates the single
 * shared instance returned by Meta(), registers the esDefault delegate, and calls it so the
 * provider map exists before any entity, collection or query asks for it. GetProviderMetadata then
 * finds maps by name through that delegate table.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	public class StockServiceItemMapMetadata : esMetadata, IMetadata
	{
		#region Protected mergeFieldList
		/// <summary>
		/// Singleton built under the type lock in RegisterDelegateesDefault; Meta() returns it, and
		/// the Meta properties of the entity, collection and query all read it.
		/// </summary>
		private static StockServiceItemMapMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate; shared by all instances and filled here only
		/// with the "esDefault" key.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		public List<string> mergeFieldList = new List<string>();
		#endregion

		/// <summary>
		/// Builds the column list in table order, with ordinals 0 to 5. Precision 19 and 10 are the
		/// digit counts of the largest Int64 and Int32 values.
		/// </summary>
		public StockServiceItemMapMetadata()
		{
			
			#region Columns

			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata(StockServiceItemMapMetadata.ColumnNames.IdStockServiceItemMap, 0, typeof(long), esSystemType.Int64);
			c.PropertyName = StockServiceItemMapMetadata.PropertyNames.IdStockServiceItemMap;
			// The key column is also auto-increment, so the database assigns its value on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(StockServiceItemMapMetadata.ColumnNames.IdClient, 1, typeof(long), esSystemType.Int64);
			c.PropertyName = StockServiceItemMapMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(StockServiceItemMapMetadata.ColumnNames.IdStockServiceItem, 2, typeof(long), esSystemType.Int64);
			c.PropertyName = StockServiceItemMapMetadata.PropertyNames.IdStockServiceItem;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(StockServiceItemMapMetadata.ColumnNames.AgentIdClient, 3, typeof(long), esSystemType.Int64);
			c.PropertyName = StockServiceItemMapMetadata.PropertyNames.AgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(StockServiceItemMapMetadata.ColumnNames.CustomerIdClient, 4, typeof(long), esSystemType.Int64);
			c.PropertyName = StockServiceItemMapMetadata.PropertyNames.CustomerIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Status is the only non-key column left without IsNullable, which is why its entity
			// property is a plain int.
			c = new esColumnMetadata(StockServiceItemMapMetadata.ColumnNames.StockServiceItemMapStatus, 5, typeof(int), esSystemType.Int32);
			c.PropertyName = StockServiceItemMapMetadata.PropertyNames.StockServiceItemMapStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
		}
		#endregion
		
		public esColumnMetadataCollection Columns
		{
			get { return base.m_columns; }
		}
		
        #region MergeFieldList
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		#endregion
		
		static public StockServiceItemMapMetadata Meta()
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
		
		#region Property Names
		/// <summary>
		/// Property names equal column names string for string, so a lookup by either name finds
		/// the same column.
		/// </summary>
		public class PropertyNames
		{
			public const string IdStockServiceItemMap = "IdStockServiceItemMap";
			public const string IdClient = "IdClient";
			public const string IdStockServiceItem = "IdStockServiceItem";
			public const string AgentIdClient = "AgentIdClient";
			public const string CustomerIdClient = "CustomerIdClient";
			public const string StockServiceItemMapStatus = "StockServiceItemMapStatus";
		}
		#endregion 
		
		#region Column Names
		public class ColumnNames
		{
			public const string IdStockServiceItemMap = "IdStockServiceItemMap";
			public const string IdClient = "IdClient";
			public const string IdStockServiceItem = "IdStockServiceItem";
			public const string AgentIdClient = "AgentIdClient";
			public const string CustomerIdClient = "CustomerIdClient";
			public const string StockServiceItemMapStatus = "StockServiceItemMapStatus";
		}
		#endregion 
		
		/// <summary>
		/// Returns null only when a registered delegate is null. Any name never added, which here
		/// is anything but "esDefault", throws KeyNotFoundException from the dictionary indexer.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Maps to StockServiceItemMap.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(StockServiceItemMapMetadata))
			{
                // Runs inside a lock on the type object. Each step checks for null first, so an
                // existing dictionary or instance is reused. Add would throw on a second
                // "esDefault" entry, so this must run only once.
                if (StockServiceItemMapMetadata.mapDelegates == null)
                {
                    StockServiceItemMapMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (StockServiceItemMapMetadata.meta == null)
				{
					StockServiceItemMapMetadata.meta = new StockServiceItemMapMetadata();
				}
				
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Invoking the delegate once builds and caches the provider map eagerly.
                mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first request; later calls return the cached entry stored
			// under "esDefault".
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("IdStockServiceItemMap", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdStockServiceItem", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("StockServiceItemMapStatus", new esTypeMap("int", "System.Int32"));			
				
				
				 
				meta.Source = "StockServiceItemMap";
				meta.Destination = "StockServiceItemMap";
				
				// These procedure names are used when the access type is not DynamicSQL; for
				// example, LoadByPrimaryKeyStoredProcedure reads spLoadByPrimaryKey.
				meta.spInsert = "proc_StockServiceItemMapInsert";				
				meta.spUpdate = "proc_StockServiceItemMapUpdate";		
				meta.spDelete = "proc_StockServiceItemMapDelete";
				meta.spLoadAll = "proc_StockServiceItemMapLoadAll";
				meta.spLoadByPrimaryKey = "proc_StockServiceItemMapLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Static initializer whose only job is to trigger registration; its value 0 is not read
		/// anywhere in this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
