/*
 * Describes the ImportRule table to the EntitySpaces framework: one column descriptor per field,
 * giving its ordinal, CLR type, key flags, length or precision and nullability, plus a provider
 * map naming the SQL type of each column, the source table and the stored procedures. When the
 * type is first used, a static field initializer builds one shared instance. It registers that
 * instance's esDefault method under the name "esDefault" and runs it once, so the provider map
 * exists before any caller asks for it. Callers reach the shared instance through Meta() and fetch
 * provider maps through GetProviderMetadata, which dispatches through the static delegate table.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable so that instances can be passed through .NET serialization along with the
	/// objects that carry them.
	/// </summary>
	[Serializable]
	public class ImportRuleMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); assigned once inside RegisterDelegateesDefault
		/// during type initialization.
		/// </summary>
		private static ImportRuleMetadata meta;
		/// <summary>
		/// Static table from map name to the method that builds that provider map; shared by every
		/// instance, so lookups from any instance reach the shared instance's maps.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is exposed by reference through MergeFieldList, so additions made by
		/// callers stay visible on this instance.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		/// <summary>
		/// Builds the column list from scratch on every construction; the shared instance is built
		/// by the same constructor.
		/// </summary>
		public ImportRuleMetadata()
		{
            
			// Replaces the base collection, so the columns added below are the only ones this
			// instance reports through Columns.
			m_columns = new esColumnMetadataCollection();
            esColumnMetadata m;

			// Ordinal 0 is the only primary key column and is marked auto-increment, so its value
			// is left for the database to supply rather than taken from the caller.
			m = new esColumnMetadata("IdImportRule", 0, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "IdImportRule";
			m.IsInPrimaryKey = true;
			m.IsAutoIncrement = true;
			// 19 is the digit count of the largest Int64, 9223372036854775807, which is why every
			// Int64 column here uses it.
			m.NumericPrecision = 19;
			m_columns.Add(m);
				
			// Marked nullable; the columns at ordinals 0, 2, 3, 4, 6 and 7 are the only ones not
			// marked this way.
			m = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "IdClient";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);
				
			// Not marked nullable and capped at 50 characters; the same holds for ordinals 3, 6
			// and 7.
			m = new esColumnMetadata("ImportRuleType", 2, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportRuleType";
			m.CharacterMaxLength = 50;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleStatus", 3, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportRuleStatus";
			m.CharacterMaxLength = 50;
			m_columns.Add(m);
				
			// DateTime columns set neither a length nor a precision, only nullability where it
			// applies.
			m = new esColumnMetadata("ImportRuleCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			m.PropertyName = "ImportRuleCreatedDate";
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleCreatedIdUser", 5, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "ImportRuleCreatedIdUser";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportFramework", 6, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportFramework";
			m.CharacterMaxLength = 50;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleName", 7, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportRuleName";
			m.CharacterMaxLength = 50;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleAssignIdClient", 8, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "ImportRuleAssignIdClient";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);
				
			// 2147483647 equals Int32.MaxValue; ExportRuleTemplateKeyValues at ordinal 25 uses the
			// same limit.
			m = new esColumnMetadata("ImportTemplateCsv", 9, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportTemplateCsv";
			m.CharacterMaxLength = 2147483647;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportTemplateIdXmlImportMappingRule", 10, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "ImportTemplateIdXmlImportMappingRule";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportIdEmailAccount", 11, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "ImportIdEmailAccount";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportIdFtpServer", 12, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "ImportIdFtpServer";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRemoteFtpSettings", 13, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportRemoteFtpSettings";
			m.CharacterMaxLength = 500;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportFileDataType", 14, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportFileDataType";
			m.CharacterMaxLength = 50;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportAdditionalSettings1", 15, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportAdditionalSettings1";
			m.CharacterMaxLength = 1000;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportAdditionalSettings2", 16, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportAdditionalSettings2";
			m.CharacterMaxLength = 1000;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportCsvAdditionalSettings", 17, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportCsvAdditionalSettings";
			m.CharacterMaxLength = 1000;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportMivorixCode", 18, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportMivorixCode";
			m.CharacterMaxLength = 50;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportWebserviceSettingsDto", 19, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportWebserviceSettingsDto";
			m.CharacterMaxLength = 3000;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleAssignAgentIdClient", 20, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "ImportRuleAssignAgentIdClient";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleNextRunTime", 21, typeof(System.DateTime), esSystemType.DateTime);
			m.PropertyName = "ImportRuleNextRunTime";
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleTimetableDto", 22, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportRuleTimetableDto";
			m.CharacterMaxLength = 2000;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleLastRunTime", 23, typeof(System.DateTime), esSystemType.DateTime);
			m.PropertyName = "ImportRuleLastRunTime";
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleMasterIdImportRule", 24, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "ImportRuleMasterIdImportRule";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ExportRuleTemplateKeyValues", 25, typeof(System.String), esSystemType.String);
			m.PropertyName = "ExportRuleTemplateKeyValues";
			m.CharacterMaxLength = 2147483647;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleTemplateForCustomerNotes", 26, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportRuleTemplateForCustomerNotes";
			m.CharacterMaxLength = 5000;
			m.IsNullable = true;
			m_columns.Add(m);
				
			// Boolean columns pair with the "bit" SQL type in the provider map built by esDefault.
			m = new esColumnMetadata("ImportRuleIsTemplateForCustomer", 27, typeof(System.Boolean), esSystemType.Boolean);
			m.PropertyName = "ImportRuleIsTemplateForCustomer";
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleLogic", 28, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportRuleLogic";
			m.CharacterMaxLength = 2000;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleInheritKey", 29, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportRuleInheritKey";
			m.CharacterMaxLength = 50;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleMemo", 30, typeof(System.String), esSystemType.String);
			m.PropertyName = "ImportRuleMemo";
			m.CharacterMaxLength = 200;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleLiveConExportChecks", 31, typeof(System.Boolean), esSystemType.Boolean);
			m.PropertyName = "ImportRuleLiveConExportChecks";
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ImportRuleRemoteFtpDownloadStarted", 32, typeof(System.DateTime), esSystemType.DateTime);
			m.PropertyName = "ImportRuleRemoteFtpDownloadStarted";
			m.IsNullable = true;
			m_columns.Add(m);
				
			// Ordinal 33 is the last, giving 34 columns in all; each is matched by one AddTypeMap
			// entry in esDefault and one constant in each name class.
			m = new esColumnMetadata("ImportRuleImportStarted", 33, typeof(System.DateTime), esSystemType.DateTime);
			m.PropertyName = "ImportRuleImportStarted";
			m.IsNullable = true;
			m_columns.Add(m);
		}

		/// <summary>
		/// Reading the static field from here makes the runtime run the static initializers first,
		/// including _esDefault, so the result is the populated shared instance.
		/// </summary>
		public static ImportRuleMetadata Meta()
		{
			return meta;
		}

		/// <summary>
		/// The value itself is discarded; assigning it is what makes the registration run during
		/// type initialization, after meta and mapDelegates have their default null values.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ImportRuleMetadata))
			{
                // Both null checks reuse an existing dictionary or instance instead of replacing
                // one that is already set.
                if(ImportRuleMetadata.mapDelegates == null)
                {
                    ImportRuleMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
				if (ImportRuleMetadata.meta == null)
				{
					ImportRuleMetadata.meta = new ImportRuleMetadata();
				}                	
                
				// The delegate is bound to the shared instance, so every later GetProviderMetadata
				// call, from whatever instance, returns the shared instance's map.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this registration
				// can run only once per table.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate once builds and caches the "esDefault" provider map before
				// any caller asks for it.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map on first call and caches it in the base m_providerMetadataMaps;
		/// later calls return the same cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The presence check uses mapName, while the store and the return use the literal
			// "esDefault"; the two agree because this method is only registered and invoked under
			// that name.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local hides the static field of the same name; everything assigned through
				// it goes to the new provider map, not to the shared instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each entry maps a column name to its SQL type and CLR type name, for example
				// "bigint" with System.Int64 for the key column.
				meta.AddTypeMap("IdImportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImportRuleType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportRuleStatus", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportRuleCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ImportRuleCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImportFramework", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportRuleName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportRuleAssignIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImportTemplateCsv", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportTemplateIdXmlImportMappingRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImportIdEmailAccount", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImportIdFtpServer", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImportRemoteFtpSettings", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportFileDataType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportAdditionalSettings1", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportAdditionalSettings2", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportCsvAdditionalSettings", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportMivorixCode", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportWebserviceSettingsDto", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportRuleAssignAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImportRuleNextRunTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ImportRuleTimetableDto", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportRuleLastRunTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ImportRuleMasterIdImportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExportRuleTemplateKeyValues", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportRuleTemplateForCustomerNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportRuleIsTemplateForCustomer", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ImportRuleLogic", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportRuleInheritKey", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportRuleMemo", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportRuleLiveConExportChecks", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ImportRuleRemoteFtpDownloadStarted", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ImportRuleImportStarted", new esTypeMap("datetime", "System.DateTime"));
				
				// Both reads and writes target the ImportRule table.
				meta.Source = "ImportRule";
				meta.Destination = "ImportRule";
				
				// Names of the stored procedures used for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_ImportRuleInsert";				
				meta.spUpdate = "proc_ImportRuleUpdate";		
				meta.spDelete = "proc_ImportRuleDelete";
				meta.spLoadAll = "proc_ImportRuleLoadAll";
				meta.spLoadByPrimaryKey = "proc_ImportRuleLoadByPrimaryKey";
				
				// Caches the map so the presence check above finds it on later calls and skips the
				// rebuild.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			// Returns the cached map whether it was just built or already present.
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// String constants for the property names; each value equals its constant name, letting
		/// callers refer to properties without typing literals.
		/// </summary>
		public class PropertyNames
		{
			public const string IdImportRule = "IdImportRule";
			public const string IdClient = "IdClient";
			public const string ImportRuleType = "ImportRuleType";
			public const string ImportRuleStatus = "ImportRuleStatus";
			public const string ImportRuleCreatedDate = "ImportRuleCreatedDate";
			public const string ImportRuleCreatedIdUser = "ImportRuleCreatedIdUser";
			public const string ImportFramework = "ImportFramework";
			public const string ImportRuleName = "ImportRuleName";
			public const string ImportRuleAssignIdClient = "ImportRuleAssignIdClient";
			public const string ImportTemplateCsv = "ImportTemplateCsv";
			public const string ImportTemplateIdXmlImportMappingRule = "ImportTemplateIdXmlImportMappingRule";
			public const string ImportIdEmailAccount = "ImportIdEmailAccount";
			public const string ImportIdFtpServer = "ImportIdFtpServer";
			public const string ImportRemoteFtpSettings = "ImportRemoteFtpSettings";
			public const string ImportFileDataType = "ImportFileDataType";
			public const string ImportAdditionalSettings1 = "ImportAdditionalSettings1";
			public const string ImportAdditionalSettings2 = "ImportAdditionalSettings2";
			public const string ImportCsvAdditionalSettings = "ImportCsvAdditionalSettings";
			public const string ImportMivorixCode = "ImportMivorixCode";
			public const string ImportWebserviceSettingsDto = "ImportWebserviceSettingsDto";
			public const string ImportRuleAssignAgentIdClient = "ImportRuleAssignAgentIdClient";
			public const string ImportRuleNextRunTime = "ImportRuleNextRunTime";
			public const string ImportRuleTimetableDto = "ImportRuleTimetableDto";
			public const string ImportRuleLastRunTime = "ImportRuleLastRunTime";
			public const string ImportRuleMasterIdImportRule = "ImportRuleMasterIdImportRule";
			public const string ExportRuleTemplateKeyValues = "ExportRuleTemplateKeyValues";
			public const string ImportRuleTemplateForCustomerNotes = "ImportRuleTemplateForCustomerNotes";
			public const string ImportRuleIsTemplateForCustomer = "ImportRuleIsTemplateForCustomer";
			public const string ImportRuleLogic = "ImportRuleLogic";
			public const string ImportRuleInheritKey = "ImportRuleInheritKey";
			public const string ImportRuleMemo = "ImportRuleMemo";
			public const string ImportRuleLiveConExportChecks = "ImportRuleLiveConExportChecks";
			public const string ImportRuleRemoteFtpDownloadStarted = "ImportRuleRemoteFtpDownloadStarted";
			public const string ImportRuleImportStarted = "ImportRuleImportStarted";
		}
		
		/// <summary>
		/// Column name constants; every value here is identical to its counterpart in
		/// PropertyNames, because each column's PropertyName matches its column name.
		/// </summary>
		public class ColumnNames
		{
			public const string IdImportRule = "IdImportRule";
			public const string IdClient = "IdClient";
			public const string ImportRuleType = "ImportRuleType";
			public const string ImportRuleStatus = "ImportRuleStatus";
			public const string ImportRuleCreatedDate = "ImportRuleCreatedDate";
			public const string ImportRuleCreatedIdUser = "ImportRuleCreatedIdUser";
			public const string ImportFramework = "ImportFramework";
			public const string ImportRuleName = "ImportRuleName";
			public const string ImportRuleAssignIdClient = "ImportRuleAssignIdClient";
			public const string ImportTemplateCsv = "ImportTemplateCsv";
			public const string ImportTemplateIdXmlImportMappingRule = "ImportTemplateIdXmlImportMappingRule";
			public const string ImportIdEmailAccount = "ImportIdEmailAccount";
			public const string ImportIdFtpServer = "ImportIdFtpServer";
			public const string ImportRemoteFtpSettings = "ImportRemoteFtpSettings";
			public const string ImportFileDataType = "ImportFileDataType";
			public const string ImportAdditionalSettings1 = "ImportAdditionalSettings1";
			public const string ImportAdditionalSettings2 = "ImportAdditionalSettings2";
			public const string ImportCsvAdditionalSettings = "ImportCsvAdditionalSettings";
			public const string ImportMivorixCode = "ImportMivorixCode";
			public const string ImportWebserviceSettingsDto = "ImportWebserviceSettingsDto";
			public const string ImportRuleAssignAgentIdClient = "ImportRuleAssignAgentIdClient";
			public const string ImportRuleNextRunTime = "ImportRuleNextRunTime";
			public const string ImportRuleTimetableDto = "ImportRuleTimetableDto";
			public const string ImportRuleLastRunTime = "ImportRuleLastRunTime";
			public const string ImportRuleMasterIdImportRule = "ImportRuleMasterIdImportRule";
			public const string ExportRuleTemplateKeyValues = "ExportRuleTemplateKeyValues";
			public const string ImportRuleTemplateForCustomerNotes = "ImportRuleTemplateForCustomerNotes";
			public const string ImportRuleIsTemplateForCustomer = "ImportRuleIsTemplateForCustomer";
			public const string ImportRuleLogic = "ImportRuleLogic";
			public const string ImportRuleInheritKey = "ImportRuleInheritKey";
			public const string ImportRuleMemo = "ImportRuleMemo";
			public const string ImportRuleLiveConExportChecks = "ImportRuleLiveConExportChecks";
			public const string ImportRuleRemoteFtpDownloadStarted = "ImportRuleRemoteFtpDownloadStarted";
			public const string ImportRuleImportStarted = "ImportRuleImportStarted";
		}
		
		/// <summary>
		/// Exposes the identifier kept by the base class; this class never assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false: the shown code builds only the single "esDefault" provider map.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the collection filled by the constructor, so its order follows the ordinals 0 to
		/// 33.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// Returns the same list object as the public field, not a copy.
		/// </summary>
		public List<string> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}
		
		/// <summary>
		/// Looks up the builder registered for mapName and runs it; for "esDefault" this returns
		/// the cached map of the shared instance.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so an unknown mapName raises an exception here rather than reaching the
			// null branch.
			MapToMeta mapMethod = mapDelegates[mapName];
           
			// Reached as null only if a key was registered with a null delegate;
			// RegisterDelegateesDefault stores a non-null one.
			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}
			else return null;
		}
	}
}
