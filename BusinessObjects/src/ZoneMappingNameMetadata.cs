/*
 * Describes the ZoneMappingName table to EntitySpaces: five typed columns with key, nullability
 * and size rules, and a default provider map naming the table and its CRUD stored procedures. A
 * static field initializer runs once at type initialization: it creates the shared instance that
 * Meta() returns, registers that instance's esDefault builder under "esDefault", and calls it
 * straight away. GetProviderMetadata then finds the builder by map name and returns the cached
 * map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ZoneMappingNameMetadata : esMetadata, IMetadata
	{
		
		private static ZoneMappingNameMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty; MergeFieldList returns this same list instance.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public ZoneMappingNameMetadata()
		{	
			// Ordinals 0 to 4 follow the order of the Add calls below.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;				
			c = new esColumnMetadata("IdZoneMappingName", 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdZoneMappingName";
			c.IsInPrimaryKey = true;
			// The key is generated by the database, so inserts need not supply it.
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata("IdZoneMapingGroup", 1, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdZoneMapingGroup";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Not marked nullable, unlike the two foreign-key ids; values are limited to 100
			// characters.
			c = new esColumnMetadata("ZoneMappingName", 2, typeof(System.String), esSystemType.String);			
			c.PropertyName = "ZoneMappingName";
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
			
			c = new esColumnMetadata("ZoneMappingStatus", 3, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "ZoneMappingStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			c = new esColumnMetadata("IdZone", 4, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		static public ZoneMappingNameMetadata Meta()
		{
			return meta;
		}
		
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Always false, so "esDefault" is the only map ever registered.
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
			// Only "esDefault" is registered, so any other name throws KeyNotFoundException from
			// the dictionary indexer.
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
			lock (typeof(ZoneMappingNameMetadata))
			{
				if (ZoneMappingNameMetadata.mapDelegates == null)
				{
					ZoneMappingNameMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ZoneMappingNameMetadata.meta == null)
				{
					ZoneMappingNameMetadata.meta = new ZoneMappingNameMetadata();
				}

				// The delegate is bound to the shared instance, so the map it builds is stored in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the builder here builds the map up front, so later lookups only read the
				// cache.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built on the first call and returned from the cache afterwards.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("IdZoneMappingName", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdZoneMapingGroup", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ZoneMappingName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ZoneMappingStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("IdZone", new esTypeMap("bigint", "System.Int64"));			
				
				meta.Source = "ZoneMappingName";
				meta.Destination = "ZoneMappingName";
				
				meta.spInsert = "proc_ZoneMappingNameInsert";				
				meta.spUpdate = "proc_ZoneMappingNameUpdate";		
				meta.spDelete = "proc_ZoneMappingNameDelete";
				meta.spLoadAll = "proc_ZoneMappingNameLoadAll";
				meta.spLoadByPrimaryKey = "proc_ZoneMappingNameLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Running this in a static initializer means the type is ready before anything can read
		/// Meta().
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdZoneMappingName = "IdZoneMappingName";
			public const string IdZoneMapingGroup = "IdZoneMapingGroup";
			public const string ZoneMappingName = "ZoneMappingName";
			public const string ZoneMappingStatus = "ZoneMappingStatus";
			public const string IdZone = "IdZone";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdZoneMappingName = "IdZoneMappingName";
			public const string IdZoneMapingGroup = "IdZoneMapingGroup";
			public const string ZoneMappingName = "ZoneMappingName";
			public const string ZoneMappingStatus = "ZoneMappingStatus";
			public const string IdZone = "IdZone";
		}
		#endregion
	}
}
