/*
 * Describes one table's columns and its database mapping for the EntitySpaces framework, and keeps
 * a single shared instance of that description. When the type is first used, the static field
 * `_esDefault` calls `RegisterDelegateesDefault`. That call creates the shared instance, whose
 * constructor lists the nine columns in order. It then registers `esDefault` as the only named map
 * and runs it once, so the type-map and stored-procedure metadata is built before any caller asks
 * for it. Callers reach everything through `Meta()` and `GetProviderMetadata`.
 */
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
    #region WarehouseStockSnapShotsMetadata Class
    [System.Serializable()]
    public class WarehouseStockSnapShotsMetadata : esMetadata, IMetadata
    {
        #region Constructor
        public WarehouseStockSnapShotsMetadata()
        {
            // Each column's ordinal, 0 to 8 below, follows its position in this collection, so a
            // new column needs the next ordinal and a matching entry in `ColumnNames`,
            // `PropertyNames` and the `esDefault` type maps.
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            #region IdWarehouseStockSnapShots Column 
            c = new esColumnMetadata(WarehouseStockSnapShotsMetadata.ColumnNames.IdWarehouseStockSnapShots, 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = WarehouseStockSnapShotsMetadata.PropertyNames.IdWarehouseStockSnapShots;
            // The key is marked auto-increment, so its value comes from the database on insert and
            // is not supplied by the caller.
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            // Precision 19 is the digit count of `Int64.MaxValue` (9,223,372,036,854,775,807); the
            // `Int32` columns use 10, the digit count of 2,147,483,647.
            c.NumericPrecision = 19;
            m_columns.Add(c);
            #endregion //IdWarehouseStockSnapShots

            #region IdWarehouseStock Column 
            c = new esColumnMetadata(WarehouseStockSnapShotsMetadata.ColumnNames.IdWarehouseStock, 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = WarehouseStockSnapShotsMetadata.PropertyNames.IdWarehouseStock;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            #endregion //IdWarehouseStock

            #region IdClient Column 
            c = new esColumnMetadata(WarehouseStockSnapShotsMetadata.ColumnNames.IdClient, 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = WarehouseStockSnapShotsMetadata.PropertyNames.IdClient;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            #endregion //IdClient

            #region WarehouseStockSnapShotDate Column 
            // This column, the key and the status column are the only three that do not set
            // `IsNullable`.
            c = new esColumnMetadata(WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotDate, 3, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = WarehouseStockSnapShotsMetadata.PropertyNames.WarehouseStockSnapShotDate;
            c.CharacterMaxLength = 10;
            m_columns.Add(c);
            #endregion //WarehouseStockSnapShotDate

            #region WarehouseStockSnapShotStatus Column 
            c = new esColumnMetadata(WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotStatus, 4, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = WarehouseStockSnapShotsMetadata.PropertyNames.WarehouseStockSnapShotStatus;
            c.NumericPrecision = 10;
            m_columns.Add(c);
            #endregion //WarehouseStockSnapShotStatus

            #region IdStockServiceItem Column 
            c = new esColumnMetadata(WarehouseStockSnapShotsMetadata.ColumnNames.IdStockServiceItem, 5, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = WarehouseStockSnapShotsMetadata.PropertyNames.IdStockServiceItem;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            #endregion //IdStockServiceItem

            #region WarehouseStockSnapShotLevelFullLocations Column 
            c = new esColumnMetadata(WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotLevelFullLocations, 6, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = WarehouseStockSnapShotsMetadata.PropertyNames.WarehouseStockSnapShotLevelFullLocations;
            c.NumericPrecision = 10;
            c.IsNullable = true;
            m_columns.Add(c);
            #endregion //WarehouseStockSnapShotLevelFullLocations

            #region WarehouseStockSnapShotLevelFullItems Column 
            // This column and the next are `Decimal` with precision 19, matching the "money" type
            // given to them in `esDefault`.
            c = new esColumnMetadata(WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotLevelFullItems, 7, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = WarehouseStockSnapShotsMetadata.PropertyNames.WarehouseStockSnapShotLevelFullItems;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            #endregion //WarehouseStockSnapShotLevelFullItems

            #region WarehouseStockSnapShotLevelOpenUnits Column 
            c = new esColumnMetadata(WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotLevelOpenUnits, 8, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = WarehouseStockSnapShotsMetadata.PropertyNames.WarehouseStockSnapShotLevelOpenUnits;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            #endregion //WarehouseStockSnapShotLevelOpenUnits

        }
        #endregion //Constructor

        #region Private Properties
        /// <summary>
        /// Holds the single shared instance that `RegisterDelegateesDefault` creates and `Meta()`
        /// returns.
        /// </summary>
        private static WarehouseStockSnapShotsMetadata meta;

        /// <summary>
        /// Maps a provider map name to the method that builds its metadata; only "esDefault" is
        /// ever added.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;

        /// <summary>
        /// Starts empty for each instance and is exposed unchanged through `MergeFieldList`.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
        #endregion

        
        #region Static Methods
        /// <summary>
        /// Reading this triggers the static initialisation, which assigns `meta`, so the result is
        /// the same instance on every call.
        /// </summary>
        public static WarehouseStockSnapShotsMetadata Meta()
        {
          return meta;
        }
        #endregion //Static Methods

        
        #region Properties
        public System.Guid DataID
        {
          get { return base.m_dataID; }
        }

        /// <summary>
        /// Always false, since this class registers only the single "esDefault" map.
        /// </summary>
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

        #endregion 

        /// <summary>
        /// An unregistered `mapName` makes the dictionary indexer throw `KeyNotFoundException`
        /// instead of reaching the null return below.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapMethod = mapDelegates[mapName];

            if ((object)mapMethod != null)
            {
                // For "esDefault" this calls `esDefault` on the shared instance, which returns the
                // metadata it cached when it first ran.
                return mapMethod(mapName);
            }
            return null;
        }

        #region Private Methods
        /// <summary>
        /// Runs from the initializer of `_esDefault`. Because `meta` and `mapDelegates` have no
        /// initializers of their own, both are still null at that point.
        /// </summary>
        private static int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(WarehouseStockSnapShotsMetadata))
            {
                if (WarehouseStockSnapShotsMetadata.mapDelegates == null)
                {
                    // The null checks make the creation steps conditional, but `Add` below throws
                    // `ArgumentException` if "esDefault" is already present, so this body relies
                    // on running only once.
                    WarehouseStockSnapShotsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (WarehouseStockSnapShotsMetadata.meta == null)
                {
                    // Constructing the instance here runs the column setup in the constructor.
                    WarehouseStockSnapShotsMetadata.meta = new WarehouseStockSnapShotsMetadata();
                }

                // The delegate is bound to the shared instance, so its cache in
                // `m_providerMetadataMaps` belongs to that one object.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Invoking the delegate once fills the cache now, so later lookups find it already
                // built.
                mapMethod("esDefault");
            }
            return 0;
        }

        /// <summary>
        /// Maps to WarehouseStockSnapShots
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            // The check uses `mapName`, but the result is stored and read under the fixed key
            // "esDefault". Only that name is registered, so through `GetProviderMetadata` the two
            // are the same.
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local `meta` hides the static field of the same name inside this block.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // Each entry pairs a column with its database type name and its .NET type. For
                // example, "money" goes with `System.Decimal` and "date" with `System.DateTime`.
                meta.AddTypeMap("IdWarehouseStockSnapShots", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdWarehouseStock", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("WarehouseStockSnapShotDate", new esTypeMap("date", "System.DateTime"));
                meta.AddTypeMap("WarehouseStockSnapShotStatus", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("IdStockServiceItem", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("WarehouseStockSnapShotLevelFullLocations", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("WarehouseStockSnapShotLevelFullItems", new esTypeMap("money", "System.Decimal"));
                meta.AddTypeMap("WarehouseStockSnapShotLevelOpenUnits", new esTypeMap("money", "System.Decimal"));			

                
                
                // Reads come from, and writes go to, the same table name.
                meta.Source = "WarehouseStockSnapShots";
                meta.Destination = "WarehouseStockSnapShots";
                
                // These are the names of the stored procedures set for insert, update, delete,
                // load-all and load-by-key.
                meta.spInsert = "proc_WarehouseStockSnapShotsInsert";				
                meta.spUpdate = "proc_WarehouseStockSnapShotsUpdate";		
                meta.spDelete = "proc_WarehouseStockSnapShotsDelete";
                meta.spLoadAll = "proc_WarehouseStockSnapShotsLoadAll";
                meta.spLoadByPrimaryKey = "proc_WarehouseStockSnapShotsLoadByPrimaryKey";
                
                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }

        /// <summary>
        /// Static field initializers run in text order when the type is initialised, so this line
        /// performs all of the registration above; the stored 0 itself is not used.
        /// </summary>
        static int _esDefault = WarehouseStockSnapShotsMetadata.RegisterDelegateesDefault();
        #endregion

        
        
        /// <summary>
        /// Database column names used by the constructor; each value equals its constant's name.
        /// </summary>
        public class ColumnNames
        {
            public const string IdWarehouseStockSnapShots = "IdWarehouseStockSnapShots";
            public const string IdWarehouseStock = "IdWarehouseStock";
            public const string IdClient = "IdClient";
            public const string WarehouseStockSnapShotDate = "WarehouseStockSnapShotDate";
            public const string WarehouseStockSnapShotStatus = "WarehouseStockSnapShotStatus";
            public const string IdStockServiceItem = "IdStockServiceItem";
            public const string WarehouseStockSnapShotLevelFullLocations = "WarehouseStockSnapShotLevelFullLocations";
            public const string WarehouseStockSnapShotLevelFullItems = "WarehouseStockSnapShotLevelFullItems";
            public const string WarehouseStockSnapShotLevelOpenUnits = "WarehouseStockSnapShotLevelOpenUnits";
        }

        
        /// <summary>
        /// Entity property names for each column; here they match `ColumnNames` exactly, so a
        /// rename must keep the two sets aligned with the constructor.
        /// </summary>
        public class PropertyNames
        {
            public const string IdWarehouseStockSnapShots = "IdWarehouseStockSnapShots";
            public const string IdWarehouseStock = "IdWarehouseStock";
            public const string IdClient = "IdClient";
            public const string WarehouseStockSnapShotDate = "WarehouseStockSnapShotDate";
            public const string WarehouseStockSnapShotStatus = "WarehouseStockSnapShotStatus";
            public const string IdStockServiceItem = "IdStockServiceItem";
            public const string WarehouseStockSnapShotLevelFullLocations = "WarehouseStockSnapShotLevelFullLocations";
            public const string WarehouseStockSnapShotLevelFullItems = "WarehouseStockSnapShotLevelFullItems";
            public const string WarehouseStockSnapShotLevelOpenUnits = "WarehouseStockSnapShotLevelOpenUnits";
        }
        
    }
    #endregion
    

    
    

}
