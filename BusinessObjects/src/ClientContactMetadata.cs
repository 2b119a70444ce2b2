/*
 * Describes the ClientContact table to EntitySpaces. The constructor builds one column description
 * per table column, and a single shared instance holds this metadata for callers. The static field
 * initializer at the bottom runs RegisterDelegateesDefault when the type initializes. That method
 * creates the shared instance and the delegate map, registers esDefault under that key, and calls
 * it once so the provider map is built up front. GetProviderMetadata later finds the delegate by
 * name and returns the cached map, which holds the SQL type mappings, the table name and the
 * stored procedure names.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public class ClientContactMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(). It stays null until RegisterDelegateesDefault runs
		/// during type initialization, and it is created only once, inside the lock.
		/// </summary>
		private static ClientContactMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds its metadata. It is static, so
		/// every instance shares it; only "esDefault" is added here.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
    /// <summary>
    /// Starts empty for each instance. MergeFieldList returns this same list object, so changes
    /// made through either member are shared.
    /// </summary>
    public List<string> mergeFieldList = new List<string>();


		/// <summary>
		/// Ordinals 0 to 16 run without gaps in the order the columns are added. A new column needs
		/// the next ordinal, a matching ColumnNames and PropertyNames constant, and a type map in
		/// esDefault.
		/// </summary>
		public ClientContactMetadata() 
		{
			m_columns = new esColumnMetadataCollection();
			
			// This is the only key column. It is auto-incremented, so inserts leave its value to
			// the database.
			esColumnMetadata colIdClientContact = new esColumnMetadata("IdClientContact", 0, typeof(System.Int64), esSystemType.Int64);
			colIdClientContact.PropertyName = "IdClientContact";
			colIdClientContact.IsInPrimaryKey = true;
			colIdClientContact.IsAutoIncrement = true;
			// Int64 columns use a precision of 19, the number of decimal digits in Int64.MaxValue;
			// Int32 columns use 10.
			colIdClientContact.NumericPrecision = 19;
			m_columns.Add(colIdClientContact);

			esColumnMetadata colIdClient = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			colIdClient.PropertyName = "IdClient";
			colIdClient.NumericPrecision = 19;
			colIdClient.IsNullable = true;
			m_columns.Add(colIdClient);

			// Like ClientContactCreated and ClientContactStatus, this column never has IsNullable
			// set to true, unlike the other non-key columns.
			esColumnMetadata colClientContactType = new esColumnMetadata("ClientContactType", 2, typeof(System.Int32), esSystemType.Int32);
			colClientContactType.PropertyName = "ClientContactType";
			colClientContactType.NumericPrecision = 10;
			m_columns.Add(colClientContactType);

			esColumnMetadata colClientContactCreated = new esColumnMetadata("ClientContactCreated", 3, typeof(System.DateTime), esSystemType.DateTime);
			colClientContactCreated.PropertyName = "ClientContactCreated";
			m_columns.Add(colClientContactCreated);

			esColumnMetadata colClientContactCreatedBy = new esColumnMetadata("ClientContactCreatedBy", 4, typeof(System.Int64), esSystemType.Int64);
			colClientContactCreatedBy.PropertyName = "ClientContactCreatedBy";
			colClientContactCreatedBy.NumericPrecision = 19;
			colClientContactCreatedBy.IsNullable = true;
			m_columns.Add(colClientContactCreatedBy);

			esColumnMetadata colClientContactPhone = new esColumnMetadata("ClientContactPhone", 5, typeof(System.String), esSystemType.String);
			colClientContactPhone.PropertyName = "ClientContactPhone";
			// CharacterMaxLength gives each string column its size limit: 50 for phone and fax,
			// 100 for most text, 500 for email.
			colClientContactPhone.CharacterMaxLength = 50;
			colClientContactPhone.IsNullable = true;
			m_columns.Add(colClientContactPhone);

			esColumnMetadata colClientContactFax = new esColumnMetadata("ClientContactFax", 6, typeof(System.String), esSystemType.String);
			colClientContactFax.PropertyName = "ClientContactFax";
			colClientContactFax.CharacterMaxLength = 50;
			colClientContactFax.IsNullable = true;
			m_columns.Add(colClientContactFax);

			esColumnMetadata colClientContactWebsite = new esColumnMetadata("ClientContactWebsite", 7, typeof(System.String), esSystemType.String);
			colClientContactWebsite.PropertyName = "ClientContactWebsite";
			colClientContactWebsite.CharacterMaxLength = 100;
			colClientContactWebsite.IsNullable = true;
			m_columns.Add(colClientContactWebsite);

			esColumnMetadata colClientContactEmail = new esColumnMetadata("ClientContactEmail", 8, typeof(System.String), esSystemType.String);
			colClientContactEmail.PropertyName = "ClientContactEmail";
			colClientContactEmail.CharacterMaxLength = 500;
			colClientContactEmail.IsNullable = true;
			m_columns.Add(colClientContactEmail);

			esColumnMetadata colClientContactAddress1 = new esColumnMetadata("ClientContactAddress1", 9, typeof(System.String), esSystemType.String);
			colClientContactAddress1.PropertyName = "ClientContactAddress1";
			colClientContactAddress1.CharacterMaxLength = 100;
			colClientContactAddress1.IsNullable = true;
			m_columns.Add(colClientContactAddress1);

			esColumnMetadata colClientContactAddress2 = new esColumnMetadata("ClientContactAddress2", 10, typeof(System.String), esSystemType.String);
			colClientContactAddress2.PropertyName = "ClientContactAddress2";
			colClientContactAddress2.CharacterMaxLength = 100;
			colClientContactAddress2.IsNullable = true;
			m_columns.Add(colClientContactAddress2);

			esColumnMetadata colClientContactIdSuburb = new esColumnMetadata("ClientContactIdSuburb", 11, typeof(System.Int64), esSystemType.Int64);
			colClientContactIdSuburb.PropertyName = "ClientContactIdSuburb";
			colClientContactIdSuburb.NumericPrecision = 19;
			colClientContactIdSuburb.IsNullable = true;
			m_columns.Add(colClientContactIdSuburb);

			esColumnMetadata colClientContactFacebook = new esColumnMetadata("ClientContactFacebook", 12, typeof(System.String), esSystemType.String);
			colClientContactFacebook.PropertyName = "ClientContactFacebook";
			colClientContactFacebook.CharacterMaxLength = 100;
			colClientContactFacebook.IsNullable = true;
			m_columns.Add(colClientContactFacebook);

			esColumnMetadata colClientContactStatus = new esColumnMetadata("ClientContactStatus", 13, typeof(System.Int32), esSystemType.Int32);
			colClientContactStatus.PropertyName = "ClientContactStatus";
			colClientContactStatus.NumericPrecision = 10;
			m_columns.Add(colClientContactStatus);

			esColumnMetadata colClientContactName = new esColumnMetadata("ClientContactName", 14, typeof(System.String), esSystemType.String);
			colClientContactName.PropertyName = "ClientContactName";
			colClientContactName.CharacterMaxLength = 100;
			colClientContactName.IsNullable = true;
			m_columns.Add(colClientContactName);

			esColumnMetadata colIdAddressPoint = new esColumnMetadata("IdAddressPoint", 15, typeof(System.Int64), esSystemType.Int64);
			colIdAddressPoint.PropertyName = "IdAddressPoint";
			colIdAddressPoint.NumericPrecision = 19;
			colIdAddressPoint.IsNullable = true;
			m_columns.Add(colIdAddressPoint);

			esColumnMetadata colClientContactPhone2 = new esColumnMetadata("ClientContactPhone2", 16, typeof(System.String), esSystemType.String);
			colClientContactPhone2.PropertyName = "ClientContactPhone2";
			colClientContactPhone2.CharacterMaxLength = 50;
			colClientContactPhone2.IsNullable = true;
			m_columns.Add(colClientContactPhone2);
		}

		/// <summary>
		/// Returns the instance built by the static initializer. It is filled by the time any
		/// static member can be reached, because reaching one runs the type initializer first.
		/// </summary>
		static public ClientContactMetadata Meta()
		{
			return meta;
		}
		
	
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
	
		/// <summary>
		/// Returning false means only the single esDefault map is used, whatever the provider.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
	
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
    
    /// <summary>
    /// Exposes the per-instance list itself rather than a copy.
    /// </summary>
    public List<string> MergeFieldList
    {
      get { return mergeFieldList; }
    }

    #region ColumnNames
    /// <summary>
    /// Database column names. Each one equals its PropertyNames counterpart and the name passed to
    /// the matching esColumnMetadata in the constructor.
    /// </summary>
    public class ColumnNames
		{ 
			public const string IdClientContact = "IdClientContact";
			public const string IdClient = "IdClient";
			public const string ClientContactType = "ClientContactType";
			public const string ClientContactCreated = "ClientContactCreated";
			public const string ClientContactCreatedBy = "ClientContactCreatedBy";
			public const string ClientContactPhone = "ClientContactPhone";
			public const string ClientContactFax = "ClientContactFax";
			public const string ClientContactWebsite = "ClientContactWebsite";
			public const string ClientContactEmail = "ClientContactEmail";
			public const string ClientContactAddress1 = "ClientContactAddress1";
			public const string ClientContactAddress2 = "ClientContactAddress2";
			public const string ClientContactIdSuburb = "ClientContactIdSuburb";
			public const string ClientContactFacebook = "ClientContactFacebook";
			public const string ClientContactStatus = "ClientContactStatus";
			public const string ClientContactName = "ClientContactName";
			public const string IdAddressPoint = "IdAddressPoint";
			public const string ClientContactPhone2 = "ClientContactPhone2";
		}
		#endregion
	
		#region PropertyNames
		/// <summary>
		/// Property names used for lookups such as FindByPropertyName. Here they are spelled the
		/// same as the column names.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdClientContact = "IdClientContact";
			public const string IdClient = "IdClient";
			public const string ClientContactType = "ClientContactType";
			public const string ClientContactCreated = "ClientContactCreated";
			public const string ClientContactCreatedBy = "ClientContactCreatedBy";
			public const string ClientContactPhone = "ClientContactPhone";
			public const string ClientContactFax = "ClientContactFax";
			public const string ClientContactWebsite = "ClientContactWebsite";
			public const string ClientContactEmail = "ClientContactEmail";
			public const string ClientContactAddress1 = "ClientContactAddress1";
			public const string ClientContactAddress2 = "ClientContactAddress2";
			public const string ClientContactIdSuburb = "ClientContactIdSuburb";
			public const string ClientContactFacebook = "ClientContactFacebook";
			public const string ClientContactStatus = "ClientContactStatus";
			public const string ClientContactName = "ClientContactName";
			public const string IdAddressPoint = "IdAddressPoint";
			public const string ClientContactPhone2 = "ClientContactPhone2";
		}		
		#endregion
	
		/// <summary>
		/// Lookup goes through the Dictionary indexer, so a name that was never registered throws
		/// KeyNotFoundException.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		/// <summary>
		/// Runs once through the _esDefault initializer. The Add call below would throw
		/// ArgumentException if "esDefault" were registered a second time.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locks on the type object so that creating the map and the shared instance, and
			// registering the delegate, happen as one step.
			lock (typeof(ClientContactMetadata))
			{
				if (ClientContactMetadata.mapDelegates == null)
				{
					ClientContactMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ClientContactMetadata.meta == null)
				{
					ClientContactMetadata.meta = new ClientContactMetadata();
				}

				// The delegate is bound to the shared instance meta, so every lookup fills that
				// instance's provider map.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking it right away builds and caches the provider metadata before any caller
				// asks for it.
				mapMethod("esDefault");
			}

			return 0;
		}

		/// <summary>
		/// Builds the provider metadata on the first call and returns the cached copy afterwards.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each entry pairs a column with its SQL type name and its CLR type name. The CLR
				// type must agree with the type given to the column in the constructor.
				meta.AddTypeMap("IdClientContact", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientContactType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientContactCreated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ClientContactCreatedBy", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientContactPhone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientContactFax", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientContactWebsite", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientContactEmail", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientContactAddress1", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientContactAddress2", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientContactIdSuburb", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientContactFacebook", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientContactStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientContactName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdAddressPoint", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientContactPhone2", new esTypeMap("varchar", "System.String"));			
				


				// Source is the table to read from and Destination the table to write to; both
				// name the same table.
				meta.Source = "ClientContact";
				meta.Destination = "ClientContact";
				
				// These procedure names serve stored-procedure access, such as a key load that
				// passes es.spLoadByPrimaryKey.
				meta.spInsert = "proc_ClientContactInsert";				
				meta.spUpdate = "proc_ClientContactUpdate";		
				meta.spDelete = "proc_ClientContactDelete";
				meta.spLoadAll = "proc_ClientContactLoadAll";
				meta.spLoadByPrimaryKey = "proc_ClientContactLoadByPrimaryKey";
				
				// The entry is stored under the fixed key "esDefault", and that key is also what
				// the return below reads.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static field initializers run in the type initializer, so merely touching the type
		/// registers the delegate. The value 0 is only what the method returns.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
