/*
 * Describes the ExportLog table to EntitySpaces. It defines five columns with their ordinals,
 * types, key flags, nullability and text limits, plus one provider map with the SQL types, the
 * table name and the stored procedure names. The _esDefault static initializer runs
 * RegisterDelegateesDefault during type initialization. That call creates the shared instance,
 * registers the esDefault builder and runs it once so the map is cached. esExportLog,
 * esExportLogCollection and esExportLogQuery all return this instance from their Meta overrides.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class ExportLogMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); only RegisterDelegateesDefault assigns it.
		/// </summary>
		private static ExportLogMetadata meta;
	    protected static Dictionary<string, MapToMeta> mapDelegates;
		public 	List<string> mergeFieldList = new List<string>();
	
		public ExportLogMetadata()
		{
		
				
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	


			// Auto-increment primary key. The order of the Add calls matches the ordinals 0 to 4.
			c = new esColumnMetadata("IdExportLog", 0, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdExportLog";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;

			m_columns.Add(c);


			c = new esColumnMetadata("ExportTableId", 1, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "ExportTableId";
			c.NumericPrecision = 19;
			c.IsNullable = true;

			m_columns.Add(c);


			c = new esColumnMetadata("ExportTableName", 2, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ExportTableName";
			// esExportLog's ExportTableName setter reads this limit and truncates longer text; for
			// example, a 60-character name is cut to its first 50 characters.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;

			m_columns.Add(c);


			c = new esColumnMetadata("ExportLogDate", 3, typeof(System.DateTime), esSystemType.DateTime);	
			// Not nullable: esExportLog exposes it as a plain DateTime and raises values below the
			// SQL Server minimum up to that minimum.
			c.PropertyName = "ExportLogDate";

			m_columns.Add(c);


			c = new esColumnMetadata("ExportLogNote", 4, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ExportLogNote";
			// Same truncation rule as ExportTableName: a 300-character note is saved as its first
			// 255 characters.
			c.CharacterMaxLength = 255;
			c.IsNullable = true;

			m_columns.Add(c);
				
		}	

	
		/// <summary>
		/// Reading the static field forces type initialization first, so this returns the
		/// registered instance.
		/// </summary>
		public static ExportLogMetadata Meta()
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
		
	    public List<String> MergeFieldList
	    {
	        get { return mergeFieldList; }
	    }    

		#region ColumnNames
		public class ColumnNames
		{ 
            public const string IdExportLog = "IdExportLog";
            public const string ExportTableId = "ExportTableId";
            public const string ExportTableName = "ExportTableName";
            public const string ExportLogDate = "ExportLogDate";
            public const string ExportLogNote = "ExportLogNote";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string IdExportLog = "IdExportLog";
            public const string ExportTableId = "ExportTableId";
            public const string ExportTableName = "ExportTableName";
            public const string ExportLogDate = "ExportLogDate";
            public const string ExportLogNote = "ExportLogNote";
		}
		#endregion		

	    public esProviderSpecificMetadata GetProviderMetadata(string mapName)
	    {
			// Only "esDefault" is registered; any other name makes the indexer throw
			// KeyNotFoundException.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
	    }

		#region MAP esDefault

        /// <summary>
        /// Registers the ExportLog_DataDefaults delegate with the Meta Map.
        /// </summary>
		/// <remarks>Don't call this method directly. It is called once in the
		/// static constructor. Calling this method twice brings Lazy Loading
		/// and other problems.</remarks>
		/// <returns>Just returns 0. Return value is ignored.</returns>
		private static int RegisterDelegateesDefault()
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

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// A second Add with the same key throws ArgumentException, so registration must
				// happen only once.
				mapDelegates.Add("esDefault", mapMethod);
				// Builds and caches the provider map immediately.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on the first call only; later calls return the cached entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				
				meta.AddTypeMap("IdExportLog", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("ExportTableId", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("ExportTableName", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ExportLogDate", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("ExportLogNote", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Reads and writes both go to the ExportLog table.
				meta.Source = "ExportLog";
				meta.Destination = "ExportLog";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_ExportLogInsert";				
				meta.spUpdate = "proc_ExportLogUpdate";		
				meta.spDelete = "proc_ExportLogDelete";
				meta.spLoadAll = "proc_ExportLogLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportLogLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return  this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		/// <summary>
		/// Static initializer that triggers registration; the 0 it stores is not read anywhere in
		/// this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
 
	}
}
