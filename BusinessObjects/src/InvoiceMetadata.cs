/*
 * Describes the Invoice table to the EntitySpaces framework in two forms: a list of column
 * descriptions, and a map from each column to its SQL and .NET types plus the table and
 * stored-procedure names. The static initializer of _esDefault runs RegisterDelegateesDefault when
 * the type is first initialized. That method creates the shared delegate dictionary and the
 * singleton returned by Meta(), registers the esDefault builder under "esDefault" and calls it
 * once, so the provider map is already built and cached before any caller asks for it. Later calls
 * to GetProviderMetadata look up that delegate by name and get the cached map back. The instance
 * constructor fills Columns with 46 entries at ordinals 0 to 45, in the same order as the
 * ColumnNames constants.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable covers instance state only, so the static singleton and delegate dictionary are
	/// not part of a serialized copy.
	/// </summary>
	[Serializable]
	public class InvoiceMetadata : esMetadata, IMetadata
	{
		#region ColumnNames
		/// <summary>
		/// Database column names, used as the first argument of each esColumnMetadata in the
		/// constructor. The esDefault type maps use the same names as literal strings rather than
		/// these constants, so renaming a column means changing both places.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdInvoice = "IdInvoice";
            public const string InvoiceCreatedDate = "InvoiceCreatedDate";
            public const string InvoiceCreatedByIdUser = "InvoiceCreatedByIdUser";
            public const string InvoiceStatus = "InvoiceStatus";
            public const string CustomerAgentIdClient = "CustomerAgentIdClient";
            public const string CustomerAgentLimit = "CustomerAgentLimit";
            public const string IdClient = "IdClient";
            public const string IdInvoiceGroupRule = "IdInvoiceGroupRule";
            public const string InvoiceLevyTotal = "InvoiceLevyTotal";
            public const string InvoiceTaxTotal = "InvoiceTaxTotal";
            public const string InvoiceBaseTotal = "InvoiceBaseTotal";
            public const string InvoiceGrandTotal = "InvoiceGrandTotal";
            public const string InvoiceAdditionalServiceTotal = "InvoiceAdditionalServiceTotal";
            public const string InvoiceNumber = "InvoiceNumber";
            public const string InvoiceDate = "InvoiceDate";
            public const string InvoiceDateSetRuleSetType = "InvoiceDateSetRuleSetType";
            public const string InvoiceCloseRuleSetType = "InvoiceCloseRuleSetType";
            public const string InvoiceRuleDateCloseType = "InvoiceRuleDateCloseType";
            public const string InvoiceTotalRowCount = "InvoiceTotalRowCount";
            public const string InvoiceTotalRowWeights = "InvoiceTotalRowWeights";
            public const string InvoiceTotalRowCubics = "InvoiceTotalRowCubics";
            public const string InvoiceTotalRowQtys = "InvoiceTotalRowQtys";
            public const string InvoiceApprovedByIdUser = "InvoiceApprovedByIdUser";
            public const string InvoiceApprovedDate = "InvoiceApprovedDate";
            public const string InvoiceDueDate = "InvoiceDueDate";
            public const string InvoiceDueDateType = "InvoiceDueDateType";
            public const string InvoiceType = "InvoiceType";
            public const string InvoicePaymentStatus = "InvoicePaymentStatus";
            public const string InvoiceAccountPackageInvoiceId = "InvoiceAccountPackageInvoiceId";
            public const string InvoiceDraftApprovedByIdUser = "InvoiceDraftApprovedByIdUser";
            public const string InvoiceDraftApprovedDate = "InvoiceDraftApprovedDate";
            public const string InvoiceServiceTaskRequired = "InvoiceServiceTaskRequired";
            public const string InvoiceServiceTaskLastNotes = "InvoiceServiceTaskLastNotes";
            public const string InvoiceServiceTaskLastRequestedIdUser = "InvoiceServiceTaskLastRequestedIdUser";
            public const string NameOverrideIdAddressPoint = "NameOverrideIdAddressPoint";
            public const string NameOverrideDisplayField = "NameOverrideDisplayField";
            public const string InvoiceUpdateTotalRequired = "InvoiceUpdateTotalRequired";
            public const string InvoiceBiCrc = "InvoiceBiCrc";
            public const string InvoiceMemo = "InvoiceMemo";
            public const string InvoiceUnapprovedExportCheck = "InvoiceUnapprovedExportCheck";
            public const string InvoicePaymentAmount = "InvoicePaymentAmount";
            public const string InvoiceGroupStr = "InvoiceGroupStr";
            public const string InvoiceOutstandingPriceDiffIssues = "InvoiceOutstandingPriceDiffIssues";
            public const string InvoiceCreatedExportCheck = "InvoiceCreatedExportCheck";
            public const string InvoiceOverrideContactEmail = "InvoiceOverrideContactEmail";
            public const string InvoiceClosedExportCheck = "InvoiceClosedExportCheck";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Entity property names, paired with ColumnNames in the constructor through PropertyName.
		/// Each value is the same as its column name here, but the two sets can differ: change only
		/// this class when a property is renamed and the column is not.
		/// </summary>
		public class PropertyNames
		{ 
            public const string IdInvoice = "IdInvoice";
            public const string InvoiceCreatedDate = "InvoiceCreatedDate";
            public const string InvoiceCreatedByIdUser = "InvoiceCreatedByIdUser";
            public const string InvoiceStatus = "InvoiceStatus";
            public const string CustomerAgentIdClient = "CustomerAgentIdClient";
            public const string CustomerAgentLimit = "CustomerAgentLimit";
            public const string IdClient = "IdClient";
            public const string IdInvoiceGroupRule = "IdInvoiceGroupRule";
            public const string InvoiceLevyTotal = "InvoiceLevyTotal";
            public const string InvoiceTaxTotal = "InvoiceTaxTotal";
            public const string InvoiceBaseTotal = "InvoiceBaseTotal";
            public const string InvoiceGrandTotal = "InvoiceGrandTotal";
            public const string InvoiceAdditionalServiceTotal = "InvoiceAdditionalServiceTotal";
            public const string InvoiceNumber = "InvoiceNumber";
            public const string InvoiceDate = "InvoiceDate";
            public const string InvoiceDateSetRuleSetType = "InvoiceDateSetRuleSetType";
            public const string InvoiceCloseRuleSetType = "InvoiceCloseRuleSetType";
            public const string InvoiceRuleDateCloseType = "InvoiceRuleDateCloseType";
            public const string InvoiceTotalRowCount = "InvoiceTotalRowCount";
            public const string InvoiceTotalRowWeights = "InvoiceTotalRowWeights";
            public const string InvoiceTotalRowCubics = "InvoiceTotalRowCubics";
            public const string InvoiceTotalRowQtys = "InvoiceTotalRowQtys";
            public const string InvoiceApprovedByIdUser = "InvoiceApprovedByIdUser";
            public const string InvoiceApprovedDate = "InvoiceApprovedDate";
            public const string InvoiceDueDate = "InvoiceDueDate";
            public const string InvoiceDueDateType = "InvoiceDueDateType";
            public const string InvoiceType = "InvoiceType";
            public const string InvoicePaymentStatus = "InvoicePaymentStatus";
            public const string InvoiceAccountPackageInvoiceId = "InvoiceAccountPackageInvoiceId";
            public const string InvoiceDraftApprovedByIdUser = "InvoiceDraftApprovedByIdUser";
            public const string InvoiceDraftApprovedDate = "InvoiceDraftApprovedDate";
            public const string InvoiceServiceTaskRequired = "InvoiceServiceTaskRequired";
            public const string InvoiceServiceTaskLastNotes = "InvoiceServiceTaskLastNotes";
            public const string InvoiceServiceTaskLastRequestedIdUser = "InvoiceServiceTaskLastRequestedIdUser";
            public const string NameOverrideIdAddressPoint = "NameOverrideIdAddressPoint";
            public const string NameOverrideDisplayField = "NameOverrideDisplayField";
            public const string InvoiceUpdateTotalRequired = "InvoiceUpdateTotalRequired";
            public const string InvoiceBiCrc = "InvoiceBiCrc";
            public const string InvoiceMemo = "InvoiceMemo";
            public const string InvoiceUnapprovedExportCheck = "InvoiceUnapprovedExportCheck";
            public const string InvoicePaymentAmount = "InvoicePaymentAmount";
            public const string InvoiceGroupStr = "InvoiceGroupStr";
            public const string InvoiceOutstandingPriceDiffIssues = "InvoiceOutstandingPriceDiffIssues";
            public const string InvoiceCreatedExportCheck = "InvoiceCreatedExportCheck";
            public const string InvoiceOverrideContactEmail = "InvoiceOverrideContactEmail";
            public const string InvoiceClosedExportCheck = "InvoiceClosedExportCheck";
		}
		#endregion
	
		/// <summary>
		/// Returns the singleton created by RegisterDelegateesDefault during static initialization.
		/// The instance constructor is public, so other instances can exist, but this is the one
		/// whose provider map is registered and cached.
		/// </summary>
		static public InvoiceMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Reads the identifier held by the esMetadata base class; nothing in this class sets it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Fixed at false, so only the single "esDefault" provider map is registered for this
		/// table.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

        /// <summary>
        /// Exposes the collection the constructor fills, so its order and ordinals are those given
        /// there (0 to 45).
        /// </summary>
        public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		/// <summary>
		/// Returns the mergeFieldList instance itself, not a copy. Adding to it through the
		/// singleton changes what every caller of Meta().MergeFieldList sees.
		/// </summary>
		public List<string> MergeFieldList { get { return mergeFieldList; } }

        /// <summary>
        /// Resolves a provider map by name through the delegates registered at static
        /// initialization. For example, GetProviderMetadata("esDefault") invokes
        /// esDefault("esDefault"), which finds the map cached during registration and returns it
        /// without rebuilding it.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
		    // The Dictionary indexer throws KeyNotFoundException for a name that was never
		    // registered, and ArgumentNullException for a null name, before the null test below is
		    // reached.
		    MapToMeta mapMethod = mapDelegates[mapName];
            
            // The else branch returns null only when a registered name holds a null delegate.
            if (mapMethod != null)
                return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Builds the shared static state and returns a dummy 0, so that it can run as the
		/// initializer of the static field _esDefault.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(InvoiceMetadata))
			{
                // The dictionary is shared as a protected static field, so it is created only if
                // it does not exist yet, and an existing one is kept.
                if (InvoiceMetadata.mapDelegates == null)
                {
                    InvoiceMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }					
				
				// Creates the singleton if needed, because the delegate below is bound to this
				// instance's esDefault method and its cached maps.
				if (InvoiceMetadata.meta == null)
				{
					InvoiceMetadata.meta = new InvoiceMetadata();
				}
			
				// The delegate captures the singleton, so every later lookup builds or reads the
				// provider map on that same instance.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException if "esDefault" is already present. This
				// method must therefore run only once per dictionary, which the static field
				// initializer ensures.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate at once builds and caches the provider map, so the first
				// GetProviderMetadata call only reads the cache.
				mapMethod("esDefault");
			}
			
			// The return value only exists to allow the static field initializer, and nothing
			// reads it.
			return 0;
		}
        	
		/// <summary>
		/// Builds the provider-specific metadata for the Invoice table: SQL and .NET type per
		/// column, the source and destination table, and the stored-procedure names. The result is
		/// cached in the base class's m_providerMetadataMaps, so repeated calls return the same
		/// object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			
			/// If already loaded just return
			if(m_providerMetadataMaps.ContainsKey(mapName))
			{
				// The cached entry is read under the fixed key "esDefault", the same key the map
				// is stored under at the end of this method. With "esDefault" as the only
				// registered name, both refer to the same entry.
				return m_providerMetadataMaps["esDefault"];
			}

			// This local named meta hides the static singleton field of the same name, so the
			// assignments below only touch the new provider map.
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
						
			// Each key must match a ColumnNames value exactly. The first argument is the SQL
			// Server type name and the second is the .NET type that values are read into, for
			// example bigint to System.Int64 for the primary key.
			meta.AddTypeMap("IdInvoice", new esTypeMap("bigint", "System.Int64"));			
			meta.AddTypeMap("InvoiceCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
			meta.AddTypeMap("InvoiceCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));			
			meta.AddTypeMap("InvoiceStatus", new esTypeMap("int", "System.Int32"));			
			meta.AddTypeMap("CustomerAgentIdClient", new esTypeMap("bigint", "System.Int64"));			
			meta.AddTypeMap("CustomerAgentLimit", new esTypeMap("int", "System.Int32"));			
			meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
			meta.AddTypeMap("IdInvoiceGroupRule", new esTypeMap("bigint", "System.Int64"));			
			// SQL money columns map to System.Decimal. This matches the Decimal type and precision
			// 19 given for the same columns in the constructor.
			meta.AddTypeMap("InvoiceLevyTotal", new esTypeMap("money", "System.Decimal"));			
			meta.AddTypeMap("InvoiceTaxTotal", new esTypeMap("money", "System.Decimal"));			
			meta.AddTypeMap("InvoiceBaseTotal", new esTypeMap("money", "System.Decimal"));			
			meta.AddTypeMap("InvoiceGrandTotal", new esTypeMap("money", "System.Decimal"));			
			meta.AddTypeMap("InvoiceAdditionalServiceTotal", new esTypeMap("money", "System.Decimal"));			
			// varchar maps to System.String. The maximum lengths are not held here but as
			// CharacterMaxLength in the constructor, for example 50 for InvoiceNumber.
			meta.AddTypeMap("InvoiceNumber", new esTypeMap("varchar", "System.String"));			
			meta.AddTypeMap("InvoiceDate", new esTypeMap("datetime", "System.DateTime"));			
			meta.AddTypeMap("InvoiceDateSetRuleSetType", new esTypeMap("int", "System.Int32"));			
			meta.AddTypeMap("InvoiceCloseRuleSetType", new esTypeMap("int", "System.Int32"));			
			meta.AddTypeMap("InvoiceRuleDateCloseType", new esTypeMap("int", "System.Int32"));			
			meta.AddTypeMap("InvoiceTotalRowCount", new esTypeMap("int", "System.Int32"));			
			// The weight, cubic and quantity totals are also stored as money and so read as
			// Decimal, like the amount columns.
			meta.AddTypeMap("InvoiceTotalRowWeights", new esTypeMap("money", "System.Decimal"));			
			meta.AddTypeMap("InvoiceTotalRowCubics", new esTypeMap("money", "System.Decimal"));			
			meta.AddTypeMap("InvoiceTotalRowQtys", new esTypeMap("money", "System.Decimal"));			
			meta.AddTypeMap("InvoiceApprovedByIdUser", new esTypeMap("bigint", "System.Int64"));			
			meta.AddTypeMap("InvoiceApprovedDate", new esTypeMap("datetime", "System.DateTime"));			
			// InvoiceDueDate is the only column using the SQL date type rather than datetime. It
			// still maps to System.DateTime, with the time part coming back as midnight.
			meta.AddTypeMap("InvoiceDueDate", new esTypeMap("date", "System.DateTime"));			
			meta.AddTypeMap("InvoiceDueDateType", new esTypeMap("int", "System.Int32"));			
			meta.AddTypeMap("InvoiceType", new esTypeMap("int", "System.Int32"));			
			meta.AddTypeMap("InvoicePaymentStatus", new esTypeMap("int", "System.Int32"));			
			meta.AddTypeMap("InvoiceAccountPackageInvoiceId", new esTypeMap("varchar", "System.String"));			
			meta.AddTypeMap("InvoiceDraftApprovedByIdUser", new esTypeMap("bigint", "System.Int64"));			
			meta.AddTypeMap("InvoiceDraftApprovedDate", new esTypeMap("datetime", "System.DateTime"));			
			meta.AddTypeMap("InvoiceServiceTaskRequired", new esTypeMap("int", "System.Int32"));			
			meta.AddTypeMap("InvoiceServiceTaskLastNotes", new esTypeMap("varchar", "System.String"));			
			meta.AddTypeMap("InvoiceServiceTaskLastRequestedIdUser", new esTypeMap("bigint", "System.Int64"));			
			meta.AddTypeMap("NameOverrideIdAddressPoint", new esTypeMap("bigint", "System.Int64"));			
			meta.AddTypeMap("NameOverrideDisplayField", new esTypeMap("varchar", "System.String"));			
			// SQL bit columns map to System.Boolean. All six bit columns are marked nullable in
			// the constructor, so a row can hold neither true nor false.
			meta.AddTypeMap("InvoiceUpdateTotalRequired", new esTypeMap("bit", "System.Boolean"));			
			meta.AddTypeMap("InvoiceBiCrc", new esTypeMap("varchar", "System.String"));			
			meta.AddTypeMap("InvoiceMemo", new esTypeMap("varchar", "System.String"));			
			meta.AddTypeMap("InvoiceUnapprovedExportCheck", new esTypeMap("bit", "System.Boolean"));			
			meta.AddTypeMap("InvoicePaymentAmount", new esTypeMap("money", "System.Decimal"));			
			meta.AddTypeMap("InvoiceGroupStr", new esTypeMap("varchar", "System.String"));			
			meta.AddTypeMap("InvoiceOutstandingPriceDiffIssues", new esTypeMap("bit", "System.Boolean"));			
			meta.AddTypeMap("InvoiceCreatedExportCheck", new esTypeMap("bit", "System.Boolean"));			
			meta.AddTypeMap("InvoiceOverrideContactEmail", new esTypeMap("varchar", "System.String"));			
			meta.AddTypeMap("InvoiceClosedExportCheck", new esTypeMap("bit", "System.Boolean"));			
			
			
			
			// Names the table read from and written to. Source and Destination are the same here,
			// so loads and saves go to one table.
			meta.Source = "Invoice";
			meta.Destination = "Invoice";
			
			// Names the stored procedures this map supplies for insert, update, delete, load-all
			// and load-by-primary-key on the Invoice table. The load-by-key procedure relates to
			// IdInvoice, the only column marked IsInPrimaryKey.
			meta.spInsert = "proc_InvoiceInsert";				
			meta.spUpdate = "proc_InvoiceUpdate";		
			meta.spDelete = "proc_InvoiceDelete";
			meta.spLoadAll = "proc_InvoiceLoadAll";
			meta.spLoadByPrimaryKey = "proc_InvoiceLoadByPrimaryKey";
				
				
			// Stored under "esDefault" so that the ContainsKey check at the top of this method
			// finds it on later calls.
			this.m_providerMetadataMaps["esDefault"] = meta;
			return meta;
		}
        #endregion
        /// <summary>
        /// Static field initializers run in the order they appear in the text, and this is the
        /// first one. It runs registration before any static member of the class is used, and the
        /// singleton and delegate dictionary it assigns are not overwritten later.
        /// </summary>
        private static int _esDefault = RegisterDelegateesDefault();

        /// <summary>
        /// Has no initializer, and must stay that way: an initializer here would run after
        /// _esDefault and replace the singleton that registration already created and bound the
        /// delegate to.
        /// </summary>
        static private InvoiceMetadata meta;
		/// <summary>
		/// Same rule as meta: without an initializer, it keeps the dictionary created during
		/// registration, which holds the "esDefault" delegate.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty for every instance, and nothing in this class adds to it. MergeFieldList
		/// returns this same list.
		/// </summary>
		public List<string> mergeFieldList = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Each column is described by its database name, ordinal, .NET type and EntitySpaces
        /// system type, then given its property name and any precision, length, key or null
        /// settings. The singleton is built by this constructor during static initialization,
        /// before the esDefault map is registered.
        /// </summary>
        public InvoiceMetadata()
        {
            // Assigns the base-class collection that Columns returns. Each instance gets its own
            // fresh collection.
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            // The variable c is reassigned to a new esColumnMetadata for each column, so earlier
            // entries already added to m_columns are not changed by later settings.
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.IdInvoice, 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = InvoiceMetadata.PropertyNames.IdInvoice;
            // IdInvoice is the only primary-key column and is auto-increment, so inserts do not
            // supply a value for it. It is also not marked nullable.
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            // NumericPrecision 19 is the digit count used for bigint and money columns in this
            // constructor; int columns use 10 instead.
            c.NumericPrecision = 19;
            m_columns.Add(c);
            		
            // A column is nullable only where IsNullable is set to true. Columns where it is never
            // set, such as this one, InvoiceStatus, the five money totals, InvoiceNumber,
            // InvoiceDate, the three rule-type columns and InvoiceType, are described as requiring
            // a value.
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceCreatedDate, 1, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceCreatedDate;
            m_columns.Add(c);
            		
            // User and client reference columns such as this one are bigint with precision 19 and
            // nullable, so an invoice can be saved without one.
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceCreatedByIdUser, 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceCreatedByIdUser;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceStatus, 3, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceStatus;
            c.NumericPrecision = 10;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.CustomerAgentIdClient, 4, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = InvoiceMetadata.PropertyNames.CustomerAgentIdClient;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.CustomerAgentLimit, 5, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = InvoiceMetadata.PropertyNames.CustomerAgentLimit;
            c.NumericPrecision = 10;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.IdClient, 6, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = InvoiceMetadata.PropertyNames.IdClient;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.IdInvoiceGroupRule, 7, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = InvoiceMetadata.PropertyNames.IdInvoiceGroupRule;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceLevyTotal, 8, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceLevyTotal;
            c.NumericPrecision = 19;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceTaxTotal, 9, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceTaxTotal;
            c.NumericPrecision = 19;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceBaseTotal, 10, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceBaseTotal;
            c.NumericPrecision = 19;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceGrandTotal, 11, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceGrandTotal;
            c.NumericPrecision = 19;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceAdditionalServiceTotal, 12, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceAdditionalServiceTotal;
            c.NumericPrecision = 19;
            m_columns.Add(c);
            		
            // CharacterMaxLength gives the varchar limit, here 50 characters. Other string columns
            // in this constructor range from 50 to 250, with InvoiceMemo at 250.
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceNumber, 13, typeof(System.String), esSystemType.String);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceNumber;
            c.CharacterMaxLength = 50;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceDate, 14, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceDate;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceDateSetRuleSetType, 15, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceDateSetRuleSetType;
            c.NumericPrecision = 10;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceCloseRuleSetType, 16, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceCloseRuleSetType;
            c.NumericPrecision = 10;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceRuleDateCloseType, 17, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceRuleDateCloseType;
            c.NumericPrecision = 10;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceTotalRowCount, 18, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceTotalRowCount;
            c.NumericPrecision = 10;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceTotalRowWeights, 19, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceTotalRowWeights;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceTotalRowCubics, 20, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceTotalRowCubics;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceTotalRowQtys, 21, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceTotalRowQtys;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceApprovedByIdUser, 22, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceApprovedByIdUser;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceApprovedDate, 23, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceApprovedDate;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceDueDate, 24, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceDueDate;
            c.CharacterMaxLength = 10;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceDueDateType, 25, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceDueDateType;
            c.NumericPrecision = 10;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceType, 26, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceType;
            c.NumericPrecision = 10;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoicePaymentStatus, 27, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoicePaymentStatus;
            c.NumericPrecision = 10;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceAccountPackageInvoiceId, 28, typeof(System.String), esSystemType.String);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceAccountPackageInvoiceId;
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceDraftApprovedByIdUser, 29, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceDraftApprovedByIdUser;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceDraftApprovedDate, 30, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceDraftApprovedDate;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceServiceTaskRequired, 31, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceServiceTaskRequired;
            c.NumericPrecision = 10;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceServiceTaskLastNotes, 32, typeof(System.String), esSystemType.String);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceServiceTaskLastNotes;
            c.CharacterMaxLength = 150;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceServiceTaskLastRequestedIdUser, 33, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceServiceTaskLastRequestedIdUser;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.NameOverrideIdAddressPoint, 34, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = InvoiceMetadata.PropertyNames.NameOverrideIdAddressPoint;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.NameOverrideDisplayField, 35, typeof(System.String), esSystemType.String);
            c.PropertyName = InvoiceMetadata.PropertyNames.NameOverrideDisplayField;
            c.CharacterMaxLength = 100;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            // Boolean columns set no precision or length, only IsNullable.
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceUpdateTotalRequired, 36, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceUpdateTotalRequired;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceBiCrc, 37, typeof(System.String), esSystemType.String);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceBiCrc;
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceMemo, 38, typeof(System.String), esSystemType.String);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceMemo;
            c.CharacterMaxLength = 250;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceUnapprovedExportCheck, 39, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceUnapprovedExportCheck;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoicePaymentAmount, 40, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoicePaymentAmount;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceGroupStr, 41, typeof(System.String), esSystemType.String);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceGroupStr;
            c.CharacterMaxLength = 100;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceOutstandingPriceDiffIssues, 42, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceOutstandingPriceDiffIssues;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceCreatedExportCheck, 43, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceCreatedExportCheck;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceOverrideContactEmail, 44, typeof(System.String), esSystemType.String);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceOverrideContactEmail;
            c.CharacterMaxLength = 200;
            c.IsNullable = true;
            m_columns.Add(c);
            		
            // Ordinal 45 is the last, giving 46 columns in ordinals 0 to 45. This matches the 46
            // ColumnNames constants and the 46 type maps in esDefault; a new column would need an
            // entry in all three places, plus PropertyNames.
            c = new esColumnMetadata(InvoiceMetadata.ColumnNames.InvoiceClosedExportCheck, 45, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = InvoiceMetadata.PropertyNames.InvoiceClosedExportCheck;
            c.IsNullable = true;
            m_columns.Add(c);
            		
		}
	}
}
