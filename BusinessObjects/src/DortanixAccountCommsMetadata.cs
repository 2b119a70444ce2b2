/*
 * Describes the DortanixAccountComms table to EntitySpaces: its five columns with types, ordinals,
 * key and nullability, and its provider map (SQL types, table name and stored procedures). A
 * single shared instance is built while the type initializes and is reached through Meta().
 * Provider metadata is found by map name through delegates, and "esDefault" is the only map
 * registered.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class DortanixAccountCommsMetadata : esMetadata, IMetadata
	{
		#region Static Methods

		/// <summary>
		/// Singleton created by RegisterDelegateesDefault during type initialization; Meta()
		/// returns it, and the collection and query base classes read their metadata through that
		/// call.
		/// </summary>
		private static DortanixAccountCommsMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds its provider-specific metadata.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();

		static public DortanixAccountCommsMetadata Meta()
		{
			return meta;
		}

		#endregion

		public Guid DataID { get { return base.m_dataID; } }
		public bool MultiProviderMode { get { return false; } }

		public esColumnMetadataCollection Columns { get { return base.m_columns; } }
		public List<string> MergeFieldList { get { return mergeFieldList; } }

		public DortanixAccountCommsMetadata()
		{
			#region Columns

			// Columns are added with ordinals 0 to 4 in table order. NumericPrecision is 19 for
			// the Int64 columns and 10 for the Int32 one, and only IdClient and MiscId allow null.
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			c = new esColumnMetadata(DortanixAccountCommsMetadata.ColumnNames.IdDortanixAccountComms, 0, typeof(long), esSystemType.Int64);
			c.PropertyName = DortanixAccountCommsMetadata.PropertyNames.IdDortanixAccountComms;
			// Key column marked auto-increment, so the database generates its value.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixAccountCommsMetadata.ColumnNames.IdClient, 1, typeof(long), esSystemType.Int64);
			c.PropertyName = DortanixAccountCommsMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixAccountCommsMetadata.ColumnNames.DortanixAccountCommsDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = DortanixAccountCommsMetadata.PropertyNames.DortanixAccountCommsDate;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixAccountCommsMetadata.ColumnNames.DortanixAccountCommsType, 3, typeof(int), esSystemType.Int32);
			c.PropertyName = DortanixAccountCommsMetadata.PropertyNames.DortanixAccountCommsType;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixAccountCommsMetadata.ColumnNames.MiscId, 4, typeof(long), esSystemType.Int64);
			c.PropertyName = DortanixAccountCommsMetadata.PropertyNames.MiscId;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			#endregion

		}

		#region Protected Registration Delegates
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name never registered, so
			// null comes back only when a registered entry holds a null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region esDefault

		/// <summary>
		/// Runs from the initializer of _esDefault when the type first initializes. The lock guards
		/// creation of the singleton and the delegate map, and the delegate is called at once so
		/// the default provider metadata is built eagerly.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DortanixAccountCommsMetadata))
			{
                if (DortanixAccountCommsMetadata.mapDelegates == null)
				{
					DortanixAccountCommsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DortanixAccountCommsMetadata.meta == null)
				{
					DortanixAccountCommsMetadata.meta = new DortanixAccountCommsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so this registration can run only
				// once.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the default provider metadata on the first call and caches it in
		/// m_providerMetadataMaps, and later calls return the cached instance. Each type map pairs
		/// a column with its SQL type and .NET type, and the table name and the five stored
		/// procedure names are attached alongside.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("IdDortanixAccountComms", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("DortanixAccountCommsDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("DortanixAccountCommsType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("MiscId", new esTypeMap("bigint", "System.Int64"));			
				

				meta.Source = "DortanixAccountComms";
				meta.Destination = "DortanixAccountComms";
				
				meta.spInsert = "proc_DortanixAccountCommsInsert";				
				meta.spUpdate = "proc_DortanixAccountCommsUpdate";		
				meta.spDelete = "proc_DortanixAccountCommsDelete";
				meta.spLoadAll = "proc_DortanixAccountCommsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DortanixAccountCommsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Exists so that its initializer triggers registration; meta and mapDelegates have no
		/// initializers, so they are null here and are created inside the call.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		/// <summary>
		/// Column names and property names are the same strings here, and the column metadata above
		/// uses both sets.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdDortanixAccountComms = "IdDortanixAccountComms";
			public const string IdClient = "IdClient";
			public const string DortanixAccountCommsDate = "DortanixAccountCommsDate";
			public const string DortanixAccountCommsType = "DortanixAccountCommsType";
			public const string MiscId = "MiscId";
		 }

		public class PropertyNames
		{ 
			public const string IdDortanixAccountComms = "IdDortanixAccountComms";
			public const string IdClient = "IdClient";
			public const string DortanixAccountCommsDate = "DortanixAccountCommsDate";
			public const string DortanixAccountCommsType = "DortanixAccountCommsType";
			public const string MiscId = "MiscId";
		}
	}
}
