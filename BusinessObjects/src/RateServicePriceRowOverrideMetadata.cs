/*
 * Describes the columns of one database table for the EntitySpaces framework and maps them to SQL
 * Server types and stored procedure names. When the class is first used, the static initializer
 * for _esDefault builds one shared instance under a lock and registers the "esDefault" mapping
 * delegate for it. It then runs that delegate once, so the provider metadata is built and cached
 * before any caller asks for it. Meta() hands out that shared instance, and GetProviderMetadata
 * looks up the delegate by map name and returns the cached metadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    public class RateServicePriceRowOverrideMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// The shared instance returned by Meta(); it is created only inside
        /// RegisterDelegateesDefault, which runs from the static initializer of _esDefault.
        /// </summary>
        private static RateServicePriceRowOverrideMetadata meta;
        /// <summary>
        /// Starts empty and nothing in this class adds to it; it is exposed through MergeFieldList.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
        /// <summary>
        /// Maps a provider map name to the method that builds its metadata; only the "esDefault"
        /// key is ever added here.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;

        /// <summary>
        /// Columns are added with ordinals 0 to 6 in order, so a new column needs the next ordinal
        /// and matching entries in esDefault, PropertyNames and ColumnNames.
        /// </summary>
        public RateServicePriceRowOverrideMetadata()
        {

            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            // The auto-increment primary key, so the database supplies its value on insert;
            // precision 19 matches the bigint range.
            c = new esColumnMetadata("IdRateServicePriceRowOverride", 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdRateServicePriceRowOverride";
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            c.NumericPrecision = 19;
            m_columns.Add(c);

            c = new esColumnMetadata("RateServicePriceRowUniqueOverride", 1, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "RateServicePriceRowUniqueOverride";
            m_columns.Add(c);

            // Only this column and the minimum charge column are marked nullable; every other
            // column defaults to not nullable.
            c = new esColumnMetadata("RateServicePriceRowOverrideRate", 2, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = "RateServicePriceRowOverrideRate";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("RateServicePriceRowOverrideStatus", 3, typeof(System.Int32), esSystemType.Int);
            c.PropertyName = "RateServicePriceRowOverrideStatus";
            c.NumericPrecision = 10;
            m_columns.Add(c);

            c = new esColumnMetadata("IdClient", 4, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdClient";
            c.NumericPrecision = 19;
            m_columns.Add(c);

            c = new esColumnMetadata("IdRateSchedule", 5, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdRateSchedule";
            c.NumericPrecision = 19;
            m_columns.Add(c);

            c = new esColumnMetadata("RateServicePriceRowOverrideMinCharge", 6, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = "RateServicePriceRowOverrideMinCharge";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
        }

        /// <summary>
        /// Reading the static field makes the type initializer run first, so the instance is
        /// already built when it is returned.
        /// </summary>
        static public RateServicePriceRowOverrideMetadata Meta()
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
        /// so the null branch applies only to a registered null delegate.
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
        /// Maps to RateServicePriceRowOverride
        /// </summary>
        private static int RegisterDelegateesDefault()
        {
            // Locking on the type object makes the dictionary creation, the instance creation and
            // the registration happen as one step.
            lock (typeof(RateServicePriceRowOverrideMetadata))
            {
                if (RateServicePriceRowOverrideMetadata.mapDelegates == null)
                {
                    RateServicePriceRowOverrideMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (RateServicePriceRowOverrideMetadata.meta == null)
                {
                    RateServicePriceRowOverrideMetadata.meta = new RateServicePriceRowOverrideMetadata();
                }

                // The delegate is bound to the shared instance, so its cache is filled in that
                // instance's m_providerMetadataMaps.
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws if "esDefault" is already present, so this registration
                // can succeed only once per type load.
                mapDelegates.Add("esDefault", mapDelegate);
                // Runs the mapping once at once, so the metadata is cached before the first
                // GetProviderMetadata call.
                mapDelegate("esDefault");

            }
            return 0;
        }

        /// <summary>
        /// Builds the SQL Server type map, the table name and the stored procedure names on the
        /// first call; later calls return the cached object.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            // The cache is checked under mapName but filled and read under "esDefault"; the two
            // agree only because "esDefault" is the one name registered.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                meta.AddTypeMap("IdRateServicePriceRowOverride", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("RateServicePriceRowUniqueOverride", new esTypeMap("uniqueidentifier", "System.Guid"));
                // Both decimal columns map to the SQL money type.
                meta.AddTypeMap("RateServicePriceRowOverrideRate", new esTypeMap("money", "System.Decimal"));
                meta.AddTypeMap("RateServicePriceRowOverrideStatus", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdRateSchedule", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("RateServicePriceRowOverrideMinCharge", new esTypeMap("money", "System.Decimal"));

                meta.Source = "RateServicePriceRowOverride";
                meta.Destination = "RateServicePriceRowOverride";

                meta.spInsert = "proc_RateServicePriceRowOverrideInsert";
                meta.spUpdate = "proc_RateServicePriceRowOverrideUpdate";
                meta.spDelete = "proc_RateServicePriceRowOverrideDelete";
                meta.spLoadAll = "proc_RateServicePriceRowOverrideLoadAll";
                meta.spLoadByPrimaryKey = "proc_RateServicePriceRowOverrideLoadByPrimaryKey";

                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }

        #endregion

        /// <summary>
        /// Declared after meta and mapDelegates, so those static fields are still null when this
        /// initializer runs and are set by the call. The returned 0 is only stored here.
        /// </summary>
        static private int _esDefault = RateServicePriceRowOverrideMetadata.RegisterDelegateesDefault();

        /// <summary>
        /// Each property name here is the same string as its column name in ColumnNames.
        /// </summary>
        public class PropertyNames
        {
            public const string IdRateServicePriceRowOverride = "IdRateServicePriceRowOverride";
            public const string RateServicePriceRowUniqueOverride = "RateServicePriceRowUniqueOverride";
            public const string RateServicePriceRowOverrideRate = "RateServicePriceRowOverrideRate";
            public const string RateServicePriceRowOverrideStatus = "RateServicePriceRowOverrideStatus";
            public const string IdClient = "IdClient";
            public const string IdRateSchedule = "IdRateSchedule";
            public const string RateServicePriceRowOverrideMinCharge = "RateServicePriceRowOverrideMinCharge";
        }
        #region ColumnNames

        public class ColumnNames
        {
            public const string IdRateServicePriceRowOverride = "IdRateServicePriceRowOverride";
            public const string RateServicePriceRowUniqueOverride = "RateServicePriceRowUniqueOverride";
            public const string RateServicePriceRowOverrideRate = "RateServicePriceRowOverrideRate";
            public const string RateServicePriceRowOverrideStatus = "RateServicePriceRowOverrideStatus";
            public const string IdClient = "IdClient";
            public const string IdRateSchedule = "IdRateSchedule";
            public const string RateServicePriceRowOverrideMinCharge = "RateServicePriceRowOverrideMinCharge";
        }
        #endregion

    }
}
