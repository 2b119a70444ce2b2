/*
 * Describes the InvoiceGroupRule table to EntitySpaces. The constructor lists fifteen columns with
 * their ordinal, CLR and system type, precision, length, key and nullability, and esDefault adds
 * database type names, the table name and stored procedure names. A static field initializer calls
 * RegisterDelegateesDefault when the type initializes; that call creates the one shared instance
 * returned by Meta(), registers esDefault under "esDefault" and calls it so the provider map is
 * cached before use. The collection and query classes reach this instance through their Meta
 * properties.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public partial class InvoiceGroupRuleMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance, set under the lock in RegisterDelegateesDefault and returned by Meta().
		/// </summary>
		private static InvoiceGroupRuleMetadata meta;
		/// <summary>
		/// Maps a map name to its provider-metadata builder. Only "esDefault" is added, during type
		/// initialization, and the dictionary is shared by all instances.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Per-instance list returned by MergeFieldList; nothing here adds to it, so it starts
		/// empty.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Constructor
		
		/// <summary>
		/// Fills m_columns in ordinal order 0 to 14. Each column takes its name from ColumnNames
		/// and its property name from PropertyNames.
		/// </summary>
		public InvoiceGroupRuleMetadata()
		{
			// Provider Independent Information
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// IdInvoiceGroupRule - PK, AI
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.IdInvoiceGroupRule, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.IdInvoiceGroupRule;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue (9,223,372,036,854,775,807); the Int32
			// columns below use 10, the digit count of 2,147,483,647.
			c.NumericPrecision = 19;	
			m_columns.Add(c);
			
			// IdClient - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			// Only IdClient, InvoiceGroupRuleCreatedIdUser, CustomerAgentIdClient and
			// InvoiceGroupRuleDateCreatedTypeAdditional set IsNullable to true; the other columns
			// leave it unset.
			c.IsNullable = true;
			m_columns.Add(c);
			
			// InvoiceGroupRuleCreatedDate - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleCreatedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.InvoiceGroupRuleCreatedDate;
			m_columns.Add(c);
			
			// InvoiceGroupRuleCreatedIdUser - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleCreatedIdUser, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.InvoiceGroupRuleCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// InvoiceGroupRuleTitle - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleTitle, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.InvoiceGroupRuleTitle;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
			
			// InvoiceGroupRuleLogicFilter - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleLogicFilter, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.InvoiceGroupRuleLogicFilter;
			// 2147483647 is Int32.MaxValue, the largest length this property can record; esDefault
			// maps this column to varchar.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);
			
			// CustomerAgentIdClient - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.CustomerAgentIdClient, 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.CustomerAgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// CustomerAgentLimit - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.CustomerAgentLimit, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.CustomerAgentLimit;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			// InvoiceGroupRulePriority - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRulePriority, 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.InvoiceGroupRulePriority;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			// InvoiceGroupRuleDateCreatedType - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleDateCreatedType, 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.InvoiceGroupRuleDateCreatedType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			// InvoiceGroupRuleStatus - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleStatus, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.InvoiceGroupRuleStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			// InvoiceProcessType - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.InvoiceProcessType, 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.InvoiceProcessType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			// InvoiceGroupRuleDateCloseType - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleDateCloseType, 12, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.InvoiceGroupRuleDateCloseType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			// InvoiceGroupRuleInvoiceDueDateType - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleInvoiceDueDateType, 13, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.InvoiceGroupRuleInvoiceDueDateType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			// InvoiceGroupRuleDateCreatedTypeAdditional - 
			c = new esColumnMetadata(InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleDateCreatedTypeAdditional, 14, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = InvoiceGroupRuleMetadata.PropertyNames.InvoiceGroupRuleDateCreatedTypeAdditional;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		#endregion
		
		/// <summary>
		/// Returns the instance created during type initialization; the collection's and query's
		/// Meta properties call this.
		/// </summary>
		static public InvoiceGroupRuleMetadata Meta()
		{
			return meta;
		}

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false, matching the single "esDefault" map this metadata registers.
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

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for any name that was not registered,
		/// so "esDefault" is the one name that returns a map.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
        
		#region Private Methods, Properties
		
		/// <summary>
		/// Runs once, from the _esDefault initializer. Locking on the type object serializes it
		/// with other code that locks that object, and the null checks keep any objects that
		/// already exist.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(InvoiceGroupRuleMetadata))
			{
				if(InvoiceGroupRuleMetadata.mapDelegates == null)
				{
					InvoiceGroupRuleMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (InvoiceGroupRuleMetadata.meta == null)
				{
					InvoiceGroupRuleMetadata.meta = new InvoiceGroupRuleMetadata();
				}
                
				// The delegate is bound to the shared meta instance, so the map it builds is
				// cached in that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling it here builds the map during type initialization, so the first
				// GetProviderMetadata call gets the cached map.
				mapMethod("esDefault");
			}
			return 0;
		}		
		
		/// <summary>
		/// Builds the provider map on the first call and stores it under "esDefault"; later calls
		/// skip the block and return the same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Each key is a column name paired with its database type and CLR type; these must
				// agree with the types set in the constructor.
				meta.AddTypeMap("IdInvoiceGroupRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("InvoiceGroupRuleCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("InvoiceGroupRuleCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("InvoiceGroupRuleTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("InvoiceGroupRuleLogicFilter", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CustomerAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerAgentLimit", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("InvoiceGroupRulePriority", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("InvoiceGroupRuleDateCreatedType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("InvoiceGroupRuleStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("InvoiceProcessType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("InvoiceGroupRuleDateCloseType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("InvoiceGroupRuleInvoiceDueDateType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("InvoiceGroupRuleDateCreatedTypeAdditional", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Source and Destination name the same table, so reads and writes go to
				// InvoiceGroupRule.
				meta.Source = "InvoiceGroupRule";
				meta.Destination = "InvoiceGroupRule";
				
				meta.spInsert = "proc_InvoiceGroupRuleInsert";				
				meta.spUpdate = "proc_InvoiceGroupRuleUpdate";		
				meta.spDelete = "proc_InvoiceGroupRuleDelete";
				meta.spLoadAll = "proc_InvoiceGroupRuleLoadAll";
				meta.spLoadByPrimaryKey = "proc_InvoiceGroupRuleLoadByPrimaryKey";
				
                this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

        /// <summary>
        /// Triggers registration when the type initializes; the stored 0 is not read here. The meta
        /// and mapDelegates fields have no initializers, so they are null when registration checks
        /// them.
        /// </summary>
        static int _esDefault = RegisterDelegateesDefault();
	}
}
