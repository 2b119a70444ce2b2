/*
 * Defines the EntitySpaces query, collection and metadata classes for the OrderImage table. The
 * query and collection get a named connection from SessionData.Instance.GetSqlConnName. Each call
 * passes the SQL1RO, SQL1 or SQL1RO_Force constant and a database group. The collection copies a
 * forced group from the query it loads onto every entity it holds. Loads and record counts are
 * timed with DateTime.UtcNow and sent to OrderImage.LogDatabasePerformance. A static initializer
 * builds OrderImageMetadata once, registering the esDefault map that holds the column types, table
 * name and stored procedure names.
 */
using System;

using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.ComponentModel;



using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
    /// <summary>
    /// Column accessors below build filter, select and order expressions against OrderImage. The
    /// constructor sets the connection name, and ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup
    /// and ForceSQL1CAREWHENUSED can each replace it afterwards, so whichever of them runs last
    /// decides the connection.
    /// </summary>
    [Serializable]
    abstract public class esOrderImageQuery : esDynamicQuery
    {
        /// <summary>
        /// Group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets it, and
        /// esOrderImageCollection.Load copies it from the query onto the collection.
        /// </summary>
        internal int forceDatabaseGroup;
        /// <summary>
        /// This field has no initializer, so it is still 0 when the constructor body runs, and
        /// every new query starts on SQL1RO for group 0. The two strings passed are the table name
        /// and the member name.
        /// </summary>
        public esOrderImageQuery()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "OrderImage", "Constructor");
        }

        /// <summary>
        /// Switches to SQL1 and keeps whatever group was stored earlier by ForceDataBaseGroup.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "OrderImage", "ReadWriteDb");
        }

        /// <summary>
        /// Selects SQL1RO_Force for the stored group. ForceDataBaseGroup always resets the name to
        /// SQL1, so order matters. For example, ForceDataBaseGroup(2) then ReadOnlyForceDb() ends
        /// on SQL1RO_Force for group 2, while the reverse order ends on SQL1 for group 2.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "OrderImage", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Stores the group so later ReadWriteDb or ReadOnlyForceDb calls keep it and the
        /// collection's Load copies it. It then resolves the connection again as SQL1 for that
        /// group.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "OrderImage", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Requests SQL1RO_Force with group 0 and leaves forceDatabaseGroup unchanged. A later
        /// ReadWriteDb or ReadOnlyForceDb call therefore uses the previously stored group again.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "OrderImage", "ForceSQL1CAREWHENUSED");
        }

        /// <summary>
        /// Supplies the shared OrderImageMetadata instance created by that class's static
        /// initializer.
        /// </summary>
        override protected IMetadata Meta
        {
            get { return OrderImageMetadata.Meta(); }
        }

        /// <summary>
        /// Sets CountAll so ExecuteScalar returns a row count for the filters already on this
        /// query. It then clears CountAll so a later Load of the same query returns rows again. The
        /// elapsed time, the count and the SQL text from es.LastQuery go to
        /// OrderImage.LogDatabasePerformance.
        /// </summary>
        public int GetRecordCount()
        {
            System.DateTime dt = DateTime.UtcNow;
            es.CountAll = true;
            // The unboxing cast requires the scalar to be a boxed Int32. A null result throws
            // NullReferenceException and any other type throws InvalidCastException.
            int count = (int)ExecuteScalar();
            es.CountAll = false;
            DateTime dt1 = DateTime.UtcNow;
            OrderImage.LogDatabasePerformance(dt, dt1, QueryTypes.RecordCount, count, base.es.LastQuery);
            return count;
        }


        /// <summary>
        /// Each accessor returns a new esQueryItem bound to this query, so using it in Where,
        /// Select or OrderBy adds to this query's expression. The esSystemType given matches the
        /// one declared for the same column in OrderImageMetadata.
        /// </summary>
        public esQueryItem IdOrderImage
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.IdOrderImage, esSystemType.Int64); }
        }

        public esQueryItem IdOrder
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.IdOrder, esSystemType.Int64); }
        }

        public esQueryItem IdOrderDetail
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.IdOrderDetail, esSystemType.Int64); }
        }

        public esQueryItem OrderImageCreatedDate
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageCreatedDate, esSystemType.DateTime); }
        }

        public esQueryItem OrderImageCreatedBy
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageCreatedBy, esSystemType.String); }
        }

        public esQueryItem IdUser
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.IdUser, esSystemType.Int64); }
        }

        public esQueryItem OrderImageStatus
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageStatus, esSystemType.String); }
        }

        /// <summary>
        /// Latitude and longitude are varchar columns of up to 50 characters, so conditions on
        /// these items compare strings, not numbers.
        /// </summary>
        public esQueryItem OrderImageLat
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageLat, esSystemType.String); }
        }

        public esQueryItem OrderImageLong
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageLong, esSystemType.String); }
        }

        public esQueryItem OrderImageAddVia
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageAddVia, esSystemType.String); }
        }

        public esQueryItem OrderImageType
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageType, esSystemType.String); }
        }

        public esQueryItem IdFileLocation
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.IdFileLocation, esSystemType.Int64); }
        }

        /// <summary>
        /// The only Int32 column; every other integer column here is Int64.
        /// </summary>
        public esQueryItem OrderImageReplicationStatus
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageReplicationStatus, esSystemType.Int32); }
        }

        public esQueryItem OrderImageLatLongReadTime
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageLatLongReadTime, esSystemType.DateTime); }
        }

        public esQueryItem IdDevice
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.IdDevice, esSystemType.Int64); }
        }

        public esQueryItem OrderUniqueDeviceKey
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderUniqueDeviceKey, esSystemType.String); }
        }

        public esQueryItem OrderImageCreatedIdTimeZone
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageCreatedIdTimeZone, esSystemType.Int64); }
        }

        public esQueryItem OrderImageInternalImport
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageInternalImport, esSystemType.Boolean); }
        }

        public esQueryItem OrderImageIdImportRule
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageIdImportRule, esSystemType.Int64); }
        }

        public esQueryItem OrderImageApiImportTag
        {
            get { return new esQueryItem(this, OrderImageMetadata.ColumnNames.OrderImageApiImportTag, esSystemType.String); }
        }

    }



    /// <summary>
    /// Holds OrderImage entities loaded through an OrderImageQuery. The Dirty Hack region keeps one
    /// query per collection and wires it so its results fill this collection. It also pushes a
    /// forced database group down to each loaded entity.
    /// </summary>
    [Serializable]
    abstract public class esOrderImageCollection : esEntityCollection<OrderImage>
    {

        /// <summary>
        /// Group shared between the collection, its query and its entities. Load overwrites it with
        /// the loaded query's value. A value of 0 or less is neither passed to new page queries nor
        /// pushed to entities.
        /// </summary>
        internal int forceDatabaseGroup;
        /// <summary>
        /// Backing field for Query. It is null until Query, Load or GetDynamicQuery first sets it.
        /// </summary>
        private OrderImageQuery query;
        /// <summary>
        /// As in the query class, forceDatabaseGroup is still 0 here, so the collection starts on
        /// SQL1 for group 0.
        /// </summary>
        public esOrderImageCollection()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "OrderImage", "Constructor");
        }

        /// <summary>
        /// Stores the group and resolves the collection's SQL1 connection name again. It does not
        /// change a query already held in the query field, so call it before building or loading
        /// queries that should use the group.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "OrderImage", "ForceDataBaseGroup");
        }

        protected override IMetadata Meta
        {
            get { return OrderImageMetadata.Meta(); }
        }


        protected override string GetCollectionName()
        {
            return "OrderImageCollection";
        }

        #region  Static Quick Access Methods

        /// <summary>
        /// This builds a new query rather than using Query, so any filters already set on the
        /// collection are not applied to the page. A database group forced on the collection is
        /// carried over to the new query.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            // Load makes this page query the collection's query, so after paging, Query returns
            // this page query and its filters.
            OrderImageQuery query = new OrderImageQuery();
            // Only a positive group is forwarded. With 0 the page query keeps the SQL1RO
            // connection its constructor chose.
            if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0) query.OrderBy(orderByItem);
            return Load(query);
        }

        /// <summary>
        /// Works like the overload above but orders by a single column name. An empty name skips
        /// ordering; for example, LoadPageBy(20, 3, "", direction) loads page 3 of 20 rows with no
        /// OrderBy.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            OrderImageQuery query = new OrderImageQuery();
            if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != String.Empty) query.OrderBy(columnName, direction);
            return Load(query);
        }

        /// <summary>
        /// Counts with a fresh query, so filters set on the collection's Query are not applied.
        /// ForceDataBaseGroup is called even when the group is 0, which moves the count query from
        /// SQL1RO to SQL1 for group 0.
        /// </summary>
        public virtual int GetRecordCount()
        {
            System.DateTime dt = DateTime.UtcNow;
            OrderImageQuery query = new OrderImageQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();
            DateTime dt1 = DateTime.UtcNow;
            // Reading this.Query creates and wires the collection's query if none exists yet.
            OrderImage.LogDatabasePerformance(dt, dt1, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

        #endregion

        #region Dirty Hack

        /// <summary>
        /// Hidden from designers. Creates the collection's query on first use and passes it through
        /// InitQuery so that loading it fills this collection.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public OrderImageQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new OrderImageQuery();
                    this.InitQuery(this.query);
                }
                return this.query;
            }
        }

        /// <summary>
        /// Adopts the given query as the collection's query and takes its forced group, so later
        /// GetRecordCount and LoadPageBy calls use the same group. InitQuery must run before Load
        /// so the query's OnLoadDelegate points at this collection.
        /// </summary>
        public bool Load(OrderImageQuery query)
        {
            DateTime dt = DateTime.UtcNow;
            this.query = query;
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(this.query);
            // The field was just set, so this.Query returns the passed query rather than creating
            // a new one.
            bool retVal = this.Query.Load();
            DateTime dt1 = DateTime.UtcNow;
            // Count is the number of entities in the collection after the load, logged together
            // with the elapsed time and the SQL text.
            OrderImage.LogDatabasePerformance(dt, dt1, QueryTypes.Load, Count, this.Query.es.LastQuery);
            // Only a positive group is propagated, and each loaded OrderImage receives it through
            // its own ForceDataBaseGroup.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (OrderImage ent in this)
                {
                    ent.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Creates the query on first use in the same way as Query; the base collection reaches its
        /// query through this override.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new OrderImageQuery();
                this.InitQuery(this.query);
            }

            return this.query;
        }

        /// <summary>
        /// OnLoadDelegate sends the loaded data back to this collection's OnQueryLoaded. The
        /// collection's connection is assigned only when the query has none, so a connection the
        /// query already carries is kept.
        /// </summary>
        protected void InitQuery(OrderImageQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException for any query that is not an OrderImageQuery.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((OrderImageQuery)query);
        }

        #endregion
    }


    /// <summary>
    /// Column and provider metadata for the OrderImage table. RegisterDelegateesDefault creates one
    /// shared instance under a lock during type initialization, and Meta() returns it. The
    /// constructor itself only builds the column list.
    /// </summary>
    [Serializable]
    public class OrderImageMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Shared instance; it stays null until the _esDefault initializer runs
        /// RegisterDelegateesDefault.
        /// </summary>
        private static OrderImageMetadata meta;
        /// <summary>
        /// Maps a provider map name to the method that builds its metadata; esDefault is the only
        /// name registered here.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// Per-instance list returned by MergeFieldList; nothing in this class adds to it.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

        /// <summary>
        /// Registers 20 columns at ordinals 0 to 19, with IdOrderImage as the auto-increment
        /// primary key. IdOrderImage, OrderImageCreatedDate, OrderImageCreatedBy and
        /// OrderImageStatus are the columns not marked nullable. NumericPrecision is 19 for Int64
        /// columns and 10 for the Int32 column, matching the digit counts of bigint and int.
        /// </summary>
        public OrderImageMetadata()
        {
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            c = new esColumnMetadata("IdOrderImage", 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdOrderImage";
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            c.NumericPrecision = 19;
            m_columns.Add(c);

            c = new esColumnMetadata("IdOrder", 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdOrder";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("IdOrderDetail", 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdOrderDetail";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "OrderImageCreatedDate";
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageCreatedBy", 4, typeof(System.String), esSystemType.String);
            c.PropertyName = "OrderImageCreatedBy";
            c.CharacterMaxLength = 100;
            m_columns.Add(c);

            c = new esColumnMetadata("IdUser", 5, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdUser";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageStatus", 6, typeof(System.String), esSystemType.String);
            c.PropertyName = "OrderImageStatus";
            c.CharacterMaxLength = 50;
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageLat", 7, typeof(System.String), esSystemType.String);
            c.PropertyName = "OrderImageLat";
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageLong", 8, typeof(System.String), esSystemType.String);
            c.PropertyName = "OrderImageLong";
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageAddVia", 9, typeof(System.String), esSystemType.String);
            c.PropertyName = "OrderImageAddVia";
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageType", 10, typeof(System.String), esSystemType.String);
            c.PropertyName = "OrderImageType";
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("IdFileLocation", 11, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdFileLocation";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageReplicationStatus", 12, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "OrderImageReplicationStatus";
            c.NumericPrecision = 10;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageLatLongReadTime", 13, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "OrderImageLatLongReadTime";
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("IdDevice", 14, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdDevice";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            // 250 characters makes this the widest string column. OrderImageCreatedBy allows 100
            // and the other strings allow 50.
            c = new esColumnMetadata("OrderUniqueDeviceKey", 15, typeof(System.String), esSystemType.String);
            c.PropertyName = "OrderUniqueDeviceKey";
            c.CharacterMaxLength = 250;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageCreatedIdTimeZone", 16, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "OrderImageCreatedIdTimeZone";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageInternalImport", 17, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "OrderImageInternalImport";
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageIdImportRule", 18, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "OrderImageIdImportRule";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("OrderImageApiImportTag", 19, typeof(System.String), esSystemType.String);
            c.PropertyName = "OrderImageApiImportTag";
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

        }

        /// <summary>
        /// Reading the static meta field first runs the static field initializers, including
        /// registration, so callers receive the shared instance.
        /// </summary>
        static public OrderImageMetadata Meta()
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
        /// <summary>
        /// Names used by the esQueryItem accessors. PropertyNames below holds the same strings,
        /// because each column's PropertyName equals its column name.
        /// </summary>
        public class ColumnNames
        {
            public const string IdOrderImage = "IdOrderImage";
            public const string IdOrder = "IdOrder";
            public const string IdOrderDetail = "IdOrderDetail";
            public const string OrderImageCreatedDate = "OrderImageCreatedDate";
            public const string OrderImageCreatedBy = "OrderImageCreatedBy";
            public const string IdUser = "IdUser";
            public const string OrderImageStatus = "OrderImageStatus";
            public const string OrderImageLat = "OrderImageLat";
            public const string OrderImageLong = "OrderImageLong";
            public const string OrderImageAddVia = "OrderImageAddVia";
            public const string OrderImageType = "OrderImageType";
            public const string IdFileLocation = "IdFileLocation";
            public const string OrderImageReplicationStatus = "OrderImageReplicationStatus";
            public const string OrderImageLatLongReadTime = "OrderImageLatLongReadTime";
            public const string IdDevice = "IdDevice";
            public const string OrderUniqueDeviceKey = "OrderUniqueDeviceKey";
            public const string OrderImageCreatedIdTimeZone = "OrderImageCreatedIdTimeZone";
            public const string OrderImageInternalImport = "OrderImageInternalImport";
            public const string OrderImageIdImportRule = "OrderImageIdImportRule";
            public const string OrderImageApiImportTag = "OrderImageApiImportTag";
        }
        #endregion

        #region PropertyNames
        public class PropertyNames
        {
            public const string IdOrderImage = "IdOrderImage";
            public const string IdOrder = "IdOrder";
            public const string IdOrderDetail = "IdOrderDetail";
            public const string OrderImageCreatedDate = "OrderImageCreatedDate";
            public const string OrderImageCreatedBy = "OrderImageCreatedBy";
            public const string IdUser = "IdUser";
            public const string OrderImageStatus = "OrderImageStatus";
            public const string OrderImageLat = "OrderImageLat";
            public const string OrderImageLong = "OrderImageLong";
            public const string OrderImageAddVia = "OrderImageAddVia";
            public const string OrderImageType = "OrderImageType";
            public const string IdFileLocation = "IdFileLocation";
            public const string OrderImageReplicationStatus = "OrderImageReplicationStatus";
            public const string OrderImageLatLongReadTime = "OrderImageLatLongReadTime";
            public const string IdDevice = "IdDevice";
            public const string OrderUniqueDeviceKey = "OrderUniqueDeviceKey";
            public const string OrderImageCreatedIdTimeZone = "OrderImageCreatedIdTimeZone";
            public const string OrderImageInternalImport = "OrderImageInternalImport";
            public const string OrderImageIdImportRule = "OrderImageIdImportRule";
            public const string OrderImageApiImportTag = "OrderImageApiImportTag";
        }
        #endregion

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

        /// <summary>
        /// Looks up the builder for mapName and runs it. An unregistered name throws
        /// KeyNotFoundException from the dictionary indexer. Null is returned only if a null
        /// delegate was stored under that name.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

        #region MAP esDefault

        /// <summary>
        /// Called from the _esDefault static initializer. Under the type lock it creates the
        /// dictionary and shared instance if missing, registers esDefault and runs it at once so
        /// the provider map exists before first use. A second call would throw ArgumentException,
        /// because esDefault is already a key.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(OrderImageMetadata))
            {
                if (OrderImageMetadata.mapDelegates == null)
                {
                    OrderImageMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (OrderImageMetadata.meta == null)
                {
                    OrderImageMetadata.meta = new OrderImageMetadata();
                }

                // Binding to meta.esDefault means the shared instance's m_providerMetadataMaps is
                // the one that gets filled.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }
            return 0;
        }

        /// <summary>
        /// Builds the provider map once, caches it under esDefault and returns the cached object on
        /// later calls. The map holds each column's SQL type, OrderImage as source and destination,
        /// and the insert, update, delete, load-all and load-by-key procedure names. The check uses
        /// mapName while the store uses esDefault; the two agree because esDefault is the only
        /// registered name.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                meta.AddTypeMap("IdOrderImage", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdOrder", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdOrderDetail", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("OrderImageCreatedDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("OrderImageCreatedBy", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("OrderImageStatus", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("OrderImageLat", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("OrderImageLong", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("OrderImageAddVia", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("OrderImageType", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("OrderImageReplicationStatus", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("OrderImageLatLongReadTime", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("IdDevice", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("OrderUniqueDeviceKey", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("OrderImageCreatedIdTimeZone", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("OrderImageInternalImport", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("OrderImageIdImportRule", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("OrderImageApiImportTag", new esTypeMap("varchar", "System.String"));



                meta.Source = "OrderImage";
                meta.Destination = "OrderImage";

                meta.spInsert = "proc_OrderImageInsert";
                meta.spUpdate = "proc_OrderImageUpdate";
                meta.spDelete = "proc_OrderImageDelete";
                meta.spLoadAll = "proc_OrderImageLoadAll";
                meta.spLoadByPrimaryKey = "proc_OrderImageLoadByPrimaryKey";


                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }

        #endregion


        /// <summary>
        /// Forces registration during type initialization. Static initializers run in textual
        /// order, and meta and mapDelegates have no initializers, so nothing resets them after
        /// registration sets them.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();


    }
}
