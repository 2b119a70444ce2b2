/*
 * Describes the DortanixMetrics table to EntitySpaces. It gives the four columns with their types
 * and key flags, and one provider map named esDefault that holds the SQL types, the source and
 * destination table and the stored procedure names. The static initialiser of _esDefault runs
 * RegisterDelegateesDefault when the type is initialised. That creates the shared instance
 * returned by Meta, stores a delegate to its esDefault method under that name, and calls it once
 * so the map exists before first use. GetProviderMetadata later finds the delegate by name and
 * calls it again, which returns the stored map.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    /// <summary>
    /// Column and provider metadata for the DortanixMetrics table. One shared instance is built
    /// during static initialisation.
    /// </summary>
    [Serializable]
    public class DortanixMetricsMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Stays null until RegisterDelegateesDefault sets it, and Meta returns this field with no
        /// fallback of its own.
        /// </summary>
        static private DortanixMetricsMetadata meta;
        /// <summary>
        /// Maps a provider map name to the method that builds its metadata; the code here adds a
        /// single key, esDefault.
        /// </summary>
        static protected Dictionary<string, MapToMeta> mapDelegates;

        #region Public Constructor
        
        public DortanixMetricsMetadata()
        {
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;


            // The second argument is the column's ordinal, 0 to 3 in table order; the identity key
            // is an Int64 with precision 19, flagged as primary key and auto-increment.
            c = new esColumnMetadata(DortanixMetricsMetadata.ColumnNames.IdDortanixMetrics, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DortanixMetricsMetadata.PropertyNames.IdDortanixMetrics;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(DortanixMetricsMetadata.ColumnNames.DortanixMetricDate, 1, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = DortanixMetricsMetadata.PropertyNames.DortanixMetricDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(DortanixMetricsMetadata.ColumnNames.DortanixMetricType, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = DortanixMetricsMetadata.PropertyNames.DortanixMetricType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			// Precision 19 matches the money type that the esDefault map gives this column.
			c = new esColumnMetadata(DortanixMetricsMetadata.ColumnNames.DortanixMetricValueDec, 3, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = DortanixMetricsMetadata.PropertyNames.DortanixMetricValueDec;
			c.NumericPrecision = 19;
			m_columns.Add(c);
		}
        #endregion

        static public DortanixMetricsMetadata Meta()
        {
            return meta;
        }
        
        
        public Guid DataID
        {
            get { return m_dataID; }
        }

        public bool MultiProviderMode
        {
            get { return false; }
        }

        public esColumnMetadataCollection Columns
        {
            get { return m_columns; }
        }

		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdDortanixMetrics = "IdDortanixMetrics";
			 public const string DortanixMetricDate = "DortanixMetricDate";
			 public const string DortanixMetricType = "DortanixMetricType";
			 public const string DortanixMetricValueDec = "DortanixMetricValueDec";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdDortanixMetrics = "IdDortanixMetrics";
			 public const string DortanixMetricDate = "DortanixMetricDate";
			 public const string DortanixMetricType = "DortanixMetricType";
			 public const string DortanixMetricValueDec = "DortanixMetricValueDec";
		}
		#endregion	

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

        public List<string> mergeFieldList = new List<string>();

        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The dictionary indexer throws KeyNotFoundException for any name other than
            // esDefault, so the null branch is reached only if a null delegate was stored under
            // that key.
            MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
        }

        #region MAP esDefault

        static private int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(DortanixMetricsMetadata))
            {
                // Inside the lock, each shared field is created only if still null, so two threads
                // cannot both create them.
                if (DortanixMetricsMetadata.mapDelegates == null)
                {
                    DortanixMetricsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (DortanixMetricsMetadata.meta == null)
                {
                    DortanixMetricsMetadata.meta = new DortanixMetricsMetadata();
                }

                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
                // Add throws if esDefault is already present, so this must run once, which the
                // static initialiser of _esDefault provides.
                DortanixMetricsMetadata.mapDelegates.Add("esDefault", mapDelegate);
                // Calling the delegate now builds and stores the esDefault map ahead of the first
                // GetProviderMetadata call.
                mapDelegate("esDefault");
            }
            return 0;
        }

        private esProviderSpecificMetadata esDefault(string mapName)
        {
            // The built map is always stored and read back under the key esDefault.
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();



                meta.AddTypeMap("IdDortanixMetrics", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("DortanixMetricDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("DortanixMetricType", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("DortanixMetricValueDec", new esTypeMap("money", "System.Decimal"));			
				
				
				
				meta.Source = "DortanixMetrics";
				meta.Destination = "DortanixMetrics";
				
				// Procedure names for insert, update, delete, load all and load by primary key.
				meta.spInsert = "proc_DortanixMetricsInsert";				
				meta.spUpdate = "proc_DortanixMetricsUpdate";		
				meta.spDelete = "proc_DortanixMetricsDelete";
				meta.spLoadAll = "proc_DortanixMetricsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DortanixMetricsLoadByPrimaryKey";
				
				

				m_providerMetadataMaps["esDefault"] = meta;
            }

            return m_providerMetadataMaps["esDefault"];
        }

        #endregion
        
        /// <summary>
        /// This initialiser runs the registration once when the type is first initialised, after
        /// meta and mapDelegates have their default null values.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
	}
}
