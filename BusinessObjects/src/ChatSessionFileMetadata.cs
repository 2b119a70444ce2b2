/*
 * Describes the ChatSessionFile table to EntitySpaces. It lists seven columns with their ordinals,
 * types, key and nullability. It also holds a provider map that ties each column to a SQL type and
 * names the table and its stored procedures. One shared instance is built during type
 * initialization: the _esDefault field initializer calls RegisterDelegateesDefault, which creates
 * the instance and then registers and runs esDefault, so the provider map is cached before Meta()
 * can return. The collection and query classes reach this instance through Meta() and look up
 * provider details by map name through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;

namespace BusinessObjects
{
	[Serializable]
	public class ChatSessionFileMetadata : EntitySpaces.Core.esMetadata, EntitySpaces.Interfaces.IMetadata
	{
		#region Private Merge fields
		
		public List<string> mergeFieldList = new List<string>();
		
		#endregion

		#region Protected Internal Members
		
		/// <summary>
		/// Shared instance returned by Meta(). It is null until the _esDefault initializer runs
		/// RegisterDelegateesDefault, which sets it.
		/// </summary>
		static private ChatSessionFileMetadata meta;
		/// <summary>
		/// Maps map names to the methods that build provider metadata. It receives its esDefault
		/// entry during type initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		#endregion
		
		public ChatSessionFileMetadata()
		{
			#region Columns

            // Ordinals 0 to 6 below give each column's position. NumericPrecision is the digit
            // count of the largest value: 19 for Int64 (9223372036854775807) and 10 for Int32
            // (2147483647).
            m_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();
            EntitySpaces.Interfaces.esColumnMetadata c;

            // Primary key whose value the database assigns on insert (IsAutoIncrement).
            c = new EntitySpaces.Interfaces.esColumnMetadata("IdChatSessionFile", 0, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdChatSessionFile";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);				
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("IdChatSession", 1, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdChatSession";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("ChatSessionFileIdUser", 2, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "ChatSessionFileIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			// The date and status columns are not marked IsNullable, unlike the id columns around
			// them.
			c = new EntitySpaces.Interfaces.esColumnMetadata("ChatSessionFileDate", 3, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "ChatSessionFileDate";
			m_columns.Add(c);				
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("ChatSessionFileIdTimeZone", 4, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "ChatSessionFileIdTimeZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("IdFileLocation", 5, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("ChatSessionFileStatus", 6, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = "ChatSessionFileStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);				
			
			#endregion
		}
		
		/// <summary>
		/// Reading the static field meta makes the runtime run the static initializers first, so by
		/// the time this returns RegisterDelegateesDefault has set it.
		/// </summary>
		static public ChatSessionFileMetadata Meta()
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

        public EntitySpaces.Interfaces.esColumnMetadataCollection Columns
		{
			get { return base.m_columns; }
		}

		public  List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#region ProviderMetadataMaps
		/// <summary>
		/// Looks up the method registered for mapName and calls it. A name with no entry makes the
		/// dictionary indexer throw KeyNotFoundException, so the null branch only covers a key
		/// registered with a null delegate.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
	    {
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
	    }
		#endregion

		/// <summary>
		/// Called from the _esDefault field initializer. It creates the dictionary and the shared
		/// instance if they are absent, registers esDefault bound to that instance, and calls it so
		/// the map is built eagerly. A second call would throw, because Add rejects the duplicate
		/// esDefault key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// The lock keeps two concurrent entrants from each creating an instance or registering
			// the delegate.
			lock (typeof(ChatSessionFileMetadata))
			{
				if(ChatSessionFileMetadata.mapDelegates == null)
				{
					ChatSessionFileMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (ChatSessionFileMetadata.meta == null)
				{
					ChatSessionFileMetadata.meta = new ChatSessionFileMetadata();
				}				
				
				// The delegate is bound to the shared meta instance, so the cached map lives in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the provider map on the first call and caches it under esDefault; later calls
		/// return the cached object. Each column maps to a SQL type and a CLR type, for example
		/// IdChatSession to bigint and System.Int64, matching the column metadata in the
		/// constructor.
		/// </summary>
		private EntitySpaces.Interfaces.esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{		
				EntitySpaces.Interfaces.esProviderSpecificMetadata meta = new EntitySpaces.Interfaces.esProviderSpecificMetadata();
				
				meta.AddTypeMap("IdChatSessionFile", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdChatSession", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ChatSessionFileIdUser", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ChatSessionFileDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ChatSessionFileIdTimeZone", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdFileLocation", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ChatSessionFileStatus", new EntitySpaces.Interfaces.esTypeMap("int", "System.Int32"));			
				
				
				
				// Source and Destination both name the ChatSessionFile table.
				meta.Source = "ChatSessionFile";
				meta.Destination = "ChatSessionFile";
				
				meta.spInsert = "proc_ChatSessionFileInsert";				
				meta.spUpdate = "proc_ChatSessionFileUpdate";		
				meta.spDelete = "proc_ChatSessionFileDelete";
				meta.spLoadAll = "proc_ChatSessionFileLoadAll";
				meta.spLoadByPrimaryKey = "proc_ChatSessionFileLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];		
		}

		/// <summary>
		/// Assigning this field runs RegisterDelegateesDefault when the type is initialized, and
		/// that call sets meta and mapDelegates.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		#region Data Structure
		
		/// <summary>
		/// Column names as the database uses them. They match the names given to the column
		/// metadata and the type maps.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdChatSessionFile = "IdChatSessionFile";
            public const string IdChatSession = "IdChatSession";
            public const string ChatSessionFileIdUser = "ChatSessionFileIdUser";
            public const string ChatSessionFileDate = "ChatSessionFileDate";
            public const string ChatSessionFileIdTimeZone = "ChatSessionFileIdTimeZone";
            public const string IdFileLocation = "IdFileLocation";
            public const string ChatSessionFileStatus = "ChatSessionFileStatus";
		}

		/// <summary>
		/// Property names for the entity. Each one equals its column name, because every
		/// PropertyName set in the constructor matches its column.
		/// </summary>
		public class PropertyNames
		{ 
            public const string IdChatSessionFile = "IdChatSessionFile";
            public const string IdChatSession = "IdChatSession";
            public const string ChatSessionFileIdUser = "ChatSessionFileIdUser";
            public const string ChatSessionFileDate = "ChatSessionFileDate";
            public const string ChatSessionFileIdTimeZone = "ChatSessionFileIdTimeZone";
            public const string IdFileLocation = "IdFileLocation";
            public const string ChatSessionFileStatus = "ChatSessionFileStatus";
		}
				
		#endregion		
	}
}
