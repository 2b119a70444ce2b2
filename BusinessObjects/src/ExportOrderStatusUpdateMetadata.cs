/*
 * Describes one table's seven columns and its default provider mapping for the EntitySpaces
 * framework, held in one shared instance. The static initializer for _esDefault runs
 * RegisterDelegateesDefault during type initialization. That method creates the shared instance,
 * registers the esDefault map delegate and calls it once, so the provider metadata is built before
 * any caller asks for it. Collections and queries read the shared instance through Meta().
 * GetProviderMetadata looks up the delegate by map name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	public class ExportOrderStatusUpdateMetadata : esMetadata, IMetadata 
	{
		#region Protected Static Fields

		/// <summary>
		/// Shared instance returned by Meta(). It has no initializer of its own and is assigned
		/// inside RegisterDelegateesDefault, so it is set during static initialization before
		/// outside code can read it.
		/// </summary>
		static private ExportOrderStatusUpdateMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate. The shown code adds only "esDefault", so any
		/// other name given to GetProviderMetadata makes the dictionary indexer throw
		/// KeyNotFoundException.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Starts empty and is returned unchanged by MergeFieldList; nothing in this class adds to
		/// it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		#endregion

		/// <summary>
		/// Exists only to make RegisterDelegateesDefault run once as part of static initialization;
		/// the returned 0 carries no meaning.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#region Protected Constructor
		
		/// <summary>
		/// Column ordinals 0 to 6 follow the order in which columns are added. The precision of 19
		/// on the Int64 columns equals the digit count of the largest long,
		/// 9,223,372,036,854,775,807.
		/// </summary>
		public ExportOrderStatusUpdateMetadata()
		{
        
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			
			c = new esColumnMetadata("IdExportOrderStatusUpdate", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportOrderStatusUpdate";
			// The key is generated by the database on insert, so callers must not supply a value
			// for it.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);			
			
			c = new esColumnMetadata("IdExportRule", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata("IdOrderStatusChange", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdOrderStatusChange";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			// Complete and CreatedDate set no IsNullable. IdExportRule, IdOrderStatusChange,
			// SuccessDate and CancelledReason are marked nullable.
			c = new esColumnMetadata("ExportOrderStatusUpdateComplete", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExportOrderStatusUpdateComplete";
			m_columns.Add(c);			
			
			c = new esColumnMetadata("ExportOrderStatusUpdateCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportOrderStatusUpdateCreatedDate";
			m_columns.Add(c);			
			
			c = new esColumnMetadata("ExportOrderStatusUpdateSuccessDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportOrderStatusUpdateSuccessDate";
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata("ExportOrderStatusUpdateCancelledReason", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExportOrderStatusUpdateCancelledReason";
			// Matches the varchar type map in esDefault; 100 is the largest number of characters
			// allowed.
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

		}
		#endregion	
		
		static public ExportOrderStatusUpdateMetadata Meta()
		{
			return meta;
		}	
		
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}	
		
		public bool MultiProviderMode
		{
			// False because only the single esDefault map is registered.
			get { return false; }
		}	
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}	
		
		#region ColumnNames
		public class ColumnNames
		{ 
            public const string IdExportOrderStatusUpdate = "IdExportOrderStatusUpdate";
            public const string IdExportRule = "IdExportRule";
            public const string IdOrderStatusChange = "IdOrderStatusChange";
            public const string ExportOrderStatusUpdateComplete = "ExportOrderStatusUpdateComplete";
            public const string ExportOrderStatusUpdateCreatedDate = "ExportOrderStatusUpdateCreatedDate";
            public const string ExportOrderStatusUpdateSuccessDate = "ExportOrderStatusUpdateSuccessDate";
            public const string ExportOrderStatusUpdateCancelledReason = "ExportOrderStatusUpdateCancelledReason";
		}		
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string IdExportOrderStatusUpdate = "IdExportOrderStatusUpdate";
            public const string IdExportRule = "IdExportRule";
            public const string IdOrderStatusChange = "IdOrderStatusChange";
            public const string ExportOrderStatusUpdateComplete = "ExportOrderStatusUpdateComplete";
            public const string ExportOrderStatusUpdateCreatedDate = "ExportOrderStatusUpdateCreatedDate";
            public const string ExportOrderStatusUpdateSuccessDate = "ExportOrderStatusUpdateSuccessDate";
            public const string ExportOrderStatusUpdateCancelledReason = "ExportOrderStatusUpdateCancelledReason";
		}		
		#endregion
    	
		public List<string> MergeFieldList
		{
			get { return this.mergeFieldList; }
		}
	
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The indexer throws for an unknown name instead of returning null. The null branch
			// only covers a null delegate stored under a known name.
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region MAP esDefault (RegisterDelegateesDefault)

		static private int RegisterDelegateesDefault()
		{
			// The null checks let the dictionary and the shared instance be created at most once.
			// A second Add of the same key would throw ArgumentException.
			lock (typeof(ExportOrderStatusUpdateMetadata))
			{
                if(ExportOrderStatusUpdateMetadata.mapDelegates == null)
				{
                    ExportOrderStatusUpdateMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ExportOrderStatusUpdateMetadata.meta == null)
				{
                    ExportOrderStatusUpdateMetadata.meta = new ExportOrderStatusUpdateMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
							
				mapDelegates.Add("esDefault", mapDelegate);
				// Called here so the provider map is built and cached during initialization; the
				// returned map is discarded.
				mapDelegate("esDefault");
			}
			
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only on the first call; later calls return the cached entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Pairs each column with its database type name (bigint, bit, datetime or varchar)
				// and its .NET type.
				meta.AddTypeMap("IdExportOrderStatusUpdate", new esTypeMap("bigint", "System.Int64"));				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));				meta.AddTypeMap("IdOrderStatusChange", new esTypeMap("bigint", "System.Int64"));				meta.AddTypeMap("ExportOrderStatusUpdateComplete", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("ExportOrderStatusUpdateCreatedDate", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("ExportOrderStatusUpdateSuccessDate", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("ExportOrderStatusUpdateCancelledReason", new esTypeMap("varchar", "System.String"));
			

                // Reads and writes both use the same table name.
                meta.Source = "ExportOrderStatusUpdate";
				meta.Destination = "ExportOrderStatusUpdate";
				
				// Stored procedures used when the connection is set to stored-procedure access
				// instead of dynamic SQL.
				meta.spInsert = "proc_ExportOrderStatusUpdateInsert";				
				meta.spUpdate = "proc_ExportOrderStatusUpdateUpdate";		
				meta.spDelete = "proc_ExportOrderStatusUpdateDelete";
				meta.spLoadAll = "proc_ExportOrderStatusUpdateLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportOrderStatusUpdateLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
				
		#endregion
		

	}
}
