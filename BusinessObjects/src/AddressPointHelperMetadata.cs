/*
 * Describes the AddressPointHelper table for EntitySpaces: three columns, their database types,
 * the table name, and the stored procedures for insert, update, delete and loads. A single shared
 * instance is built during type initialization by RegisterDelegateesDefault. That method also
 * stores a delegate under "esDefault" and calls it once, so the provider map is already filled.
 * GetProviderMetadata looks up that delegate by name and returns the cached map.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects{
	[Serializable]
	public class AddressPointHelperMetadata : esMetadata, IMetadata
	{		
		/// <summary>
		/// The shared instance returned by Meta(). Reading it triggers the type's static
		/// initialization, so RegisterDelegateesDefault has already assigned it.
		/// </summary>
		private static AddressPointHelperMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds that map's provider-specific metadata.
		/// RegisterDelegateesDefault adds only "esDefault" here.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta>  mapDelegates;
		/// <summary>
		/// An empty list in each instance, exposed through MergeFieldList; nothing in this class
		/// adds to it.
		/// </summary>
		public List <string> mergeFieldList = new List<string>();
		
		public AddressPointHelperMetadata()
		{

			// Columns are registered with ordinals 0 to 2 in table order. The Int64 key is both
			// primary key and auto-increment, and precision 19 is the digit count of bigint.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			c = new esColumnMetadata(AddressPointHelperMetadata.ColumnNames.IdAddressPointHelper, 0, typeof(long), esSystemType.Int64);
			c.PropertyName = AddressPointHelperMetadata.PropertyNames.IdAddressPointHelper;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointHelperMetadata.ColumnNames.IdAddressPoint, 1, typeof(long), esSystemType.Int64);
			c.PropertyName = AddressPointHelperMetadata.PropertyNames.IdAddressPoint;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointHelperMetadata.ColumnNames.AddressPointStarted, 2, typeof(DateTime), esSystemType.DateTime);
			c.PropertyName = AddressPointHelperMetadata.PropertyNames.AddressPointStarted;
			m_columns.Add(c);
		}
		 
		static public AddressPointHelperMetadata Meta()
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
		
		public List <string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#region ProviderMetadataMaps
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered. Null is returned only when a registered delegate is itself null.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)			
				return mapMethod(mapName);				
			else		
				return null;
		}
		#endregion
		
		#region MAP esDefault

		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(AddressPointHelperMetadata))
			{
                // The dictionary and the singleton must both exist before the delegate is bound to
                // meta.esDefault; both start as null because their declarations have no
                // initializers.
                if(AddressPointHelperMetadata.mapDelegates == null)
                {
					AddressPointHelperMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                if (AddressPointHelperMetadata.meta == null)
                {
                    AddressPointHelperMetadata.meta = new AddressPointHelperMetadata();
                }
                
       			MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate once here fills meta's provider map eagerly, so later
				// lookups only read the cached entry.
				mapMethod("esDefault");
			}

			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the type map, table names and procedure names once per instance. Later calls
			// return the entry stored under "esDefault".
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("IdAddressPointHelper", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdAddressPoint", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("AddressPointStarted", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.Source = "AddressPointHelper";
				meta.Destination = "AddressPointHelper";
				
				meta.spInsert = "proc_AddressPointHelperInsert";				
				meta.spUpdate = "proc_AddressPointHelperUpdate";		
				meta.spDelete = "proc_AddressPointHelperDelete";
				meta.spLoadAll = "proc_AddressPointHelperLoadAll";
				meta.spLoadByPrimaryKey = "proc_AddressPointHelperLoadByPrimaryKey";
				

				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		#endregion

		/// <summary>
		/// This static initializer runs RegisterDelegateesDefault during type initialization, after
		/// meta and mapDelegates have been declared above.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// ColumnNames and PropertyNames hold identical strings. The constructor uses the first for
		/// column names and the second for property names.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdAddressPointHelper = "IdAddressPointHelper";
			 public const string IdAddressPoint = "IdAddressPoint";
			 public const string AddressPointStarted = "AddressPointStarted";
		}
		
		public class PropertyNames
		{
			 public const string IdAddressPointHelper = "IdAddressPointHelper";
			 public const string IdAddressPoint = "IdAddressPoint";
			 public const string AddressPointStarted = "AddressPointStarted";
		} 
	}	
	
}
