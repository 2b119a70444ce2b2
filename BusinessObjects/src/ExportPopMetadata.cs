/*
 * Declares the column layout and default provider mapping that EntitySpaces uses for the ExportPop
 * table. The static field initializer at the end runs RegisterDelegateesDefault during class
 * initialization, which creates the shared instance returned by Meta(). It also registers that
 * instance's esDefault method under the name "esDefault" and calls it once. That call builds the
 * provider metadata and caches it in m_providerMetadataMaps. GetProviderMetadata later finds the
 * delegate by map name and returns the cached metadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ExportPopMetadata : esMetadata, IMetadata
	{
		public class ColumnNames
		{
			public const string IdExportPop = "IdExportPop";
			public const string IdConsignmentPod = "IdConsignmentPod";
			public const string IdExportRule = "IdExportRule";
			public const string ExportPopCompleted = "ExportPopCompleted";
			public const string ExportPopCreatedDate = "ExportPopCreatedDate";
			public const string ExportPopSuccessDate = "ExportPopSuccessDate";
			public const string ExportPopCancelledReason = "ExportPopCancelledReason";
		}
		public class PropertyNames
		{
			public const string IdExportPop = "IdExportPop";
			public const string IdConsignmentPod = "IdConsignmentPod";
			public const string IdExportRule = "IdExportRule";
			public const string ExportPopCompleted = "ExportPopCompleted";
			public const string ExportPopCreatedDate = "ExportPopCreatedDate";
			public const string ExportPopSuccessDate = "ExportPopSuccessDate";
			public const string ExportPopCancelledReason = "ExportPopCancelledReason";
		}
		
		static private ExportPopMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Each column's ordinal (0 to 6) matches its position in m_columns. IdExportPop is the
		/// auto-increment primary key, so its value comes from the database on insert.
		/// </summary>
		public ExportPopMetadata()		{			m_columns = new esColumnMetadataCollection();			esColumnMetadata c; 
			c = new esColumnMetadata(ColumnNames.IdExportPop, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdExportPop;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue (9223372036854775807), which matches the
			// bigint mapping in esDefault.
			c.NumericPrecision = 19;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.IdConsignmentPod, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdConsignmentPod;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.IdExportRule, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdExportRule;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			// Neither ExportPopCompleted nor ExportPopCreatedDate sets IsNullable, unlike the
			// other non-key columns.
			c = new esColumnMetadata(ColumnNames.ExportPopCompleted, 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.ExportPopCompleted;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ExportPopCreatedDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ExportPopCreatedDate;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ExportPopSuccessDate, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ExportPopSuccessDate;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ExportPopCancelledReason, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ExportPopCancelledReason;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Calling this static method triggers class initialization first, so the instance created
		/// by RegisterDelegateesDefault is already set when it returns.
		/// </summary>
		static public ExportPopMetadata Meta()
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
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered. Null is returned only if a null delegate had been stored under that
			// name.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Dictionary.Add throws on a duplicate key, so this must run only once. The static
		/// initializer of _esDefault gives that guarantee. The lock covers the lazy creation of
		/// both static fields.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ExportPopMetadata))
			{
                if(ExportPopMetadata.mapDelegates == null)
                {
                    ExportPopMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (meta == null)
                {
                    meta = new ExportPopMetadata();
                }
                
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate right away builds and caches the esDefault metadata, so
				// later lookups only read the cache.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The first call builds the maps and later calls return the same cached object. The
			// local variable named meta hides the static field of the same name inside this block.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
			
				meta.AddTypeMap("IdExportPop", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdConsignmentPod", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExportPopCompleted", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ExportPopCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportPopSuccessDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportPopCancelledReason", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source is the table read from and Destination the table written to; here both
				// are the same table.
				meta.Source = "ExportPop";
				meta.Destination = "ExportPop";
				
				meta.spInsert = "proc_ExportPopInsert";				
				meta.spUpdate = "proc_ExportPopUpdate";		
				meta.spDelete = "proc_ExportPopDelete";
				meta.spLoadAll = "proc_ExportPopLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportPopLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		

        /// <summary>
        /// The value 0 is only a placeholder; the initializer exists to force registration when the
        /// class is initialized.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
	}
}
