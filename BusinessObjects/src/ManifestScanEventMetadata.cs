/*
 * Describes the ManifestScanEvent table to EntitySpaces: four columns with their CLR types, key
 * and nullability, plus a provider map that names the source table and its insert, update, delete
 * and load procedures. A static field initializer creates one shared instance, registers that
 * instance's esDefault builder under the key "esDefault" and runs it once. After that, Meta() and
 * GetProviderMetadata hand out the cached data. The query and collection classes reach these
 * columns through Meta().
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
#region ManifestScanEventMetadata

	[Serializable]
	public class ManifestScanEventMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); RegisterDelegateesDefault creates it during type
		/// initialization.
		/// </summary>
		private static ManifestScanEventMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		public List<String> mergeFieldList = new List<String>();

		#region Constructor

		public ManifestScanEventMetadata()
		{
	
			// Ordinals 0 to 3 give the column order. IdManifestScanEvent is the only key column
			// and the only one marked auto-increment.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata _col;
                
			// IdManifestScanEvent	
			_col = new esColumnMetadata("IdManifestScanEvent", 0, typeof(System.Int64), esSystemType.Int64);
			_col.PropertyName = "IdManifestScanEvent";
			_col.IsInPrimaryKey = true;
			_col.IsAutoIncrement = true;
			// Precision 19 is the digit count of Int64.MaxValue, 9223372036854775807; the Int32
			// column below uses 10 for 2147483647.
			_col.NumericPrecision = 19;   
			m_columns.Add(_col);				

			// IdScanEvent	
			_col = new esColumnMetadata("IdScanEvent", 1, typeof(System.Int64), esSystemType.Int64);
			_col.PropertyName = "IdScanEvent";
			_col.NumericPrecision = 19;   
			_col.IsNullable = true;
			m_columns.Add(_col);				

			// IdManifest	
			_col = new esColumnMetadata("IdManifest", 2, typeof(System.Int64), esSystemType.Int64);
			_col.PropertyName = "IdManifest";
			_col.NumericPrecision = 19;   
			_col.IsNullable = true;
			m_columns.Add(_col);				

			// ManifestScanEventStatus	
			_col = new esColumnMetadata("ManifestScanEventStatus", 3, typeof(System.Int32), esSystemType.Int32);
			_col.PropertyName = "ManifestScanEventStatus";
			_col.NumericPrecision = 10;   
			m_columns.Add(_col);				

		}
		#endregion

		/// <summary>
		/// Reading the static field forces the type initializer to run, so the instance already
		/// exists when this returns.
		/// </summary>
		static public ManifestScanEventMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID { get { return m_dataID; } }		
		public bool MultiProviderMode{ get { return false; } }
		public esColumnMetadataCollection Columns	{ get { return m_columns; } }
		public List<String> MergeFieldList{ get { return mergeFieldList; } }
	

		#region Members Col

		public class ColumnNames
		{
			public const string IdManifestScanEvent = "IdManifestScanEvent";
			public const string IdScanEvent = "IdScanEvent";
			public const string IdManifest = "IdManifest";
			public const string ManifestScanEventStatus = "ManifestScanEventStatus";
		}
		#endregion	

		#region Properties	
	
			public class PropertyNames
			{
			public const string IdManifestScanEvent = "IdManifestScanEvent";
			public const string IdScanEvent = "IdScanEvent";
			public const string IdManifest = "IdManifest";
			public const string ManifestScanEventStatus = "ManifestScanEventStatus";
			}
		#endregion		
	
		#region esProviderSpecificMetadata
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unregistered map name makes the dictionary indexer throw KeyNotFoundException
			// rather than return null; only "esDefault" is registered.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#endregion		
		
		#region MAP esDefault

		/// <summary>
		/// MAP esDefault
		/// </summary>
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Built once per instance. The map is stored under "esDefault", which is also the only
			// name this method is registered and called with.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("IdManifestScanEvent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdScanEvent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdManifest", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ManifestScanEventStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				meta.Source = "ManifestScanEvent";
				meta.Destination = "ManifestScanEvent";
				
				meta.spInsert = "proc_ManifestScanEventInsert";				
				meta.spUpdate = "proc_ManifestScanEventUpdate";		
				meta.spDelete = "proc_ManifestScanEventDelete";
				meta.spLoadAll = "proc_ManifestScanEventLoadAll";
				meta.spLoadByPrimaryKey = "proc_ManifestScanEventLoadByPrimaryKey";
				

				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
        /// <summary>
        /// Static field initializer that runs the registration as part of type initialization; the
        /// returned 0 carries no meaning.
        /// </summary>
        static int _esDefault = RegisterDelegateesDefault();
        static int RegisterDelegateesDefault()
        {
			// This is only executed once per the life of the application
			lock (typeof(ManifestScanEventMetadata))
			{
                if(ManifestScanEventMetadata.mapDelegates == null)
                {
                    ManifestScanEventMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (ManifestScanEventMetadata.meta == null)
                {
                    ManifestScanEventMetadata.meta = new ManifestScanEventMetadata();
                }

				// Binds to the shared instance, so the provider map is cached on it, and the call
				// two lines down builds that map eagerly. Adding "esDefault" a second time would
				// throw, but type initialization runs only once.
				MapToMeta del = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", del);
				del("esDefault");		
			}
			return 0;
        }
	}
#endregion	

}
