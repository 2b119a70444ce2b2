/*
 * Describes the ClientCardComms table to EntitySpaces: four typed columns with their key and null
 * flags, plus one provider map that names the table and its insert, update, delete and load stored
 * procedures. A static field initializer runs RegisterDelegateesDefault during type
 * initialization. That call creates the one shared instance, registers its esDefault method under
 * the key "esDefault" and invokes it at once, so the map is built eagerly. Meta hands out that
 * shared instance, and GetProviderMetadata finds a map by name through the registered delegates.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ClientCardCommsMetadata : esMetadata, IMetadata
	{
		#region MAP_DELEGATES
		/// <summary>
		/// Maps a map name to its builder delegate. It is static, so every instance shares it, and
		/// only RegisterDelegateesDefault fills it.
		/// </summary>
		protected static Dictionary<string,esMetadata.MapToMeta> mapDelegates;
		#endregion
		
		#region SINGLETON
		private static ClientCardCommsMetadata meta;

		/// <summary>
		/// Starts empty and is exposed unchanged through MergeFieldList.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Each column gets its ordinal, 0 to 3, in declaration order. NumericPrecision matches the
		/// digit count of the type's maximum value: 19 for Int64 and 10 for Int32.
		/// </summary>
		public ClientCardCommsMetadata()
		{
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			c = new esColumnMetadata(ClientCardCommsMetadata.ColumnNames.IdClientCardComms, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ClientCardCommsMetadata.PropertyNames.IdClientCardComms;
			// IdClientCardComms is the only primary key column and is flagged auto-increment.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(ClientCardCommsMetadata.ColumnNames.IdClientCard, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ClientCardCommsMetadata.PropertyNames.IdClientCard;
			c.NumericPrecision = 19;
			// IdClientCard is the only column here that is marked nullable.
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(ClientCardCommsMetadata.ColumnNames.ClientCardCommsDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ClientCardCommsMetadata.PropertyNames.ClientCardCommsDate;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(ClientCardCommsMetadata.ColumnNames.ClientCardCommsType, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ClientCardCommsMetadata.PropertyNames.ClientCardCommsType;
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
				
		}
		
		public static ClientCardCommsMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Only the esDefault map is ever registered, so there is no per-provider variant to
			// choose from.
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

		#endregion	
		
		#region MAP_PROPERTY_META
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch covers only a registered null delegate.
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#endregion
		
		#region MAP_DELEGATES
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ClientCardCommsMetadata))
			{
				if(ClientCardCommsMetadata.mapDelegates == null)
				{
					ClientCardCommsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ClientCardCommsMetadata.meta == null)
				{
					ClientCardCommsMetadata.meta = new ClientCardCommsMetadata();
				}

				// Dictionary.Add throws on a duplicate key, so this depends on the method running
				// once, from the _esDefault initializer. Invoking the delegate straight away
				// builds and caches the default map before any caller asks for it.
				ClientCardCommsMetadata.mapDelegates.Add("esDefault", meta.esDefault);
				ClientCardCommsMetadata.mapDelegates["esDefault"]("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is cached under "esDefault" whatever name is passed in, and every later call
			// returns that same cached object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("IdClientCardComms", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClientCard", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ClientCardCommsDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ClientCardCommsType", new esTypeMap("int", "System.Int32"));

				
				
				meta.Source = "ClientCardComms";
				meta.Destination = "ClientCardComms";
				
				meta.spInsert = "proc_ClientCardCommsInsert";				
				meta.spUpdate = "proc_ClientCardCommsUpdate";		
				meta.spDelete = "proc_ClientCardCommsDelete";
				meta.spLoadAll = "proc_ClientCardCommsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ClientCardCommsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Its initializer exists to run RegisterDelegateesDefault during type initialization, and
		/// the returned 0 carries no meaning.
		/// </summary>
		static private int _esDefault = ClientCardCommsMetadata.RegisterDelegateesDefault();
		#endregion
		
        /// <summary>
        /// For every column here, ColumnNames and PropertyNames hold identical strings.
        /// </summary>
        public class ColumnNames
        {
			public const string IdClientCardComms = "IdClientCardComms";
			public const string IdClientCard = "IdClientCard";
			public const string ClientCardCommsDate = "ClientCardCommsDate";
			public const string ClientCardCommsType = "ClientCardCommsType";
		}
		
		public class PropertyNames
        {
			public const string IdClientCardComms = "IdClientCardComms";
			public const string IdClientCard = "IdClientCard";
			public const string ClientCardCommsDate = "ClientCardCommsDate";
			public const string ClientCardCommsType = "ClientCardCommsType";
		}
	}
}
