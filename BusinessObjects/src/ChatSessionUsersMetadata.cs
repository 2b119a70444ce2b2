/*
 * Describes the ChatSessionUsers table to EntitySpaces: the constructor lists its eight columns,
 * and esDefault builds the provider map of SQL types, table name and stored procedures. When the
 * type's static fields initialize, RegisterDelegateesDefault creates the singleton returned by
 * Meta(), registers esDefault in the shared delegate dictionary and calls it so the map is cached.
 * GetProviderMetadata then fetches that map through the dictionary by name.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{

    /// <summary>
	/// Encapsulates the 'ChatSessionUsers' table
	/// </summary>

	[Serializable]
	public class ChatSessionUsersMetadata : esMetadata, IMetadata
	{
		#region MetaData
		/// <summary>
		/// Shared instance handed out by Meta(); it is set only inside RegisterDelegateesDefault
		/// during type initialization.
		/// </summary>
		private static ChatSessionUsersMetadata meta;
		

		// esDefault
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#region ColumnNames
		/// <summary>
		/// Database column names; they must match the type map keys in esDefault and the column
		/// strings in the query class.
		/// </summary>
		public class ColumnNames
        { 
			public const string IdChatSessionUsers = "IdChatSessionUsers";
			public const string IdChatSession = "IdChatSession";
			public const string IdUser = "IdUser";
			public const string ChatSessionUserStatus = "ChatSessionUserStatus";
			public const string ChatSessionUserEnterDate = "ChatSessionUserEnterDate";
			public const string ChatSessionUserInviteTime = "ChatSessionUserInviteTime";
			public const string IdClient = "IdClient";
			public const string ChatSessionUserLastOpenedTicks = "ChatSessionUserLastOpenedTicks";
	
		}
		#endregion
		#region PropertyNames
		public class PropertyNames
        {
			public const string IdChatSessionUsers = "IdChatSessionUsers";
			public const string IdChatSession = "IdChatSession";
			public const string IdUser = "IdUser";
			public const string ChatSessionUserStatus = "ChatSessionUserStatus";
			public const string ChatSessionUserEnterDate = "ChatSessionUserEnterDate";
			public const string ChatSessionUserInviteTime = "ChatSessionUserInviteTime";
			public const string IdClient = "IdClient";
			public const string ChatSessionUserLastOpenedTicks = "ChatSessionUserLastOpenedTicks";
	
		}
		#endregion

		/// <summary>
		/// Starts empty and is returned by reference through MergeFieldList.
		/// </summary>
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();

		public ChatSessionUsersMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Ordinals run 0 to 7 in table order. The key column is auto-increment and not
			// nullable; precision 19 is the digit count of the Int64 maximum,
			// 9,223,372,036,854,775,807.
			c = new esColumnMetadata(ColumnNames.IdChatSessionUsers, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdChatSessionUsers;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.IdChatSession, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdChatSession;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.IdUser, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Status, invite time and last-opened ticks are left non-nullable, unlike the two ids,
			// the enter date and the client id; precision 10 is the digit count of 2,147,483,647.
			c = new esColumnMetadata(ColumnNames.ChatSessionUserStatus, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ChatSessionUserStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ChatSessionUserEnterDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ChatSessionUserEnterDate;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ChatSessionUserInviteTime, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ChatSessionUserInviteTime;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.IdClient, 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ChatSessionUserLastOpenedTicks, 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ChatSessionUserLastOpenedTicks;
			c.NumericPrecision = 19;
			m_columns.Add(c);
		}
		#endregion

		/// <summary>
		/// Not null once the type is initialized, because reading the static field first runs the
		/// initializer of _esDefault.
		/// </summary>
		static public ChatSessionUsersMetadata Meta()
		{
			return meta;
		}

		#region Properties
	
		public System.Guid DataID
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

		#endregion


		public System.Collections.Generic.List<String> MergeFieldList
		{
			get
			{
				return this.mergeFieldList;
			}
		}
		
		#region ProviderMetadataMaps
		/// <summary>
		/// A name that was never registered makes the dictionary indexer throw KeyNotFoundException
		/// before the null check runs.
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

		#region MapDelegates
		/// <summary>
		/// Locks the type object so the setup runs for one caller at a time; calling the delegate
		/// here fills the singleton's cached map before any query needs it.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(ChatSessionUsersMetadata))
			{
				if (ChatSessionUsersMetadata.mapDelegates == null)
				{
					ChatSessionUsersMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ChatSessionUsersMetadata.meta == null)
				{
					ChatSessionUsersMetadata.meta = new ChatSessionUsersMetadata();
				}

				// Bound to the singleton, so lookups through it use that instance's map.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}
		#endregion
		
		/// <summary>
		/// Builds the map on the first call and caches it under esDefault; registration passes
		/// esDefault, so later calls return the same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each SQL type pairs with the .NET type the constructor gives the same column,
				// e.g. bigint with System.Int64.
				meta.AddTypeMap("IdChatSessionUsers", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdChatSession", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ChatSessionUserStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ChatSessionUserEnterDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ChatSessionUserInviteTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ChatSessionUserLastOpenedTicks", new esTypeMap("bigint", "System.Int64"));			



				// Reads and writes both target ChatSessionUsers; the five procedure names cover
				// insert, update, delete, load all and load by key.
				meta.Source = "ChatSessionUsers";
				meta.Destination = "ChatSessionUsers";
				
				meta.spInsert = "proc_ChatSessionUsersInsert";				
				meta.spUpdate = "proc_ChatSessionUsersUpdate";		
				meta.spDelete = "proc_ChatSessionUsersDelete";
				meta.spLoadAll = "proc_ChatSessionUsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_ChatSessionUsersLoadByPrimaryKey";
				
								
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Exists to run RegisterDelegateesDefault when the static fields initialize; the stored
		/// value is always 0.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
	}
}
