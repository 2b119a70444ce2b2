/*
 * Describes the ImportMonitor table to the EntitySpaces runtime: its sixteen columns, their .NET
 * and database types, and the table and stored procedure names used for loading and saving. Type
 * initialization runs RegisterDelegateesDefault, which creates the single shared instance and
 * registers the esDefault mapping delegate in a static dictionary. Callers get that instance
 * through Meta(), read Columns for per-column facts, and call GetProviderMetadata with a map name
 * to get the provider-specific type maps. Those maps are built by esDefault on first use and
 * cached in the inherited m_providerMetadataMaps.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
    [Serializable]
    public class ImportMonitorMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Single shared instance, assigned only inside RegisterDelegateesDefault during static
        /// initialization. It has no initializer, so it is still null when that method runs and
        /// checks it.
        /// </summary>
        private static ImportMonitorMetadata meta;
        /// <summary>
        /// Maps a provider map name to the method that builds its metadata, and esDefault is the
        /// only key added in this class. It is static, so GetProviderMetadata on any instance goes
        /// through the delegate bound to the shared instance.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;
        /// <summary>
        /// Starts empty and nothing here adds to it. MergeFieldList returns this same list object,
        /// so additions made through either are seen by both.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

        public ImportMonitorMetadata()
        {
            // Columns are added in ordinal order 0 through 15, and each ordinal passed to
            // esColumnMetadata matches its position in the collection.
            m_columns = new esColumnMetadataCollection();

            // One variable is reused for every column, and each new esColumnMetadata is added to
            // the collection before the variable is reassigned.
            esColumnMetadata c;

            // Primary key, marked auto-increment. Precision 19 is the digit count of the largest
            // Int64 value, 9,223,372,036,854,775,807, and every Int64 column uses it. Int32
            // columns use 10, the digit count of 2,147,483,647.
            c = new esColumnMetadata(ColumnNames.IdImportMonitor, 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.IdImportMonitor;
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            c.NumericPrecision = 19;
            m_columns.Add(c);
        
            // Column and property names come from the two nested constant classes, whose strings
            // are identical, so each column and its property share one name.
            c = new esColumnMetadata(ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.IdClient;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
        
            // Unlike most later columns, the created date, rule type, agent limit, status and
            // alert state columns are left without IsNullable set.
            c = new esColumnMetadata(ColumnNames.ImportMonitorCreatedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.ImportMonitorCreatedDate;
            m_columns.Add(c);
        
            c = new esColumnMetadata(ColumnNames.ImportRuleType, 3, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.ImportRuleType;
            c.NumericPrecision = 10;
            m_columns.Add(c);
        
            c = new esColumnMetadata(ColumnNames.CustomerAgentIdClient, 4, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.CustomerAgentIdClient;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
        
            c = new esColumnMetadata(ColumnNames.CustomerAgentLimit, 5, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.CustomerAgentLimit;
            c.NumericPrecision = 10;
            m_columns.Add(c);
        
            c = new esColumnMetadata(ColumnNames.ImportMonitorStatus, 6, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.ImportMonitorStatus;
            c.NumericPrecision = 10;
            m_columns.Add(c);
        
            c = new esColumnMetadata(ColumnNames.ImportMonitorCurrentAlertState, 7, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.ImportMonitorCurrentAlertState;
            c.NumericPrecision = 10;
            m_columns.Add(c);
        
            // The string columns carry length limits that pair with the varchar type maps in
            // esDefault: 5000 here, 500 for the system note and 100 for the title.
            c = new esColumnMetadata(ColumnNames.ImportMonitorSettingsDto, 8, typeof(System.String), esSystemType.String);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.ImportMonitorSettingsDto;
            c.CharacterMaxLength = 5000;
            c.IsNullable = true;
            m_columns.Add(c);
        
            c = new esColumnMetadata(ColumnNames.ImportMonitorAlertStateLastSetDateTime, 9, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.ImportMonitorAlertStateLastSetDateTime;
            c.IsNullable = true;
            m_columns.Add(c);
        
            c = new esColumnMetadata(ColumnNames.ImportMonitorNextCheckTime, 10, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.ImportMonitorNextCheckTime;
            c.IsNullable = true;
            m_columns.Add(c);
        
            c = new esColumnMetadata(ColumnNames.ImportMonitorLastImportTime, 11, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.ImportMonitorLastImportTime;
            c.IsNullable = true;
            m_columns.Add(c);
        
            c = new esColumnMetadata(ColumnNames.ImportMonitorTotalCurrentPeriod, 12, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.ImportMonitorTotalCurrentPeriod;
            c.NumericPrecision = 10;
            c.IsNullable = true;
            m_columns.Add(c);
        
            c = new esColumnMetadata(ColumnNames.ImportMonitorSystemNote, 13, typeof(System.String), esSystemType.String);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.ImportMonitorSystemNote;
            c.CharacterMaxLength = 500;
            c.IsNullable = true;
            m_columns.Add(c);
        
            c = new esColumnMetadata(ColumnNames.ImportMonitorNextCheckPeriod, 14, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.ImportMonitorNextCheckPeriod;
            c.NumericPrecision = 10;
            c.IsNullable = true;
            m_columns.Add(c);
        
            c = new esColumnMetadata(ColumnNames.ImportMonitorTitle, 15, typeof(System.String), esSystemType.String);
            c.PropertyName = ImportMonitorMetadata.PropertyNames.ImportMonitorTitle;
            c.CharacterMaxLength = 100;
            c.IsNullable = true;
            m_columns.Add(c);
        }

        /// <summary>
        /// Returns the instance built during static initialization. Calling any static member first
        /// runs the initializer for _esDefault, so this is set before it returns unless that
        /// initializer threw.
        /// </summary>
        public static ImportMonitorMetadata Meta()
        {
            return meta;
        }

        /// <summary>
        /// Passes through the inherited identifier unchanged.
        /// </summary>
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
            get { return base.m_columns; }
        }

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

        /// <summary>
        /// Looks the name up in the shared delegate table and invokes the builder it finds.
        /// Dictionary indexing throws KeyNotFoundException for a name that was never registered, so
        /// the null branch is reached only if a null delegate was stored under that key.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapMethod = mapDelegates[mapName];

            if ((mapMethod != null))
            {
                return mapMethod(mapName);
            }
            else
            {
                return null;
            }
        }

        #region MAP esDefault
        
        /// <summary>
        /// Runs once, from the _esDefault field initializer, to create the dictionary and the
        /// shared instance and to register the esDefault builder. The lock serializes the setup.
        /// Dictionary.Add throws on a duplicate key, so a second call would fail at registration.
        /// The delegate is bound to the shared instance, so that instance's cache holds the maps,
        /// and invoking it right away builds the cache before any caller asks.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
            lock (typeof(ImportMonitorMetadata))
            {
                if (ImportMonitorMetadata.mapDelegates == null)
                {
                    ImportMonitorMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (ImportMonitorMetadata.meta == null)
                {
                    ImportMonitorMetadata.meta = new ImportMonitorMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }
           
            return 0;
        }

        /// <summary>
        /// Builds the provider metadata once and stores it under esDefault, and later calls skip
        /// the block and return the stored object. Each type map pairs a property name with a
        /// database type name and a .NET type name, matching the column types set in the
        /// constructor.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                meta.AddTypeMap("IdImportMonitor", new esTypeMap("bigint", "System.Int64"));			
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
                meta.AddTypeMap("ImportMonitorCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("ImportRuleType", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("CustomerAgentIdClient", new esTypeMap("bigint", "System.Int64"));			
                meta.AddTypeMap("CustomerAgentLimit", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("ImportMonitorStatus", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("ImportMonitorCurrentAlertState", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("ImportMonitorSettingsDto", new esTypeMap("varchar", "System.String"));			
                meta.AddTypeMap("ImportMonitorAlertStateLastSetDateTime", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("ImportMonitorNextCheckTime", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("ImportMonitorLastImportTime", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("ImportMonitorTotalCurrentPeriod", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("ImportMonitorSystemNote", new esTypeMap("varchar", "System.String"));			
                meta.AddTypeMap("ImportMonitorNextCheckPeriod", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("ImportMonitorTitle", new esTypeMap("varchar", "System.String"));		
                
                
		
                // Source and Destination name the table read from and written to. The sp fields
                // name the stored procedures for insert, update, delete, load-all and load-by-key.
                meta.Source = "ImportMonitor";
                meta.Destination = "ImportMonitor";
                meta.spInsert = "proc_ImportMonitorInsert";
                meta.spUpdate = "proc_ImportMonitorUpdate";
                meta.spDelete = "proc_ImportMonitorDelete";
                meta.spLoadAll = "proc_ImportMonitorLoadAll";
                meta.spLoadByPrimaryKey = "proc_ImportMonitorLoadByPrimaryKey";
                                					
				
				this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }

        /// <summary>
        /// Static field initializers run in declaration order, and meta and mapDelegates have none.
        /// This call is therefore the step that fills both of them in.
        /// </summary>
        private static int _esDefault = RegisterDelegateesDefault();
        #endregion

        /// <summary>
        /// Database column names, passed as the first argument to each esColumnMetadata in the
        /// constructor.
        /// </summary>
        public class ColumnNames
        {
        	public const string IdImportMonitor = "IdImportMonitor";
        	public const string IdClient = "IdClient";
        	public const string ImportMonitorCreatedDate = "ImportMonitorCreatedDate";
        	public const string ImportRuleType = "ImportRuleType";
        	public const string CustomerAgentIdClient = "CustomerAgentIdClient";
        	public const string CustomerAgentLimit = "CustomerAgentLimit";
        	public const string ImportMonitorStatus = "ImportMonitorStatus";
        	public const string ImportMonitorCurrentAlertState = "ImportMonitorCurrentAlertState";
        	public const string ImportMonitorSettingsDto = "ImportMonitorSettingsDto";
        	public const string ImportMonitorAlertStateLastSetDateTime = "ImportMonitorAlertStateLastSetDateTime";
        	public const string ImportMonitorNextCheckTime = "ImportMonitorNextCheckTime";
        	public const string ImportMonitorLastImportTime = "ImportMonitorLastImportTime";
        	public const string ImportMonitorTotalCurrentPeriod = "ImportMonitorTotalCurrentPeriod";
        	public const string ImportMonitorSystemNote = "ImportMonitorSystemNote";
        	public const string ImportMonitorNextCheckPeriod = "ImportMonitorNextCheckPeriod";
        	public const string ImportMonitorTitle = "ImportMonitorTitle";
        }
        
        /// <summary>
        /// Property names assigned to PropertyName in the constructor. Each value equals the
        /// ColumnNames constant of the same name.
        /// </summary>
        public class PropertyNames
        {
            public const string IdImportMonitor = "IdImportMonitor";
            public const string IdClient = "IdClient";
            public const string ImportMonitorCreatedDate = "ImportMonitorCreatedDate";
            public const string ImportRuleType = "ImportRuleType";
            public const string CustomerAgentIdClient = "CustomerAgentIdClient";
            public const string CustomerAgentLimit = "CustomerAgentLimit";
            public const string ImportMonitorStatus = "ImportMonitorStatus";
            public const string ImportMonitorCurrentAlertState = "ImportMonitorCurrentAlertState";
            public const string ImportMonitorSettingsDto = "ImportMonitorSettingsDto";
            public const string ImportMonitorAlertStateLastSetDateTime = "ImportMonitorAlertStateLastSetDateTime";
            public const string ImportMonitorNextCheckTime = "ImportMonitorNextCheckTime";
            public const string ImportMonitorLastImportTime = "ImportMonitorLastImportTime";
            public const string ImportMonitorTotalCurrentPeriod = "ImportMonitorTotalCurrentPeriod";
            public const string ImportMonitorSystemNote = "ImportMonitorSystemNote";
            public const string ImportMonitorNextCheckPeriod = "ImportMonitorNextCheckPeriod";
            public const string ImportMonitorTitle = "ImportMonitorTitle";
        }
    }
}
