/*
 * Describes the GpsDevice table to EntitySpaces, with nine columns, their database types, the
 * table name and its stored procedures. Type initialization sets everything up: the _esDefault
 * field initializer calls RegisterDelegateesDefault, which creates the single shared instance,
 * registers its esDefault mapping under "esDefault" and runs it once to build and cache the
 * provider map. After that, Meta() returns the shared instance, and GetProviderMetadata looks up a
 * map name in the delegate table and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    public class GpsDeviceMetadata : esMetadata, IMetadata
    {
        #region Meta Data
        /// <summary>
        /// Shared instance returned by Meta(). It is null until RegisterDelegateesDefault runs
        /// during type initialization.
        /// </summary>
        private static GpsDeviceMetadata meta;

        /// <summary>
        /// Maps a provider map name to the method that builds its metadata. The only entry is
        /// "esDefault".
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        public List<string> mergeFieldList = new List<string>();


        /// <summary>
        /// Builds the column list in ordinal order 0 to 8. Each column takes its PropertyName from
        /// the PropertyNames constants, which match the column names here.
        /// </summary>
        public GpsDeviceMetadata()
        {
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            // The auto-increment primary key. A precision of 19 is the digit count of the largest
            // Int64 value, 9223372036854775807.
            c = new esColumnMetadata("IdGpsDevice", 0, typeof(long), esSystemType.Int64);
            c.PropertyName = GpsDeviceMetadata.PropertyNames.IdGpsDevice;
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            c.NumericPrecision = 19;
            m_columns.Add(c);

            c = new esColumnMetadata("GpsDeviceImei", 1, typeof(string), esSystemType.String);
            c.PropertyName = GpsDeviceMetadata.PropertyNames.GpsDeviceImei;
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            // GpsDeviceId, GpsCreatedDate and GpsCreatedBy do not set IsNullable, unlike the other
            // optional string and long columns.
            c = new esColumnMetadata("GpsDeviceId", 2, typeof(string), esSystemType.String);
            c.PropertyName = GpsDeviceMetadata.PropertyNames.GpsDeviceId;
            c.CharacterMaxLength = 50;
            m_columns.Add(c);

            c = new esColumnMetadata("GpsDeviceSimNumber", 3, typeof(string), esSystemType.String);
            c.PropertyName = GpsDeviceMetadata.PropertyNames.GpsDeviceSimNumber;
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("GpsDeviceMobileNumber", 4, typeof(string), esSystemType.String);
            c.PropertyName = GpsDeviceMetadata.PropertyNames.GpsDeviceMobileNumber;
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("GpsCreatedDate", 5, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = GpsDeviceMetadata.PropertyNames.GpsCreatedDate;
            m_columns.Add(c);

            c = new esColumnMetadata("GpsCreatedBy", 6, typeof(string), esSystemType.String);
            c.PropertyName = GpsDeviceMetadata.PropertyNames.GpsCreatedBy;
            c.CharacterMaxLength = 100;
            m_columns.Add(c);

            c = new esColumnMetadata("IdClient", 7, typeof(long), esSystemType.Int64);
            c.PropertyName = GpsDeviceMetadata.PropertyNames.IdClient;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("GpsDeviceName", 8, typeof(string), esSystemType.String);
            c.PropertyName = GpsDeviceMetadata.PropertyNames.GpsDeviceName;
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);
        }

        /// <summary>
        /// Returns the instance built during type initialization, not a new one per call.
        /// </summary>
        static public GpsDeviceMetadata Meta()
        {
            return meta;
        }

        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        public bool MultiProviderMode
        {
            // Fixed at false, so only the single "esDefault" map is offered.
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

        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The Dictionary indexer throws KeyNotFoundException for an unregistered name. The
            // null branch runs only if a null delegate was stored under a known key.
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

        #region MAP esDefault

        /// <summary>
        /// Returns int only so that it can serve as the initializer of the static _esDefault field,
        /// which makes it run during type initialization.
        /// </summary>
        private static int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(GpsDeviceMetadata))
            {
                // Both null checks rely on the static fields still being null. Their initializers
                // appear before _esDefault and set no value, so they run first.
                if (GpsDeviceMetadata.mapDelegates == null)
                {
                    GpsDeviceMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (GpsDeviceMetadata.meta == null)
                {
                    GpsDeviceMetadata.meta = new GpsDeviceMetadata();
                }

                // The delegate is bound to the shared instance, so every later lookup reads that
                // instance's cached map. Calling it straight away builds the map eagerly. A second
                // run of this method would throw in Add, because the "esDefault" key would already
                // exist.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }
            return 0;
        }

        /// <summary>
        /// Builds the provider map once and caches it in m_providerMetadataMaps under "esDefault".
        /// Later calls with "esDefault" skip the build and return the same object.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // Pairs each column with its database type name and its .NET type, for example
                // bigint with System.Int64 for the two key columns.
                meta.AddTypeMap("IdGpsDevice", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("GpsDeviceImei", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("GpsDeviceId", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("GpsDeviceSimNumber", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("GpsDeviceMobileNumber", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("GpsCreatedDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("GpsCreatedBy", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("GpsDeviceName", new esTypeMap("varchar", "System.String"));



                // The same table is used for reading (Source) and writing (Destination).
                meta.Source = "GpsDevice";
                meta.Destination = "GpsDevice";

                // Names of the stored procedures for insert, update, delete, load-all and
                // load-by-primary-key.
                meta.spInsert = "proc_GpsDeviceInsert";
                meta.spUpdate = "proc_GpsDeviceUpdate";
                meta.spDelete = "proc_GpsDeviceDelete";
                meta.spLoadAll = "proc_GpsDeviceLoadAll";
                meta.spLoadByPrimaryKey = "proc_GpsDeviceLoadByPrimaryKey";

                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }
        #endregion
        /// <summary>
        /// The value stored here is always 0 and is never read. The initializer exists only to run
        /// the registration.
        /// </summary>
        private static int _esDefault = GpsDeviceMetadata.RegisterDelegateesDefault();
        #endregion
        #region Property Names
        /// <summary>
        /// Property-name constants used by the constructor when it sets PropertyName.
        /// </summary>
        public class PropertyNames
        {
            public const string IdGpsDevice = "IdGpsDevice";
            public const string GpsDeviceImei = "GpsDeviceImei";
            public const string GpsDeviceId = "GpsDeviceId";
            public const string GpsDeviceSimNumber = "GpsDeviceSimNumber";
            public const string GpsDeviceMobileNumber = "GpsDeviceMobileNumber";
            public const string GpsCreatedDate = "GpsCreatedDate";
            public const string GpsCreatedBy = "GpsCreatedBy";
            public const string IdClient = "IdClient";
            public const string GpsDeviceName = "GpsDeviceName";
        }
        #endregion
        #region Column Names
        /// <summary>
        /// Column-name constants. Each one holds the same text as its PropertyNames counterpart.
        /// </summary>
        public class ColumnNames
        {
            public const string IdGpsDevice = "IdGpsDevice";
            public const string GpsDeviceImei = "GpsDeviceImei";
            public const string GpsDeviceId = "GpsDeviceId";
            public const string GpsDeviceSimNumber = "GpsDeviceSimNumber";
            public const string GpsDeviceMobileNumber = "GpsDeviceMobileNumber";
            public const string GpsCreatedDate = "GpsCreatedDate";
            public const string GpsCreatedBy = "GpsCreatedBy";
            public const string IdClient = "IdClient";
            public const string GpsDeviceName = "GpsDeviceName";
        }
        #endregion
    }
}
