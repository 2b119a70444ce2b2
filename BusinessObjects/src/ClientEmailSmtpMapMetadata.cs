/*
 * Describes the ClientEmailSmtpMap table to EntitySpaces: the constructor builds one column entry
 * per field, and the esDefault map pairs each column with its SQL type, table name and stored
 * procedures. The static initializer of _esDefault runs RegisterDelegateesDefault during type
 * initialization. That method creates the shared instance returned by Meta(), registers the
 * esDefault delegate under its name, and calls it once so the map is cached before first use.
 * GetProviderMetadata later finds that delegate by map name and returns the cached map from the
 * same instance.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ClientEmailSmtpMapMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance handed out by Meta() and used by the query classes; it is set only
		/// inside RegisterDelegateesDefault.
		/// </summary>
		static private ClientEmailSmtpMapMetadata meta;
		/// <summary>
		/// Map-name-to-builder delegates; only "esDefault" is ever added, and it is added once
		/// under the type lock.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Per-instance list exposed through MergeFieldList; nothing in this class adds to it, so
		/// it stays empty unless filled elsewhere.
		/// </summary>
		public List<String> mergeFieldList = new List<String>();

		#region Constructor
		
		/// <summary>
		/// Builds the column list. The second constructor argument is the ordinal, 0 through 11, in
		/// the same order as the type maps in esDefault. Flags that are not set keep the framework
		/// defaults, so columns without IsNullable are treated as required.
		/// </summary>
		public ClientEmailSmtpMapMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Identity key: the database assigns the value on insert. Precision 19 is the digit
			// count of Int64.MaxValue (9223372036854775807).
			c = new esColumnMetadata(ClientEmailSmtpMapMetadata.ColumnNames.IdClientEmailSmtpMap, 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = ClientEmailSmtpMapMetadata.PropertyNames.IdClientEmailSmtpMap;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ClientEmailSmtpMapMetadata.ColumnNames.IdClientEmailSmtp, 1, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = ClientEmailSmtpMapMetadata.PropertyNames.IdClientEmailSmtp;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Not marked nullable, unlike the default-account flag below, so a value is expected
			// on every row.
			c = new esColumnMetadata(ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapRequestReadReceipt, 2, typeof(System.Boolean), esSystemType.Boolean);			
			c.PropertyName = ClientEmailSmtpMapMetadata.PropertyNames.ClientEmailSmtpMapRequestReadReceipt;
			m_columns.Add(c);

			c = new esColumnMetadata(ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapTitle, 3, typeof(System.String), esSystemType.String);			
			c.PropertyName = ClientEmailSmtpMapMetadata.PropertyNames.ClientEmailSmtpMapTitle;
			// Lengths here mirror the varchar sizes, here 100 characters, and bound what the
			// column metadata reports.
			c.CharacterMaxLength = 100;
			c.Description = "Title is used in times the same 'general' emailSmtpType is setup and hte user can then choose for their setup";
			m_columns.Add(c);

			c = new esColumnMetadata(ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpFromEmailOverride, 4, typeof(System.String), esSystemType.String);			
			c.PropertyName = ClientEmailSmtpMapMetadata.PropertyNames.ClientEmailSmtpFromEmailOverride;
			c.CharacterMaxLength = 150;
			m_columns.Add(c);

			c = new esColumnMetadata(ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapStatus, 5, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = ClientEmailSmtpMapMetadata.PropertyNames.ClientEmailSmtpMapStatus;
			// Precision 10 matches the ten digits of Int32.MaxValue (2147483647).
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapCreatedIdUser, 6, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = ClientEmailSmtpMapMetadata.PropertyNames.ClientEmailSmtpMapCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapCreatedDate, 7, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = ClientEmailSmtpMapMetadata.PropertyNames.ClientEmailSmtpMapCreatedDate;
			m_columns.Add(c);

			c = new esColumnMetadata(ClientEmailSmtpMapMetadata.ColumnNames.IdClient, 8, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = ClientEmailSmtpMapMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapLogic, 9, typeof(System.String), esSystemType.String);			
			c.PropertyName = ClientEmailSmtpMapMetadata.PropertyNames.ClientEmailSmtpMapLogic;
			c.CharacterMaxLength = 2000;
			m_columns.Add(c);

			c = new esColumnMetadata(ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpFromDisplayName, 10, typeof(System.String), esSystemType.String);			
			c.PropertyName = ClientEmailSmtpMapMetadata.PropertyNames.ClientEmailSmtpFromDisplayName;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapIsDefaultAccount, 11, typeof(System.Boolean), esSystemType.Boolean);			
			c.PropertyName = ClientEmailSmtpMapMetadata.PropertyNames.ClientEmailSmtpMapIsDefaultAccount;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Touching the class runs the static initializer first, so this returns the instance built
		/// by RegisterDelegateesDefault.
		/// </summary>
		static public ClientEmailSmtpMapMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false, so a single provider map is used.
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
			get { return this.mergeFieldList; }		
		}
		
		/// <summary>
		/// Only "esDefault" is registered; any other name makes the Dictionary indexer throw
		/// KeyNotFoundException before the null check runs.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}	
		
		#region MAP esDefault
		
		/// <summary>
		/// MAP esDefault
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ClientEmailSmtpMapMetadata))
			{
				// Both fields start null, so the first run creates them here under the lock.
				if(ClientEmailSmtpMapMetadata.mapDelegates == null)
				{
					ClientEmailSmtpMapMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ClientEmailSmtpMapMetadata.meta == null)
				{
					ClientEmailSmtpMapMetadata.meta = new ClientEmailSmtpMapMetadata();
				}
				
				// Bound to the shared instance, so the built map is cached in that instance's
				// m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(ClientEmailSmtpMapMetadata.meta.esDefault);
				// Dictionary.Add throws if the key already exists, so this registration must run
				// only once; the static field initializer guarantees that.
				mapDelegates.Add("esDefault", mapMethod);
				// Builds and caches the map immediately; the return value is discarded.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map on the first call only, stores it under "esDefault", and returns that
		/// cached entry on every call.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
			
				// Each entry pairs a property with its SQL type name and .NET type, matching the
				// column types set in the constructor.
				meta.AddTypeMap("IdClientEmailSmtpMap", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClientEmailSmtp", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ClientEmailSmtpMapRequestReadReceipt", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ClientEmailSmtpMapTitle", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ClientEmailSmtpFromEmailOverride", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ClientEmailSmtpMapStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ClientEmailSmtpMapCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ClientEmailSmtpMapCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ClientEmailSmtpMapLogic", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ClientEmailSmtpFromDisplayName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ClientEmailSmtpMapIsDefaultAccount", new esTypeMap("bit", "System.Boolean"));			

				
				
				// The same table name is used for reading and for writing.
				meta.Source = "ClientEmailSmtpMap";
				meta.Destination = "ClientEmailSmtpMap";
				
				// Stored procedure names used for insert, update, delete, load-all and load-by-key
				// operations.
				meta.spInsert = "proc_ClientEmailSmtpMapInsert";				
				meta.spUpdate = "proc_ClientEmailSmtpMapUpdate";		
				meta.spDelete = "proc_ClientEmailSmtpMapDelete";
				meta.spLoadAll = "proc_ClientEmailSmtpMapLoadAll";
				meta.spLoadByPrimaryKey = "proc_ClientEmailSmtpMapLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// The value is unused; declaring it forces registration during type initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		/// <summary>
		/// Column name constants used by the constructor and by the query class; here each one
		/// equals its property name in PropertyNames.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdClientEmailSmtpMap = "IdClientEmailSmtpMap";
			public const string IdClientEmailSmtp = "IdClientEmailSmtp";
			public const string ClientEmailSmtpMapRequestReadReceipt = "ClientEmailSmtpMapRequestReadReceipt";
			public const string ClientEmailSmtpMapTitle = "ClientEmailSmtpMapTitle";
			public const string ClientEmailSmtpFromEmailOverride = "ClientEmailSmtpFromEmailOverride";
			public const string ClientEmailSmtpMapStatus = "ClientEmailSmtpMapStatus";
			public const string ClientEmailSmtpMapCreatedIdUser = "ClientEmailSmtpMapCreatedIdUser";
			public const string ClientEmailSmtpMapCreatedDate = "ClientEmailSmtpMapCreatedDate";
			public const string IdClient = "IdClient";
			public const string ClientEmailSmtpMapLogic = "ClientEmailSmtpMapLogic";
			public const string ClientEmailSmtpFromDisplayName = "ClientEmailSmtpFromDisplayName";
			public const string ClientEmailSmtpMapIsDefaultAccount = "ClientEmailSmtpMapIsDefaultAccount";
		}

		public class PropertyNames
		{ 
			public const string IdClientEmailSmtpMap = "IdClientEmailSmtpMap";
			public const string IdClientEmailSmtp = "IdClientEmailSmtp";
			public const string ClientEmailSmtpMapRequestReadReceipt = "ClientEmailSmtpMapRequestReadReceipt";
			public const string ClientEmailSmtpMapTitle = "ClientEmailSmtpMapTitle";
			public const string ClientEmailSmtpFromEmailOverride = "ClientEmailSmtpFromEmailOverride";
			public const string ClientEmailSmtpMapStatus = "ClientEmailSmtpMapStatus";
			public const string ClientEmailSmtpMapCreatedIdUser = "ClientEmailSmtpMapCreatedIdUser";
			public const string ClientEmailSmtpMapCreatedDate = "ClientEmailSmtpMapCreatedDate";
			public const string IdClient = "IdClient";
			public const string ClientEmailSmtpMapLogic = "ClientEmailSmtpMapLogic";
			public const string ClientEmailSmtpFromDisplayName = "ClientEmailSmtpFromDisplayName";
			public const string ClientEmailSmtpMapIsDefaultAccount = "ClientEmailSmtpMapIsDefaultAccount";
		}
	}
}
