/*
 * Describes the AddressPointContactHistory table to EntitySpaces: column metadata, database type
 * mappings and the stored procedure names. The static field initializer runs
 * RegisterDelegateesDefault once, which creates the single shared instance returned by Meta() and
 * registers esDefault under the name "esDefault". GetProviderMetadata looks a map name up in
 * mapDelegates and calls the delegate it finds. That delegate builds the provider metadata once
 * and caches it in m_providerMetadataMaps, and the constructor fills m_columns.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{

	[Serializable]
	public class AddressPointContactHistoryMetadata : esMetadata, IMetadata
	{
		static private AddressPointContactHistoryMetadata meta;
		/// <summary>
		/// Map name to builder method; only "esDefault" is ever added here.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Locking on the type keeps concurrent first use from creating two instances or adding the
		/// key twice. Dictionary.Add throws on a duplicate key, so a second call would fail.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(AddressPointContactHistoryMetadata))
			{                
                if (AddressPointContactHistoryMetadata.mapDelegates == null)
				{
					AddressPointContactHistoryMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (AddressPointContactHistoryMetadata.meta == null)
				{
					AddressPointContactHistoryMetadata.meta = new AddressPointContactHistoryMetadata();
				}
				
				// The delegate is bound to the shared instance, so the cached provider maps live
				// on that instance.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate here builds and caches the provider metadata up front
				// instead of on first lookup.
				mapMethod("esDefault");
			}
			
			return 0;
		}	   
		
		#region Private Methods

		/// <summary>
		/// The first call creates the provider metadata and stores it under "esDefault". Later
		/// calls return that cached object without rebuilding it.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each entry pairs a column with its database type and its .NET type, for example
				// bigint with System.Int64.
				meta.AddTypeMap("IdAddressPointContactHistory", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdAddressPoint", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AddressPointContactHistoryName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("AddressPointContactHistoryPhone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("AddressPointContactHistoryEmail", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("AddressPointContactTrackingToSendDto", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("AddressPointContactHistoryStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AddressPointContactCustomerIdClient", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// Reads and writes both go to the same table.
				meta.Source = "AddressPointContactHistory";
				meta.Destination = "AddressPointContactHistory";
				
				// Stored procedures the provider can call for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_AddressPointContactHistoryInsert";				
				meta.spUpdate = "proc_AddressPointContactHistoryUpdate";		
				meta.spDelete = "proc_AddressPointContactHistoryDelete";
				meta.spLoadAll = "proc_AddressPointContactHistoryLoadAll";
				meta.spLoadByPrimaryKey = "proc_AddressPointContactHistoryLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Assigning this static field forces registration before Meta() or GetProviderMetadata can
		/// run; the returned 0 is not used elsewhere.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
        static public AddressPointContactHistoryMetadata Meta()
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

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for an unregistered name. The
			// null branch below is reached only if a null delegate was stored.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
	
		#region ColumnNames
		
		/// <summary>
		/// Column and property names are identical for every field here, so both classes hold the
		/// same strings.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdAddressPointContactHistory = "IdAddressPointContactHistory";
            public const string IdAddressPoint = "IdAddressPoint";
            public const string AddressPointContactHistoryName = "AddressPointContactHistoryName";
            public const string AddressPointContactHistoryPhone = "AddressPointContactHistoryPhone";
            public const string AddressPointContactHistoryEmail = "AddressPointContactHistoryEmail";
            public const string AddressPointContactTrackingToSendDto = "AddressPointContactTrackingToSendDto";
            public const string AddressPointContactHistoryStatus = "AddressPointContactHistoryStatus";
            public const string AddressPointContactCustomerIdClient = "AddressPointContactCustomerIdClient";
		}
		
		#endregion	

        #region PropertyNames
		
		public class PropertyNames
		{ 
            public const string IdAddressPointContactHistory = "IdAddressPointContactHistory";
            public const string IdAddressPoint = "IdAddressPoint";
            public const string AddressPointContactHistoryName = "AddressPointContactHistoryName";
            public const string AddressPointContactHistoryPhone = "AddressPointContactHistoryPhone";
            public const string AddressPointContactHistoryEmail = "AddressPointContactHistoryEmail";
            public const string AddressPointContactTrackingToSendDto = "AddressPointContactTrackingToSendDto";
            public const string AddressPointContactHistoryStatus = "AddressPointContactHistoryStatus";
            public const string AddressPointContactCustomerIdClient = "AddressPointContactCustomerIdClient";
		}
		
		#endregion
		
		/// <summary>
		/// Starts empty, and no code here adds to it; MergeFieldList returns this same list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();	
		
		/// <summary>
		/// Builds the column list in ordinal order 0 to 7; each ordinal matches the column's
		/// position in the list.
		/// </summary>
		public AddressPointContactHistoryMetadata()
		{			
			m_columns = new esColumnMetadataCollection();
		
			esColumnMetadata meta;

			meta = new esColumnMetadata("IdAddressPointContactHistory", 0, typeof(System.Int64), esSystemType.Int64);
			meta.PropertyName = "IdAddressPointContactHistory";
			// The single primary key column, generated by the database on insert.
			meta.IsInPrimaryKey = true;
			meta.IsAutoIncrement = true;
			meta.NumericPrecision = 19;
			m_columns.Add(meta);
			
			meta = new esColumnMetadata("IdAddressPoint", 1, typeof(System.Int64), esSystemType.Int64);
			meta.PropertyName = "IdAddressPoint";
			meta.NumericPrecision = 19;
			// IdAddressPoint is marked nullable. Name, phone, email and status never set
			// IsNullable.
			meta.IsNullable = true;			
			m_columns.Add(meta);
			
			meta = new esColumnMetadata("AddressPointContactHistoryName", 2, typeof(System.String), esSystemType.String);
			meta.PropertyName = "AddressPointContactHistoryName";
			meta.CharacterMaxLength = 100;		
			m_columns.Add(meta);
			
			meta = new esColumnMetadata("AddressPointContactHistoryPhone", 3, typeof(System.String), esSystemType.String);
			meta.PropertyName = "AddressPointContactHistoryPhone";
			meta.CharacterMaxLength = 50;		
			m_columns.Add(meta);
			
			meta = new esColumnMetadata("AddressPointContactHistoryEmail", 4, typeof(System.String), esSystemType.String);
			meta.PropertyName = "AddressPointContactHistoryEmail";
			meta.CharacterMaxLength = 500;		
			m_columns.Add(meta);
			
			meta = new esColumnMetadata("AddressPointContactTrackingToSendDto", 5, typeof(System.String), esSystemType.String);
			meta.PropertyName = "AddressPointContactTrackingToSendDto";
			// 2147483647 is Int32.MaxValue, the largest length this field can hold.
			meta.CharacterMaxLength = 2147483647;		
			meta.IsNullable = true;			
			m_columns.Add(meta);
			
			meta = new esColumnMetadata("AddressPointContactHistoryStatus", 6, typeof(System.Int32), esSystemType.Int32);
			meta.PropertyName = "AddressPointContactHistoryStatus";
			// Precision 10 covers the digits of a 32-bit int; the 64-bit columns use 19.
			meta.NumericPrecision = 10;
			m_columns.Add(meta);
			
			meta = new esColumnMetadata("AddressPointContactCustomerIdClient", 7, typeof(System.Int64), esSystemType.Int64);
			meta.PropertyName = "AddressPointContactCustomerIdClient";
			meta.NumericPrecision = 19;
			meta.IsNullable = true;			
			m_columns.Add(meta);
				
		}
	}
}
