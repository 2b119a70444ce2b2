/*
 * Describes the ZoneMaster table to EntitySpaces. It declares seven columns with their ordinal,
 * CLR type, key, length and nullability. A provider map adds the source and destination table, the
 * SQL type of each column, and the stored procedures for insert, update, delete, load-all and
 * load-by-key. A static initializer creates one shared instance, registers the esDefault map
 * builder in a delegate dictionary and runs it once, so the map is cached before first use.
 * Callers get that instance through Meta() and look up provider maps by name through
 * GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    public class ZoneMasterMetadata : esMetadata, IMetadata
    {
        #region Class Methods

        /// <summary>
        /// Builds the column list in table order; the second constructor argument is the ordinal,
        /// so the numbers 0 to 6 must stay in step with the column positions. Only IdClient,
        /// ZoneMasterCreatedIdUser and ZoneMasterDescription are marked nullable.
        /// </summary>
        public ZoneMasterMetadata()
        {
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            c = new esColumnMetadata(ColumnNames.IdZoneMaster, 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = PropertyNames.IdZoneMaster;
            c.IsInPrimaryKey = true;
            // The key is also flagged auto-increment, so EntitySpaces treats its value as
            // generated by the database.
            c.IsAutoIncrement = true;
            c.NumericPrecision = 19;
            m_columns.Add(c);

            c = new esColumnMetadata(ColumnNames.ZoneMasterName, 1, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ZoneMasterName;
            c.CharacterMaxLength = 100;
            m_columns.Add(c);

            c = new esColumnMetadata(ColumnNames.IdClient, 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = PropertyNames.IdClient;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata(ColumnNames.ZoneMasterStatus, 3, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ZoneMasterStatus;
            c.CharacterMaxLength = 50;
            m_columns.Add(c);

            c = new esColumnMetadata(ColumnNames.ZoneMasterCreatedDate, 4, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = PropertyNames.ZoneMasterCreatedDate;
            m_columns.Add(c);

            c = new esColumnMetadata(ColumnNames.ZoneMasterCreatedIdUser, 5, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = PropertyNames.ZoneMasterCreatedIdUser;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata(ColumnNames.ZoneMasterDescription, 6, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ZoneMasterDescription;
            c.CharacterMaxLength = 500;
            c.IsNullable = true;
            m_columns.Add(c);
        }
        #endregion

        /// <summary>
        /// Returns the single instance created by RegisterDelegateesDefault during static
        /// initialization, so callers share one metadata object.
        /// </summary>
        static public ZoneMasterMetadata Meta()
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

        #region ColumnNames
        public class ColumnNames
        {
            public const string IdZoneMaster = "IdZoneMaster";
            public const string ZoneMasterName = "ZoneMasterName";
            public const string IdClient = "IdClient";
            public const string ZoneMasterStatus = "ZoneMasterStatus";
            public const string ZoneMasterCreatedDate = "ZoneMasterCreatedDate";
            public const string ZoneMasterCreatedIdUser = "ZoneMasterCreatedIdUser";
            public const string ZoneMasterDescription = "ZoneMasterDescription";
        }
        #endregion

        #region PropertyNames
        /// <summary>
        /// Holds the same values as ColumnNames; the two would differ only if a property were named
        /// apart from its column.
        /// </summary>
        public class PropertyNames
        {
            public const string IdZoneMaster = "IdZoneMaster";
            public const string ZoneMasterName = "ZoneMasterName";
            public const string IdClient = "IdClient";
            public const string ZoneMasterStatus = "ZoneMasterStatus";
            public const string ZoneMasterCreatedDate = "ZoneMasterCreatedDate";
            public const string ZoneMasterCreatedIdUser = "ZoneMasterCreatedIdUser";
            public const string ZoneMasterDescription = "ZoneMasterDescription";
        }
        #endregion

        /// <summary>
        /// The public field and the MergeFieldList property expose the same list, which starts
        /// empty and is not filled anywhere in this class.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

        /// <summary>
        /// Looks up the builder registered under mapName and invokes it; the only name registered
        /// in this class is esDefault, whose builder returns the cached map.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

        /// <summary>
        /// Static field initializers run in textual order, so this call runs when the class is
        /// first initialized; meta and mapDelegates below have no initializers, so the values it
        /// assigns are not reset afterward.
        /// </summary>
        static int _esDefault = RegisterDelegateesDefault();
        static int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(ZoneMasterMetadata))
            {
                if (ZoneMasterMetadata.mapDelegates == null)
                {
                    ZoneMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (ZoneMasterMetadata.meta == null)
                {
                    ZoneMasterMetadata.meta = new ZoneMasterMetadata();
                }

                // Binds the builder to the shared instance and calls it once, so the esDefault map
                // is built and cached during registration.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }
            return 0;
        }

        private esProviderSpecificMetadata esDefault(string mapName)
        {
            // Builds the map only on the first call; later calls return the same object stored
            // under esDefault.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // Each entry pairs a property with its database type name and CLR type, matching
                // the types given to the columns in the constructor.
                meta.AddTypeMap("IdZoneMaster", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ZoneMasterName", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ZoneMasterStatus", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("ZoneMasterCreatedDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ZoneMasterCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ZoneMasterDescription", new esTypeMap("varchar", "System.String"));

                // Reads and writes both target the ZoneMaster table, and the sp fields name the
                // stored procedure used for each operation.
                meta.Source = "ZoneMaster";
                meta.Destination = "ZoneMaster";

                meta.spInsert = "proc_ZoneMasterInsert";
                meta.spUpdate = "proc_ZoneMasterUpdate";
                meta.spDelete = "proc_ZoneMasterDelete";
                meta.spLoadAll = "proc_ZoneMasterLoadAll";
                meta.spLoadByPrimaryKey = "proc_ZoneMasterLoadByPrimaryKey";

                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }

        static private ZoneMasterMetadata meta;
        protected static Dictionary<string, MapToMeta> mapDelegates;
    }
}
