/*
 * Describes the snapshot table to the EntitySpaces layer: the constructor builds the ordered
 * column list, and one shared instance holds it. That instance is created during static field
 * initialization, when RegisterDelegateesDefault also registers the "esDefault" map and runs it
 * once. That run builds and caches the provider metadata (database type per column, table name,
 * stored procedure names). Collections and queries reach the instance through Meta(), and
 * GetProviderMetadata resolves a map name to that cached data.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class WarehouseStockBinSnapShotMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); it is set only inside RegisterDelegateesDefault, so
		/// it is in place once static initialization has finished.
		/// </summary>
		private static WarehouseStockBinSnapShotMetadata meta;
		/// <summary>
		/// Maps a map name to the function that builds provider metadata; static initialization
		/// fills it with the single "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Kept for its side effect: evaluating this initializer creates the shared instance and
		/// registers the default map, and the stored zero is not read in this class.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
        /// <summary>
        /// Starts empty and nothing in this class adds to it; MergeFieldList hands out this same
        /// list, so a change made through either is shared.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

		public WarehouseStockBinSnapShotMetadata()
		{

			// Each column gets an ordinal from 0 to 8 that matches its position in this
			// collection.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	

			// Marked auto-increment, so the database supplies the key on insert; the key and the
			// status column are the only two not marked nullable.
			c = new esColumnMetadata("IdWarehouseStockBinSnapShot", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdWarehouseStockBinSnapShot";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdWarehouseStockBin", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdWarehouseStockBin";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("WarehouseStockBinSnapShotStatus", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "WarehouseStockBinSnapShotStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("WarehouseStockBinSnapShotDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "WarehouseStockBinSnapShotDate";
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdStockServiceItem", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdStockServiceItem";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("WarehouseStockBinSnapShotLevelFullItems", 6, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "WarehouseStockBinSnapShotLevelFullItems";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("WarehouseStockBinSnapShotBarcode", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "WarehouseStockBinSnapShotBarcode";
			c.CharacterMaxLength = 1000;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("WarehouseStockBinSnapShotLevelOpenUnits", 8, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "WarehouseStockBinSnapShotLevelOpenUnits";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		static public WarehouseStockBinSnapShotMetadata Meta()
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

		#region ColumnNames
        /// <summary>
        /// Database column names, which the query items use to build SQL; each value here equals
        /// its counterpart in PropertyNames.
        /// </summary>
        public class ColumnNames
        { 
			 public const string IdWarehouseStockBinSnapShot = "IdWarehouseStockBinSnapShot";
			 public const string IdWarehouseStockBin = "IdWarehouseStockBin";
			 public const string IdClient = "IdClient";
			 public const string WarehouseStockBinSnapShotStatus = "WarehouseStockBinSnapShotStatus";
			 public const string WarehouseStockBinSnapShotDate = "WarehouseStockBinSnapShotDate";
			 public const string IdStockServiceItem = "IdStockServiceItem";
			 public const string WarehouseStockBinSnapShotLevelFullItems = "WarehouseStockBinSnapShotLevelFullItems";
			 public const string WarehouseStockBinSnapShotBarcode = "WarehouseStockBinSnapShotBarcode";
			 public const string WarehouseStockBinSnapShotLevelOpenUnits = "WarehouseStockBinSnapShotLevelOpenUnits";
		}
		#endregion
	
		#region PropertyNames
        public class PropertyNames
        { 
			public const string IdWarehouseStockBinSnapShot = "IdWarehouseStockBinSnapShot";
			public const string IdWarehouseStockBin = "IdWarehouseStockBin";
			public const string IdClient = "IdClient";
			public const string WarehouseStockBinSnapShotStatus = "WarehouseStockBinSnapShotStatus";
			public const string WarehouseStockBinSnapShotDate = "WarehouseStockBinSnapShotDate";
			public const string IdStockServiceItem = "IdStockServiceItem";
			public const string WarehouseStockBinSnapShotLevelFullItems = "WarehouseStockBinSnapShotLevelFullItems";
			public const string WarehouseStockBinSnapShotBarcode = "WarehouseStockBinSnapShotBarcode";
			public const string WarehouseStockBinSnapShotLevelOpenUnits = "WarehouseStockBinSnapShotLevelOpenUnits";
		}
		#endregion
	
		/// <summary>
		/// An unknown map name makes the dictionary indexer throw KeyNotFoundException before the
		/// null test; with the shown registration only "esDefault" resolves.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);

			return null;
		}
		
		#region MAP esDefault

		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(WarehouseStockBinSnapShotMetadata))
			{
                // These guards keep an existing dictionary and instance; the Add below would throw
                // ArgumentException if "esDefault" were registered a second time.
                if (mapDelegates == null)
                {
					mapDelegates = new Dictionary<string, MapToMeta>();
                }

				if (meta == null)
				{
					meta = new WarehouseStockBinSnapShotMetadata();
				}

				// The delegate is bound to the shared instance, so the metadata it builds is
				// cached on that object.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the provider metadata on the first call only; later calls find the cached entry
		/// in m_providerMetadataMaps and return it unchanged.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
							
				// Each entry pairs a column with its SQL type and .NET type; the .NET types agree
				// with the esSystemType that the constructor gives the same column.
				meta.AddTypeMap("IdWarehouseStockBinSnapShot", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdWarehouseStockBin", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("WarehouseStockBinSnapShotStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("WarehouseStockBinSnapShotDate", new esTypeMap("date", "System.DateTime"));			
				meta.AddTypeMap("IdStockServiceItem", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("WarehouseStockBinSnapShotLevelFullItems", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("WarehouseStockBinSnapShotBarcode", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("WarehouseStockBinSnapShotLevelOpenUnits", new esTypeMap("money", "System.Decimal"));			
				


				meta.Source = "WarehouseStockBinSnapShot";
				meta.Destination = "WarehouseStockBinSnapShot";
				
				// Inserts, updates, deletes, load-all and load-by-key go through these named
				// stored procedures.
				meta.spInsert = "proc_WarehouseStockBinSnapShotInsert";				
				meta.spUpdate = "proc_WarehouseStockBinSnapShotUpdate";		
				meta.spDelete = "proc_WarehouseStockBinSnapShotDelete";
				meta.spLoadAll = "proc_WarehouseStockBinSnapShotLoadAll";
				meta.spLoadByPrimaryKey = "proc_WarehouseStockBinSnapShotLoadByPrimaryKey";
				
				// Stored under the fixed "esDefault" key, which is the same key read back below.
				m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return m_providerMetadataMaps["esDefault"];
		}
		

		#endregion
		
	}
}
