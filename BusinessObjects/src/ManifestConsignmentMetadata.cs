/*
 * Describes the ManifestConsignment table to EntitySpaces. The constructor lists its seven columns
 * with their ordinal, CLR type, key flags, nullability and size, and the esDefault provider map
 * adds the SQL types, the table name and the stored procedure names. A static field initializer
 * builds the single shared instance and registers the esDefault map the first time the type is
 * touched. Meta() then hands out that ready instance, which esManifestConsignmentQuery reads
 * through its Meta property.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class ManifestConsignmentMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(). It has no initializer, so it is still null when the
		/// later _esDefault initializer runs and creates it.
		/// </summary>
		private static ManifestConsignmentMetadata meta;
		/// <summary>
		/// Map name to builder delegate; the only key ever added is "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// Exposed both as this public field and through MergeFieldList; it stays empty unless a
        /// caller adds to it.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

		public ManifestConsignmentMetadata()
		{
			
			// Ordinals 0 to 6 follow the order of the adds. Precision 19 and 10 are the decimal
			// digit counts of Int64 and Int32.
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata m_columnInfo; 
			
			m_columnInfo = new esColumnMetadata("IdManifestConsignment", 0, typeof(System.Int64),esSystemType.Int64);
			m_columnInfo.PropertyName = "IdManifestConsignment";
			// The key is flagged auto-increment, so its value comes from the database rather than
			// from the caller.
			m_columnInfo.IsInPrimaryKey = true;
			m_columnInfo.IsAutoIncrement = true;
			m_columnInfo.NumericPrecision = 19;
			this.m_columns.Add(m_columnInfo);
			
			m_columnInfo = new esColumnMetadata("IdConsignment", 1, typeof(System.Int64),esSystemType.Int64);
			m_columnInfo.PropertyName = "IdConsignment";
			m_columnInfo.NumericPrecision = 19;
			m_columnInfo.IsNullable = true;
			this.m_columns.Add(m_columnInfo);
			
			m_columnInfo = new esColumnMetadata("IdManifest", 2, typeof(System.Int64),esSystemType.Int64);
			m_columnInfo.PropertyName = "IdManifest";
			m_columnInfo.NumericPrecision = 19;
			m_columnInfo.IsNullable = true;
			this.m_columns.Add(m_columnInfo);
			
			// Unlike the other non-key columns, status does not set IsNullable, so it is treated
			// as a required value.
			m_columnInfo = new esColumnMetadata("ManifestConsignmentStatus", 3, typeof(System.Int32),esSystemType.Int32);
			m_columnInfo.PropertyName = "ManifestConsignmentStatus";
			m_columnInfo.NumericPrecision = 10;
			this.m_columns.Add(m_columnInfo);
			
			m_columnInfo = new esColumnMetadata("ManifestConsignmentRowSort", 4, typeof(System.Int32),esSystemType.Int32);
			m_columnInfo.PropertyName = "ManifestConsignmentRowSort";
			m_columnInfo.NumericPrecision = 10;
			m_columnInfo.IsNullable = true;
			this.m_columns.Add(m_columnInfo);
			
			m_columnInfo = new esColumnMetadata("ManifestConsignmentIsPickup", 5, typeof(System.Boolean),esSystemType.Boolean);
			m_columnInfo.PropertyName = "ManifestConsignmentIsPickup";
			m_columnInfo.IsNullable = true;
			this.m_columns.Add(m_columnInfo);
			
			m_columnInfo = new esColumnMetadata("ManifestRowComment", 6, typeof(System.String),esSystemType.String);
			m_columnInfo.PropertyName = "ManifestRowComment";
			// Caps the comment at 500 characters; the provider map types it as varchar.
			m_columnInfo.CharacterMaxLength = 500;
			m_columnInfo.IsNullable = true;
			this.m_columns.Add(m_columnInfo);
			
		}

		/// <summary>
		/// Returns the instance built during type initialization, so it is not null once the static
		/// initializer has finished.
		/// </summary>
		static public ManifestConsignmentMetadata Meta()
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
            get { return base.m_columns; }
        }

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

        
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for any name other than "esDefault",
		/// so null comes back only if a stored delegate were null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Reached only through the _esDefault initializer. A second call would throw
		/// ArgumentException, because Dictionary.Add rejects the duplicate "esDefault" key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ManifestConsignmentMetadata))
			{
                if (ManifestConsignmentMetadata.mapDelegates == null)
				{
					ManifestConsignmentMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ManifestConsignmentMetadata.meta == null)
				{
					ManifestConsignmentMetadata.meta = new ManifestConsignmentMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate at once fills m_providerMetadataMaps, so the first
				// GetProviderMetadata call finds the map already built.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map once and caches it under "esDefault"; later calls return the same
			// object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("IdManifestConsignment", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdManifest", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ManifestConsignmentStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ManifestConsignmentRowSort", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ManifestConsignmentIsPickup", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ManifestRowComment", new esTypeMap("varchar", "System.String"));			
				
				
				
				meta.Source = "ManifestConsignment";
				meta.Destination = "ManifestConsignment";
				
				// Procedure names used when an entity or collection loads or saves through stored
				// procedures instead of dynamic SQL.
				meta.spInsert = "proc_ManifestConsignmentInsert";				
				meta.spUpdate = "proc_ManifestConsignmentUpdate";		
				meta.spDelete = "proc_ManifestConsignmentDelete";
				meta.spLoadAll = "proc_ManifestConsignmentLoadAll";
				meta.spLoadByPrimaryKey = "proc_ManifestConsignmentLoadByPrimaryKey";
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// The 0 it holds is never used. Declaring this static field forces
		/// RegisterDelegateesDefault to run during type initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

        #region Property Name and Column Name String Constants
        /// <summary>
        /// ColumnNames and PropertyNames hold identical strings for this table.
        /// </summary>
        public class ColumnNames
        {
            public const string IdManifestConsignment = "IdManifestConsignment";
            public const string IdConsignment = "IdConsignment";
            public const string IdManifest = "IdManifest";
            public const string ManifestConsignmentStatus = "ManifestConsignmentStatus";
            public const string ManifestConsignmentRowSort = "ManifestConsignmentRowSort";
            public const string ManifestConsignmentIsPickup = "ManifestConsignmentIsPickup";
            public const string ManifestRowComment = "ManifestRowComment";
        }
        
        public class PropertyNames
        {
            public const string IdManifestConsignment = "IdManifestConsignment";
            public const string IdConsignment = "IdConsignment";
            public const string IdManifest = "IdManifest";
            public const string ManifestConsignmentStatus = "ManifestConsignmentStatus";
            public const string ManifestConsignmentRowSort = "ManifestConsignmentRowSort";
            public const string ManifestConsignmentIsPickup = "ManifestConsignmentIsPickup";
            public const string ManifestRowComment = "ManifestRowComment";
        }
        #endregion
	}
}
