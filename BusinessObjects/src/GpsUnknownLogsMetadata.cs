/*
 * Describes the GpsUnknownLogs table to EntitySpaces. The constructor builds four column
 * descriptors: an auto-increment bigint key, a date, a string of up to 1000 characters and a
 * nullable device id. When the type initializes, the _esDefault field initializer runs
 * RegisterDelegateesDefault. That call creates the single shared instance returned by Meta,
 * registers its esDefault method under "esDefault", and calls it once so the provider map is
 * already cached. GetProviderMetadata looks up that delegate by map name, and esDefault returns
 * the cached type maps, table name and stored-procedure names.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	public class GpsUnknownLogsMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		/// <summary>
		/// Ordinals 0 to 3 follow the order the columns are added, so a new column needs the next
		/// ordinal and a matching type map in esDefault.
		/// </summary>
		public GpsUnknownLogsMetadata()
		{
			this.m_columns = new esColumnMetadataCollection();
						
	        esColumnMetadata c;

						
			// The key column is both primary key and auto-increment, with precision 19 matching
			// the bigint map.
			c = new esColumnMetadata(GpsUnknownLogsMetadata.ColumnNames.IdGpsUnknownLogs, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = GpsUnknownLogsMetadata.PropertyNames.IdGpsUnknownLogs;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
			
			
			c = new esColumnMetadata(GpsUnknownLogsMetadata.ColumnNames.GpsUnknownLogDate, 1, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = GpsUnknownLogsMetadata.PropertyNames.GpsUnknownLogDate;
			this.m_columns.Add(c);
			
			
			// The 1000-character limit applies to the column mapped as varchar in esDefault.
			c = new esColumnMetadata(GpsUnknownLogsMetadata.ColumnNames.GpsUknownData, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = GpsUnknownLogsMetadata.PropertyNames.GpsUknownData;
			c.CharacterMaxLength = 1000;
			this.m_columns.Add(c);
			
			
			// IdGpsDevice is the one column explicitly marked nullable here.
			c = new esColumnMetadata(GpsUnknownLogsMetadata.ColumnNames.IdGpsDevice, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = GpsUnknownLogsMetadata.PropertyNames.IdGpsDevice;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
		}
		#endregion
		
		static public GpsUnknownLogsMetadata Meta()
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
        /// <summary>
        /// Public backing list for MergeFieldList; it starts empty, and nothing shown adds to it.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

		#region ColumnNames
        /// <summary>
        /// Each column name equals its property name, so every descriptor's column and property
        /// strings are identical.
        /// </summary>
        public class ColumnNames
        {
			
            public const string IdGpsUnknownLogs = "IdGpsUnknownLogs";
			
            public const string GpsUnknownLogDate = "GpsUnknownLogDate";
			
            public const string GpsUknownData = "GpsUknownData";
			
            public const string IdGpsDevice = "IdGpsDevice";
        }
		#endregion	
	
		#region PropertyNames
		
        public class PropertyNames
        {
			
            public const string IdGpsUnknownLogs = "IdGpsUnknownLogs";
			
            public const string GpsUnknownLogDate = "GpsUnknownLogDate";
			
            public const string GpsUknownData = "GpsUknownData";
			
            public const string IdGpsDevice = "IdGpsDevice";
        }
		#endregion
		
		/// <summary>
		/// A mapName that was never registered makes the dictionary indexer throw
		/// KeyNotFoundException; only "esDefault" is registered.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		private static GpsUnknownLogsMetadata meta;

		
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// The returned 0 is unused; the initializer exists so registration runs once during type
		/// initialization, before Meta can hand out the instance.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();		
		
		static int RegisterDelegateesDefault()
		{
			// The lock serializes the null checks, so mapDelegates and meta are each created at
			// most once.
			lock (typeof(GpsUnknownLogsMetadata))
			{
				if(GpsUnknownLogsMetadata.mapDelegates == null)
				{
					GpsUnknownLogsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (GpsUnknownLogsMetadata.meta == null)
				{
					GpsUnknownLogsMetadata.meta = new GpsUnknownLogsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(GpsUnknownLogsMetadata.meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so this registration can run only once
				// per type.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate immediately builds and caches the "esDefault" provider map
				// before any query needs it.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map only on the first call, then returns the same cached
		/// esProviderSpecificMetadata object on every later call.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{			
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                meta.AddTypeMap(GpsUnknownLogsMetadata.ColumnNames.IdGpsUnknownLogs, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(GpsUnknownLogsMetadata.ColumnNames.GpsUnknownLogDate, new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap(GpsUnknownLogsMetadata.ColumnNames.GpsUknownData, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(GpsUnknownLogsMetadata.ColumnNames.IdGpsDevice, new esTypeMap("bigint", "System.Int64"));			


			    meta.Source = "GpsUnknownLogs";
			    meta.Destination = "GpsUnknownLogs";
			
                meta.spInsert = "proc_GpsUnknownLogsInsert";				
                meta.spUpdate = "proc_GpsUnknownLogsUpdate";		
                meta.spDelete = "proc_GpsUnknownLogsDelete";
                meta.spLoadAll = "proc_GpsUnknownLogsLoadAll";
                meta.spLoadByPrimaryKey = "proc_GpsUnknownLogsLoadByPrimaryKey";
												
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

    }
}
