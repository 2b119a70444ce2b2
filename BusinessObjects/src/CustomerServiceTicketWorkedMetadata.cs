/*
 * Describes the CustomerServiceTicketWorked table to EntitySpaces: five columns with their CLR
 * types, key, identity and nullability, and a default provider map with database types, table
 * names and stored procedure names. A static field initializer calls RegisterDelegateesDefault
 * during type initialization. That call creates the shared singleton and delegate dictionary under
 * a lock, registers the "esDefault" map and runs it once so the map is built and cached.
 * GetProviderMetadata looks up that delegate by map name, and Meta hands out the singleton.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class CustomerServiceTicketWorkedMetadata : esMetadata, IMetadata
	{
		private static CustomerServiceTicketWorkedMetadata meta;
		/// <summary>
		/// Shared by every instance and keyed by map name; only RegisterDelegateesDefault fills it,
		/// with the single key "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();

		public CustomerServiceTicketWorkedMetadata()
		{
			// Columns are added in ordinal order 0 to 4, matching the second argument of each
			// esColumnMetadata.
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;	// Convenience

			// IdCustomerServiceTicketWorked
			c = new esColumnMetadata("IdCustomerServiceTicketWorked", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceTicketWorkedMetadata.PropertyNames.IdCustomerServiceTicketWorked;
			// The key is database-generated, so a new row has no value here until the insert
			// returns it.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			// IdCustomerServiceTicket
			c = new esColumnMetadata("IdCustomerServiceTicket", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceTicketWorkedMetadata.PropertyNames.IdCustomerServiceTicket;
			c.NumericPrecision = 19;
			// Every column except the key accepts null.
			c.IsNullable = true;
			m_columns.Add(c);

			// CustomerServiceTicketWorkedIdUser
			c = new esColumnMetadata("CustomerServiceTicketWorkedIdUser", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceTicketWorkedMetadata.PropertyNames.CustomerServiceTicketWorkedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// CustomerServiceTicketWorkedDate
			c = new esColumnMetadata("CustomerServiceTicketWorkedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CustomerServiceTicketWorkedMetadata.PropertyNames.CustomerServiceTicketWorkedDate;
			c.IsNullable = true;
			m_columns.Add(c);

			// CustomerServiceTicketWorkedMinutes
			c = new esColumnMetadata("CustomerServiceTicketWorkedMinutes", 4, typeof(System.Decimal), esSystemType.Decimal);
			// Minutes are stored as Decimal, and the provider map pairs this column with the SQL
			// money type.
			c.PropertyName = CustomerServiceTicketWorkedMetadata.PropertyNames.CustomerServiceTicketWorkedMinutes;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		static public CustomerServiceTicketWorkedMetadata Meta()
		{
			// Set during type initialization by RegisterDelegateesDefault, so callers get that one
			// shared instance.
			return meta;
		}

		public Guid DataID
		{
			get { return m_dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return m_columns; }
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		#region ColumnNames
		public class ColumnNames
		{
			public const string IdCustomerServiceTicketWorked = "IdCustomerServiceTicketWorked";
			public const string IdCustomerServiceTicket = "IdCustomerServiceTicket";
			public const string CustomerServiceTicketWorkedIdUser = "CustomerServiceTicketWorkedIdUser";
			public const string CustomerServiceTicketWorkedDate = "CustomerServiceTicketWorkedDate";
			public const string CustomerServiceTicketWorkedMinutes = "CustomerServiceTicketWorkedMinutes";
		}
		#endregion
	
		#region PropertyNames
		public class PropertyNames
		{
			public const string IdCustomerServiceTicketWorked = "IdCustomerServiceTicketWorked";
			public const string IdCustomerServiceTicket = "IdCustomerServiceTicket";
			public const string CustomerServiceTicketWorkedIdUser = "CustomerServiceTicketWorkedIdUser";
			public const string CustomerServiceTicketWorkedDate = "CustomerServiceTicketWorkedDate";
			public const string CustomerServiceTicketWorkedMinutes = "CustomerServiceTicketWorkedMinutes";
		}
		#endregion
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for any name other than
			// "esDefault", so the null check only guards against a stored null delegate.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}


        #region MAP esDefault
		
		/// <summary>
		/// Maps to CustomerServiceTicketWorked
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CustomerServiceTicketWorkedMetadata))
            {
                // These null checks keep existing objects if registration ever runs again inside
                // the lock.
                if (CustomerServiceTicketWorkedMetadata.mapDelegates == null)
                {
                    CustomerServiceTicketWorkedMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (CustomerServiceTicketWorkedMetadata.meta == null)
                {
                    CustomerServiceTicketWorkedMetadata.meta = new CustomerServiceTicketWorkedMetadata();
                }

				// The delegate is bound to the singleton, so the built map is cached in that
				// instance's m_providerMetadataMaps.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws if "esDefault" is already present, so this relies on
				// registration running once per type initialization.
				mapDelegates.Add("esDefault", mapDelegate);
				// Invoking the delegate now builds the map eagerly, so later lookups read the
				// cache.
				mapDelegate("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only on the first call; after that the cached entry is returned.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each entry pairs a column name with its database type and CLR type, matching the
				// column list built in the constructor.
				meta.AddTypeMap("IdCustomerServiceTicketWorked", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdCustomerServiceTicket", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerServiceTicketWorkedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerServiceTicketWorkedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CustomerServiceTicketWorkedMinutes", new esTypeMap("money", "System.Decimal"));			
				
				
				
				meta.Source = "CustomerServiceTicketWorked";
				meta.Destination = "CustomerServiceTicketWorked";
				
				meta.spInsert = "proc_CustomerServiceTicketWorkedInsert";				
				meta.spUpdate = "proc_CustomerServiceTicketWorkedUpdate";		
				meta.spDelete = "proc_CustomerServiceTicketWorkedDelete";
				meta.spLoadAll = "proc_CustomerServiceTicketWorkedLoadAll";
				meta.spLoadByPrimaryKey = "proc_CustomerServiceTicketWorkedLoadByPrimaryKey";
								
				// The result is stored and read under the key "esDefault", whatever mapName was
				// passed.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
	/// <summary>
	/// The value is discarded; the initializer exists so registration runs when the type is
	/// initialized.
	/// </summary>
	static private int _esDefault = RegisterDelegateesDefault();
	}
}
