/*
 * Describes the CustomerClientLoginMap table to the EntitySpaces runtime: its three bigint
 * columns, their database types, and the stored procedure names used for insert, update, delete
 * and loads. One shared instance is built when the class is first initialised, through the
 * _esDefault static field. That same step registers the "esDefault" provider map delegate and runs
 * it once, so the provider metadata is cached before any caller asks for it. Entity, collection
 * and query classes reach the instance through Meta() and look provider data up by map name
 * through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class CustomerClientLoginMapMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		/// <summary>
		/// Evaluating this field initialiser runs RegisterDelegateesDefault during type
		/// initialisation; the stored value itself is not read in this class.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
		public CustomerClientLoginMapMetadata()
		{
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			#region IdCustomerClientLoginMap
			// Ordinals 0 to 2 follow column order; NumericPrecision 19 is the digit count of the
			// largest Int64, 9223372036854775807.
			c = new esColumnMetadata("IdCustomerClientLoginMap", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdCustomerClientLoginMap";
			// The key is generated by the database and is not nullable, while the other two
			// columns are, which is why the entity exposes long for the key and long? for the
			// others.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			#endregion
			
			#region IdCustomerClientMap
			c = new esColumnMetadata("IdCustomerClientMap", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdCustomerClientMap";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region IdUserClient
			c = new esColumnMetadata("IdUserClient", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdUserClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
		}
		#endregion
	
		#region Properties	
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
		#endregion
		
		#region Cached Singleton Pattern
		/// <summary>
		/// The static initialiser has already run by the time this static field is read, so the
		/// singleton exists here.
		/// </summary>
		public static CustomerClientLoginMapMetadata Meta()
		{
			return meta;
		}
		
		private static CustomerClientLoginMapMetadata meta;
		#endregion
		
		#region Internal MergeMetadata
		
		public List<string> mergeFieldList = new List<string>();

		public List<string> MergeFieldList
		{
			get
			{
				return mergeFieldList;
			}
		}

		#endregion
		
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		static private int RegisterDelegateesDefault()
		{
			// The lock guards creation of the shared dictionary and of the singleton, whose
			// constructor builds m_columns.
			lock (typeof(CustomerClientLoginMapMetadata))
			{
				if(CustomerClientLoginMapMetadata.mapDelegates == null)
				{
					CustomerClientLoginMapMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (CustomerClientLoginMapMetadata.meta == null)
				{
					CustomerClientLoginMapMetadata.meta = new CustomerClientLoginMapMetadata();
				}
				
				// The delegate is bound to the singleton, so every lookup fills and reads that one
				// object's m_providerMetadataMaps; calling it here builds the cache eagerly, and
				// Add runs only once per type initialisation.
				MapToMeta mapMethod = new MapToMeta(CustomerClientLoginMapMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The provider metadata is built only when missing, and it is always stored and
			// returned under the "esDefault" key.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{				
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each column maps to SQL bigint and System.Int64; Source and Destination name the
				// same table for reads and writes.
				meta.AddTypeMap("IdCustomerClientLoginMap", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdCustomerClientMap", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdUserClient", new esTypeMap("bigint", "System.Int64"));			
				meta.Source = "CustomerClientLoginMap";
				meta.Destination = "CustomerClientLoginMap";
				
				meta.spInsert = "proc_CustomerClientLoginMapInsert";				
				meta.spUpdate = "proc_CustomerClientLoginMapUpdate";		
				meta.spDelete = "proc_CustomerClientLoginMapDelete";
				meta.spLoadAll = "proc_CustomerClientLoginMapLoadAll";
				meta.spLoadByPrimaryKey = "proc_CustomerClientLoginMapLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		

		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only "esDefault" is registered, and the Dictionary indexer throws
			// KeyNotFoundException for any other name.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
				
		#region MetadataStructs
		
		/// <summary>
		/// ColumnNames and PropertyNames hold identical strings; the entity accessors and query
		/// items use ColumnNames, so a rename must stay in step with the constructor's column
		/// definitions.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdCustomerClientLoginMap = "IdCustomerClientLoginMap";
			public const string IdCustomerClientMap = "IdCustomerClientMap";
			public const string IdUserClient = "IdUserClient";
		}
		
		public class PropertyNames
		{ 
			public const string IdCustomerClientLoginMap = "IdCustomerClientLoginMap";
			public const string IdCustomerClientMap = "IdCustomerClientMap";
			public const string IdUserClient = "IdUserClient";
		}
		#endregion

	}
}
