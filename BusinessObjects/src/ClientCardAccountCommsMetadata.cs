/*
 * Supplies EntitySpaces with the schema of the ClientCardAccountComms table. The constructor lists
 * five columns with their ordinals, CLR types, key, identity and nullability. A per-provider map
 * adds the SQL type names, the table name and the stored-procedure names. The static initializer
 * at the end of the class runs RegisterDelegateesDefault when the type is initialized. That call
 * creates the shared instance returned by Meta, registers esDefault under "esDefault" and calls it
 * at once, so the provider map is cached before GetProviderMetadata is asked for it.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	public class ClientCardAccountCommsMetadata : esMetadata, IMetadata
	{
		#region Static Meta Properties
		/// <summary>
		/// Shared instance created by RegisterDelegateesDefault during type initialization and
		/// returned by Meta.
		/// </summary>
		static private ClientCardAccountCommsMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds its provider metadata; only "esDefault" is
		/// registered here.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is handed out as is by MergeFieldList; nothing in this class adds to
		/// it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
				
		#endregion

		#region Constructor
		public ClientCardAccountCommsMetadata()
		{
			// The ordinals 0 to 4 below follow the order in which columns are added, so a new
			// column takes the next number.
			m_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;
	
			c = new esColumnMetadata("IdClientCardAccountComms", 0, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdClientCardAccountComms";
            // The only key column; marked auto-increment, so its value comes from the database.
            c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdClientCard", 1, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdClientCard";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Unlike the two nullable Int64 references, this column is not marked nullable and has
			// no numeric precision.
			c = new esColumnMetadata("ClientCardAccountCommsDate", 2, typeof(DateTime), esSystemType.DateTime);	
			c.PropertyName = "ClientCardAccountCommsDate";
            m_columns.Add(c);
				
			c = new esColumnMetadata("ClientCardAccountCommsType", 3, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "ClientCardAccountCommsType";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientCardAccountMiscId", 4, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "ClientCardAccountMiscId";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
	
		static public ClientCardAccountCommsMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Reports single-provider mode; the only map registered in this class is "esDefault".
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return base.m_columns; }
		}
		
		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdClientCardAccountComms = "IdClientCardAccountComms";
			public const string IdClientCard = "IdClientCard";
			public const string ClientCardAccountCommsDate = "ClientCardAccountCommsDate";
			public const string ClientCardAccountCommsType = "ClientCardAccountCommsType";
			public const string ClientCardAccountMiscId = "ClientCardAccountMiscId";
		}

		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdClientCardAccountComms = "IdClientCardAccountComms";
			public const string IdClientCard = "IdClientCard";
			public const string ClientCardAccountCommsDate = "ClientCardAccountCommsDate";
			public const string ClientCardAccountCommsType = "ClientCardAccountCommsType";
			public const string ClientCardAccountMiscId = "ClientCardAccountMiscId";
		}

		#endregion
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name never registered, so
			// the null branch is reached only when a null delegate was stored.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ClientCardAccountCommsMetadata))
			{
				if(ClientCardAccountCommsMetadata.mapDelegates == null)
				{
					ClientCardAccountCommsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ClientCardAccountCommsMetadata.meta == null)
				{
					ClientCardAccountCommsMetadata.meta = new ClientCardAccountCommsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Called immediately so the provider map is built during type initialization
				// rather than on first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on the first call and caches it; later calls return the cached
			// instance.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local hides the static field of the same name inside this block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("IdClientCardAccountComms", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClientCard", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ClientCardAccountCommsDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ClientCardAccountCommsType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ClientCardAccountMiscId", new esTypeMap("bigint", "System.Int64"));			



				// Source is the table read from and Destination the table written to; here both
				// are the same table.
				meta.Source = "ClientCardAccountComms";
				meta.Destination = "ClientCardAccountComms";
				
				meta.spInsert = "proc_ClientCardAccountCommsInsert";				
				meta.spUpdate = "proc_ClientCardAccountCommsUpdate";		
				meta.spDelete = "proc_ClientCardAccountCommsDelete";
				meta.spLoadAll = "proc_ClientCardAccountCommsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ClientCardAccountCommsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// Assigning this field is what triggers registration; the returned 0 is otherwise unused.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
