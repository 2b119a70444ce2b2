/*
 * Describes the ExportUnknownScans table to EntitySpaces: the constructor builds one column entry
 * per field, and a static initializer builds the single shared instance that Meta() returns. That
 * same initializer registers the "esDefault" provider map under its name. GetProviderMetadata
 * looks a map name up in that registry and calls the stored delegate. esDefault builds the SQL
 * type map, table names and stored procedure names on first use and caches them for later calls.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ExportUnknownScansMetadata : esMetadata, IMetadata
	{
		#region Protected Static Fields
		static private ExportUnknownScansMetadata meta;

		/// <summary>
		/// Per-instance list exposed through MergeFieldList; nothing in this class fills it, so it
		/// stays empty unless a caller adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		#endregion

		#region Map To Delegates
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		#endregion
	    
		#region Constructor
		public ExportUnknownScansMetadata()
		{
			// Each column's ordinal (0 to 6) is its position in this collection, so adding or
			// reordering columns means renumbering the ordinals to match.
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			
			c = new esColumnMetadata(ColumnNames.IdExportUnknownScans, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdExportUnknownScans;
			// The identity key is the only column flagged as primary key and auto-increment, so it
			// is not a value callers supply on insert.
			c.IsInPrimaryKey = true;	
			c.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue (9,223,372,036,854,775,807), matching the
			// bigint type map in esDefault.
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.IdScanEvent, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdScanEvent;	
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.IdExportRule, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdExportRule;	
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Complete and CreatedDate are not flagged nullable here, unlike SuccessDate and
			// CancelledReason.
			c = new esColumnMetadata(ColumnNames.ExportUnknownScanComplete, 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.ExportUnknownScanComplete;	
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.ExportUnknownScanCreatedDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ExportUnknownScanCreatedDate;	
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.ExportUnknownScanSuccessDate, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ExportUnknownScanSuccessDate;	
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.ExportUnknownScanCancelledReason, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ExportUnknownScanCancelledReason;	
			// The length limit of 100 lives only here; the varchar type map in esDefault carries
			// no length.
			c.CharacterMaxLength = 100;		
			c.IsNullable = true;
			m_columns.Add(c);
			

		}
		#endregion	
	
		/// <summary>
		/// Reading the static field forces the static initializers to run first, so this returns
		/// the instance RegisterDelegateesDefault created.
		/// </summary>
		static public ExportUnknownScansMetadata Meta()
		{
			return meta;
		}
		

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Always false, so the single "esDefault" map serves every connection.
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
			// A name that was never registered makes the dictionary indexer throw
			// KeyNotFoundException; the null branch is reached only if a null delegate was stored
			// under that name.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		/// <summary>
		/// Runs from the _esDefault initializer, once per type initialization. Dictionary.Add would
		/// throw ArgumentException if "esDefault" were added a second time.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ExportUnknownScansMetadata))
			{
                if (ExportUnknownScansMetadata.mapDelegates == null)
                {
                    ExportUnknownScansMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
				
				if (ExportUnknownScansMetadata.meta == null)
				{
					ExportUnknownScansMetadata.meta = new ExportUnknownScansMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the provider map, so later
				// lookups only read the cache.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		#region esDefault
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local hides the static field of the same name, so the settings below go
				// into the new provider map, not into the shared singleton.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
					meta.AddTypeMap("IdExportUnknownScans", new esTypeMap("bigint", "System.Int64"));
				
					meta.AddTypeMap("IdScanEvent", new esTypeMap("bigint", "System.Int64"));
				
					meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));
				
					meta.AddTypeMap("ExportUnknownScanComplete", new esTypeMap("bit", "System.Boolean"));
				
					meta.AddTypeMap("ExportUnknownScanCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				
					meta.AddTypeMap("ExportUnknownScanSuccessDate", new esTypeMap("datetime", "System.DateTime"));
				
					meta.AddTypeMap("ExportUnknownScanCancelledReason", new esTypeMap("varchar", "System.String"));
				
				
				
				meta.Source = "ExportUnknownScans";
				meta.Destination = "ExportUnknownScans";
				
				meta.spInsert = "proc_ExportUnknownScansInsert";				
				meta.spUpdate = "proc_ExportUnknownScansUpdate";		
				meta.spDelete = "proc_ExportUnknownScansDelete";
				meta.spLoadAll = "proc_ExportUnknownScansLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportUnknownScansLoadByPrimaryKey";
				
				// The cache is checked under mapName but written and read under the fixed key
				// "esDefault", the only name ever registered.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// This static initializer is what runs the registration; the field's value of 0 is never
		/// read.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		#endregion 
		
	    public class ColumnNames
	    {
            public const string IdExportUnknownScans = "IdExportUnknownScans";
            public const string IdScanEvent = "IdScanEvent";
            public const string IdExportRule = "IdExportRule";
            public const string ExportUnknownScanComplete = "ExportUnknownScanComplete";
            public const string ExportUnknownScanCreatedDate = "ExportUnknownScanCreatedDate";
            public const string ExportUnknownScanSuccessDate = "ExportUnknownScanSuccessDate";
            public const string ExportUnknownScanCancelledReason = "ExportUnknownScanCancelledReason";
	    }
	    
	    public class PropertyNames
	    {
            public const string IdExportUnknownScans = "IdExportUnknownScans";
            public const string IdScanEvent = "IdScanEvent";
            public const string IdExportRule = "IdExportRule";
            public const string ExportUnknownScanComplete = "ExportUnknownScanComplete";
            public const string ExportUnknownScanCreatedDate = "ExportUnknownScanCreatedDate";
            public const string ExportUnknownScanSuccessDate = "ExportUnknownScanSuccessDate";
            public const string ExportUnknownScanCancelledReason = "ExportUnknownScanCancelledReason";
	    }
	    
	}
}
