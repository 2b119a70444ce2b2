/*
 * Describes the ClientCard table to EntitySpaces. It holds the column list with ordinals, types
 * and key and nullability flags, plus a provider map that gives database type names, the table
 * name and the stored procedure names. A static field initializer builds the single shared
 * instance, registers the "esDefault" delegate and runs it once, so the provider map is cached
 * before any caller reaches Meta(). The collection and query classes reach this instance through
 * Meta(). GetProviderMetadata looks up a registered delegate by map name and returns the cached
 * map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ClientCardMetadata : esMetadata, IMetadata
	{
		#region Protected Static Fields
		
		/// <summary>
		/// Singleton returned by Meta(); it is created inside RegisterDelegateesDefault under the
		/// type lock, so it is set by the time static initialization of this class finishes.
		/// </summary>
		private static ClientCardMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate; this class only ever adds "esDefault", so
		/// GetProviderMetadata throws KeyNotFoundException for any other name.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		#endregion
		
		#region Protected Static Methods
		
		#region RegisterDelegateesDefault
		/// <summary>
		/// Called only from the _esDefault initializer. It creates the dictionary and the singleton
		/// if they are absent, then registers the builder and invokes it at once so the provider
		/// map is filled at type load. Dictionary.Add would throw ArgumentException on a second run
		/// because the key already exists. It always returns 0; the value exists only so it can
		/// feed a static field initializer.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// Locking on the Type object serializes this registration with any other code that
			// locks the same type.
			lock (typeof(ClientCardMetadata))
			{
				if(ClientCardMetadata.mapDelegates == null)
				{
					ClientCardMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if(meta == null)
				{
					meta = new ClientCardMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked only for its side effect of caching the map; the returned metadata is
				// discarded.
				mapMethod("esDefault");
			}
			return 0;
		}		
		#endregion

		#region esDefault
		/// <summary>
		/// The static field whose initialization triggers RegisterDelegateesDefault when the class
		/// is first used; its value of 0 is never read here.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Builds the provider-specific map on the first call and caches it in the base class's
		/// m_providerMetadataMaps; later calls return the cached instance. The presence check uses
		/// mapName, but the store and the return always use the key "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				// Each entry pairs a property name with its SQL Server type name and .NET type;
				// the names are the same as the column names added in the constructor.
				meta.AddTypeMap("IdClientCard", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientCardStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientCardCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ClientCardCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientExpireDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("ClientCardName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientCardType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientCardNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientCardDisplayNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientCardOtherNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientCardMerchantApiLimited", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientCardMerchantApiToken", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientCardMerchantApiOverrideCustomer", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source is the table read from and Destination the table written to; both are
				// ClientCard.
				meta.Source = "ClientCard";
				meta.Destination = "ClientCard";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key.
				meta.spInsert = "proc_ClientCardInsert";				
				meta.spUpdate = "proc_ClientCardUpdate";		
				meta.spDelete = "proc_ClientCardDelete";
				meta.spLoadAll = "proc_ClientCardLoadAll";
				meta.spLoadByPrimaryKey = "proc_ClientCardLoadByPrimaryKey";
				
				
				
				m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#endregion
		
		/// <summary>
		/// Returns the shared instance that the static initializer created.
		/// </summary>
		static public ClientCardMetadata Meta()
		{
			return meta;
		}	
		
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
				
		/// <summary>
		/// Fixed at false; only the esDefault map is registered in this class.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection       Columns
		{
			get	{ return base.m_columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column name constants; each value equals its PropertyNames counterpart because
		/// the constructor gives every column a PropertyName identical to its column name.
		/// </summary>
		public class ColumnNames
		{ 
			
			public const string IdClientCard = "IdClientCard";
			public const string IdClient = "IdClient";
			public const string ClientCardStatus = "ClientCardStatus";
			public const string ClientCardCreatedDate = "ClientCardCreatedDate";
			public const string ClientCardCreatedIdUser = "ClientCardCreatedIdUser";
			public const string ClientExpireDate = "ClientExpireDate";
			public const string ClientCardName = "ClientCardName";
			public const string ClientCardType = "ClientCardType";
			public const string ClientCardNumber = "ClientCardNumber";
			public const string ClientCardDisplayNumber = "ClientCardDisplayNumber";
			public const string ClientCardOtherNumber = "ClientCardOtherNumber";
			public const string CustomerIdClient = "CustomerIdClient";
			public const string ClientCardMerchantApiLimited = "ClientCardMerchantApiLimited";
			public const string ClientCardMerchantApiToken = "ClientCardMerchantApiToken";
			public const string ClientCardMerchantApiOverrideCustomer = "ClientCardMerchantApiOverrideCustomer";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			
			public const string IdClientCard = "IdClientCard";
			public const string IdClient = "IdClient";
			public const string ClientCardStatus = "ClientCardStatus";
			public const string ClientCardCreatedDate = "ClientCardCreatedDate";
			public const string ClientCardCreatedIdUser = "ClientCardCreatedIdUser";
			public const string ClientExpireDate = "ClientExpireDate";
			public const string ClientCardName = "ClientCardName";
			public const string ClientCardType = "ClientCardType";
			public const string ClientCardNumber = "ClientCardNumber";
			public const string ClientCardDisplayNumber = "ClientCardDisplayNumber";
			public const string ClientCardOtherNumber = "ClientCardOtherNumber";
			public const string CustomerIdClient = "CustomerIdClient";
			public const string ClientCardMerchantApiLimited = "ClientCardMerchantApiLimited";
			public const string ClientCardMerchantApiToken = "ClientCardMerchantApiToken";
			public const string ClientCardMerchantApiOverrideCustomer = "ClientCardMerchantApiOverrideCustomer";
		}		
		#endregion
		
		#region Properties	
		/// <summary>
		/// Exposes the public mergeFieldList, which starts empty and is not filled in this class.
		/// </summary>
		public List<string> MergeFieldList 
		{
			get { return mergeFieldList; }
		}
	
		/// <summary>
		/// Resolves a map name to its builder delegate and runs it, returning the cached provider
		/// map. For an unregistered name, the dictionary indexer throws KeyNotFoundException before
		/// the null check is reached; the null branch only covers a name registered with a null
		/// delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#endregion
		
		#region MergeFieldList
		public List<string> mergeFieldList = new List<string>();

		#endregion
				
		#region Constructor
		/// <summary>
		/// Builds the fifteen column descriptors with ordinals 0 to 14 in table order. Precision is
		/// 19 for bigint columns and 10 for int columns, and string columns carry their maximum
		/// length, for example 150 for ClientCardName and 1000 for ClientCardNumber. IdClientCard
		/// is the only primary key column and the only auto-increment column. IdClient,
		/// CustomerIdClient and the three merchant API columns are the only ones marked nullable.
		/// </summary>
		public ClientCardMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata col;
			
			col = new esColumnMetadata("IdClientCard", 0, typeof(long), esSystemType.Int64);
			col.PropertyName = "IdClientCard";
			col.IsInPrimaryKey = true;
			col.IsAutoIncrement = true;
			col.NumericPrecision = 19;

			m_columns.Add(col);
				
			col = new esColumnMetadata("IdClient", 1, typeof(long), esSystemType.Int64);
			col.PropertyName = "IdClient";
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClientCardStatus", 2, typeof(int), esSystemType.Int32);
			col.PropertyName = "ClientCardStatus";
			col.NumericPrecision = 10;
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClientCardCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "ClientCardCreatedDate";
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClientCardCreatedIdUser", 4, typeof(long), esSystemType.Int64);
			col.PropertyName = "ClientCardCreatedIdUser";
			col.NumericPrecision = 19;
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClientExpireDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "ClientExpireDate";
			col.CharacterMaxLength = 10;
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClientCardName", 6, typeof(string), esSystemType.String);
			col.PropertyName = "ClientCardName";
			col.CharacterMaxLength = 150;
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClientCardType", 7, typeof(int), esSystemType.Int32);
			col.PropertyName = "ClientCardType";
			col.NumericPrecision = 10;
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClientCardNumber", 8, typeof(string), esSystemType.String);
			col.PropertyName = "ClientCardNumber";
			col.CharacterMaxLength = 1000;
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClientCardDisplayNumber", 9, typeof(string), esSystemType.String);
			col.PropertyName = "ClientCardDisplayNumber";
			col.CharacterMaxLength = 20;
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClientCardOtherNumber", 10, typeof(string), esSystemType.String);
			col.PropertyName = "ClientCardOtherNumber";
			col.CharacterMaxLength = 30;
			m_columns.Add(col);
				
			col = new esColumnMetadata("CustomerIdClient", 11, typeof(long), esSystemType.Int64);
			col.PropertyName = "CustomerIdClient";
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClientCardMerchantApiLimited", 12, typeof(int), esSystemType.Int32);
			col.PropertyName = "ClientCardMerchantApiLimited";
			col.NumericPrecision = 10;
			col.IsNullable = true;
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClientCardMerchantApiToken", 13, typeof(string), esSystemType.String);
			col.PropertyName = "ClientCardMerchantApiToken";
			col.CharacterMaxLength = 200;
			col.IsNullable = true;
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClientCardMerchantApiOverrideCustomer", 14, typeof(string), esSystemType.String);
			col.PropertyName = "ClientCardMerchantApiOverrideCustomer";
			col.CharacterMaxLength = 200;
			col.IsNullable = true;
			m_columns.Add(col);
		}
		#endregion	
	}
}
