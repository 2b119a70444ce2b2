/*
 * Describes the DortanixTicketFile table to the EntitySpaces layer. It holds a column list with
 * ordinals, types and key flags, plus one provider map named esDefault with SQL type names, the
 * table source and stored procedure names. A single shared instance is created during static
 * initialization. That same step registers and runs the esDefault builder, so the map is cached
 * before any entity, collection or query asks for it through Meta(). Entities find columns through
 * Columns and the ColumnNames constants, while GetProviderMetadata resolves a map name through its
 * registered delegate.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Column layout and provider map for the DortanixTicketFile table.
	/// </summary>
	[Serializable]
	public class DortanixTicketFileMetadata : esMetadata, IMetadata
	{
		#region Constructor

		/// <summary>
		/// Returns the shared instance built by RegisterDelegateesDefault during type
		/// initialization, so the entity, collection and query classes all see one column list.
		/// </summary>
		static public DortanixTicketFileMetadata Meta()
		{
			return meta;
		}
					
		public DortanixTicketFileMetadata()
		{
			
		
			// Ordinals 0 to 4 follow the order of the Add calls. IdDortanixTicketFile is the sole
			// key and is marked auto-increment.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("IdDortanixTicketFile", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDortanixTicketFile";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdFileLocation", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdDortanixTicket", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDortanixTicket";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The created date is the one column here whose IsNullable flag is left unset,
			// matching the non-nullable DateTime property on the entity.
			c = new esColumnMetadata("MelnodexTicketFileCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "MelnodexTicketFileCreatedDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("DortanixTicketFileCreatedIdUser", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "DortanixTicketFileCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
	
		#region Properties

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
			get	{ return base.m_columns; }
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		/// <summary>
		/// Runs the delegate registered for mapName; the one registered here is esDefault, which
		/// returns the cached provider map.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#endregion
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs as the initializer of _esDefault. Under a lock on the type, it creates the delegate
		/// table and the shared instance if they are absent, then registers esDefault. It calls
		/// esDefault once so the provider map is built at start-up rather than on first use.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(DortanixTicketFileMetadata))
			{
				if(DortanixTicketFileMetadata.mapDelegates == null)
				{
					DortanixTicketFileMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DortanixTicketFileMetadata.meta == null)
				{
					DortanixTicketFileMetadata.meta = new DortanixTicketFileMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map on the first call and caches it in m_providerMetadataMaps under
		/// esDefault; later calls return the cached map. Each type map pairs a column's SQL type
		/// with its .NET type, and spLoadByPrimaryKey is the procedure the entity's
		/// stored-procedure load path calls.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				meta.AddTypeMap("IdDortanixTicketFile", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdDortanixTicket", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("MelnodexTicketFileCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DortanixTicketFileCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				
				
				meta.Source = "DortanixTicketFile";
				meta.Destination = "DortanixTicketFile";
				
				meta.spInsert = "proc_DortanixTicketFileInsert";				
				meta.spUpdate = "proc_DortanixTicketFileUpdate";		
				meta.spDelete = "proc_DortanixTicketFileDelete";
				meta.spLoadAll = "proc_DortanixTicketFileLoadAll";
				meta.spLoadByPrimaryKey = "proc_DortanixTicketFileLoadByPrimaryKey";
			
				
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order. meta and mapDelegates, declared below, have no
		/// initializers, so nothing resets what this call builds.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		#region Private Static Methods
		#endregion
		
		#region Private Properties
		#endregion
		
		public class ColumnNames
		{		
			public const string IdDortanixTicketFile = "IdDortanixTicketFile";
			public const string IdFileLocation = "IdFileLocation";
			public const string IdDortanixTicket = "IdDortanixTicket";
			public const string MelnodexTicketFileCreatedDate = "MelnodexTicketFileCreatedDate";
			public const string DortanixTicketFileCreatedIdUser = "DortanixTicketFileCreatedIdUser";

		}
		
		public class PropertyNames
		{		
			public const string IdDortanixTicketFile = "IdDortanixTicketFile";
			public const string IdFileLocation = "IdFileLocation";
			public const string IdDortanixTicket = "IdDortanixTicket";
			public const string MelnodexTicketFileCreatedDate = "MelnodexTicketFileCreatedDate";
			public const string DortanixTicketFileCreatedIdUser = "DortanixTicketFileCreatedIdUser";

		}

		#region Private Fields
		#endregion

		#region esDataMeta
		
		public List<string> mergeFieldList = new List<string>();
		
		#endregion

		static private DortanixTicketFileMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

	}
}
