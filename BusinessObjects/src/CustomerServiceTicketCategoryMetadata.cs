/*
 * Describes one database table to the EntitySpaces framework: its ten columns, their .NET and
 * database types, and the stored procedures used to read and write rows. Loading the type runs a
 * static initializer that builds one shared instance, registers a delegate named "esDefault" in a
 * static dictionary, and calls it once so the provider-specific map is built and cached before any
 * caller asks for it. Callers reach the instance through Meta() and the map through
 * GetProviderMetadata, which looks the delegate up by name and returns what it produces.
 */
namespace BusinessObjects
{
	using System;
	using System.Collections.Generic;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	[Serializable]
	public class CustomerServiceTicketCategoryMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance returned by Meta(); it stays null until RegisterDelegateesDefault
		/// assigns it during type initialization.
		/// </summary>
		private static CustomerServiceTicketCategoryMetadata meta;
		/// <summary>
		/// Map name to builder delegate; after type initialization it holds exactly one entry,
		/// "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		/// <summary>
		/// Exposed as-is by MergeFieldList, so callers receive this same list instance rather than
		/// a copy.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		public CustomerServiceTicketCategoryMetadata()
		{
			// Fills the base column collection in table order; the second constructor argument
			// counts up from 0 to 9, one per column, and must stay unique and in sequence if a
			// column is added.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// Primary key column, generated by the database, so inserts do not supply it.
			c = new esColumnMetadata(CustomerServiceTicketCategoryMetadata.ColumnNames.IdCustomerServiceTicketCategory, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceTicketCategoryMetadata.PropertyNames.IdCustomerServiceTicketCategory;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// A precision of 19 is the digit count of Int64's maximum, 9223372036854775807; the
			// Int32 columns below use 10, the digit count of 2147483647.
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata(CustomerServiceTicketCategoryMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceTicketCategoryMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			// Only IdClient, CreatedIdUser, SystemStartup, Aka and DefaultOnFreightReport are
			// marked nullable here; the other columns leave IsNullable unset.
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryTitle, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryTitle;
			// Title is capped at 100 characters; Aka below allows 500.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
			
			c = new esColumnMetadata(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryCreatedDate;
			m_columns.Add(c);
			
			c = new esColumnMetadata(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryIssueBlame, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryIssueBlame;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			c = new esColumnMetadata(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryStatus, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			c = new esColumnMetadata(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategorySystemStartup, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategorySystemStartup;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryAka, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryAka;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryDefaultOnFreightReport, 9, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryDefaultOnFreightReport;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the singleton built at type initialization; it is non-null once any static
		/// member of this class has been touched.
		/// </summary>
		public static CustomerServiceTicketCategoryMetadata Meta()
		{
			return meta;
		}

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Always false, which matches there being only the single "esDefault" provider map.
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		public List<string> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for an unknown name, so any name
			// other than "esDefault" fails here instead of reaching the null branch.
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			// Null is returned only if a null delegate was stored under the requested name.
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Maps to CustomerServiceTicketCategory
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// Locking on the Type object makes the null checks and the registration below run as
			// one step.
			lock (typeof(CustomerServiceTicketCategoryMetadata))
			{
				if(CustomerServiceTicketCategoryMetadata.mapDelegates == null)
				{
					CustomerServiceTicketCategoryMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CustomerServiceTicketCategoryMetadata.meta == null)
				{
					CustomerServiceTicketCategoryMetadata.meta = new CustomerServiceTicketCategoryMetadata();
				}
				// The delegate is bound to the singleton, so the map it builds is cached on that
				// one instance.
				MapToMeta mapMethod = new MapToMeta(CustomerServiceTicketCategoryMetadata.meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this registration
				// can run only once per dictionary.
				mapDelegates.Add("esDefault", mapMethod);
				// Builds and caches the provider map right away, so the first GetProviderMetadata
				// call finds it already stored.
				mapMethod("esDefault");
			}
			
			// The value exists only so the static field initializer has something to assign.
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on first call and returns the cached one afterwards;
			// GetProviderMetadata passes the lookup key through, so the check and the store both
			// use "esDefault".
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static singleton field of the same name; within this
				// method it refers to the new provider metadata.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
		
				#region TypeMap
			
				// Each entry pairs a property with its database type name and its .NET type; the
				// names must match PropertyNames for the mapping to apply.
				meta.AddTypeMap("IdCustomerServiceTicketCategory", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("CustomerServiceTicketCategoryTitle", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("CustomerServiceTicketCategoryCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("CustomerServiceTicketCategoryCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("CustomerServiceTicketCategoryIssueBlame", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("CustomerServiceTicketCategoryStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("CustomerServiceTicketCategorySystemStartup", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("CustomerServiceTicketCategoryAka", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("CustomerServiceTicketCategoryDefaultOnFreightReport", new esTypeMap("bit", "System.Boolean"));			
				
				
				
				#endregion
				
				#region Source
				// Reads and writes target the same table.
				meta.Source = "CustomerServiceTicketCategory";
				#endregion
				
				#region Destination
				meta.Destination = "CustomerServiceTicketCategory";
				#endregion
				
				#region spInsert
				// Insert, update, delete, load-all and load-by-key each go through a named stored
				// procedure rather than generated SQL.
				meta.spInsert = "proc_CustomerServiceTicketCategoryInsert";				
				#endregion
				
				#region spUpdate
				meta.spUpdate = "proc_CustomerServiceTicketCategoryUpdate";		        	
				#endregion
				
				#region spDelete
				meta.spDelete = "proc_CustomerServiceTicketCategoryDelete";
				#endregion
				
				#region spLoadAll
				meta.spLoadAll = "proc_CustomerServiceTicketCategoryLoadAll";
				#endregion
				
				#region spLoadByPrimaryKey
				meta.spLoadByPrimaryKey = "proc_CustomerServiceTicketCategoryLoadByPrimaryKey";
				#endregion
				
				// Stored under the fixed key that the check above and the return below also use.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
				
		#endregion
	
		/// <summary>
		/// Static field initializers run once when the type initializes, so this line triggers the
		/// whole registration; its value is never read here.
		/// </summary>
		static private int _esDefault = CustomerServiceTicketCategoryMetadata.RegisterDelegateesDefault();
	
		/// <summary>
		/// Database column names; as const strings they are compiled into callers, so changing one
		/// requires rebuilding the code that uses it.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdCustomerServiceTicketCategory = "IdCustomerServiceTicketCategory";
			public const string IdClient = "IdClient";
			public const string CustomerServiceTicketCategoryTitle = "CustomerServiceTicketCategoryTitle";
			public const string CustomerServiceTicketCategoryCreatedDate = "CustomerServiceTicketCategoryCreatedDate";
			public const string CustomerServiceTicketCategoryCreatedIdUser = "CustomerServiceTicketCategoryCreatedIdUser";
			public const string CustomerServiceTicketCategoryIssueBlame = "CustomerServiceTicketCategoryIssueBlame";
			public const string CustomerServiceTicketCategoryStatus = "CustomerServiceTicketCategoryStatus";
			public const string CustomerServiceTicketCategorySystemStartup = "CustomerServiceTicketCategorySystemStartup";
			public const string CustomerServiceTicketCategoryAka = "CustomerServiceTicketCategoryAka";
			public const string CustomerServiceTicketCategoryDefaultOnFreightReport = "CustomerServiceTicketCategoryDefaultOnFreightReport";
		}
		
		/// <summary>
		/// Property names used for PropertyName and the type maps; each currently matches its
		/// ColumnNames entry.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdCustomerServiceTicketCategory = "IdCustomerServiceTicketCategory";
			public const string IdClient = "IdClient";
			public const string CustomerServiceTicketCategoryTitle = "CustomerServiceTicketCategoryTitle";
			public const string CustomerServiceTicketCategoryCreatedDate = "CustomerServiceTicketCategoryCreatedDate";
			public const string CustomerServiceTicketCategoryCreatedIdUser = "CustomerServiceTicketCategoryCreatedIdUser";
			public const string CustomerServiceTicketCategoryIssueBlame = "CustomerServiceTicketCategoryIssueBlame";
			public const string CustomerServiceTicketCategoryStatus = "CustomerServiceTicketCategoryStatus";
			public const string CustomerServiceTicketCategorySystemStartup = "CustomerServiceTicketCategorySystemStartup";
			public const string CustomerServiceTicketCategoryAka = "CustomerServiceTicketCategoryAka";
			public const string CustomerServiceTicketCategoryDefaultOnFreightReport = "CustomerServiceTicketCategoryDefaultOnFreightReport";
		}
	}
}
