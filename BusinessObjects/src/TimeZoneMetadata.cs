/*
 * Describes the TimeZone table to the data framework: its two columns, their database and .NET
 * types, the table name and the stored procedures for each operation. A single shared instance and
 * a dictionary of map delegates are built once, during static initialization, and the provider map
 * for "esDefault" is built straight away. Entities, collections and queries reach this data
 * through Meta(), so the static setup has always run before any of them reads it.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class TimeZoneMetadata : esMetadata, IMetadata
	{
		#region Class Members

		private static TimeZoneMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static fields initialize in textual order, and meta and mapDelegates have no
		/// initializers, so this call fills both of them before Meta() can return meta.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		
		#endregion

		#region MapToMeta Delegate Methods
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TimeZoneMetadata))
			{
				if(TimeZoneMetadata.mapDelegates == null)
				{
					TimeZoneMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TimeZoneMetadata.meta == null)
				{
					TimeZoneMetadata.meta = new TimeZoneMetadata();
				}	

				// Dictionary.Add throws on a duplicate key, so registration relies on the type
				// initializer running only once.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Builds and caches the default provider map now, rather than on the first query.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built once and then reused from the inherited cache. It is always stored
			// and read under "esDefault", whatever mapName is passed in.
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Maps a bigint column to Int64 and a varchar column to String.
				meta.AddTypeMap("IdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("TimeZone", new esTypeMap("varchar", "System.String"));
				

				
				meta.Source = "TimeZone";
				meta.Destination = "TimeZone";
				
				// The entity uses these procedure names when its connection is not set to dynamic
				// SQL.
				meta.spInsert = "proc_TimeZoneInsert";				
				meta.spUpdate = "proc_TimeZoneUpdate";		
				meta.spDelete = "proc_TimeZoneDelete";
				meta.spLoadAll = "proc_TimeZoneLoadAll";
				meta.spLoadByPrimaryKey = "proc_TimeZoneLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		static public TimeZoneMetadata Meta()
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
        public List<string> mergeFieldList = new List<string>();
		
	    
        #region ColumnNames
        public class ColumnNames
        {
            public const string IdTimeZone = "IdTimeZone";
            public const string TimeZone = "TimeZone";
        }
        #endregion
        #region PropertyNames
        public class PropertyNames
        {
            public const string IdTimeZone = "IdTimeZone";
            public const string TimeZone = "TimeZone";
        }
        #endregion
        
        #region Reserved Words
        #endregion Reserved Words

	    /// <summary>
		/// Returns the mapped data source, table, etc names that this
		/// esDynamicQuery will use to query the database.
		/// </summary>
		/// <param name="mapName">The esDynamicQuery.esDynamicQueryMapType name to return.</param>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered. Only "esDefault" is added.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
	    public TimeZoneMetadata()
	    {
		    m_columns = new esColumnMetadataCollection();

		    esColumnMetadata c;			

			// The numbers 0 and 1 are column ordinals. ColumnNames and PropertyNames hold the same
			// strings, so a lookup by either name finds the same column.
			c = new esColumnMetadata(TimeZoneMetadata.ColumnNames.IdTimeZone, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = TimeZoneMetadata.PropertyNames.IdTimeZone;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the number of decimal digits in the largest bigint value.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				

			c = new esColumnMetadata(TimeZoneMetadata.ColumnNames.TimeZone, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TimeZoneMetadata.PropertyNames.TimeZone;
			// The TimeZone setter in esTimeZone truncates longer strings to this length.
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

        }
    }
}
