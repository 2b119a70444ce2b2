/*
 * Describes the XmlImportEnabledFor table to EntitySpaces: five columns with their ordinals,
 * types, key and nullability, plus a default provider map that names the SQL types, the source
 * table and the CRUD stored procedures. One shared instance is built during type initialization.
 * The static registration creates it, stores its esDefault delegate and calls that delegate once,
 * so the provider map is cached before Meta() is first used. Callers then reach columns through
 * Columns and provider details through GetProviderMetadata("esDefault").
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class XmlImportEnabledForMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); it stays null until type initialization runs the
		/// default registration.
		/// </summary>
		private static XmlImportEnabledForMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds its provider metadata; the registration
		/// fills it only with "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and nothing shown here adds to it; MergeFieldList hands out this same list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

        // Init the Meta Data
        public XmlImportEnabledForMetadata()
		{
            // Setup the columns 
			m_columns = new esColumnMetadataCollection();

            // IdXmlImportEnabledFor
            esColumnMetadata XmlImportEnabledFor = new esColumnMetadata("IdXmlImportEnabledFor", 0, typeof(System.Int64), esSystemType.Int64);
			XmlImportEnabledFor.PropertyName = "IdXmlImportEnabledFor";
			// Primary key filled in by the database; NumericPrecision 19 is the digit count of a
			// SQL bigint.
			XmlImportEnabledFor.IsInPrimaryKey = true;
			XmlImportEnabledFor.IsAutoIncrement = true;
			XmlImportEnabledFor.NumericPrecision = 19;
			m_columns.Add(XmlImportEnabledFor);
		
            // IdXmlImportMappingRule
            esColumnMetadata colvarIdXmlImportMappingRule = new esColumnMetadata("IdXmlImportMappingRule", 1, typeof(System.Int64), esSystemType.Int64);
			colvarIdXmlImportMappingRule.PropertyName = "IdXmlImportMappingRule";
			colvarIdXmlImportMappingRule.NumericPrecision = 19;
			// Only this column and IdClient are flagged nullable; the enabled flag and the created
			// date are not.
			colvarIdXmlImportMappingRule.IsNullable = true;
			m_columns.Add(colvarIdXmlImportMappingRule);
		
            // IdClient
            esColumnMetadata colvarIdClient = new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64);
			colvarIdClient.PropertyName = "IdClient";
			colvarIdClient.NumericPrecision = 19;
			colvarIdClient.IsNullable = true;
			m_columns.Add(colvarIdClient);
		
            // XmlImportEnabled
            esColumnMetadata colvarXmlImportEnabled = new esColumnMetadata("XmlImportEnabled", 3, typeof(System.Boolean), esSystemType.Boolean);
			colvarXmlImportEnabled.PropertyName = "XmlImportEnabled";
			m_columns.Add(colvarXmlImportEnabled);
		
            // XmlImportCreatedDate
            esColumnMetadata colvarXmlImportCreatedDate = new esColumnMetadata("XmlImportCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			colvarXmlImportCreatedDate.PropertyName = "XmlImportCreatedDate";
			m_columns.Add(colvarXmlImportCreatedDate);
		
		}
		
		static public XmlImportEnabledForMetadata Meta()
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
			get { return base.m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			get { return this.mergeFieldList; }
		}		
			   
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch below is reached only if a null delegate was stored.
			MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
	            return null;
		}

		
		static private int RegisterDelegateesDefault()
		{
			// Locking on the type object serializes registration. Add throws on a duplicate key,
			// so this must run only once per type, which the static field initializer guarantees.
			lock (typeof(XmlImportEnabledForMetadata))
			{
				if(XmlImportEnabledForMetadata.mapDelegates == null)
				{
					XmlImportEnabledForMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
	
				if(XmlImportEnabledForMetadata.meta == null)
				{
					XmlImportEnabledForMetadata.meta = new XmlImportEnabledForMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the esDefault map during
				// initialization, not on first lookup.
				mapMethod("esDefault");
			}
				
			return 0;
		}	
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{		
			// The cache check uses mapName, but the map is always stored and returned under
			// "esDefault"; the only caller passes "esDefault", so the two agree.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
	
                meta.AddTypeMap("IdXmlImportEnabledFor", new esTypeMap("bigint", "System.Int64"));				
                meta.AddTypeMap("IdXmlImportMappingRule", new esTypeMap("bigint", "System.Int64"));				
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));				
                meta.AddTypeMap("XmlImportEnabled", new esTypeMap("bit", "System.Boolean"));				
                meta.AddTypeMap("XmlImportCreatedDate", new esTypeMap("datetime", "System.DateTime"));	
				

				meta.Source = "XmlImportEnabledFor";
				meta.Destination = "XmlImportEnabledFor";
                
				meta.spInsert = "proc_XmlImportEnabledForInsert";				
				meta.spUpdate = "proc_XmlImportEnabledForUpdate";		
				meta.spDelete = "proc_XmlImportEnabledForDelete";
				meta.spLoadAll = "proc_XmlImportEnabledForLoadAll";
				meta.spLoadByPrimaryKey = "proc_XmlImportEnabledForLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];			
		}
		

		/// <summary>
		/// Static field initializer kept only for the side effect of registration; its value 0 is
		/// not read here.
		/// </summary>
		static private int _esDefault = XmlImportEnabledForMetadata.RegisterDelegateesDefault();

		/// <summary>
		/// Column names used by queries and metadata lookups; PropertyNames below carries the same
		/// five strings for property-change events.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdXmlImportEnabledFor = "IdXmlImportEnabledFor";
			public const string IdXmlImportMappingRule = "IdXmlImportMappingRule";
			public const string IdClient = "IdClient";
			public const string XmlImportEnabled = "XmlImportEnabled";
			public const string XmlImportCreatedDate = "XmlImportCreatedDate";
		}

		public class PropertyNames
		{ 
			public const string IdXmlImportEnabledFor = "IdXmlImportEnabledFor";
			public const string IdXmlImportMappingRule = "IdXmlImportMappingRule";
			public const string IdClient = "IdClient";
			public const string XmlImportEnabled = "XmlImportEnabled";
			public const string XmlImportCreatedDate = "XmlImportCreatedDate";
		}
	}
}
