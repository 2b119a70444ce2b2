/*
 * Describes the ExportLog table's five columns to the EntitySpaces framework and builds its single
 * provider map, "esDefault", once per application domain. The static initializer of _esDefault
 * runs RegisterDelegateesDefault under a lock. That call creates the shared delegate dictionary
 * and the singleton instance, then calls esDefault once to build and cache the type maps, table
 * names and stored procedure names. Meta() hands out that singleton, and GetProviderMetadata finds
 * the delegate by map name and returns the cached map.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ExportLogMetadata : esMetadata, IMetadata
	{
		#region Construction
		
		/// <summary>
		/// Singleton returned by Meta(); it is assigned only inside RegisterDelegateesDefault, so
		/// it is set before any code can read it through the type.
		/// </summary>
		static private ExportLogMetadata meta;
		
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Per-instance list that starts empty; MergeFieldList returns this same list rather than a
		/// copy.
		/// </summary>
		public List<string>  mergeFieldList = new List<string>();
		
		#endregion

		public ExportLogMetadata()
		{
	        m_columns = new esColumnMetadataCollection();

            esColumnMetadata c;

            // Ordinals 0 to 4 follow declaration order; IdExportLog is the identity primary key,
            // so inserts are not expected to supply it.
            c = new esColumnMetadata("IdExportLog", 0, typeof(Int64), esSystemType.Int64);
            c.PropertyName = "IdExportLog";
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            // Precision 19 is the digit count of a bigint, matching the Int64 type map in
            // esDefault.
            c.NumericPrecision = 19;
            m_columns.Add(c);
    
            c = new esColumnMetadata("ExportTableId", 1, typeof(Int64), esSystemType.Int64);
            c.PropertyName = "ExportTableId";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
    
            c = new esColumnMetadata("ExportTableName", 2, typeof(string), esSystemType.String);
            c.PropertyName = "ExportTableName";
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);
    
            // ExportLogDate and ExportLogNote leave IsNullable at its default, unlike the two
            // columns above.
            c = new esColumnMetadata("ExportLogDate", 3, typeof(DateTime), esSystemType.DateTime);
            c.PropertyName = "ExportLogDate";
            m_columns.Add(c);
    
            c = new esColumnMetadata("ExportLogNote", 4, typeof(string), esSystemType.String);
            c.PropertyName = "ExportLogNote";
            c.CharacterMaxLength = 500;
            m_columns.Add(c);
		}

		static public ExportLogMetadata Meta()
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
			// A mapName that was never registered throws KeyNotFoundException from the indexer
			// before the null check is reached; the null check only covers a stored null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		} 

		#region MAP esDefault
		
		/// <summary>
		/// Maps to ExportLog.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ExportLogMetadata))
			{
                if (ExportLogMetadata.mapDelegates == null)
                {
                    ExportLogMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (ExportLogMetadata.meta == null)
                {
                    ExportLogMetadata.meta = new ExportLogMetadata();
                }
                
				// The delegate is bound to the singleton, so the map it builds is cached in that
				// instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws on a duplicate key, so this relies on the method running exactly
				// once, which the static field initializer at the end of the region guarantees.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate here builds and caches the map eagerly, so later lookups
				// only read the cache.
				mapMethod("esDefault");
			}

			return 0;
		}	

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName but the store and the return use the fixed key "esDefault";
			// since "esDefault" is the only registered name, the two agree.
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local hides the static singleton field of the same name inside this block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();	
				
				// Each entry pairs the SQL column type with its .NET type; the keys must match the
				// column names declared in the constructor.
				meta.AddTypeMap("IdExportLog", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExportTableId", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExportTableName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ExportLogDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportLogNote", new esTypeMap("varchar", "System.String"));
				
				
			 
				meta.Source = "ExportLog";
				meta.Destination = "ExportLog";
				
				meta.spInsert = "proc_ExportLogInsert";				
				meta.spUpdate = "proc_ExportLogUpdate";		
				meta.spDelete = "proc_ExportLogDelete";
				meta.spLoadAll = "proc_ExportLogLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportLogLoadByPrimaryKey";
				
				
	
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// The value 0 is never read; the initializer exists to run the registration when the type
		/// initializes.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		
		
		#region String Properties
		
        /// <summary>
        /// Column and property names are identical here, so ColumnNames and PropertyNames hold the
        /// same strings.
        /// </summary>
        public class ColumnNames
        {
            public const string IdExportLog = "IdExportLog";
            public const string ExportTableId = "ExportTableId";
            public const string ExportTableName = "ExportTableName";
            public const string ExportLogDate = "ExportLogDate";
            public const string ExportLogNote = "ExportLogNote";
        }
        #endregion
        
        #region Property Names
        public class PropertyNames
        {
            public const string IdExportLog = "IdExportLog";
            public const string ExportTableId = "ExportTableId";
            public const string ExportTableName = "ExportTableName";
            public const string ExportLogDate = "ExportLogDate";
            public const string ExportLogNote = "ExportLogNote";
        }
        #endregion
	}
}
