/*
 * Describes one database table to the EntitySpaces runtime. The constructor lists 21 columns with
 * their ordinals, CLR and EntitySpaces types, lengths, precision and nullability. A provider map
 * adds each column's SQL type, the table name and the stored procedure names for insert, update,
 * delete, load-all and load-by-key. Static initialization drives the setup: the last static field
 * calls RegisterDelegateesDefault, which builds one shared instance, registers a delegate under
 * "esDefault" and invokes it once so the provider map is cached before use. GetProviderMetadata
 * looks that delegate up by name, and the nested constant classes give compile-time names for
 * columns and properties.
 */
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
    /// <summary>
    /// Marked serializable so instances can go through .NET serialization with whatever holds them;
    /// static fields such as the shared instance are not part of an instance's serialized state.
    /// </summary>
    [System.Serializable]
    public class ConsignmentServiceTypeMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Shared instance returned by Meta; it has no initializer, so it stays null until
        /// RegisterDelegateesDefault fills it during static initialization.
        /// </summary>
        private static BusinessObjects.ConsignmentServiceTypeMetadata meta;
        /// <summary>
        /// Maps a provider map name to the delegate that builds that map; only "esDefault" is added
        /// in this class, and that delegate is bound to the shared instance rather than to
        /// whichever instance later looks it up.
        /// </summary>
        protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// Public mutable list, exposed unchanged through MergeFieldList, so changes made through
        /// either one affect the same list; each instance starts with its own empty list.
        /// </summary>
        public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Fills the inherited column collection every time an instance is built;
        /// RegisterDelegateesDefault builds one, but nothing here stops other code from
        /// constructing more.
        /// </summary>
        public ConsignmentServiceTypeMetadata()
        {
            // Each entry pairs a column name with its ordinal, CLR type and EntitySpaces system
            // type; ordinals run 0 to 20 in declaration order, so a new column takes the next
            // ordinal and also needs a type map in esDefault and constants in ColumnNames and
            // PropertyNames.
            this.m_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection
            {
                {
                    new (
                        "IdConsignmentServiceType",
                        0,
                        typeof(long),
                        EntitySpaces.DynamicQuery.esSystemType.Int64
                    )
                    {
                        // The only key column, and auto-increment, so its value comes from the
                        // database on insert; precision 19 is the digit count of the largest
                        // Int64, 9,223,372,036,854,775,807, and every long column here uses the
                        // same value.
                        PropertyName = "IdConsignmentServiceType",
                        IsInPrimaryKey = true,
                        IsAutoIncrement = true,
                        NumericPrecision = 19,
                    }                    
                },
                {
                    new (
                        "IdClient",
                        1,
                        typeof(long),
                        EntitySpaces.DynamicQuery.esSystemType.Int64
                    )
                    {
                        PropertyName = "IdClient",
                        NumericPrecision = 19,
                        IsNullable = true,
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceTypeName",
                        2,
                        typeof(string),
                        EntitySpaces.DynamicQuery.esSystemType.String
                    )
                    {
                        // Not marked nullable, like the key, the created date and the status;
                        // every other column sets IsNullable to true. Its 100-character limit
                        // pairs with the varchar type map for this column in esDefault.
                        PropertyName = "ConsignmentServiceTypeName",
                        CharacterMaxLength = 100,
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceTypeShortName",
                        3,
                        typeof(string),
                        EntitySpaces.DynamicQuery.esSystemType.String
                    )
                    {
                        PropertyName = "ConsignmentServiceTypeShortName",
                        CharacterMaxLength = 10,
                        IsNullable = true,
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceTypeAka",
                        4,
                        typeof(string),
                        EntitySpaces.DynamicQuery.esSystemType.String
                    )
                    {
                        // The longest text column at 800 characters; the other string limits here
                        // are 10, 20, 100 and 200.
                        PropertyName = "ConsignmentServiceTypeAka",
                        CharacterMaxLength = 800,
                        IsNullable = true,
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceTypeCreatedDate",
                        5,
                        typeof(System.DateTime),
                        EntitySpaces.DynamicQuery.esSystemType.DateTime
                    )
                    {
                        // No length or precision is given for the DateTime column; esDefault maps
                        // it to the SQL datetime type.
                        PropertyName = "ConsignmentServiceTypeCreatedDate",
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceTypeCreatedIdUser",
                        6,
                        typeof(long),
                        EntitySpaces.DynamicQuery.esSystemType.Int64
                    )
                    {
                        PropertyName = "ConsignmentServiceTypeCreatedIdUser",
                        NumericPrecision = 19,
                        IsNullable = true,
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceTypeStatus",
                        7,
                        typeof(int),
                        EntitySpaces.DynamicQuery.esSystemType.Int32
                    )
                    {
                        // Int32 columns use precision 10, the digit count of Int32.MaxValue,
                        // 2,147,483,647.
                        PropertyName = "ConsignmentServiceTypeStatus",
                        NumericPrecision = 10,
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceTypeIsDefault",
                        8,
                        typeof(bool),
                        EntitySpaces.DynamicQuery.esSystemType.Boolean
                    )
                    {
                        PropertyName = "ConsignmentServiceTypeIsDefault",
                        IsNullable = true,
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceDefaultMobileSortPickups",
                        9,
                        typeof(int),
                        EntitySpaces.DynamicQuery.esSystemType.Int32
                    )
                    {
                        PropertyName = "ConsignmentServiceDefaultMobileSortPickups",
                        NumericPrecision = 10,
                        IsNullable = true,
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceMaxQty",
                        10,
                        typeof(int),
                        EntitySpaces.DynamicQuery.esSystemType.Int32
                    )
                    {
                        PropertyName = "ConsignmentServiceMaxQty",
                        NumericPrecision = 10,
                        IsNullable = true,
                    }                    
                },
                {
                    new (
                        "ConsisgnmentServiceMaxWeight",
                        11,
                        typeof(int),
                        EntitySpaces.DynamicQuery.esSystemType.Int32
                    )
                    {
                        // The property name is spelled exactly as the column name, as in every
                        // entry here. The same spelling appears in the type map and in both
                        // constant classes, and lookups go by exact string, so a rename must
                        // change all four places together.
                        PropertyName = "ConsisgnmentServiceMaxWeight",
                        NumericPrecision = 10,
                        IsNullable = true,
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceColorOnLoadPage",
                        12,
                        typeof(string),
                        EntitySpaces.DynamicQuery.esSystemType.String
                    )
                    {
                        PropertyName = "ConsignmentServiceColorOnLoadPage",
                        CharacterMaxLength = 20,
                        IsNullable = true,
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceColorOnDelPage",
                        13,
                        typeof(string),
                        EntitySpaces.DynamicQuery.esSystemType.String
                    )
                    {
                        PropertyName = "ConsignmentServiceColorOnDelPage",
                        CharacterMaxLength = 20,
                        IsNullable = true,
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceDangerousGoodsExcluded",
                        14,
                        typeof(bool),
                        EntitySpaces.DynamicQuery.esSystemType.Boolean
                    )
                    {
                        PropertyName = "ConsignmentServiceDangerousGoodsExcluded",
                        IsNullable = true,
                    }                    
                },
                {
                    new (
                        "ConsignmentServiceColorOnConPage",
                        15,
                        typeof(string),
                        EntitySpaces.DynamicQuery.esSystemType.String
                    )
                    {
                        PropertyName = "ConsignmentServiceColorOnConPage",
                        CharacterMaxLength = 20,
                        IsNullable = true,
                    }                    
                },
                {
                    new(
                        "ConsignmentServiceSubIdConsignmentServiceType",
                        16,
                        typeof(long),
                        EntitySpaces.DynamicQuery.esSystemType.Int64
                    )
                    {
                        PropertyName = "ConsignmentServiceSubIdConsignmentServiceType",
                        NumericPrecision = 19,
                        IsNullable = true,
                    }
                },
                {
                    new(
                        "ConsignmentServiceTypeMemo",
                        17,
                        typeof(string),
                        EntitySpaces.DynamicQuery.esSystemType.String
                    )
                    {
                        PropertyName = "ConsignmentServiceTypeMemo",
                        CharacterMaxLength = 200,
                        IsNullable = true,
                    }
                },
                {
                    new(
                        "ConsignmentServiceOverrideTransitIdZoneMaster",
                        18,
                        typeof(long),
                        EntitySpaces.DynamicQuery.esSystemType.Int64
                    )
                    {
                        PropertyName = "ConsignmentServiceOverrideTransitIdZoneMaster",
                        NumericPrecision = 19,
                        IsNullable = true,
                    }
                },
                {
                    new(
                        "ConsignmentServiceExtraDisplayText",
                        19,
                        typeof(string),
                        EntitySpaces.DynamicQuery.esSystemType.String
                    )
                    {
                        PropertyName = "ConsignmentServiceExtraDisplayText",
                        CharacterMaxLength = 200,
                        IsNullable = true,
                    }
                },
                {
                    new(
                        "ConsignmentServiceSelectionRequiredToPrice",
                        20,
                        typeof(bool),
                        EntitySpaces.DynamicQuery.esSystemType.Boolean
                    )
                    {
                        // Last entry, ordinal 20, giving 21 columns in all; its type map is the
                        // final AddTypeMap call in esDefault.
                        PropertyName = "ConsignmentServiceSelectionRequiredToPrice",
                        IsNullable = true,
                    }
                }
            };

        }

        /// <summary>
        /// Returns the shared instance built during static initialization; reading the static field
        /// first forces the static initializers to run, so the first call already sees the
        /// instance.
        /// </summary>
        public static BusinessObjects.ConsignmentServiceTypeMetadata Meta()
        {
            return meta;
        }

        /// <summary>
        /// DataID and Columns both read fields held by the esMetadata base class; this class sets
        /// m_columns in its constructor but does not assign m_dataID.
        /// </summary>
        public global::System.Guid DataID => this.m_dataID;

        /// <summary>
        /// Always false, so the single "esDefault" provider map is the one expected.
        /// </summary>
        public bool MultiProviderMode => false;

        public EntitySpaces.Interfaces.esColumnMetadataCollection Columns => this.m_columns;

        public System.Collections.Generic.List<string> MergeFieldList => this.mergeFieldList;

        /// <summary>
        /// Looks up the delegate registered for mapName and calls it. Because that delegate was
        /// bound to the shared instance, the result is the shared instance's cached provider map,
        /// even when this method is called on another instance.
        /// </summary>
        public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The Dictionary indexer throws KeyNotFoundException for any name other than
            // "esDefault"; it does not return null.
            esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

            // The null check matters only if a null delegate were stored; the one registered in
            // this class is not null.
            return mapMethod != null ? mapMethod(mapName) : null;
        }

        /// <summary>
        /// Runs once, as the initializer of _esDefault, when the type is initialized; it returns 0
        /// only so it can serve as that initializer.
        /// </summary>
        static int RegisterDelegateesDefault()
        {
            // Locks on the Type object for this class around creation of the shared dictionary and
            // instance and the registration.
            lock (typeof(ConsignmentServiceTypeMetadata))
            {
                // The null checks keep any objects that are already set; on a normal first run
                // both are null and are created here.
                if (ConsignmentServiceTypeMetadata.mapDelegates == null)
                {
                    ConsignmentServiceTypeMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
                }

                if (ConsignmentServiceTypeMetadata.meta == null)
                {
                    ConsignmentServiceTypeMetadata.meta = new ConsignmentServiceTypeMetadata();
                }

                // Binds the delegate to the shared instance's private esDefault method, so the
                // provider map is built and cached on that instance.
                esMetadata.MapToMeta mapIt = new(meta.esDefault);

                // Dictionary.Add throws ArgumentException on a duplicate key, so this registration
                // relies on the method running only once.
                mapDelegates.Add("esDefault", mapIt);

                // Invoking the delegate now builds and caches the provider map during static
                // initialization, so later lookups find it already stored.
                mapIt("esDefault");
            }

            return 0;
        }

        /// <summary>
        /// Builds the default provider map on the first call and caches it in the inherited
        /// m_providerMetadataMaps; later calls skip construction and return the cached map. When
        /// called with "esDefault", the check, the store and the read all use the same key.
        /// </summary>
        private EntitySpaces.Interfaces.esProviderSpecificMetadata esDefault(string mapName)
        {
            if (!this.m_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local named meta shadows the static shared-instance field inside this
                // block.
                EntitySpaces.Interfaces.esProviderSpecificMetadata meta = new();

                // Each type map pairs the SQL column type with a CLR type name that matches the
                // esSystemType given for the same column in the constructor, for example bigint
                // with System.Int64 for the key.
                meta.AddTypeMap("IdConsignmentServiceType", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdClient", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ConsignmentServiceTypeName", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("ConsignmentServiceTypeShortName", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("ConsignmentServiceTypeAka", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("ConsignmentServiceTypeCreatedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ConsignmentServiceTypeCreatedIdUser", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ConsignmentServiceTypeStatus", new EntitySpaces.Interfaces.esTypeMap("int", "System.Int32"));
                // bit columns map to System.Boolean; there are three of them, all nullable.
                meta.AddTypeMap("ConsignmentServiceTypeIsDefault", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("ConsignmentServiceDefaultMobileSortPickups", new EntitySpaces.Interfaces.esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("ConsignmentServiceMaxQty", new EntitySpaces.Interfaces.esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("ConsisgnmentServiceMaxWeight", new EntitySpaces.Interfaces.esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("ConsignmentServiceColorOnLoadPage", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("ConsignmentServiceColorOnDelPage", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("ConsignmentServiceDangerousGoodsExcluded", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("ConsignmentServiceColorOnConPage", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("ConsignmentServiceSubIdConsignmentServiceType", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ConsignmentServiceTypeMemo", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("ConsignmentServiceOverrideTransitIdZoneMaster", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ConsignmentServiceExtraDisplayText", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("ConsignmentServiceSelectionRequiredToPrice", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));

                // Source and Destination name the same table, so reads and writes go to one table.
                meta.Source = "ConsignmentServiceType";
                meta.Destination = "ConsignmentServiceType";

                // Stored procedure names for the five basic operations, each built from the table
                // name with a proc_ prefix.
                meta.spInsert = "proc_ConsignmentServiceTypeInsert";
                meta.spUpdate = "proc_ConsignmentServiceTypeUpdate";
                meta.spDelete = "proc_ConsignmentServiceTypeDelete";
                meta.spLoadAll = "proc_ConsignmentServiceTypeLoadAll";
                meta.spLoadByPrimaryKey = "proc_ConsignmentServiceTypeLoadByPrimaryKey";

                // Stored under the fixed key "esDefault", whatever mapName was passed.
                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            // Reads back by the fixed key, so every call returns the cached map.
            return this.m_providerMetadataMaps["esDefault"];
        }

        /// <summary>
        /// Declared after meta and mapDelegates. Static initializers run in text order and those
        /// two fields have none, so the values this call assigns are not overwritten afterward. The
        /// stored 0 is not read in this class.
        /// </summary>
        private static int _esDefault = RegisterDelegateesDefault();


        #region ColumnNames
        /// <summary>
        /// Column names as compile-time constants for building queries without string literals;
        /// each value equals the name of its constant.
        /// </summary>
        public class ColumnNames
        {
            public const string IdConsignmentServiceType = "IdConsignmentServiceType";
            public const string IdClient = "IdClient";
            public const string ConsignmentServiceTypeName = "ConsignmentServiceTypeName";
            public const string ConsignmentServiceTypeShortName = "ConsignmentServiceTypeShortName";
            public const string ConsignmentServiceTypeAka = "ConsignmentServiceTypeAka";
            public const string ConsignmentServiceTypeCreatedDate = "ConsignmentServiceTypeCreatedDate";
            public const string ConsignmentServiceTypeCreatedIdUser = "ConsignmentServiceTypeCreatedIdUser";
            public const string ConsignmentServiceTypeStatus = "ConsignmentServiceTypeStatus";
            public const string ConsignmentServiceTypeIsDefault = "ConsignmentServiceTypeIsDefault";
            public const string ConsignmentServiceDefaultMobileSortPickups = "ConsignmentServiceDefaultMobileSortPickups";
            public const string ConsignmentServiceMaxQty = "ConsignmentServiceMaxQty";
            public const string ConsisgnmentServiceMaxWeight = "ConsisgnmentServiceMaxWeight";
            public const string ConsignmentServiceColorOnLoadPage = "ConsignmentServiceColorOnLoadPage";
            public const string ConsignmentServiceColorOnDelPage = "ConsignmentServiceColorOnDelPage";
            public const string ConsignmentServiceDangerousGoodsExcluded = "ConsignmentServiceDangerousGoodsExcluded";
            public const string ConsignmentServiceColorOnConPage = "ConsignmentServiceColorOnConPage";
            public const string ConsignmentServiceSubIdConsignmentServiceType = "ConsignmentServiceSubIdConsignmentServiceType";
            public const string ConsignmentServiceTypeMemo = "ConsignmentServiceTypeMemo";
            public const string ConsignmentServiceOverrideTransitIdZoneMaster = "ConsignmentServiceOverrideTransitIdZoneMaster";
            public const string ConsignmentServiceExtraDisplayText = "ConsignmentServiceExtraDisplayText";
            public const string ConsignmentServiceSelectionRequiredToPrice = "ConsignmentServiceSelectionRequiredToPrice";
        }
        #endregion

        #region PropertyNames
        /// <summary>
        /// Property names as constants; every value matches the ColumnNames constant of the same
        /// name, because each PropertyName in the constructor equals its column name.
        /// </summary>
        public class PropertyNames
        {
            public const string IdConsignmentServiceType = "IdConsignmentServiceType";
            public const string IdClient = "IdClient";
            public const string ConsignmentServiceTypeName = "ConsignmentServiceTypeName";
            public const string ConsignmentServiceTypeShortName = "ConsignmentServiceTypeShortName";
            public const string ConsignmentServiceTypeAka = "ConsignmentServiceTypeAka";
            public const string ConsignmentServiceTypeCreatedDate = "ConsignmentServiceTypeCreatedDate";
            public const string ConsignmentServiceTypeCreatedIdUser = "ConsignmentServiceTypeCreatedIdUser";
            public const string ConsignmentServiceTypeStatus = "ConsignmentServiceTypeStatus";
            public const string ConsignmentServiceTypeIsDefault = "ConsignmentServiceTypeIsDefault";
            public const string ConsignmentServiceDefaultMobileSortPickups = "ConsignmentServiceDefaultMobileSortPickups";
            public const string ConsignmentServiceMaxQty = "ConsignmentServiceMaxQty";
            public const string ConsisgnmentServiceMaxWeight = "ConsisgnmentServiceMaxWeight";
            public const string ConsignmentServiceColorOnLoadPage = "ConsignmentServiceColorOnLoadPage";
            public const string ConsignmentServiceColorOnDelPage = "ConsignmentServiceColorOnDelPage";
            public const string ConsignmentServiceDangerousGoodsExcluded = "ConsignmentServiceDangerousGoodsExcluded";
            public const string ConsignmentServiceColorOnConPage = "ConsignmentServiceColorOnConPage";
            public const string ConsignmentServiceSubIdConsignmentServiceType = "ConsignmentServiceSubIdConsignmentServiceType";
            public const string ConsignmentServiceTypeMemo = "ConsignmentServiceTypeMemo";
            public const string ConsignmentServiceOverrideTransitIdZoneMaster = "ConsignmentServiceOverrideTransitIdZoneMaster";
            public const string ConsignmentServiceExtraDisplayText = "ConsignmentServiceExtraDisplayText";
            public const string ConsignmentServiceSelectionRequiredToPrice = "ConsignmentServiceSelectionRequiredToPrice";
        }
        #endregion
    }
}
