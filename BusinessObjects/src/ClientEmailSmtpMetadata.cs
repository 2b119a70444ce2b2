/*
 * Describes the ClientEmailSmtp table to EntitySpaces. It gives fourteen columns with their
 * ordinals, types, key, identity, length and nullability, plus a provider map that pairs each
 * column with a SQL type and names the table and five stored procedures. One shared instance is
 * built by the static initializer of _esDefault. That initializer also registers the esDefault
 * delegate and builds its map at once. Meta() hands the instance to the collection and query
 * classes, and GetProviderMetadata reaches the map by name through the registered delegate.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class ClientEmailSmtpMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); created once inside RegisterDelegateesDefault while
		/// the type lock is held.
		/// </summary>
		static private ClientEmailSmtpMetadata meta;
		/// <summary>
		/// Map name to builder delegate; only "esDefault" is registered, by
		/// RegisterDelegateesDefault.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty; MergeFieldList returns this same list, so a caller that adds to it changes
		/// it for the instance.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Constructor
		public ClientEmailSmtpMetadata()
		{
			// Ordinals passed to esColumnMetadata run 0 to 13 in the order added, and the
			// esDefault type map lists the same names in the same order.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("IdClientEmailSmtp", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ColumnNames.IdClientEmailSmtp;
			// The only key column, marked auto-increment; NumericPrecision 19 matches its bigint
			// type map below.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientEmailSmtpServer", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.ClientEmailSmtpServer;
			// CharacterMaxLength values here (100, 255, 150, 50) apply to columns mapped to
			// varchar in esDefault.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientEmailSmtpReqAuth", 2, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.ClientEmailSmtpReqAuth;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientEmailSmtpUsername", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.ClientEmailSmtpUsername;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientEmailSmtpPassword", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.ClientEmailSmtpPassword;
			c.CharacterMaxLength = 255;
			// Only this column carries a Description, the literal marker string below.
			c.Description = "-encrypt-";
			m_columns.Add(c);

			c = new esColumnMetadata("ClientEmailSmtpDefaultFromAddress", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.ClientEmailSmtpDefaultFromAddress;
			c.CharacterMaxLength = 150;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientEmailSmtpStatus", 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.ClientEmailSmtpStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientEmailSmtpTitle", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.ClientEmailSmtpTitle;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ColumnNames.IdClient;
			c.NumericPrecision = 19;
			// IdClient, the creator id, the display name and the Ssl flag are the only columns
			// marked IsNullable; the rest keep the default.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientEmailSmtpCreatedIdUser", 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ColumnNames.ClientEmailSmtpCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientEmailSmtpCreatedDate", 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.ClientEmailSmtpCreatedDate;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientEmailSmtpPort", 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.ClientEmailSmtpPort;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientEmailSmtpDefaultFromDisplayName", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.ClientEmailSmtpDefaultFromDisplayName;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientEmailSmtpSsl", 13, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.ClientEmailSmtpSsl;
			c.IsNullable = true;
			m_columns.Add(c);

		}
		#endregion

		/// <summary>
		/// Reading the static meta field forces type initialization first, so the instance returned
		/// has already been built by RegisterDelegateesDefault.
		/// </summary>
		static public ClientEmailSmtpMetadata Meta()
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
			get	{ return base.m_columns; }
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		#region ColumnNames
		/// <summary>
		/// Constants naming each column; the constructor uses them as PropertyName, and
		/// PropertyNames below holds the same fourteen strings.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdClientEmailSmtp = "IdClientEmailSmtp";
			 public const string ClientEmailSmtpServer = "ClientEmailSmtpServer";
			 public const string ClientEmailSmtpReqAuth = "ClientEmailSmtpReqAuth";
			 public const string ClientEmailSmtpUsername = "ClientEmailSmtpUsername";
			 public const string ClientEmailSmtpPassword = "ClientEmailSmtpPassword";
			 public const string ClientEmailSmtpDefaultFromAddress = "ClientEmailSmtpDefaultFromAddress";
			 public const string ClientEmailSmtpStatus = "ClientEmailSmtpStatus";
			 public const string ClientEmailSmtpTitle = "ClientEmailSmtpTitle";
			 public const string IdClient = "IdClient";
			 public const string ClientEmailSmtpCreatedIdUser = "ClientEmailSmtpCreatedIdUser";
			 public const string ClientEmailSmtpCreatedDate = "ClientEmailSmtpCreatedDate";
			 public const string ClientEmailSmtpPort = "ClientEmailSmtpPort";
			 public const string ClientEmailSmtpDefaultFromDisplayName = "ClientEmailSmtpDefaultFromDisplayName";
			 public const string ClientEmailSmtpSsl = "ClientEmailSmtpSsl";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdClientEmailSmtp = "IdClientEmailSmtp";
			 public const string ClientEmailSmtpServer = "ClientEmailSmtpServer";
			 public const string ClientEmailSmtpReqAuth = "ClientEmailSmtpReqAuth";
			 public const string ClientEmailSmtpUsername = "ClientEmailSmtpUsername";
			 public const string ClientEmailSmtpPassword = "ClientEmailSmtpPassword";
			 public const string ClientEmailSmtpDefaultFromAddress = "ClientEmailSmtpDefaultFromAddress";
			 public const string ClientEmailSmtpStatus = "ClientEmailSmtpStatus";
			 public const string ClientEmailSmtpTitle = "ClientEmailSmtpTitle";
			 public const string IdClient = "IdClient";
			 public const string ClientEmailSmtpCreatedIdUser = "ClientEmailSmtpCreatedIdUser";
			 public const string ClientEmailSmtpCreatedDate = "ClientEmailSmtpCreatedDate";
			 public const string ClientEmailSmtpPort = "ClientEmailSmtpPort";
			 public const string ClientEmailSmtpDefaultFromDisplayName = "ClientEmailSmtpDefaultFromDisplayName";
			 public const string ClientEmailSmtpSsl = "ClientEmailSmtpSsl";
		}
		#endregion

		/// <summary>
		/// Looks up the builder delegate by name and invokes it; for example, "esDefault" runs
		/// esDefault and returns its cached map. Indexing throws KeyNotFoundException for a name
		/// never registered. The null branch is reached only if a null delegate was stored under
		/// the name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault

		/// <summary>
		/// Runs from the initializer of _esDefault. It creates the dictionary and the shared
		/// instance if absent, registers the esDefault delegate bound to that instance, and calls
		/// it so the map exists from type load. Dictionary.Add throws if "esDefault" is already
		/// present. The int result only exists to feed the field initializer.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ClientEmailSmtpMetadata))
			{
                if(ClientEmailSmtpMetadata.mapDelegates == null)
				{
					ClientEmailSmtpMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (ClientEmailSmtpMetadata.meta == null)
				{
					ClientEmailSmtpMetadata.meta = new ClientEmailSmtpMetadata();
				}

				// Bound to the shared meta instance, so the map is cached in that instance's
				// m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Called here only to build and cache the map; the result is discarded.
				mapMethod("esDefault");
			}

			return 0;
		}		
	
		/// <summary>
		/// Builds the provider metadata on the first call and stores it under "esDefault" in
		/// m_providerMetadataMaps; later calls with "esDefault" return that same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				// Each entry pairs a column with its SQL type and CLR type, matching the
				// esSystemType set in the constructor; for example, bit with System.Boolean for
				// ClientEmailSmtpReqAuth.
				meta.AddTypeMap("IdClientEmailSmtp", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientEmailSmtpServer", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientEmailSmtpReqAuth", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ClientEmailSmtpUsername", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientEmailSmtpPassword", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientEmailSmtpDefaultFromAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientEmailSmtpStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientEmailSmtpTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientEmailSmtpCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientEmailSmtpCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ClientEmailSmtpPort", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientEmailSmtpDefaultFromDisplayName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientEmailSmtpSsl", new esTypeMap("bit", "System.Boolean"));			
				
				// Reads and writes both target the ClientEmailSmtp table.
				meta.Source = "ClientEmailSmtp";
				meta.Destination = "ClientEmailSmtp";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key.
				meta.spInsert = "proc_ClientEmailSmtpInsert";				
				meta.spUpdate = "proc_ClientEmailSmtpUpdate";		
				meta.spDelete = "proc_ClientEmailSmtpDelete";
				meta.spLoadAll = "proc_ClientEmailSmtpLoadAll";
				meta.spLoadByPrimaryKey = "proc_ClientEmailSmtpLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Static field initializer whose job is to run RegisterDelegateesDefault when the type
		/// initializes; the stored value 0 carries no meaning.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		}
}
