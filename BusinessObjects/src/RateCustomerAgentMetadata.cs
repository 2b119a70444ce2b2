/*
 * Describes the RateCustomerAgent table to the EntitySpaces framework: six integer columns with
 * their ordinals, key and nullability, plus a provider map holding SQL type names, the table name
 * and the stored procedure names. A static field initializer builds one shared instance, registers
 * its esDefault builder under the name "esDefault" and runs it once, so the provider map is
 * already filled when an entity, collection or query first reaches the instance through Meta().
 * Entities, collections and queries all share that single instance, and nothing here changes it
 * after registration.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	using BusinessObjects;

	[Serializable]
	public class RateCustomerAgentMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Column ordinals run 0 to 5 in table order; precision 19 and 10 are the decimal digit
		/// counts of the Int64 and Int32 ranges. Only CustomerAgentIdClient, IdRate and IdClient
		/// are nullable, matching the long? properties on the entity, and IdRateCustomerAgent is
		/// the only key column and is auto-increment.
		/// </summary>
		public RateCustomerAgentMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(RateCustomerAgentMetadata.ColumnNames.IdRateCustomerAgent, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateCustomerAgentMetadata.PropertyNames.IdRateCustomerAgent;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(RateCustomerAgentMetadata.ColumnNames.RateCustomerAgentStatus, 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RateCustomerAgentMetadata.PropertyNames.RateCustomerAgentStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(RateCustomerAgentMetadata.ColumnNames.CustomerAgentIdClient, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateCustomerAgentMetadata.PropertyNames.CustomerAgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(RateCustomerAgentMetadata.ColumnNames.CustomerAgentLimit, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RateCustomerAgentMetadata.PropertyNames.CustomerAgentLimit;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(RateCustomerAgentMetadata.ColumnNames.IdRate, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateCustomerAgentMetadata.PropertyNames.IdRate;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(RateCustomerAgentMetadata.ColumnNames.IdClient, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateCustomerAgentMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		private static RateCustomerAgentMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is only exposed through MergeFieldList; nothing here adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		public static RateCustomerAgentMetadata Meta()
		{
			return meta;
		}
	
		public Guid DataID
		{
			get { return base.m_dataID; }
		}	
		
		public bool MultiProviderMode
		{
			get { return false;	}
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
			// The Dictionary indexer throws KeyNotFoundException for an unregistered name, so the
			// null branch is reached only when a null delegate was registered; only "esDefault" is
			// registered here.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null; 
		}
			

		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RateCustomerAgentMetadata))
			{
				if (RateCustomerAgentMetadata.mapDelegates == null)
				{
					RateCustomerAgentMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RateCustomerAgentMetadata.meta == null)
				{
					RateCustomerAgentMetadata.meta = new RateCustomerAgentMetadata();
				}
				
				// Adding the same key twice would throw ArgumentException, so this must run just
				// once. Invoking the delegate immediately builds the provider map eagerly rather
				// than on first lookup.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}		
				
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The first call builds the map and caches it under "esDefault"; later calls return
			// the cached object, so the type maps and procedure names are fixed after that first
			// build.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				meta.AddTypeMap("IdRateCustomerAgent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateCustomerAgentStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CustomerAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerAgentLimit", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdRate", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				meta.Source = "RateCustomerAgent";
				meta.Destination = "RateCustomerAgent";
				
				meta.spInsert = "proc_RateCustomerAgentInsert";				
				meta.spUpdate = "proc_RateCustomerAgentUpdate";		
				meta.spDelete = "proc_RateCustomerAgentDelete";
				meta.spLoadAll = "proc_RateCustomerAgentLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateCustomerAgentLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static initializers run in declaration order, and meta and mapDelegates have no
		/// initializers, so both are still null here and are created inside this call.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
	
		/// <summary>
		/// ColumnNames keys the column metadata and the entity's typed get and set calls, while
		/// PropertyNames feeds PropertyName, which SetProperty and GetColumnLength search; the two
		/// sets currently hold the same strings.
		/// </summary>
		public class ColumnNames
		{
	   	public const string IdRateCustomerAgent = "IdRateCustomerAgent";
	   	public const string RateCustomerAgentStatus = "RateCustomerAgentStatus";
	   	public const string CustomerAgentIdClient = "CustomerAgentIdClient";
	   	public const string CustomerAgentLimit = "CustomerAgentLimit";
	   	public const string IdRate = "IdRate";
	   	public const string IdClient = "IdClient";
		}
	
		public class PropertyNames
		{
		   	public const string IdRateCustomerAgent = "IdRateCustomerAgent";
		   	public const string RateCustomerAgentStatus = "RateCustomerAgentStatus";
		   	public const string CustomerAgentIdClient = "CustomerAgentIdClient";
		   	public const string CustomerAgentLimit = "CustomerAgentLimit";
		   	public const string IdRate = "IdRate";
		   	public const string IdClient = "IdClient";
		}
	}
}
