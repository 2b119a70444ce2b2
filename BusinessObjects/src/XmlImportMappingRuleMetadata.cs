/*
 * Describes one table's columns and its default provider mapping for the EntitySpaces runtime.
 * Loading the class runs a static field initializer. That initializer creates a shared instance
 * and registers its esDefault mapping under the name "esDefault". It then calls the mapping once,
 * so the type maps, table names and stored-procedure names are cached before any caller asks.
 * GetProviderMetadata later looks up a map name in the shared delegate dictionary and returns that
 * cached metadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class XmlImportMappingRuleMetadata : esMetadata, IMetadata
	{
		#region Static Private Members

		/// <summary>
		/// The shared instance handed out by Meta(). It is created inside
		/// RegisterDelegateesDefault, not by a field initializer.
		/// </summary>
		private static XmlImportMappingRuleMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata. This class only ever
		/// adds the "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		#endregion

		// class must be declared public
		public XmlImportMappingRuleMetadata()
		{
			#region Columns
			
			// Columns are added in ordinal order 0 to 4. The ordinals match the order of the type
			// maps in esDefault.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// NumericPrecision 19 is the digit count of Int64.MaxValue, 9223372036854775807,
			// matching the bigint type map below.
			c = new esColumnMetadata("IdXmlImportMappingRule", 0, typeof(System.Int64), esSystemType.Long);
			c.PropertyName = "IdXmlImportMappingRule";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata("IdFileLocation", 1, typeof(System.Int64), esSystemType.Long);
			c.PropertyName = "IdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("XmlImportMappingRuleCreated", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "XmlImportMappingRuleCreated";
			m_columns.Add(c);
			
			c = new esColumnMetadata("XmlImportMappingRuleName", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "XmlImportMappingRuleName";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
			
			c = new esColumnMetadata("XmlImportRuleType", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "XmlImportRuleType";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
		
			#endregion
		
		}

		#region  Meta Properties

		public Guid DataID
		{
			get { return m_dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return m_columns; }
		}
		
		#endregion
		
		#region Static Meta Properties
		
		/// <summary>
		/// Returns the instance built during static initialization. Calling this static method
		/// first runs the class's static initializers, so meta is already set by the time it
		/// returns.
		/// </summary>
		public static XmlImportMappingRuleMetadata Meta()
		{
			return meta;
		}
		#endregion

		#region Private Merge Columns
		
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();
		public System.Collections.Generic.List<string> MergeFieldList
		{
			get { return this.mergeFieldList; }
		}
		#endregion

		/// <summary>
		/// An unknown map name throws KeyNotFoundException from the dictionary indexer before the
		/// null check is reached. "esDefault" returns the metadata cached by esDefault.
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
		/// Runs under a lock on the type. It creates the dictionary and shared instance only if
		/// they are still null, then registers and primes the esDefault delegate. A second call
		/// would throw on the duplicate dictionary key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(XmlImportMappingRuleMetadata))
            {
				if(XmlImportMappingRuleMetadata.mapDelegates == null)
				{
					XmlImportMappingRuleMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (XmlImportMappingRuleMetadata.meta == null)
				{
					XmlImportMappingRuleMetadata.meta = new XmlImportMappingRuleMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now fills m_providerMetadataMaps, so later lookups return
				// the stored object instead of rebuilding it.
				mapMethod("esDefault");
			}
			return 0;
		}		

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			
			// The build runs once per instance. Later calls with "esDefault" skip it and return
			// the same object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("IdXmlImportMappingRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("XmlImportMappingRuleCreated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("XmlImportMappingRuleName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("XmlImportRuleType", new esTypeMap("varchar", "System.String"));			

				
				
				meta.Source = "XmlImportMappingRule";

                meta.Destination = "XmlImportMappingRule";

                meta.spInsert = "proc_XmlImportMappingRuleInsert";                
                meta.spUpdate = "proc_XmlImportMappingRuleUpdate";        
                meta.spDelete = "proc_XmlImportMappingRuleDelete";
                meta.spLoadAll = "proc_XmlImportMappingRuleLoadAll";
    			meta.spLoadByPrimaryKey = "proc_XmlImportMappingRuleLoadByPrimaryKey";
				
                // It is stored under the fixed key "esDefault", whatever mapName was passed in.
                this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Static initializers run once per application domain, so this field exists only to
		/// trigger the registration. Its value is always 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion

		/// <summary>
		/// ColumnNames and PropertyNames hold identical strings here because each column's
		/// PropertyName equals its column name.
		/// </summary>
		public class ColumnNames
		{
            public const string IdXmlImportMappingRule = "IdXmlImportMappingRule";
            public const string IdFileLocation = "IdFileLocation";
            public const string XmlImportMappingRuleCreated = "XmlImportMappingRuleCreated";
            public const string XmlImportMappingRuleName = "XmlImportMappingRuleName";
            public const string XmlImportRuleType = "XmlImportRuleType";
		}

		public class PropertyNames
		{
            public const string IdXmlImportMappingRule = "IdXmlImportMappingRule";
            public const string IdFileLocation = "IdFileLocation";
            public const string XmlImportMappingRuleCreated = "XmlImportMappingRuleCreated";
            public const string XmlImportMappingRuleName = "XmlImportMappingRuleName";
            public const string XmlImportRuleType = "XmlImportRuleType";
		}
	}
}
