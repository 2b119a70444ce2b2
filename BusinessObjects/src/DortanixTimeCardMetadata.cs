/*
 * Describes one database table to the EntitySpaces runtime: twenty-one columns with their .NET
 * types, key, nullability and sizes, plus the SQL type names, table name and stored procedures
 * used to read and write it. A static field initializer runs once when the type is first used. It
 * creates a single shared instance and registers the "esDefault" provider map under that name.
 * GetProviderMetadata looks that map up by name and returns the provider metadata that esDefault
 * builds once and caches in the base class dictionary. Column names, property names and type-map
 * keys are separate string sets that must stay spelled alike.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;









namespace BusinessObjects
{
    /// <summary>
    /// Implements IMetadata over the esMetadata base, whose m_columns, m_dataID and
    /// m_providerMetadataMaps fields this class fills and exposes.
    /// </summary>
    [Serializable]
    public class DortanixTimeCardMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Shared instance created by RegisterDelegateesDefault and returned by Meta(); it is null
        /// only until the static initializer at the end of the class has run.
        /// </summary>
        static private DortanixTimeCardMetadata meta;
        /// <summary>
        /// Maps a provider map name to the method that builds its metadata; it receives only the
        /// "esDefault" entry, added under a lock.
        /// </summary>
        static protected Dictionary<string, MapToMeta> mapDelegates;
        /// <summary>
        /// Starts empty. The MergeFieldList property hands out this same list object, so a caller
        /// that changes the returned list changes this field.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

        #region Constructor

        /// <summary>
        /// Builds the column list in ordinal order 0 through 20, each ordinal being the column's
        /// position. The first argument is the database column name, and PropertyName comes from
        /// PropertyNames. Seven columns are not marked IsNullable: the key, start, end,
        /// description, status, created date and billable flag.
        /// </summary>
        public DortanixTimeCardMetadata()
        {
            // Each instance gets its own column collection, but provider metadata is cached only
            // in the shared instance, because the registered delegate is bound to it.
            this.m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;
            
            c = new esColumnMetadata("IdDortanixTimeCard", 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.IdDortanixTimeCard;
            // IsAutoIncrement marks the key as generated by the database on insert rather than
            // supplied by the caller.
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            // 19 is the digit count of the largest Int64, 9,223,372,036,854,775,807, matching the
            // bigint type map; the Int32 columns use 10, the digit count of 2,147,483,647.
            c.NumericPrecision = 19;
            this.m_columns.Add(c);

            c = new esColumnMetadata("IdUser", 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.IdUser;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            this.m_columns.Add(c);

            c = new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.IdClient;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardStart", 3, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardStart;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardEnd", 4, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardEnd;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardDescription", 5, typeof(System.String), esSystemType.String);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardDescription;
            // Length limit recorded for this varchar column; the string columns use 255 (both
            // descriptions), 100 (tags, project, workspace) or 50 (remote id).
            c.CharacterMaxLength = 255;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardAdditionalTags", 6, typeof(System.String), esSystemType.String);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardAdditionalTags;
            c.CharacterMaxLength = 100;
            c.IsNullable = true;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardStatus", 7, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardStatus;
            c.NumericPrecision = 10;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardCreatedDate", 8, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardCreatedDate;
            this.m_columns.Add(c);

            // The decimal columns are mapped to SQL money in esDefault, and precision 19 is the
            // total digit count of that type, four of which are after the decimal point.
            c = new esColumnMetadata("DortanixTimeCardHourDuration", 9, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardHourDuration;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardBillableRequested", 10, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardBillableRequested;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardProject", 11, typeof(System.String), esSystemType.String);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardProject;
            c.CharacterMaxLength = 100;
            c.IsNullable = true;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardWorkspace", 12, typeof(System.String), esSystemType.String);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardWorkspace;
            c.CharacterMaxLength = 100;
            c.IsNullable = true;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardApprovedByIdUser", 13, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardApprovedByIdUser;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardUnitRate", 14, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardUnitRate;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            this.m_columns.Add(c);

            c = new esColumnMetadata("IdDortanixInvoiceDetail", 15, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.IdDortanixInvoiceDetail;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            this.m_columns.Add(c);

            c = new esColumnMetadata("IdDortanixInvoice", 16, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.IdDortanixInvoice;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardRemoteId", 17, typeof(System.String), esSystemType.String);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardRemoteId;
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardInvoiceDescription", 18, typeof(System.String), esSystemType.String);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardInvoiceDescription;
            c.CharacterMaxLength = 255;
            c.IsNullable = true;
            this.m_columns.Add(c);

            c = new esColumnMetadata("DortanixTimeCardRateType", 19, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCardRateType;
            c.NumericPrecision = 10;
            c.IsNullable = true;
            this.m_columns.Add(c);

            // The name is spelled "Cart" here and in ColumnNames, PropertyNames and the esDefault
            // type map; all four must change together or lookups by name stop matching.
            c = new esColumnMetadata("DortanixTimeCartInvoiceQty", 20, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = DortanixTimeCardMetadata.PropertyNames.DortanixTimeCartInvoiceQty;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            this.m_columns.Add(c);
		
	
        }
        #endregion
        /// <summary>
        /// Reading meta from this static method first triggers type initialization, so the result
        /// is the instance RegisterDelegateesDefault created.
        /// </summary>
        static public DortanixTimeCardMetadata Meta()
        {
            return meta;
        }

        
        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        /// <summary>
        /// Reported as false; this class registers only the one "esDefault" provider map.
        /// </summary>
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
	
        #region ColumnNames
        /// <summary>
        /// Database-side column names, the same strings passed as the first constructor argument of
        /// each esColumnMetadata.
        /// </summary>
        public class ColumnNames
        { 
            public const string IdDortanixTimeCard = "IdDortanixTimeCard";
            public const string IdUser = "IdUser";
            public const string IdClient = "IdClient";
            public const string DortanixTimeCardStart = "DortanixTimeCardStart";
            public const string DortanixTimeCardEnd = "DortanixTimeCardEnd";
            public const string DortanixTimeCardDescription = "DortanixTimeCardDescription";
            public const string DortanixTimeCardAdditionalTags = "DortanixTimeCardAdditionalTags";
            public const string DortanixTimeCardStatus = "DortanixTimeCardStatus";
            public const string DortanixTimeCardCreatedDate = "DortanixTimeCardCreatedDate";
            public const string DortanixTimeCardHourDuration = "DortanixTimeCardHourDuration";
            public const string DortanixTimeCardBillableRequested = "DortanixTimeCardBillableRequested";
            public const string DortanixTimeCardProject = "DortanixTimeCardProject";
            public const string DortanixTimeCardWorkspace = "DortanixTimeCardWorkspace";
            public const string DortanixTimeCardApprovedByIdUser = "DortanixTimeCardApprovedByIdUser";
            public const string DortanixTimeCardUnitRate = "DortanixTimeCardUnitRate";
            public const string IdDortanixInvoiceDetail = "IdDortanixInvoiceDetail";
            public const string IdDortanixInvoice = "IdDortanixInvoice";
            public const string DortanixTimeCardRemoteId = "DortanixTimeCardRemoteId";
            public const string DortanixTimeCardInvoiceDescription = "DortanixTimeCardInvoiceDescription";
            public const string DortanixTimeCardRateType = "DortanixTimeCardRateType";
            public const string DortanixTimeCartInvoiceQty = "DortanixTimeCartInvoiceQty";
        }
        #endregion
	
        #region PropertyNames
        /// <summary>
        /// Entity property names assigned to each column's PropertyName; every string here equals
        /// its ColumnNames counterpart.
        /// </summary>
        public class PropertyNames
        {
            public const string IdDortanixTimeCard = "IdDortanixTimeCard";
            public const string IdUser = "IdUser";
            public const string IdClient = "IdClient";
            public const string DortanixTimeCardStart = "DortanixTimeCardStart";
            public const string DortanixTimeCardEnd = "DortanixTimeCardEnd";
            public const string DortanixTimeCardDescription = "DortanixTimeCardDescription";
            public const string DortanixTimeCardAdditionalTags = "DortanixTimeCardAdditionalTags";
            public const string DortanixTimeCardStatus = "DortanixTimeCardStatus";
            public const string DortanixTimeCardCreatedDate = "DortanixTimeCardCreatedDate";
            public const string DortanixTimeCardHourDuration = "DortanixTimeCardHourDuration";
            public const string DortanixTimeCardBillableRequested = "DortanixTimeCardBillableRequested";
            public const string DortanixTimeCardProject = "DortanixTimeCardProject";
            public const string DortanixTimeCardWorkspace = "DortanixTimeCardWorkspace";
            public const string DortanixTimeCardApprovedByIdUser = "DortanixTimeCardApprovedByIdUser";
            public const string DortanixTimeCardUnitRate = "DortanixTimeCardUnitRate";
            public const string IdDortanixInvoiceDetail = "IdDortanixInvoiceDetail";
            public const string IdDortanixInvoice = "IdDortanixInvoice";
            public const string DortanixTimeCardRemoteId = "DortanixTimeCardRemoteId";
            public const string DortanixTimeCardInvoiceDescription = "DortanixTimeCardInvoiceDescription";
            public const string DortanixTimeCardRateType = "DortanixTimeCardRateType";
            public const string DortanixTimeCartInvoiceQty = "DortanixTimeCartInvoiceQty";
        }
        #endregion

        /// <summary>
        /// Looks up the builder delegate by name and runs it. The Dictionary indexer throws
        /// KeyNotFoundException for a name that was never registered, so in practice only
        /// "esDefault" yields metadata.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapDelegate = mapDelegates[mapName] as MapToMeta;
            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
        }

        #region MAP esDefault
       
        /// <summary>
        /// Locks on the type object so that two threads cannot each create the dictionary or the
        /// shared instance. A second Add of "esDefault" would throw ArgumentException. The only
        /// caller is the static field initializer, which runs once per application domain.
        /// </summary>
        private static int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(DortanixTimeCardMetadata))
            {
                if (DortanixTimeCardMetadata.mapDelegates == null)
                {
                    DortanixTimeCardMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (DortanixTimeCardMetadata.meta == null)
                {
                    DortanixTimeCardMetadata.meta = new DortanixTimeCardMetadata();
                }
                
                // Binds the delegate to the shared instance. Metadata it builds is therefore
                // cached in that instance, whichever instance later calls GetProviderMetadata.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Invoking the delegate here builds and caches the esDefault metadata immediately,
                // so later lookups only read the cached entry.
                mapMethod("esDefault");
            }
            return 0;
        }

		/// <summary>
		/// Builds provider metadata on the first call and returns the cached object afterward. The
		/// presence check uses mapName, while storing and reading use the fixed key "esDefault";
		/// the two agree because this method is registered only under that name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				 
				// Each entry pairs a column name with its SQL Server type name and .NET type name;
				// each key must equal a column name given in the constructor.
				meta.AddTypeMap("IdDortanixTimeCard", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DortanixTimeCardStart", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DortanixTimeCardEnd", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DortanixTimeCardDescription", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixTimeCardAdditionalTags", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixTimeCardStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DortanixTimeCardCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DortanixTimeCardHourDuration", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixTimeCardBillableRequested", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DortanixTimeCardProject", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixTimeCardWorkspace", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixTimeCardApprovedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DortanixTimeCardUnitRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("IdDortanixInvoiceDetail", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdDortanixInvoice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DortanixTimeCardRemoteId", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixTimeCardInvoiceDescription", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixTimeCardRateType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DortanixTimeCartInvoiceQty", new esTypeMap("money", "System.Decimal"));			
				
				
				
				// Reads and writes both target the same table.
				meta.Source = "DortanixTimeCard";
				meta.Destination = "DortanixTimeCard";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key, all derived from the table name.
				meta.spInsert = "proc_DortanixTimeCardInsert";				
				meta.spUpdate = "proc_DortanixTimeCardUpdate";		
				meta.spDelete = "proc_DortanixTimeCardDelete";
				meta.spLoadAll = "proc_DortanixTimeCardLoadAll";
				meta.spLoadByPrimaryKey = "proc_DortanixTimeCardLoadByPrimaryKey";
				
				
				
				// Cached in the base class dictionary; on later calls the ContainsKey check finds
				// it and skips the rebuild.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Reached on every call, first or cached, so each caller receives the same
			// esProviderSpecificMetadata object.
			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// This initializer exists for its side effect: type initialization calls
		/// RegisterDelegateesDefault before meta or mapDelegates is read. Those two fields have no
		/// initializers of their own, so nothing resets them after this call.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
    }
}
