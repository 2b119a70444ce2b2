/*
 * Describes the ExportConsignmentStatusUpdate table for EntitySpaces: seven columns with their
 * ordinals, .NET types, key and nullability, plus one provider map named esDefault. The esDefault
 * map pairs each column with a SQL type and names the table and its stored procedures. Static
 * initialization of _esDefault runs RegisterDelegateesDefault, which creates the shared instance
 * returned by Meta(), registers the esDefault delegate and calls it once to build and cache the
 * map. GetProviderMetadata later finds that delegate by name, and the delegate returns the cached
 * map.
 */
using System;

using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
	public class ExportConsignmentStatusUpdateMetadata : esMetadata, IMetadata
	{
        /// <summary>
        /// Starts empty and is returned as-is by MergeFieldList; nothing in this class adds to it.
        /// </summary>
        public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();
                
        /// <summary>
        /// The single shared instance, created during static initialization and handed out by
        /// Meta().
        /// </summary>
        static ExportConsignmentStatusUpdateMetadata meta;
		/// <summary>
		/// Keys are provider map names; values build or fetch the map for that name.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;

        /// <summary>
        /// Each column's ordinal (0 to 6) matches its position in m_columns, so columns must be
        /// added in this order.
        /// </summary>
        public ExportConsignmentStatusUpdateMetadata()
		{
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            // Auto-increment primary key; NumericPrecision 19 is the digit count of
            // Int64.MaxValue, 9223372036854775807.
            c = new esColumnMetadata("IdExportConsignmentStatusUpdates", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportConsignmentStatusUpdates";
			c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

            c = new esColumnMetadata("IdExportRule", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("IdConsignmentStatusChange", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignmentStatusChange";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

            // Unlike the other non-key columns, the complete flag and the created date are not
            // marked nullable.
            c = new esColumnMetadata("ExportConsignmentStatusUpdateComplete", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExportConsignmentStatusUpdateComplete";
			m_columns.Add(c);

            c = new esColumnMetadata("ExportConsignmentStatusUpdateCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportConsignmentStatusUpdateCreatedDate";
			m_columns.Add(c);

            c = new esColumnMetadata("ExportConsignmentStatusUpdateSuccessDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportConsignmentStatusUpdateSuccessDate";
			c.IsNullable = true;
			m_columns.Add(c);

            // CharacterMaxLength 100 matches the varchar type mapped for this column in esDefault.
            c = new esColumnMetadata("ExportConsignmentStatusUpdateCancelledReason", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExportConsignmentStatusUpdateCancelledReason";
			c.CharacterMaxLength = 100;
            c.IsNullable = true;
			m_columns.Add(c);
        }
					
        /// <summary>
        /// Static initialization runs before the first call to this method, so it returns the
        /// instance that RegisterDelegateesDefault created.
        /// </summary>
        public static ExportConsignmentStatusUpdateMetadata Meta()
        {
	        return meta;
        }	

        public Guid DataID
		{
			get { return base.m_dataID; }
		}

        /// <summary>
        /// False because this class registers only the esDefault map.
        /// </summary>
        public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}


        public System.Collections.Generic.List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }


        /// <summary>
        /// A name that is not in mapDelegates makes the dictionary indexer throw
        /// KeyNotFoundException; the null branch applies only to a key registered with a null
        /// delegate.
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
		/// The value 0 is never read; the initializer exists to run the registration during type
		/// initialization.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();

		static private int RegisterDelegateesDefault()
		{			
			// This is only executed once per the life of the application
			lock (typeof(ExportConsignmentStatusUpdateMetadata))
			{                
				if(ExportConsignmentStatusUpdateMetadata.mapDelegates == null)
				{
					ExportConsignmentStatusUpdateMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}								

                if (ExportConsignmentStatusUpdateMetadata.meta == null)
                {
                    ExportConsignmentStatusUpdateMetadata.meta = new ExportConsignmentStatusUpdateMetadata();
                }                
				
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws on a duplicate key, so this registration depends on
                // running a single time.
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate here builds and caches the map up front, so later lookups
                // only read it.
                mapMethod("esDefault");
			}
			return 0;
        }

		/// <summary>
		/// The cache check uses mapName, but the store and the return use the literal "esDefault";
		/// these agree because this delegate is registered only under that name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!ExportConsignmentStatusUpdateMetadata.meta.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata mapMeta = new esProviderSpecificMetadata();
                mapMeta.AddTypeMap("IdExportConsignmentStatusUpdates", new esTypeMap("bigint", "System.Int64"));
                mapMeta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));
                mapMeta.AddTypeMap("IdConsignmentStatusChange", new esTypeMap("bigint", "System.Int64"));
                mapMeta.AddTypeMap("ExportConsignmentStatusUpdateComplete", new esTypeMap("bit", "System.Boolean"));
                mapMeta.AddTypeMap("ExportConsignmentStatusUpdateCreatedDate", new esTypeMap("datetime", "System.DateTime"));
                mapMeta.AddTypeMap("ExportConsignmentStatusUpdateSuccessDate", new esTypeMap("datetime", "System.DateTime"));
                mapMeta.AddTypeMap("ExportConsignmentStatusUpdateCancelledReason", new esTypeMap("varchar", "System.String"));			
				
				// Source and Destination are the same table, so reads and writes target one table.
				mapMeta.Source = "ExportConsignmentStatusUpdate";
				mapMeta.Destination = "ExportConsignmentStatusUpdate";
				
                mapMeta.spInsert = "proc_ExportConsignmentStatusUpdateInsert";				
                mapMeta.spUpdate = "proc_ExportConsignmentStatusUpdateUpdate";		
                mapMeta.spDelete = "proc_ExportConsignmentStatusUpdateDelete";
                mapMeta.spLoadAll = "proc_ExportConsignmentStatusUpdateLoadAll";
                mapMeta.spLoadByPrimaryKey = "proc_ExportConsignmentStatusUpdateLoadByPrimaryKey";
				
				ExportConsignmentStatusUpdateMetadata.meta.m_providerMetadataMaps["esDefault"] = mapMeta;
			}

			return ExportConsignmentStatusUpdateMetadata.meta.m_providerMetadataMaps["esDefault"];
		}

		#endregion

        #region ColumnNames
        /// <summary>
        /// Here each column name equals its property name, so ColumnNames and PropertyNames hold
        /// the same strings.
        /// </summary>
        public class ColumnNames
        {
            public const string IdExportConsignmentStatusUpdates = "IdExportConsignmentStatusUpdates";
            public const string IdExportRule = "IdExportRule";
            public const string IdConsignmentStatusChange = "IdConsignmentStatusChange";
            public const string ExportConsignmentStatusUpdateComplete = "ExportConsignmentStatusUpdateComplete";
            public const string ExportConsignmentStatusUpdateCreatedDate = "ExportConsignmentStatusUpdateCreatedDate";
            public const string ExportConsignmentStatusUpdateSuccessDate = "ExportConsignmentStatusUpdateSuccessDate";
            public const string ExportConsignmentStatusUpdateCancelledReason = "ExportConsignmentStatusUpdateCancelledReason";
        }
        #endregion

        #region PropertyNames
        public class PropertyNames
        {
            public const string IdExportConsignmentStatusUpdates = "IdExportConsignmentStatusUpdates";
            public const string IdExportRule = "IdExportRule";
            public const string IdConsignmentStatusChange = "IdConsignmentStatusChange";
            public const string ExportConsignmentStatusUpdateComplete = "ExportConsignmentStatusUpdateComplete";
            public const string ExportConsignmentStatusUpdateCreatedDate = "ExportConsignmentStatusUpdateCreatedDate";
            public const string ExportConsignmentStatusUpdateSuccessDate = "ExportConsignmentStatusUpdateSuccessDate";
            public const string ExportConsignmentStatusUpdateCancelledReason = "ExportConsignmentStatusUpdateCancelledReason";
        }
        #endregion
    }
}
