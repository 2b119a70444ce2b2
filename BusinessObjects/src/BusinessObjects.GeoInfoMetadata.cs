/*
 * Describes the GeoInfo table's five columns and their provider mapping, and the entity,
 * collection and query classes reach it through Meta(). The constructor builds the column
 * descriptions in ordinal order. A static field initializer runs RegisterDelegateesDefault once
 * when the type is initialized: it creates the single shared instance, registers the "esDefault"
 * map delegate and calls it so the provider map is built up front. GetProviderMetadata later finds
 * a delegate by map name and returns what it yields.
 */
using System;	
using System.Collections.Generic;
	
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{

	[Serializable]
	public  class GeoInfoMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); it stays null until RegisterDelegateesDefault has
		/// run during type initialization.
		/// </summary>
		private static GeoInfoMetadata meta;
		
		protected static Dictionary<string, MapToMeta> mapDelegates;

		#region Constructor

		public GeoInfoMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
	

			// IdGeoInfo is the only key column and is marked auto-increment; the other four are
			// marked nullable, matching the nullable properties on the entity.
			c = new esColumnMetadata(GeoInfoMetadata.ColumnNames.IdGeoInfo, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = GeoInfoMetadata.PropertyNames.IdGeoInfo;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(GeoInfoMetadata.ColumnNames.IdCountry, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = GeoInfoMetadata.PropertyNames.IdCountry;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(GeoInfoMetadata.ColumnNames.IdTimeZone, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = GeoInfoMetadata.PropertyNames.IdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(GeoInfoMetadata.ColumnNames.IdSuburb, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = GeoInfoMetadata.PropertyNames.IdSuburb;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(GeoInfoMetadata.ColumnNames.GeoInfoMaxMindId, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = GeoInfoMetadata.PropertyNames.GeoInfoMaxMindId;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		#endregion
		
		static public GeoInfoMetadata Meta()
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
			public const string IdGeoInfo = "IdGeoInfo";
			public const string IdCountry = "IdCountry";
			public const string IdTimeZone = "IdTimeZone";
			public const string IdSuburb = "IdSuburb";
			public const string GeoInfoMaxMindId = "GeoInfoMaxMindId";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdGeoInfo = "IdGeoInfo";
			public const string IdCountry = "IdCountry";
			public const string IdTimeZone = "IdTimeZone";
			public const string IdSuburb = "IdSuburb";
			public const string GeoInfoMaxMindId = "GeoInfoMaxMindId";
		}
		#endregion		
		
		/// <summary>
		/// Starts empty, and nothing in this class adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}	
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws for a map name that was never registered, so the null
			// branch only covers a registered null delegate.
			MapToMeta mapDel = (MapToMeta)mapDelegates[mapName];
		
			if (mapDel != null)
				return mapDel(mapName);
			else
				return  null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// MAP esDefault
		///		Maps from all columns to GeoInfo.idGeoInfo.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(GeoInfoMetadata))
			{
				// Both null checks run under the type lock, so the dictionary and the instance are
				// each created once; a second registration would still throw, because Add rejects
				// the duplicate "esDefault" key.
				if(GeoInfoMetadata.mapDelegates == null)
				{
					GeoInfoMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (GeoInfoMetadata.meta == null)
				{
					GeoInfoMetadata.meta = new GeoInfoMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and stores the provider map, so later
				// lookups return the stored map.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only on the first call; after that the stored "esDefault" map is
			// returned.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("IdGeoInfo", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdCountry", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdSuburb", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("GeoInfoMaxMindId", new esTypeMap("int", "System.Int32"));			
				
				
				
				meta.Source = "GeoInfo";
				meta.Destination = "GeoInfo";
				meta.spInsert = "proc_GeoInfoInsert";				
				meta.spUpdate = "proc_GeoInfoUpdate";		
				meta.spDelete = "proc_GeoInfoDelete";
				meta.spLoadAll = "proc_GeoInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_GeoInfoLoadByPrimaryKey";
	
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// The value is not used; the initializer exists to run registration at type
		/// initialization, after meta's own initializer because initializers run in textual order.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
