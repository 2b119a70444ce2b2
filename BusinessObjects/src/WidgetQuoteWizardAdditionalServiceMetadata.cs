/*
 * Describes the WidgetQuoteWizardAdditionalService table to the EntitySpaces framework. It lists
 * the table's five columns with their CLR and SQL types, and names the table and stored procedures
 * used to load and save rows. One shared instance is built when the type is initialized: the
 * static field _esDefault runs RegisterDelegateesDefault, which creates the instance, registers
 * the "esDefault" map delegate and calls it once. That call builds and caches the provider map
 * before any caller asks for it. GetProviderMetadata later returns that cached map by name, and
 * Meta returns the shared instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{

	[Serializable]
	public class WidgetQuoteWizardAdditionalServiceMetadata : esMetadata, IMetadata
	{
		#region Protected
		/// <summary>
		/// Shared instance returned by Meta; assigned only inside RegisterDelegateesDefault, under
		/// the type lock.
		/// </summary>
		private static WidgetQuoteWizardAdditionalServiceMetadata meta;
		/// <summary>
		/// Map name to builder delegate; in the shown code the only key ever added is "esDefault".
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();

		#endregion	
		
		public WidgetQuoteWizardAdditionalServiceMetadata()
		{		
			// Columns are registered with ordinals 0 to 4 in table order, so adding a column in
			// the middle means renumbering the ordinals after it.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;			

			c = new esColumnMetadata(WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.IdWidgetQuoteWizardAdditionalService, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardAdditionalServiceMetadata.PropertyNames.IdWidgetQuoteWizardAdditionalService;
			// The key column is both primary key and auto-increment, and it is not marked
			// nullable.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit width of a 64-bit integer, matching the bigint type map in
			// esDefault.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.IdWidgetQuoteWizard, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardAdditionalServiceMetadata.PropertyNames.IdWidgetQuoteWizard;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.IdExtraChargeTypes, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardAdditionalServiceMetadata.PropertyNames.IdExtraChargeTypes;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.WidgetQuoteWizardAddditionalServiceStatus, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WidgetQuoteWizardAdditionalServiceMetadata.PropertyNames.WidgetQuoteWizardAddditionalServiceStatus;
			// The status column is the only non-key column not marked IsNullable; precision 10 is
			// the digit width of a 32-bit integer.
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.WidgetQuoteWizardAdditionalServicePrice, 4, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = WidgetQuoteWizardAdditionalServiceMetadata.PropertyNames.WidgetQuoteWizardAdditionalServicePrice;
			// Precision 19 goes with the money type this column is mapped to in esDefault.
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// The static initializer has already run RegisterDelegateesDefault before any caller can
		/// reach this method, so the shared instance is set.
		/// </summary>
		static public WidgetQuoteWizardAdditionalServiceMetadata Meta()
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
			get { return this.mergeFieldList; }
		}

		#region Fully Qualified Names

		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for any unregistered name; null comes
		/// back only if a registered delegate itself is null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }
		#endregion

		#region MAP esDefault
		
		/// <summary>
		/// Maps to WidgetQuoteWizardAdditionalService
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// Reference the methods as to get early bound checking
			lock (typeof(WidgetQuoteWizardAdditionalServiceMetadata))
			{
				// Both null checks let registration reuse an existing dictionary and instance
				// instead of replacing them.
				if (WidgetQuoteWizardAdditionalServiceMetadata.mapDelegates == null)
				{
					WidgetQuoteWizardAdditionalServiceMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (WidgetQuoteWizardAdditionalServiceMetadata.meta == null)
				{
					WidgetQuoteWizardAdditionalServiceMetadata.meta = new WidgetQuoteWizardAdditionalServiceMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is cached in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws ArgumentException if "esDefault" is already registered.
                mapDelegates.Add("esDefault", mapMethod);
                // Called immediately so the provider map is built at type initialization, not on
                // first use.
                mapMethod("esDefault");
			}
			
			// The return value exists only so this method can initialize the static field
			// _esDefault.
			return 0;
		}	
				
		/// <summary>
		/// The first call builds the map and stores it under the key "esDefault", and later calls
		/// return that stored map. The presence test uses mapName, while storage and lookup always
		/// use "esDefault".
		/// </summary>
		private esProviderSpecificMetadata  esDefault(string mapName)
		{
			if (!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata  meta = new esProviderSpecificMetadata();
				// Each entry pairs a property with its SQL Server type and its CLR type; money
				// maps to System.Decimal.
				meta.AddTypeMap("IdWidgetQuoteWizardAdditionalService", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdWidgetQuoteWizard", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdExtraChargeTypes", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WidgetQuoteWizardAddditionalServiceStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WidgetQuoteWizardAdditionalServicePrice", new esTypeMap("money", "System.Decimal"));			
				
				
				
				meta.Source = "WidgetQuoteWizardAdditionalService";
				meta.Destination = "WidgetQuoteWizardAdditionalService";
				
				// These procedure names are used when the connection runs in stored-procedure
				// mode.
				meta.spInsert = "proc_WidgetQuoteWizardAdditionalServiceInsert";				
				meta.spUpdate = "proc_WidgetQuoteWizardAdditionalServiceUpdate";		
				meta.spDelete = "proc_WidgetQuoteWizardAdditionalServiceDelete";
				meta.spLoadAll = "proc_WidgetQuoteWizardAdditionalServiceLoadAll";
				meta.spLoadByPrimaryKey = "proc_WidgetQuoteWizardAdditionalServiceLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// The initializer runs RegisterDelegateesDefault once during type initialization; the
		/// stored value is always 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#region ColumnNames
		
		/// <summary>
		/// Column names are identical to the property names below, including the "Addditional"
		/// spelling of the status column.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdWidgetQuoteWizardAdditionalService = "IdWidgetQuoteWizardAdditionalService";
			public const string IdWidgetQuoteWizard = "IdWidgetQuoteWizard";
			public const string IdExtraChargeTypes = "IdExtraChargeTypes";
			public const string WidgetQuoteWizardAddditionalServiceStatus = "WidgetQuoteWizardAddditionalServiceStatus";
			public const string WidgetQuoteWizardAdditionalServicePrice = "WidgetQuoteWizardAdditionalServicePrice";
		}
		
		#endregion	
	
		#region PropertyNames
		
		/// <summary>
		/// Property names used when looking up columns by property name.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdWidgetQuoteWizardAdditionalService = "IdWidgetQuoteWizardAdditionalService";
			public const string IdWidgetQuoteWizard = "IdWidgetQuoteWizard";
			public const string IdExtraChargeTypes = "IdExtraChargeTypes";
			public const string WidgetQuoteWizardAddditionalServiceStatus = "WidgetQuoteWizardAddditionalServiceStatus";
			public const string WidgetQuoteWizardAdditionalServicePrice = "WidgetQuoteWizardAdditionalServicePrice";
		}
		
		#endregion	
	}
}
