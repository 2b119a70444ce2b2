/*
 * Describes the AddressPointCustomerHistory table to EntitySpaces: twelve columns with their
 * ordinals, .NET types, nullability, precision and lengths, plus the SQL type map, the source and
 * destination table and the stored procedure names. The static field initializer calls
 * RegisterDelegateesDefault, which creates the shared instance, registers its esDefault builder
 * under the name "esDefault" and runs it right away so the provider map is cached before any
 * lookup. Meta() hands out that shared instance. GetProviderMetadata finds the registered builder
 * by map name and returns the cached map it produces.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Column metadata is built per instance in the constructor, while the delegate registry and
	/// the shared instance are static.
	/// </summary>
	[Serializable]
	public class AddressPointCustomerHistoryMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); it stays null until RegisterDelegateesDefault runs
		/// from the static initializer below.
		/// </summary>
		private static AddressPointCustomerHistoryMetadata meta;

		/// <summary>
		/// Maps a map name to its builder delegate; holds the "esDefault" entry once registration
		/// has run, and is shared by all instances.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Per-instance list, empty after construction; MergeFieldList returns this same list, so
		/// callers see and can change it directly.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public AddressPointCustomerHistoryMetadata()
		{
			
	
			// The ordinals passed as the second argument run 0 to 11 in the order the columns are
			// added. A new column must take the next ordinal, and also needs matching ColumnNames
			// and PropertyNames constants and a type map in esDefault.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
						
			// The database fills this key (auto-increment), so inserts do not supply it; precision
			// 19 is the digit count of the largest Int64.
			c = new esColumnMetadata(AddressPointCustomerHistoryMetadata.ColumnNames.IdAddressPointCustomerHistory, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = AddressPointCustomerHistoryMetadata.PropertyNames.IdAddressPointCustomerHistory;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointCustomerHistoryMetadata.ColumnNames.IdAddressPoint, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = AddressPointCustomerHistoryMetadata.PropertyNames.IdAddressPoint;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Unlike IdAddressPoint, this reference is not marked nullable, so a value is expected
			// on every row.
			c = new esColumnMetadata(AddressPointCustomerHistoryMetadata.ColumnNames.CustomerIdClient, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = AddressPointCustomerHistoryMetadata.PropertyNames.CustomerIdClient;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			// Int32 columns use precision 10, the digit count of Int32.MaxValue.
			c = new esColumnMetadata(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointStatus, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointCustomerHistoryLastUsed, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointCustomerHistoryLastUsed;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointCustomerUsedCount, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointCustomerUsedCount;
			c.NumericPrecision = 10;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Each string column carries a CharacterMaxLength (50, 500 or 100 here), and esDefault
			// records it as varchar.
			c = new esColumnMetadata(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLookupCodeCustomer, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointLookupCodeCustomer;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastSpecialInstructionsDeliveryCustomer, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointLastSpecialInstructionsDeliveryCustomer;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastSpecialInstructionsPickupCustomer, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointLastSpecialInstructionsPickupCustomer;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactEmailCustomer, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointLastContactEmailCustomer;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactNameCustomer, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointLastContactNameCustomer;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactPhoneCustomer, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointLastContactPhoneCustomer;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		

		/// <summary>
		/// Reading the static field forces the static initializers to run first, so this returns
		/// the instance that RegisterDelegateesDefault created rather than null.
		/// </summary>
		static public AddressPointCustomerHistoryMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false; this metadata exposes only the esDefault provider map.
		/// </summary>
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
		/// Database column names passed as the first esColumnMetadata argument; each value equals
		/// its PropertyNames counterpart, so either set of constants resolves the same column.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdAddressPointCustomerHistory = "IdAddressPointCustomerHistory";
			 public const string IdAddressPoint = "IdAddressPoint";
			 public const string CustomerIdClient = "CustomerIdClient";
			 public const string AddressPointStatus = "AddressPointStatus";
			 public const string AddressPointCustomerHistoryLastUsed = "AddressPointCustomerHistoryLastUsed";
			 public const string AddressPointCustomerUsedCount = "AddressPointCustomerUsedCount";
			 public const string AddressPointLookupCodeCustomer = "AddressPointLookupCodeCustomer";
			 public const string AddressPointLastSpecialInstructionsDeliveryCustomer = "AddressPointLastSpecialInstructionsDeliveryCustomer";
			 public const string AddressPointLastSpecialInstructionsPickupCustomer = "AddressPointLastSpecialInstructionsPickupCustomer";
			 public const string AddressPointLastContactEmailCustomer = "AddressPointLastContactEmailCustomer";
			 public const string AddressPointLastContactNameCustomer = "AddressPointLastContactNameCustomer";
			 public const string AddressPointLastContactPhoneCustomer = "AddressPointLastContactPhoneCustomer";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Entity-facing names assigned to each column's PropertyName.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdAddressPointCustomerHistory = "IdAddressPointCustomerHistory";
			 public const string IdAddressPoint = "IdAddressPoint";
			 public const string CustomerIdClient = "CustomerIdClient";
			 public const string AddressPointStatus = "AddressPointStatus";
			 public const string AddressPointCustomerHistoryLastUsed = "AddressPointCustomerHistoryLastUsed";
			 public const string AddressPointCustomerUsedCount = "AddressPointCustomerUsedCount";
			 public const string AddressPointLookupCodeCustomer = "AddressPointLookupCodeCustomer";
			 public const string AddressPointLastSpecialInstructionsDeliveryCustomer = "AddressPointLastSpecialInstructionsDeliveryCustomer";
			 public const string AddressPointLastSpecialInstructionsPickupCustomer = "AddressPointLastSpecialInstructionsPickupCustomer";
			 public const string AddressPointLastContactEmailCustomer = "AddressPointLastContactEmailCustomer";
			 public const string AddressPointLastContactNameCustomer = "AddressPointLastContactNameCustomer";
			 public const string AddressPointLastContactPhoneCustomer = "AddressPointLastContactPhoneCustomer";
		}
		#endregion
		
		/// <summary>
		/// Looks up the builder registered for mapName and invokes it; with "esDefault" this
		/// returns the map cached during registration. A name that was never registered makes the
		/// Dictionary indexer throw KeyNotFoundException before the null check, so null comes back
		/// only for a registered null delegate.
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
		/// Static field initializer whose only job is to run the registration when the type is
		/// first initialized.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Maps to AddressPointCustomerHistory
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(AddressPointCustomerHistoryMetadata))
			{
                // These static fields have no initializers, so both start null here; the checks
                // create them while the type lock is held.
                if (AddressPointCustomerHistoryMetadata.mapDelegates == null)
                {
                    AddressPointCustomerHistoryMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (AddressPointCustomerHistoryMetadata.meta == null)
                {
                    AddressPointCustomerHistoryMetadata.meta = new AddressPointCustomerHistoryMetadata();
                }

				// Bound to the shared meta instance, so the provider map cache lives on that
				// instance.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// Invoked immediately, so the provider map is built and cached now instead of on
				// the first lookup.
				mapDelegate("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the provider-specific map on the first call and caches it in
		/// m_providerMetadataMaps under "esDefault"; later calls return the cached map. The
		/// presence check uses mapName, while storing and returning always use "esDefault", so the
		/// two agree when the method is called with "esDefault" as registration does.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a column name with its SQL Server type and .NET type; the names
				// must match ColumnNames exactly.
				meta.AddTypeMap("IdAddressPointCustomerHistory", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdAddressPoint", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AddressPointStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AddressPointCustomerHistoryLastUsed", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("AddressPointCustomerUsedCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AddressPointLookupCodeCustomer", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("AddressPointLastSpecialInstructionsDeliveryCustomer", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("AddressPointLastSpecialInstructionsPickupCustomer", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("AddressPointLastContactEmailCustomer", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("AddressPointLastContactNameCustomer", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("AddressPointLastContactPhoneCustomer", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Table read from (Source) and written to (Destination); both are the same table.
				meta.Source = "AddressPointCustomerHistory";
				meta.Destination = "AddressPointCustomerHistory";
				
				// Procedures used when the connection runs in stored-procedure mode instead of
				// dynamic SQL.
				meta.spInsert = "proc_AddressPointCustomerHistoryInsert";				
				meta.spUpdate = "proc_AddressPointCustomerHistoryUpdate";		
				meta.spDelete = "proc_AddressPointCustomerHistoryDelete";
				meta.spLoadAll = "proc_AddressPointCustomerHistoryLoadAll";
				meta.spLoadByPrimaryKey = "proc_AddressPointCustomerHistoryLoadByPrimaryKey";
				
				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
	}
}
