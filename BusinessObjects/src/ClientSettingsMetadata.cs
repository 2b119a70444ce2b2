/*
 * Describes the five columns of the ClientSettings table to the EntitySpaces runtime and maps them
 * to SQL types, table names and stored procedure names. A single shared instance is built during
 * static initialization. RegisterDelegateesDefault creates it, registers esDefault as the
 * "esDefault" map delegate and calls it once, so the provider map is cached before first use.
 * Entities, collections and queries reach that instance through Meta(), and GetProviderMetadata
 * looks up a map by name and runs its delegate. ColumnNames and PropertyNames hold the strings
 * that both the column list and the entity properties refer to.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class ClientSettingsMetadata : esMetadata, IMetadata
	{
	
		/// <summary>
		/// Builds the column list in table order; the second argument is the column ordinal, 0 to
		/// 4. IdClientSettings is the only key column and is marked auto-increment. Only IdClient
		/// and ClientSettingUiGroupName accept nulls.
		/// </summary>
		public ClientSettingsMetadata()
		{
			this.m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;
            
			c = new esColumnMetadata(ClientSettingsMetadata.ColumnNames.IdClientSettings, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ClientSettingsMetadata.PropertyNames.IdClientSettings;
			c.IsInPrimaryKey = true; 
			c.IsAutoIncrement = true; 
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(ClientSettingsMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ClientSettingsMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(ClientSettingsMetadata.ColumnNames.ClientSettingName, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = ClientSettingsMetadata.PropertyNames.ClientSettingName;
			c.CharacterMaxLength = 500;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(ClientSettingsMetadata.ColumnNames.ClientSetting, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = ClientSettingsMetadata.PropertyNames.ClientSetting;
			// This is int.MaxValue, so the truncation in the entity's ClientSetting setter never
			// shortens a value of this column.
			c.CharacterMaxLength = 2147483647;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(ClientSettingsMetadata.ColumnNames.ClientSettingUiGroupName, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = ClientSettingsMetadata.PropertyNames.ClientSettingUiGroupName;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			this.m_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the instance created by RegisterDelegateesDefault while the static fields
		/// initialize, so every caller shares one column collection.
		/// </summary>
		static public ClientSettingsMetadata Meta()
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
			get	{ return	this.m_columns; }
		}
	
		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		public List<String> mergeFieldList = new List<String>();
		
		/// <summary>
		/// Finds the delegate registered under mapName and returns what it builds. With the one
		/// registration below, "esDefault" yields the cached default map.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(String mapName)
		{
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Builds and caches the provider-specific metadata of the default map.
		/// </summary>
		private	esProviderSpecificMetadata	esDefault(String mapName)
		{	
			// Builds the map only on the first call; later calls return the object cached in
			// m_providerMetadataMaps.
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata mapMetadata = new esProviderSpecificMetadata();
				
				
				mapMetadata.AddTypeMap("IdClientSettings", new esTypeMap("bigint", "System.Int64"));
				mapMetadata.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				mapMetadata.AddTypeMap("ClientSettingName", new esTypeMap("varchar", "System.String"));
				mapMetadata.AddTypeMap("ClientSetting", new esTypeMap("varchar", "System.String"));
				mapMetadata.AddTypeMap("ClientSettingUiGroupName", new esTypeMap("varchar", "System.String"));			
				mapMetadata.Source = "ClientSettings";
				mapMetadata.Destination = "ClientSettings";
				
				mapMetadata.spInsert = "proc_ClientSettingsInsert";	
				mapMetadata.spUpdate = "proc_ClientSettingsUpdate";		
				mapMetadata.spDelete = "proc_ClientSettingsDelete";
				mapMetadata.spLoadAll = "proc_ClientSettingsLoadAll";
				mapMetadata.spLoadByPrimaryKey = "proc_ClientSettingsLoadByPrimaryKey";
				
                m_providerMetadataMaps["esDefault"] = mapMetadata;
			}
			
			return m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// Runs once, from the initializer of _esDefault. The lock on the type object guards the
		/// creation of the dictionary and the shared instance. Calling mapMethod right after
		/// registering it fills the provider map cache up front. A second call would throw, since
		/// Dictionary.Add rejects the existing "esDefault" key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
            lock (typeof(ClientSettingsMetadata))
            {
                if (ClientSettingsMetadata.mapDelegates == null)
                {
                    ClientSettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (ClientSettingsMetadata.meta == null)
				{
					ClientSettingsMetadata.meta = new ClientSettingsMetadata();
				}
                
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }
			return 0;
		}	

		
		static ClientSettingsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static fields initialize in textual order, so meta and mapDelegates are still null when
		/// this call assigns them. The returned 0 only serves to trigger the registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	
        public class ColumnNames
        {
			public const string IdClientSettings = "IdClientSettings";
			public const string IdClient = "IdClient";
			public const string ClientSettingName = "ClientSettingName";
			public const string ClientSetting = "ClientSetting";
			public const string ClientSettingUiGroupName = "ClientSettingUiGroupName";
        }
        
        public class PropertyNames
        {
			public const string IdClientSettings = "IdClientSettings";
			public const string IdClient = "IdClient";
			public const string ClientSettingName = "ClientSettingName";
			public const string ClientSetting = "ClientSetting";
			public const string ClientSettingUiGroupName = "ClientSettingUiGroupName";
        }
	}
}
