/*
 * Describes the CustomerClientMap table to EntitySpaces: seven typed columns with ordinals, key
 * and nullability flags, plus a provider map that gives SQL types, the source and destination
 * table, and stored procedure names. One shared instance is created during type initialization,
 * when the static _esDefault initializer runs RegisterDelegateesDefault. That call also registers
 * the esDefault delegate and builds its provider map at once. Meta() hands out the shared
 * instance, and GetProviderMetadata finds the registered delegate by map name and returns the
 * cached provider metadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class CustomerClientMapMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); assigned once inside RegisterDelegateesDefault
		/// during type initialization.
		/// </summary>
		private static CustomerClientMapMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds its provider metadata; created and filled
		/// only by RegisterDelegateesDefault, which adds the single key esDefault.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Exposed through MergeFieldList; nothing here adds to it, so it starts empty for each
		/// instance.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public CustomerClientMapMetadata()
		{			
			// Column ordinals run 0 to 6 in the order added here and must stay in step with the
			// esDefault type map. A NumericPrecision of 19 matches the digit count of Int64
			// values, and 10 matches that of Int32.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(CustomerClientMapMetadata.ColumnNames.IdCustomerClientMap, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerClientMapMetadata.PropertyNames.IdCustomerClientMap;
            // The only primary-key column, and marked auto-increment, so inserts do not supply its
            // value.
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CustomerClientMapMetadata.ColumnNames.CustomerIdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerClientMapMetadata.PropertyNames.CustomerIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CustomerClientMapMetadata.ColumnNames.IdClient, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerClientMapMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Apart from the key, Status is the only column left non-nullable.
			c = new esColumnMetadata(CustomerClientMapMetadata.ColumnNames.Status, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CustomerClientMapMetadata.PropertyNames.Status;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CustomerClientMapMetadata.ColumnNames.CustomerClientCreatedDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CustomerClientMapMetadata.PropertyNames.CustomerClientCreatedDate;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CustomerClientMapMetadata.ColumnNames.CustomerClientCreatedIdUser, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerClientMapMetadata.PropertyNames.CustomerClientCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CustomerClientMapMetadata.ColumnNames.ClientLinkDortanixIdClient, 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerClientMapMetadata.PropertyNames.ClientLinkDortanixIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Reading meta forces the static field initializers to have run first, so the instance
		/// returned here is already built.
		/// </summary>
		public static CustomerClientMapMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Always false, because only the esDefault map is registered.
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

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a map name that was never
			// registered; for esDefault it invokes the delegate, which returns the cached provider
			// map.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}		
		
		#region MAP esDefault
		
		/// <summary>
		/// Called once, from the _esDefault static initializer. Creates the delegate table and
		/// shared instance if absent, registers esDefault bound to that instance, and calls the
		/// delegate once so the provider map exists before first use. A second registration would
		/// make Add throw ArgumentException for the duplicate key.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// The lock on the type object guards the shared static fields while they are filled.
			lock (typeof(CustomerClientMapMetadata))
			{
				if(CustomerClientMapMetadata.mapDelegates == null)
				{
					CustomerClientMapMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CustomerClientMapMetadata.meta == null)
				{
					CustomerClientMapMetadata.meta = new CustomerClientMapMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Called only for its side effect of filling m_providerMetadataMaps; the return
				// value is discarded.
				mapMethod("esDefault");
			}
			return 0;
		}	
			
		/// <summary>
		/// Builds the provider map on the first call and stores it under esDefault; later calls
		/// return the stored object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			 
				// Each entry maps a property name to its SQL Server type and .NET type, matching
				// the column types declared in the constructor.
				meta.AddTypeMap("IdCustomerClientMap", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("Status", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CustomerClientCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CustomerClientCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientLinkDortanixIdClient", new esTypeMap("bigint", "System.Int64"));			
				
				// Reads and writes both target the CustomerClientMap table.
				meta.Source = "CustomerClientMap";
				meta.Destination = "CustomerClientMap";
				
				// Stored procedure names used when entities are loaded or saved through stored
				// procedures instead of dynamic SQL.
				meta.spInsert = "proc_CustomerClientMapInsert";				
				meta.spUpdate = "proc_CustomerClientMapUpdate";		
				meta.spDelete = "proc_CustomerClientMapDelete";
				meta.spLoadAll = "proc_CustomerClientMapLoadAll";
				meta.spLoadByPrimaryKey = "proc_CustomerClientMapLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Field initializer that runs the registration during type initialization; the stored 0 is
		/// never read.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
			
		#endregion
		
		#region ColumnNames
		
		/// <summary>
		/// Column names used to look up values in an entity's storage and to build query items.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdCustomerClientMap = "IdCustomerClientMap";
			public const string CustomerIdClient = "CustomerIdClient";
			public const string IdClient = "IdClient";
			public const string Status = "Status";
			public const string CustomerClientCreatedDate = "CustomerClientCreatedDate";
			public const string CustomerClientCreatedIdUser = "CustomerClientCreatedIdUser";
			public const string ClientLinkDortanixIdClient = "ClientLinkDortanixIdClient";
		}
		
		#endregion	

		#region PropertyNames
		
		/// <summary>
		/// Property names used for property lookup and change notifications; each equals its column
		/// name.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdCustomerClientMap = "IdCustomerClientMap";
			public const string CustomerIdClient = "CustomerIdClient";
			public const string IdClient = "IdClient";
			public const string Status = "Status";
			public const string CustomerClientCreatedDate = "CustomerClientCreatedDate";
			public const string CustomerClientCreatedIdUser = "CustomerClientCreatedIdUser";
			public const string ClientLinkDortanixIdClient = "ClientLinkDortanixIdClient";
		}
		
		#endregion		
	}
}
