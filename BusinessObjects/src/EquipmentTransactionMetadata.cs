/*
 * Describes one stored EquipmentTransaction record for the EntitySpaces runtime. It gives the 29
 * columns with their .NET types, ordinals, key and nullability, plus the native type names, table
 * name and stored procedure names of the default provider map. Loading the type runs
 * RegisterDelegateesDefault through a static field initializer. That call builds the shared
 * singleton returned by Meta(), registers the "esDefault" delegate and calls it once, so the
 * provider metadata is cached on the singleton before anyone reads it. GetProviderMetadata later
 * finds that delegate by name and returns the cached map. Column names are repeated in the
 * constructor, in esDefault and in both constant classes, so a rename must be made in all four
 * places.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    /// <summary>
    /// Serializable covers instance state only; the static singleton and delegate table are not
    /// serialized and come from type initialization instead.
    /// </summary>
    [Serializable]
    public class EquipmentTransactionMetadata : esMetadata, IMetadata
    {
        #region Class Members
        /// <summary>
        /// Shared instance returned by Meta(). It is assigned inside RegisterDelegateesDefault
        /// during type initialization and has no initializer of its own, so nothing resets it to
        /// null afterwards.
        /// </summary>
        private static EquipmentTransactionMetadata meta;
        /// <summary>
        /// Per-instance list that starts empty; MergeFieldList hands out this same object, so items
        /// a caller adds are seen by every later reader of that instance.
        /// </summary>
        public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Maps a provider map name to the delegate that builds its metadata; only "esDefault" is
        /// ever added. It has no initializer, so the dictionary created in
        /// RegisterDelegateesDefault is not overwritten when static initializers run in textual
        /// order.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// Exists only to make RegisterDelegateesDefault run when the type is initialized; the
        /// stored 0 is never read here. Neither meta nor mapDelegates has an initializer, so the
        /// values this call assigns to them survive.
        /// </summary>
        private static int _esDefault = RegisterDelegateesDefault();
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the column list in ordinal order 0 to 28. Each instance gets its own collection;
        /// the one Meta() exposes belongs to the singleton created during type initialization.
        /// </summary>
        public EquipmentTransactionMetadata()
        {
            #region Object Property Metadata
            // Replaces the base column collection; the Columns property returns this same object.
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            // Ordinal 0 is the only column flagged IsInPrimaryKey, so a record is identified by
            // this single Int64, and it is also the only one marked auto-increment.
            c = new esColumnMetadata("IdEquipmentTransaction", 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdEquipmentTransaction";
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            // Precision 19 is the digit count of Int64.MaxValue, 9223372036854775807; the Int32
            // columns use 10, the digit count of 2147483647.
            c.NumericPrecision = 19;
            m_columns.Add(c);

            // This column does not set IsNullable. The same holds for the key,
            // EquipmentTransactionStatus, ExportCheckType, AssignmentType, Count, ClosingBalance,
            // CreatedDate, CreatedBy and OrginalQty; every other column sets it to true.
            c = new esColumnMetadata("EquipmentTransactionType", 1, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "EquipmentTransactionType";
            c.NumericPrecision = 10;
            m_columns.Add(c);

            c = new esColumnMetadata("IdEquipmentType", 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdEquipmentType";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionStatus", 3, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "EquipmentTransactionStatus";
            c.NumericPrecision = 10;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionExportCheckType", 4, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "EquipmentTransactionExportCheckType";
            c.NumericPrecision = 10;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionAssignmentType", 5, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "EquipmentTransactionAssignmentType";
            c.NumericPrecision = 10;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionCount", 6, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "EquipmentTransactionCount";
            c.NumericPrecision = 10;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionExchangeDocketNumber", 7, typeof(System.String), esSystemType.String);
            c.PropertyName = "EquipmentTransactionExchangeDocketNumber";
            // String columns set CharacterMaxLength in place of NumericPrecision; lengths in this
            // list run from 50 to 3000, apart from the signature coordinates column.
            c.CharacterMaxLength = 100;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionClosingBalance", 8, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "EquipmentTransactionClosingBalance";
            c.NumericPrecision = 10;
            m_columns.Add(c);

            // DateTime columns set neither precision nor length. This one leaves IsNullable unset,
            // while the time zone id beside it at ordinal 10 is nullable.
            c = new esColumnMetadata("EquipmentTransactionCreatedDate", 9, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "EquipmentTransactionCreatedDate";
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionCreatedDateIdTimeZone", 10, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "EquipmentTransactionCreatedDateIdTimeZone";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionCreatedBy", 11, typeof(System.String), esSystemType.String);
            c.PropertyName = "EquipmentTransactionCreatedBy";
            c.CharacterMaxLength = 100;
            m_columns.Add(c);

            c = new esColumnMetadata("IdUser", 12, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdUser";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("IdDevice", 13, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdDevice";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            // Latitude and longitude are declared as String columns, so they reach entities as
            // text; their read time at ordinal 16 is a separate nullable DateTime.
            c = new esColumnMetadata("EquipmentTransactionLat", 14, typeof(System.String), esSystemType.String);
            c.PropertyName = "EquipmentTransactionLat";
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionLong", 15, typeof(System.String), esSystemType.String);
            c.PropertyName = "EquipmentTransactionLong";
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionLatLongReadTime", 16, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "EquipmentTransactionLatLongReadTime";
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionOrginalQty", 17, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "EquipmentTransactionOrginalQty";
            c.NumericPrecision = 10;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionDriverComment", 18, typeof(System.String), esSystemType.String);
            c.PropertyName = "EquipmentTransactionDriverComment";
            c.CharacterMaxLength = 500;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionIdAddressPoint", 19, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "EquipmentTransactionIdAddressPoint";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("IdClient", 20, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdClient";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionReceiverName", 21, typeof(System.String), esSystemType.String);
            c.PropertyName = "EquipmentTransactionReceiverName";
            c.CharacterMaxLength = 100;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionRefNumbers", 22, typeof(System.String), esSystemType.String);
            c.PropertyName = "EquipmentTransactionRefNumbers";
            c.CharacterMaxLength = 3000;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionSystemNote", 23, typeof(System.String), esSystemType.String);
            c.PropertyName = "EquipmentTransactionSystemNote";
            c.CharacterMaxLength = 2000;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionNumber", 24, typeof(System.String), esSystemType.String);
            c.PropertyName = "EquipmentTransactionNumber";
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionOrginalIdAddressPoint", 25, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "EquipmentTransactionOrginalIdAddressPoint";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionDeliveryGroupTag", 26, typeof(System.String), esSystemType.String);
            c.PropertyName = "EquipmentTransactionDeliveryGroupTag";
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("EquipmentTransactionSignatureCoords", 27, typeof(System.String), esSystemType.String);
            c.PropertyName = "EquipmentTransactionSignatureCoords";
            // 2147483647 is Int32.MaxValue, the largest value this int property can take;
            // esDefault still maps the column as plain varchar like the other strings.
            c.CharacterMaxLength = 2147483647;
            c.IsNullable = true;
            m_columns.Add(c);

            // Last column, at ordinal 28. A new column would take ordinal 29 and need matching
            // entries in esDefault, ColumnNames and PropertyNames.
            c = new esColumnMetadata("SignatureIdFileLocation", 28, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "SignatureIdFileLocation";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
            #endregion
        }
        #endregion

        /// <summary>
        /// Reading the static field makes the runtime finish the static initializers first. Once
        /// initialization has succeeded, the result is the singleton that RegisterDelegateesDefault
        /// built.
        /// </summary>
        static public EquipmentTransactionMetadata Meta()
        {
            return meta;
        }

        /// <summary>
        /// Passes the base class identifier through unchanged; this class never assigns it.
        /// </summary>
        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        /// <summary>
        /// Fixed at false; the only provider map this class registers is esDefault.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return false; }
        }

        public esColumnMetadataCollection Columns
        {
            get { return base.m_columns; }
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public System.Collections.Generic.List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

        #region Reverse DataNotation
        /// <summary>
        /// Resolves a map name to its delegate and runs it. For "esDefault" the result is the
        /// provider metadata cached on the singleton by the first delegate call during type
        /// initialization.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The Dictionary indexer throws KeyNotFoundException for any name other than
            // "esDefault". The null branch below is reached only if a null delegate were stored
            // under a registered key.
            MapToMeta mapDelegate = mapDelegates[mapName];

            // The delegate is bound to the singleton, so a call on any other instance still reads
            // the singleton's cache. For example, new
            // EquipmentTransactionMetadata().GetProviderMetadata("esDefault") returns the same
            // object as Meta().GetProviderMetadata("esDefault").
            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
        }
        #endregion

        #region MAP esDefault
        /// <summary>
        /// Called from the _esDefault initializer. It creates the delegate table and the singleton,
        /// registers esDefault, then calls it so the provider metadata exists before any lookup.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(EquipmentTransactionMetadata))
            {
                if (EquipmentTransactionMetadata.mapDelegates == null)
                {
                    EquipmentTransactionMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (EquipmentTransactionMetadata.meta == null)
                {
                    // Creating the singleton runs the constructor, so its columns exist before the
                    // delegate is bound to it.
                    EquipmentTransactionMetadata.meta = new EquipmentTransactionMetadata();
                }

                // Binding to the singleton's instance method is what ties every later lookup to
                // that one object's provider map cache.
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws ArgumentException on a duplicate key, so this line
                // succeeds only while "esDefault" is not yet registered.
                mapDelegates.Add("esDefault", mapDelegate);
                // Invoking the delegate now fills the singleton's provider map eagerly; later
                // calls only read the cached entry.
                mapDelegate("esDefault");
            }
            // The value only gives the static field initializer something to assign.
            return 0;
        }

        /// <summary>
        /// Builds the default provider metadata on the first call and caches it on this instance;
        /// later calls skip the block and return the cached object.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            // The check uses mapName, while the store and the return use the literal "esDefault".
            // Every caller shown passes "esDefault", so the two keys match and later calls hit the
            // cache.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local named meta hides the static singleton field of the same name within
                // this block.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // Each entry pairs a property name from the constructor with a native type name
                // and a .NET type name. Here bigint goes with Int64 and int with Int32, matching
                // the precisions 19 and 10 set earlier, and every string column maps to varchar.
                meta.AddTypeMap("IdEquipmentTransaction", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("EquipmentTransactionType", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("IdEquipmentType", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("EquipmentTransactionStatus", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("EquipmentTransactionExportCheckType", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("EquipmentTransactionAssignmentType", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("EquipmentTransactionCount", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("EquipmentTransactionExchangeDocketNumber", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("EquipmentTransactionClosingBalance", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("EquipmentTransactionCreatedDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("EquipmentTransactionCreatedDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("EquipmentTransactionCreatedBy", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdDevice", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("EquipmentTransactionLat", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("EquipmentTransactionLong", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("EquipmentTransactionLatLongReadTime", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("EquipmentTransactionOrginalQty", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("EquipmentTransactionDriverComment", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("EquipmentTransactionIdAddressPoint", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("EquipmentTransactionReceiverName", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("EquipmentTransactionRefNumbers", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("EquipmentTransactionSystemNote", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("EquipmentTransactionNumber", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("EquipmentTransactionOrginalIdAddressPoint", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("EquipmentTransactionDeliveryGroupTag", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("EquipmentTransactionSignatureCoords", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("SignatureIdFileLocation", new esTypeMap("bigint", "System.Int64"));

                // Source and Destination name the same table, so reads and writes use one target.
                meta.Source = "EquipmentTransaction";
                meta.Destination = "EquipmentTransaction";

                // Stored procedure names for insert, update, delete, load-all and
                // load-by-primary-key, each following the same naming pattern around the table
                // name.
                meta.spInsert = "proc_EquipmentTransactionInsert";
                meta.spUpdate = "proc_EquipmentTransactionUpdate";
                meta.spDelete = "proc_EquipmentTransactionDelete";
                meta.spLoadAll = "proc_EquipmentTransactionLoadAll";
                meta.spLoadByPrimaryKey = "proc_EquipmentTransactionLoadByPrimaryKey";

                // Stored under the fixed key esDefault, which the check above and the return below
                // both depend on.
                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            // Returns the cached entry, whether it was built just now or by an earlier call.
            return this.m_providerMetadataMaps["esDefault"];
        }
        #endregion

        #region Properties

        /// <summary>
        /// Constants for the 29 column names, identical to the names passed to each
        /// esColumnMetadata in the constructor, so callers can refer to columns without repeating
        /// string literals.
        /// </summary>
        public class ColumnNames
        {
            public const string IdEquipmentTransaction = "IdEquipmentTransaction";
            public const string EquipmentTransactionType = "EquipmentTransactionType";
            public const string IdEquipmentType = "IdEquipmentType";
            public const string EquipmentTransactionStatus = "EquipmentTransactionStatus";
            public const string EquipmentTransactionExportCheckType = "EquipmentTransactionExportCheckType";
            public const string EquipmentTransactionAssignmentType = "EquipmentTransactionAssignmentType";
            public const string EquipmentTransactionCount = "EquipmentTransactionCount";
            public const string EquipmentTransactionExchangeDocketNumber = "EquipmentTransactionExchangeDocketNumber";
            public const string EquipmentTransactionClosingBalance = "EquipmentTransactionClosingBalance";
            public const string EquipmentTransactionCreatedDate = "EquipmentTransactionCreatedDate";
            public const string EquipmentTransactionCreatedDateIdTimeZone = "EquipmentTransactionCreatedDateIdTimeZone";
            public const string EquipmentTransactionCreatedBy = "EquipmentTransactionCreatedBy";
            public const string IdUser = "IdUser";
            public const string IdDevice = "IdDevice";
            public const string EquipmentTransactionLat = "EquipmentTransactionLat";
            public const string EquipmentTransactionLong = "EquipmentTransactionLong";
            public const string EquipmentTransactionLatLongReadTime = "EquipmentTransactionLatLongReadTime";
            public const string EquipmentTransactionOrginalQty = "EquipmentTransactionOrginalQty";
            public const string EquipmentTransactionDriverComment = "EquipmentTransactionDriverComment";
            public const string EquipmentTransactionIdAddressPoint = "EquipmentTransactionIdAddressPoint";
            public const string IdClient = "IdClient";
            public const string EquipmentTransactionReceiverName = "EquipmentTransactionReceiverName";
            public const string EquipmentTransactionRefNumbers = "EquipmentTransactionRefNumbers";
            public const string EquipmentTransactionSystemNote = "EquipmentTransactionSystemNote";
            public const string EquipmentTransactionNumber = "EquipmentTransactionNumber";
            public const string EquipmentTransactionOrginalIdAddressPoint = "EquipmentTransactionOrginalIdAddressPoint";
            public const string EquipmentTransactionDeliveryGroupTag = "EquipmentTransactionDeliveryGroupTag";
            public const string EquipmentTransactionSignatureCoords = "EquipmentTransactionSignatureCoords";
            public const string SignatureIdFileLocation = "SignatureIdFileLocation";
        }

        /// <summary>
        /// Holds the same 29 strings as ColumnNames because each PropertyName set in the
        /// constructor equals its column name; renaming a property alone would make the two classes
        /// differ.
        /// </summary>
        public class PropertyNames
        {
            public const string IdEquipmentTransaction = "IdEquipmentTransaction";
            public const string EquipmentTransactionType = "EquipmentTransactionType";
            public const string IdEquipmentType = "IdEquipmentType";
            public const string EquipmentTransactionStatus = "EquipmentTransactionStatus";
            public const string EquipmentTransactionExportCheckType = "EquipmentTransactionExportCheckType";
            public const string EquipmentTransactionAssignmentType = "EquipmentTransactionAssignmentType";
            public const string EquipmentTransactionCount = "EquipmentTransactionCount";
            public const string EquipmentTransactionExchangeDocketNumber = "EquipmentTransactionExchangeDocketNumber";
            public const string EquipmentTransactionClosingBalance = "EquipmentTransactionClosingBalance";
            public const string EquipmentTransactionCreatedDate = "EquipmentTransactionCreatedDate";
            public const string EquipmentTransactionCreatedDateIdTimeZone = "EquipmentTransactionCreatedDateIdTimeZone";
            public const string EquipmentTransactionCreatedBy = "EquipmentTransactionCreatedBy";
            public const string IdUser = "IdUser";
            public const string IdDevice = "IdDevice";
            public const string EquipmentTransactionLat = "EquipmentTransactionLat";
            public const string EquipmentTransactionLong = "EquipmentTransactionLong";
            public const string EquipmentTransactionLatLongReadTime = "EquipmentTransactionLatLongReadTime";
            public const string EquipmentTransactionOrginalQty = "EquipmentTransactionOrginalQty";
            public const string EquipmentTransactionDriverComment = "EquipmentTransactionDriverComment";
            public const string EquipmentTransactionIdAddressPoint = "EquipmentTransactionIdAddressPoint";
            public const string IdClient = "IdClient";
            public const string EquipmentTransactionReceiverName = "EquipmentTransactionReceiverName";
            public const string EquipmentTransactionRefNumbers = "EquipmentTransactionRefNumbers";
            public const string EquipmentTransactionSystemNote = "EquipmentTransactionSystemNote";
            public const string EquipmentTransactionNumber = "EquipmentTransactionNumber";
            public const string EquipmentTransactionOrginalIdAddressPoint = "EquipmentTransactionOrginalIdAddressPoint";
            public const string EquipmentTransactionDeliveryGroupTag = "EquipmentTransactionDeliveryGroupTag";
            public const string EquipmentTransactionSignatureCoords = "EquipmentTransactionSignatureCoords";
            public const string SignatureIdFileLocation = "SignatureIdFileLocation";
        }
        #endregion
    }
}
