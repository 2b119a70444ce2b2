/*
 * Describes the ZoneRule table to EntitySpaces in one shared instance. The constructor builds the
 * column list. A provider map holds the SQL types, table name and stored procedure names, and is
 * built under the key "esDefault". The static field initializer _esDefault calls
 * RegisterDelegateesDefault. That method creates the delegate dictionary and the shared instance,
 * registers esDefault and runs it once. Query classes read the instance through Meta().
 * GetProviderMetadata finds the builder by map name, and repeat calls return the cached map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public class ZoneRuleMetadata : EntitySpaces.Core.esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance that Meta() returns; only RegisterDelegateesDefault sets it.
		/// </summary>
		private static ZoneRuleMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds it; "esDefault" is the only entry
		/// added.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates; 
		

		public ZoneRuleMetadata()
		{
			#region Columns
			
			// Each column's ordinal, the second argument, follows its place in the list, from 0 to
			// 7.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	

			c = new esColumnMetadata("IdZoneRule", 0, typeof(System.Int64), esSystemType.Long);	
			c.PropertyName = "IdZoneRule";
            // IdZoneRule is the only key column and the database generates it, so it is the only
            // column not marked nullable.
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
			// A 64-bit integer's largest value, 9,223,372,036,854,775,807, has 19 digits; the
			// Int32 status column likewise uses 10 for 2,147,483,647.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdZone", 1, typeof(System.Int64), esSystemType.Long);	
			c.PropertyName = "IdZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ZonePostcodeRange", 2, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ZonePostcodeRange";
			// Matches the varchar type mapped for this column in esDefault.
			c.CharacterMaxLength = 3000;		
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdSuburb", 3, typeof(System.Int64), esSystemType.Long);	
			c.PropertyName = "IdSuburb";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ZoneRuleCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "ZoneRuleCreatedDate";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ZoneRuleCreatedIdUser", 5, typeof(System.Int64), esSystemType.Long);	
			c.PropertyName = "ZoneRuleCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdClient", 6, typeof(System.Int64), esSystemType.Long);	
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ZoneRuleStatus", 7, typeof(System.Int32), esSystemType.Int);	
			c.PropertyName = "ZoneRuleStatus";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		#endregion
		
		static public ZoneRuleMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

        public bool MultiProviderMode
        {
            get
            {
                return false;
            }
        }

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region MergeFieldList
        /// <summary>
        /// The property returns this same list instance, so changes made through the field or the
        /// property are shared.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		#endregion
		
		#pragma warning disable 1591

		/// <summary>
		/// Holds the names esZoneRuleQuery passes to esQueryItem; here they equal PropertyNames one
		/// for one.
		/// </summary>
		public class ColumnNames
		{
			public const string IdZoneRule = "IdZoneRule";
			public const string IdZone = "IdZone";
			public const string ZonePostcodeRange = "ZonePostcodeRange";
			public const string IdSuburb = "IdSuburb";
			public const string ZoneRuleCreatedDate = "ZoneRuleCreatedDate";
			public const string ZoneRuleCreatedIdUser = "ZoneRuleCreatedIdUser";
			public const string IdClient = "IdClient";
			public const string ZoneRuleStatus = "ZoneRuleStatus";
		}
		
		public class PropertyNames
		{
			public const string IdZoneRule= "IdZoneRule";
			public const string IdZone= "IdZone";
			public const string ZonePostcodeRange= "ZonePostcodeRange";
			public const string IdSuburb= "IdSuburb";
			public const string ZoneRuleCreatedDate= "ZoneRuleCreatedDate";
			public const string ZoneRuleCreatedIdUser= "ZoneRuleCreatedIdUser";
			public const string IdClient= "IdClient";
			public const string ZoneRuleStatus= "ZoneRuleStatus";
		}
		#pragma warning restore 1591

		#region ProviderMetadataMaps
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for an unregistered name, so a
			// null return happens only if a null delegate was stored.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#endregion
		#region ProviderWrapperMetadata

		/// <summary>
		/// Runs from the initializer of _esDefault, so once per type initialization. Add would
		/// throw on a second "esDefault" entry, so the method relies on running once.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ZoneRuleMetadata))
			{
                if(ZoneRuleMetadata.mapDelegates == null)
                {
                    ZoneRuleMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
                if(ZoneRuleMetadata.meta == null)
                {
                    ZoneRuleMetadata.meta = new ZoneRuleMetadata();
                }

				// Bound to the shared instance, so that instance's m_providerMetadataMaps is the
				// one that gets filled.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling it now builds and caches the provider map before any query asks for it.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // Builds lazily. Only "esDefault" is registered, so the key checked here matches the
            // key stored below.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local hides the static field of the same name inside this block.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                meta.AddTypeMap("IdZoneRule", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdZone", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ZonePostcodeRange", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("IdSuburb", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ZoneRuleCreatedDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ZoneRuleCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ZoneRuleStatus", new esTypeMap("int", "System.Int32"));			
			
			
				
				// Both table names point to ZoneRule.
				meta.Source = "ZoneRule";
				meta.Destination = "ZoneRule";
				
				// These are the stored procedure names EntitySpaces gets for insert, update,
				// delete, load-all and load-by-key.
				meta.spInsert = "proc_ZoneRuleInsert";				
				meta.spUpdate = "proc_ZoneRuleUpdate";		
				meta.spDelete = "proc_ZoneRuleDelete";
				meta.spLoadAll = "proc_ZoneRuleLoadAll";
				meta.spLoadByPrimaryKey = "proc_ZoneRuleLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
            }
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// The value is never read; assigning it is what triggers registration when the type
		/// initializes.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

	}
}
