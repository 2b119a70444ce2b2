/*
 * Describes the SecurityImpersonate table to the EntitySpaces runtime: four Int64 columns, with
 * IdSecurityImpersonate as the auto-increment primary key and the other three nullable. A static
 * field initializer runs RegisterDelegateesDefault when the type is first used. It creates the
 * shared instance that Meta() returns and registers that instance's esDefault method under the
 * "esDefault" key. GetProviderMetadata looks a map name up in that registry and calls the
 * delegate. On its first call the delegate builds the provider map (SQL type names, table source
 * and destination, stored procedure names) and then caches it on the instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    public class SecurityImpersonateMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Set only by RegisterDelegateesDefault. Calling the static Meta() triggers type
        /// initialization, so the field is filled before Meta() reads it.
        /// </summary>
        private static SecurityImpersonateMetadata meta;
        /// <summary>
        /// Maps each map name to its builder delegate. It is shared by all instances and filled
        /// under a lock on the type.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

        /// <summary>
        /// Starts empty and nothing here adds to it. MergeFieldList returns this same list, so a
        /// caller's changes are seen by everyone holding it.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

        public SecurityImpersonateMetadata()
        {
            m_columns = new esColumnMetadataCollection();

            esColumnMetadata c;

            // The ordinal arguments 0 to 3 follow the order the columns are added. Precision 19 is
            // the digit count of Int64.MaxValue (9,223,372,036,854,775,807).
            c = new esColumnMetadata("IdSecurityImpersonate", 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdSecurityImpersonate";
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            c.NumericPrecision = 19;
            m_columns.Add(c);

            c = new esColumnMetadata("IdUser", 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdUser";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("ImpersonateIdSecurityRole", 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "ImpersonateIdSecurityRole";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("ImpersonateIdUserClient", 3, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "ImpersonateIdUserClient";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
        }

        static public SecurityImpersonateMetadata Meta()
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

        public List<String> MergeFieldList
        {
            get { return mergeFieldList; }
        }

        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The dictionary indexer throws KeyNotFoundException for an unregistered name, so the
            // null test only covers a name registered with a null delegate.
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);

            return null;
        }

        /// <summary>
        /// This field exists only so that its initializer runs RegisterDelegateesDefault during
        /// type initialization; the returned 0 carries no meaning.
        /// </summary>
        static int _esDefault = RegisterDelegateesDefault();
        static int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(SecurityImpersonateMetadata))
            {
                if (SecurityImpersonateMetadata.mapDelegates == null)
                {
                    SecurityImpersonateMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (SecurityImpersonateMetadata.meta == null)
                {
                    SecurityImpersonateMetadata.meta = new SecurityImpersonateMetadata();
                }

                // The delegate is bound to the singleton, so every lookup builds on that one
                // instance. Invoking it at once builds and caches the esDefault map before any
                // caller asks.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }
            return 0;
        }

        private esProviderSpecificMetadata esDefault(string mapName)
        {
            // Tests the requested name but stores and returns under "esDefault". Since that is the
            // only registered name, both keys coincide and the map is built once per instance.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // Each column maps to SQL bigint and CLR Int64, matching the Int64 column metadata
                // built in the constructor.
                meta.AddTypeMap("IdSecurityImpersonate", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ImpersonateIdSecurityRole", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ImpersonateIdUserClient", new esTypeMap("bigint", "System.Int64"));



                meta.Source = "SecurityImpersonate";
                meta.Destination = "SecurityImpersonate";

                meta.spInsert = "proc_SecurityImpersonateInsert";
                meta.spUpdate = "proc_SecurityImpersonateUpdate";
                meta.spDelete = "proc_SecurityImpersonateDelete";
                meta.spLoadAll = "proc_SecurityImpersonateLoadAll";
                meta.spLoadByPrimaryKey = "proc_SecurityImpersonateLoadByPrimaryKey";

                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }

        public class ColumnNames
        {
            public const string IdSecurityImpersonate = "IdSecurityImpersonate";
            public const string IdUser = "IdUser";
            public const string ImpersonateIdSecurityRole = "ImpersonateIdSecurityRole";
            public const string ImpersonateIdUserClient = "ImpersonateIdUserClient";
        }

        public class PropertyNames
        {
            public const string IdSecurityImpersonate = "IdSecurityImpersonate";
            public const string IdUser = "IdUser";
            public const string ImpersonateIdSecurityRole = "ImpersonateIdSecurityRole";
            public const string ImpersonateIdUserClient = "ImpersonateIdUserClient";
        }
    }
}
