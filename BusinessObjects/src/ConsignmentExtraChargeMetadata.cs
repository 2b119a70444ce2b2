/*
 * Describes one database table's columns to the EntitySpaces framework and supplies its provider
 * mapping. The constructor builds an ordered list of 29 column descriptors. When the type is first
 * used, a static field initializer runs RegisterDelegateesDefault once. That call creates the
 * shared singleton, registers its esDefault method under the name esDefault, and calls it once so
 * the provider map is built and cached up front. Later callers get the singleton from Meta() and
 * fetch the cached map through GetProviderMetadata, which dispatches by name through the shared
 * delegate dictionary. ColumnNames and PropertyNames give the same names as compile-time
 * constants.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Implements IMetadata on top of esMetadata. The m_columns, m_providerMetadataMaps and
	/// m_dataID members used here are not declared in this class, so they come from the esMetadata
	/// base.
	/// </summary>
	[Serializable]
	public class ConsignmentExtraChargeMetadata : esMetadata, IMetadata
	{
		#region Public Properties
		/// <summary>
		/// Singleton instance, set only by RegisterDelegateesDefault during static initialization;
		/// Meta() returns it.
		/// </summary>
		static private ConsignmentExtraChargeMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata. Only esDefault is ever
		/// added, and the dictionary is created under the type lock rather than by a field
		/// initializer.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
			
		public System.Guid DataID { get { return m_dataID; } }
		/// <summary>
		/// Always false, because the class exposes a single provider map, esDefault.
		/// </summary>
		public bool MultiProviderMode{ get { return false; } }
		/// <summary>
		/// Filled by the constructor; the order of the entries matches the ordinal passed to each
		/// esColumnMetadata.
		/// </summary>
		public esColumnMetadataCollection Columns	{ get { return m_columns; } }

        #endregion
		
		#region Public Constructors
		/// <summary>
		/// Builds the column list in table order, giving each column its name, ordinal, CLR type
		/// and framework type. It sets only the attributes that apply: NumericPrecision for integer
		/// and decimal columns, CharacterMaxLength for strings, and IsNullable where the column
		/// accepts null. Columns that never set IsNullable keep whatever esColumnMetadata starts
		/// with. The same names appear in esDefault, ColumnNames and PropertyNames, so adding or
		/// renaming a column means changing all four places.
		/// </summary>
		public ConsignmentExtraChargeMetadata()
		{		
			m_columns = new esColumnMetadataCollection();
			// Reused for every column; each descriptor is added to m_columns before c is pointed
			// at the next one.
			esColumnMetadata c;
			
			// The only primary-key column, and auto-incremented, so its value comes from the
			// database on insert rather than from the caller.
			c = new  esColumnMetadata("IdConsignmentExtraCharge", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignmentExtraCharge";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Nineteen digits is the width of the full Int64 range, since
			// 9,223,372,036,854,775,807 has 19 digits.
			c.NumericPrecision = 19;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("IdConsignment", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignment";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("IdUser", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeStatus", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentExtraChargeStatus";
			// String lengths here are upper bounds in characters, for example 50 for the status
			// and the API import tag and 500 for both note fields.
			c.CharacterMaxLength = 50;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeDriverNotes", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentExtraChargeDriverNotes";
			c.CharacterMaxLength = 500;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeTitle", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentExtraChargeTitle";
			c.CharacterMaxLength = 200;
			m_columns.Add( c );
				
			// Precision 19 pairs with the money type that esDefault gives this column.
			c = new  esColumnMetadata("ConsignmentExtraChargeValue", 6, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ConsignmentExtraChargeValue";
			c.NumericPrecision = 19;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeUnits", 7, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ConsignmentExtraChargeUnits";
			c.NumericPrecision = 19;
			m_columns.Add( c );
				
			// DateTime columns carry no precision or length. This one does not set IsNullable,
			// unlike the approval time at ordinal 23.
			c = new  esColumnMetadata("ConsignmentExtraChargeCreatedTime", 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ConsignmentExtraChargeCreatedTime";
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeCreatedBy", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentExtraChargeCreatedBy";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeReplicateStatus", 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ConsignmentExtraChargeReplicateStatus";
			// Ten digits covers the Int32 range, since 2,147,483,647 has 10 digits.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add( c );
				
			// Boolean flags need only a name, a type and nullability; esDefault maps each of them
			// to bit.
			c = new  esColumnMetadata("ConsignmentExtraPickupRelated", 11, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentExtraPickupRelated";
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeIdImportRule", 12, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ConsignmentExtraChargeIdImportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeApiImportTag", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentExtraChargeApiImportTag";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeCreatedInWeb", 14, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentExtraChargeCreatedInWeb";
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargePriceCheck", 15, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentExtraChargePriceCheck";
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeAgentIdClient", 16, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ConsignmentExtraChargeAgentIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeAgentPriceCheck", 17, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentExtraChargeAgentPriceCheck";
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("CustomerIdPriceDetail", 18, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "CustomerIdPriceDetail";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("AgentIdPriceDetail", 19, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "AgentIdPriceDetail";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("IdQuote", 20, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdQuote";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeApprovalRequired", 21, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentExtraChargeApprovalRequired";
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeApprovalByIdUser", 22, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ConsignmentExtraChargeApprovalByIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeApprovalDateTime", 23, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ConsignmentExtraChargeApprovalDateTime";
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeApprovalNotes", 24, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentExtraChargeApprovalNotes";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("IdClient", 25, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeLockCustomerPrice", 26, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentExtraChargeLockCustomerPrice";
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new  esColumnMetadata("ConsignmentExtraChargeLockAgentPrice", 27, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentExtraChargeLockAgentPrice";
			c.IsNullable = true;
			m_columns.Add( c );
				
			// Last column, at ordinal 28, which makes 29 columns in total.
			c = new  esColumnMetadata("ConsignmentExtraChargeMergeName", 28, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentExtraChargeMergeName";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add( c );
				
		}
		#endregion
	
		/// <summary>
		/// Returns the instance created by RegisterDelegateesDefault. Because that runs as a static
		/// field initializer, it has already run by the time this static method executes.
		/// </summary>
		static public ConsignmentExtraChargeMetadata Meta()
		{
			return meta;
		}	
		 
		/// <summary>
		/// Exposes the same list object as the public mergeFieldList field, so changes made through
		/// either one show up through both.
		/// </summary>
		public List<string> MergeFieldList  		
		{
			get { return mergeFieldList;  }
		}
				
		/// <summary>
		/// Looks up the builder for mapName, invokes it and returns its esProviderSpecificMetadata.
		/// Only esDefault is registered, so GetProviderMetadata("esDefault") returns the map cached
		/// during static initialization. For any other name, the Dictionary indexer throws
		/// KeyNotFoundException before the null check is reached. The null branch is taken only if
		/// a null delegate was stored.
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
		/// Creates the shared dictionary and the singleton if they are absent, binds the
		/// singleton's esDefault to a MapToMeta delegate, registers it under esDefault, and invokes
		/// it once so the map is cached before anyone asks. The lock on the type object serialises
		/// this setup. Dictionary.Add throws ArgumentException on a duplicate key, so the method
		/// must not run a second time. It returns 0 only so it can initialise _esDefault.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ConsignmentExtraChargeMetadata))
			{
                if(ConsignmentExtraChargeMetadata.mapDelegates == null)
                {
					ConsignmentExtraChargeMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                if (ConsignmentExtraChargeMetadata.meta == null)
                {
                    // Running the constructor here fills m_columns for the singleton before its
                    // esDefault method is bound.
                    ConsignmentExtraChargeMetadata.meta = new ConsignmentExtraChargeMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// The result is discarded; the call is made only so that it fills
				// m_providerMetadataMaps.
				mapMethod("esDefault");
			}
			return 0;
		}	
	
		/// <summary>
		/// Builds the provider-specific map on the first call and caches it; later calls skip the
		/// block and return the cached object. mapName is always esDefault, the only name this
		/// method is registered under, so the key checked and the key stored agree.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			
				
				 
					// Each entry pairs a column name with a database type name and a CLR type
					// name. These must agree with the types the constructor gives the same
					// columns, for example money with System.Decimal for the value and units
					// columns.
					meta.AddTypeMap("IdConsignmentExtraCharge", new esTypeMap("bigint", "System.Int64"));								 
					meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));								 
					meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));								 
					meta.AddTypeMap("ConsignmentExtraChargeStatus", new esTypeMap("varchar", "System.String"));								 
					meta.AddTypeMap("ConsignmentExtraChargeDriverNotes", new esTypeMap("varchar", "System.String"));								 
					meta.AddTypeMap("ConsignmentExtraChargeTitle", new esTypeMap("varchar", "System.String"));								 
					meta.AddTypeMap("ConsignmentExtraChargeValue", new esTypeMap("money", "System.Decimal"));								 
					meta.AddTypeMap("ConsignmentExtraChargeUnits", new esTypeMap("money", "System.Decimal"));								 
					meta.AddTypeMap("ConsignmentExtraChargeCreatedTime", new esTypeMap("datetime", "System.DateTime"));								 
					meta.AddTypeMap("ConsignmentExtraChargeCreatedBy", new esTypeMap("varchar", "System.String"));								 
					meta.AddTypeMap("ConsignmentExtraChargeReplicateStatus", new esTypeMap("int", "System.Int32"));								 
					meta.AddTypeMap("ConsignmentExtraPickupRelated", new esTypeMap("bit", "System.Boolean"));								 
					meta.AddTypeMap("ConsignmentExtraChargeIdImportRule", new esTypeMap("bigint", "System.Int64"));								 
					meta.AddTypeMap("ConsignmentExtraChargeApiImportTag", new esTypeMap("varchar", "System.String"));								 
					meta.AddTypeMap("ConsignmentExtraChargeCreatedInWeb", new esTypeMap("bit", "System.Boolean"));								 
					meta.AddTypeMap("ConsignmentExtraChargePriceCheck", new esTypeMap("bit", "System.Boolean"));								 
					meta.AddTypeMap("ConsignmentExtraChargeAgentIdClient", new esTypeMap("bigint", "System.Int64"));								 
					meta.AddTypeMap("ConsignmentExtraChargeAgentPriceCheck", new esTypeMap("bit", "System.Boolean"));								 
					meta.AddTypeMap("CustomerIdPriceDetail", new esTypeMap("bigint", "System.Int64"));								 
					meta.AddTypeMap("AgentIdPriceDetail", new esTypeMap("bigint", "System.Int64"));								 
					meta.AddTypeMap("IdQuote", new esTypeMap("bigint", "System.Int64"));								 
					meta.AddTypeMap("ConsignmentExtraChargeApprovalRequired", new esTypeMap("bit", "System.Boolean"));								 
					meta.AddTypeMap("ConsignmentExtraChargeApprovalByIdUser", new esTypeMap("bigint", "System.Int64"));								 
					meta.AddTypeMap("ConsignmentExtraChargeApprovalDateTime", new esTypeMap("datetime", "System.DateTime"));								 
					meta.AddTypeMap("ConsignmentExtraChargeApprovalNotes", new esTypeMap("varchar", "System.String"));								 
					meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));								 
					meta.AddTypeMap("ConsignmentExtraChargeLockCustomerPrice", new esTypeMap("bit", "System.Boolean"));								 
					meta.AddTypeMap("ConsignmentExtraChargeLockAgentPrice", new esTypeMap("bit", "System.Boolean"));								 
					meta.AddTypeMap("ConsignmentExtraChargeMergeName", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source and Destination are both the ConsignmentExtraCharge table, so reads and
				// writes address the same table.
				meta.Source = "ConsignmentExtraCharge";
				meta.Destination = "ConsignmentExtraCharge";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key, kept on the same cached map as the type entries.
				meta.spInsert = "proc_ConsignmentExtraChargeInsert";				
				meta.spUpdate = "proc_ConsignmentExtraChargeUpdate";		
				meta.spDelete = "proc_ConsignmentExtraChargeDelete";
				meta.spLoadAll = "proc_ConsignmentExtraChargeLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentExtraChargeLoadByPrimaryKey";
				
				// Stored under a fixed key so that the return below finds it.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, once per application domain, when the type is
		/// first used. meta and mapDelegates have no initializer and are still null at this point,
		/// which RegisterDelegateesDefault checks for. The stored value is always 0 and this class
		/// never reads it.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

        /// <summary>
        /// Instance field initialised before the constructor body runs, so the singleton starts
        /// with an empty list; nothing in this class adds to it.
        /// </summary>
        public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();

		
		/// <summary>
		/// Column names as constants for use in code; each one matches the name passed to
		/// esColumnMetadata in the constructor.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdConsignmentExtraCharge = "IdConsignmentExtraCharge";
            public const string IdConsignment = "IdConsignment";
            public const string IdUser = "IdUser";
            public const string ConsignmentExtraChargeStatus = "ConsignmentExtraChargeStatus";
            public const string ConsignmentExtraChargeDriverNotes = "ConsignmentExtraChargeDriverNotes";
            public const string ConsignmentExtraChargeTitle = "ConsignmentExtraChargeTitle";
            public const string ConsignmentExtraChargeValue = "ConsignmentExtraChargeValue";
            public const string ConsignmentExtraChargeUnits = "ConsignmentExtraChargeUnits";
            public const string ConsignmentExtraChargeCreatedTime = "ConsignmentExtraChargeCreatedTime";
            public const string ConsignmentExtraChargeCreatedBy = "ConsignmentExtraChargeCreatedBy";
            public const string ConsignmentExtraChargeReplicateStatus = "ConsignmentExtraChargeReplicateStatus";
            public const string ConsignmentExtraPickupRelated = "ConsignmentExtraPickupRelated";
            public const string ConsignmentExtraChargeIdImportRule = "ConsignmentExtraChargeIdImportRule";
            public const string ConsignmentExtraChargeApiImportTag = "ConsignmentExtraChargeApiImportTag";
            public const string ConsignmentExtraChargeCreatedInWeb = "ConsignmentExtraChargeCreatedInWeb";
            public const string ConsignmentExtraChargePriceCheck = "ConsignmentExtraChargePriceCheck";
            public const string ConsignmentExtraChargeAgentIdClient = "ConsignmentExtraChargeAgentIdClient";
            public const string ConsignmentExtraChargeAgentPriceCheck = "ConsignmentExtraChargeAgentPriceCheck";
            public const string CustomerIdPriceDetail = "CustomerIdPriceDetail";
            public const string AgentIdPriceDetail = "AgentIdPriceDetail";
            public const string IdQuote = "IdQuote";
            public const string ConsignmentExtraChargeApprovalRequired = "ConsignmentExtraChargeApprovalRequired";
            public const string ConsignmentExtraChargeApprovalByIdUser = "ConsignmentExtraChargeApprovalByIdUser";
            public const string ConsignmentExtraChargeApprovalDateTime = "ConsignmentExtraChargeApprovalDateTime";
            public const string ConsignmentExtraChargeApprovalNotes = "ConsignmentExtraChargeApprovalNotes";
            public const string IdClient = "IdClient";
            public const string ConsignmentExtraChargeLockCustomerPrice = "ConsignmentExtraChargeLockCustomerPrice";
            public const string ConsignmentExtraChargeLockAgentPrice = "ConsignmentExtraChargeLockAgentPrice";
            public const string ConsignmentExtraChargeMergeName = "ConsignmentExtraChargeMergeName";
		}

		/// <summary>
		/// Property names as constants. Every property name here equals its column name, so each
		/// value is the same as in ColumnNames.
		/// </summary>
		public class PropertyNames
		{ 
            public const string IdConsignmentExtraCharge = "IdConsignmentExtraCharge";
            public const string IdConsignment = "IdConsignment";
            public const string IdUser = "IdUser";
            public const string ConsignmentExtraChargeStatus = "ConsignmentExtraChargeStatus";
            public const string ConsignmentExtraChargeDriverNotes = "ConsignmentExtraChargeDriverNotes";
            public const string ConsignmentExtraChargeTitle = "ConsignmentExtraChargeTitle";
            public const string ConsignmentExtraChargeValue = "ConsignmentExtraChargeValue";
            public const string ConsignmentExtraChargeUnits = "ConsignmentExtraChargeUnits";
            public const string ConsignmentExtraChargeCreatedTime = "ConsignmentExtraChargeCreatedTime";
            public const string ConsignmentExtraChargeCreatedBy = "ConsignmentExtraChargeCreatedBy";
            public const string ConsignmentExtraChargeReplicateStatus = "ConsignmentExtraChargeReplicateStatus";
            public const string ConsignmentExtraPickupRelated = "ConsignmentExtraPickupRelated";
            public const string ConsignmentExtraChargeIdImportRule = "ConsignmentExtraChargeIdImportRule";
            public const string ConsignmentExtraChargeApiImportTag = "ConsignmentExtraChargeApiImportTag";
            public const string ConsignmentExtraChargeCreatedInWeb = "ConsignmentExtraChargeCreatedInWeb";
            public const string ConsignmentExtraChargePriceCheck = "ConsignmentExtraChargePriceCheck";
            public const string ConsignmentExtraChargeAgentIdClient = "ConsignmentExtraChargeAgentIdClient";
            public const string ConsignmentExtraChargeAgentPriceCheck = "ConsignmentExtraChargeAgentPriceCheck";
            public const string CustomerIdPriceDetail = "CustomerIdPriceDetail";
            public const string AgentIdPriceDetail = "AgentIdPriceDetail";
            public const string IdQuote = "IdQuote";
            public const string ConsignmentExtraChargeApprovalRequired = "ConsignmentExtraChargeApprovalRequired";
            public const string ConsignmentExtraChargeApprovalByIdUser = "ConsignmentExtraChargeApprovalByIdUser";
            public const string ConsignmentExtraChargeApprovalDateTime = "ConsignmentExtraChargeApprovalDateTime";
            public const string ConsignmentExtraChargeApprovalNotes = "ConsignmentExtraChargeApprovalNotes";
            public const string IdClient = "IdClient";
            public const string ConsignmentExtraChargeLockCustomerPrice = "ConsignmentExtraChargeLockCustomerPrice";
            public const string ConsignmentExtraChargeLockAgentPrice = "ConsignmentExtraChargeLockAgentPrice";
            public const string ConsignmentExtraChargeMergeName = "ConsignmentExtraChargeMergeName";
		}


	}
}
