/*
 * Describes the CustomerCreditBalance table for EntitySpaces: its column layout, property names,
 * and the provider mapping to database types, the table name and stored procedures. One shared
 * instance is created during static initialization. The _esDefault initializer registers the
 * "esDefault" delegate and runs it once to fill the provider map. The collection and query classes
 * obtain that instance through Meta(). GetProviderMetadata looks up the delegate by map name and
 * returns the cached mapping.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class CustomerCreditBalanceMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(). It stays null until the _esDefault initializer runs
		/// RegisterDelegateesDefault.
		/// </summary>
		private static CustomerCreditBalanceMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata. It holds one entry,
		/// "esDefault", bound to the shared instance.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;

		#region CustomerCreditBalanceMetadata Methods

		public CustomerCreditBalanceMetadata()
		{
			// Columns are added with ordinals 0 to 6, and each ordinal must match its position in
			// this sequence.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			c = new esColumnMetadata(CustomerCreditBalanceMetadata.ColumnNames.IdCustomerCreditBalance, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerCreditBalanceMetadata.PropertyNames.IdCustomerCreditBalance;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision is the maximum number of decimal digits: an Int64 reaches
			// 9223372036854775807, which is 19 digits. The Int32 status column uses 10 digits, for
			// 2147483647.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CustomerCreditBalanceMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerCreditBalanceMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CustomerCreditBalanceMetadata.ColumnNames.CustomerIdClient, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerCreditBalanceMetadata.PropertyNames.CustomerIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CustomerCreditBalanceMetadata.ColumnNames.IdZone, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerCreditBalanceMetadata.PropertyNames.IdZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Like the status column, this is not marked nullable. Its precision of 19 matches the
			// money type mapped for it in esDefault.
			c = new esColumnMetadata(CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditBalance, 4, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = CustomerCreditBalanceMetadata.PropertyNames.CustomerCreditBalance;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditBalanceStatus, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CustomerCreditBalanceMetadata.PropertyNames.CustomerCreditBalanceStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditLastUsed, 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CustomerCreditBalanceMetadata.PropertyNames.CustomerCreditLastUsed;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
	
		static public CustomerCreditBalanceMetadata Meta()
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
	
		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdCustomerCreditBalance = "IdCustomerCreditBalance";
			 public const string IdClient = "IdClient";
			 public const string CustomerIdClient = "CustomerIdClient";
			 public const string IdZone = "IdZone";
			 public const string CustomerCreditBalance = "CustomerCreditBalance";
			 public const string CustomerCreditBalanceStatus = "CustomerCreditBalanceStatus";
			 public const string CustomerCreditLastUsed = "CustomerCreditLastUsed";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Holds the same strings as ColumnNames, so every property name equals its column name.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdCustomerCreditBalance = "IdCustomerCreditBalance";
			 public const string IdClient = "IdClient";
			 public const string CustomerIdClient = "CustomerIdClient";
			 public const string IdZone = "IdZone";
			 public const string CustomerCreditBalance = "CustomerCreditBalance";
			 public const string CustomerCreditBalanceStatus = "CustomerCreditBalanceStatus";
			 public const string CustomerCreditLastUsed = "CustomerCreditLastUsed";
		}
		#endregion

		public System.Collections.Generic.List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault

		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CustomerCreditBalanceMetadata))
			{
				if(CustomerCreditBalanceMetadata.mapDelegates == null)
				{
					CustomerCreditBalanceMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if (CustomerCreditBalanceMetadata.meta == null)
				{
					CustomerCreditBalanceMetadata.meta = new CustomerCreditBalanceMetadata();
				}

				// The delegate targets the shared instance. GetProviderMetadata called on any
				// instance therefore returns the map cached on the shared one.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so this registration must run only
				// once.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate now builds and caches the default map before any caller
				// asks for it.
				mapMethod("esDefault");
			}
			return 0;
		}
	
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call for this instance. Later calls return the
			// object stored under "esDefault".
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta hides the static field of the same name. It is a fresh provider
				// map.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
	
				// The keys repeat the ColumnNames strings as literals, so renaming a column means
				// changing both places.
				meta.AddTypeMap("IdCustomerCreditBalance", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerCreditBalance", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("CustomerCreditBalanceStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CustomerCreditLastUsed", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "CustomerCreditBalance";
				meta.Destination = "CustomerCreditBalance";
				
				meta.spInsert = "proc_CustomerCreditBalanceInsert";				
				meta.spUpdate = "proc_CustomerCreditBalanceUpdate";		
				meta.spDelete = "proc_CustomerCreditBalanceDelete";
				meta.spLoadAll = "proc_CustomerCreditBalanceLoadAll";
				meta.spLoadByPrimaryKey = "proc_CustomerCreditBalanceLoadByPrimaryKey";
				
			
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static field initializer that triggers the one-time registration when the class is
		/// initialized. Its value of 0 is not otherwise used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
	}
}
