// EntitySpaces API surface skeleton, inferred ONLY from call sites in the project (001_BusinessObjects, 002_DortaNixCommon).
// Compile-checked with Roslyn against all 3,239 project files (same error set as with a superset stub: no ES member missing except the noise listed in entityspaces-surface.md section 2).
// Bodies are empty placeholders. Type names esEntityData, esCollectionData, esQueryData, esQueryData2, esComparison, esJoinItem,
// esConnectionInfoSettings, IDataProviderFactory are NOT visible in the callers (any name works). Namespaces EntitySpaces.LoaderMT / EntitySpaces.Loaders
// need at least one public type in a compiled library for the 'using' directives (15 files) to compile.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace EntitySpaces.Core
{
    public class esEntityData
    {
        public esIConnection Connection { get { return null; } set { } }
        public string spLoadByPrimaryKey { get { return null; } }
        public bool IsLazyLoadDisabled { get; set; }
        public bool IsAdded { get { return false; } }
        public bool IsDeleted { get { return false; } }
    }
    public class esCollectionData
    {
        public esIConnection Connection { get { return null; } set { } }
        public string spLoadByPrimaryKey { get { return null; } }
        public bool IsLazyLoadDisabled { get; set; }
    }

    [Serializable]
    public abstract class esEntity : IEntity
    {
        public esEntityData es { get { return null; } }
        esIConnection IEntity.Connection { get { return null; } }
        protected esIConnection Connection { get { return null; } }
        protected virtual IMetadata Meta { get { return null; } }
        protected virtual esEntityDebuggerView[] Debug { get { return null; } }
        public virtual esEntity CreateInstance() { return null; }
        public virtual T Clone<T>() where T : esEntity, new() { return null; }
        public esDataRowState RowState { get; set; }
        public virtual void Save() { }
        public virtual void Save(esSqlAccessType sqlAccessType) { }
        public void AcceptChanges() { }
        public void MarkAsDeleted() { }
        public virtual void SetProperties(IDictionary values) { }
        public virtual void SetProperty(string name, object value) { }
        public object GetColumn(string columnName) { return null; }
        public object GetColumn(string columnName, object defaultValue) { return null; }
        public void SetColumn(string columnName, object value) { }
        public bool ContainsColumn(string columnName) { return false; }
        public object GetOriginalColumnValue(string columnName) { return null; }
        public List<string> GetCurrentListOfColumns() { return null; }
        protected void OnPropertyChanged(string propertyName) { }
        protected bool OnQueryLoaded(DataTable table) { return false; }
        protected bool Load(esQueryType queryType, string query, esParameters parms) { return false; }
        protected virtual void ApplyPreSaveKeys() { }
        protected virtual void ApplyPostSaveKeys() { }
        protected virtual List<esPropertyDescriptor> GetHierarchicalProperties() { return null; }
        protected virtual esEntityCollectionBase CreateCollectionForPrefetch(string name) { return null; }
        protected void SetPreSave(string name, esEntity obj) { }
        protected void RemovePreSave(string name) { }
        protected void SetPostSave(string name, esEntityCollectionBase obj) { }
        protected void RemovePostSave(string name) { }
        protected System.Boolean? GetSystemBoolean(string columnName) { return null; }
        protected bool SetSystemBoolean(string columnName, System.Boolean? data) { return false; }
        protected System.Byte[] GetSystemByteArray(string columnName) { return null; }
        protected bool SetSystemByteArray(string columnName, System.Byte[] data) { return false; }
        protected System.DateTime? GetSystemDateTime(string columnName) { return null; }
        protected bool SetSystemDateTime(string columnName, System.DateTime? data) { return false; }
        protected System.Decimal? GetSystemDecimal(string columnName) { return null; }
        protected bool SetSystemDecimal(string columnName, System.Decimal? data) { return false; }
        protected System.Guid? GetSystemGuid(string columnName) { return null; }
        protected bool SetSystemGuid(string columnName, System.Guid? data) { return false; }
        protected System.Int32? GetSystemInt32(string columnName) { return null; }
        protected bool SetSystemInt32(string columnName, System.Int32? data) { return false; }
        protected System.Int64? GetSystemInt64(string columnName) { return null; }
        protected bool SetSystemInt64(string columnName, System.Int64? data) { return false; }
        protected System.String GetSystemString(string columnName) { return null; }
        protected bool SetSystemString(string columnName, System.String data) { return false; }
    }

    [Serializable]
    public abstract class esEntityCollectionBase : IEntityCollection
    {
        public esCollectionData es { get { return null; } }
        esIConnection IEntityCollection.Connection { get { return null; } }
        protected esIConnection Connection { get { return null; } }
        protected virtual IMetadata Meta { get { return null; } }
        protected virtual string GetCollectionName() { return null; }
        protected virtual esDynamicQuery GetDynamicQuery() { return null; }
        protected virtual void HookupQuery(esDynamicQuery query) { }
        protected bool OnQueryLoaded(DataTable table) { return false; }
        public virtual void Save() { }
        public virtual void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError) { }
        public void MarkAllAsDeleted() { }
        public void AcceptChanges() { }
        public virtual int Count { get { return 0; } }
        public Dictionary<string, object> fks { get { return null; } }
        protected bool Load(esQueryType queryType, string query, esParameters parms) { return false; }
        protected bool Load(esQueryType queryType, string query) { return false; }
        protected bool Load(esDynamicQuery query) { return false; }
    }

    [Serializable]
    public abstract class esEntityCollection<T> : esEntityCollectionBase, IEnumerable<T>
        where T : esEntity, new()
    {
        public IEnumerator<T> GetEnumerator() { return null; }
        IEnumerator IEnumerable.GetEnumerator() { return null; }
        public T this[int index] { get { return null; } }
        public T AddNew() { return null; }
        public void Add(T entity) { }
    }
    public class esEntityDebuggerView { }
    public class esPropertyDescriptor { public esPropertyDescriptor(object containingObject, string name, Type propertyType, object trueValue) { } }
    public interface IEntity { esIConnection Connection { get; } }
    public interface IEntityCollection { esIConnection Connection { get; } }
    [Serializable]
    public class esMetadata
    {
        public delegate esProviderSpecificMetadata MapToMeta(string mapName);
        protected Guid m_dataID;
        protected esColumnMetadataCollection m_columns;
        protected Dictionary<string, esProviderSpecificMetadata> m_providerMetadataMaps;
    }
}

namespace EntitySpaces.Interfaces
{
    public interface esIConnection
    {
        string Name { get; set; }
        esSqlAccessType SqlAccessType { get; set; }
    }
    public class esConnection : esIConnection
    {
        public string Name { get; set; }
        public esSqlAccessType SqlAccessType { get; set; }
    }
    public class esColumnMetadata
    {
        public esColumnMetadata(string name, int ordinal, Type type, esSystemType esType) { }
        public string PropertyName { get; set; }
        public bool IsInPrimaryKey { get; set; }
        public bool IsAutoIncrement { get; set; }
        public bool IsNullable { get; set; }
        public int CharacterMaxLength { get; set; }
        public int NumericPrecision { get; set; }
        public int NumericScale { get; set; }
        public string Description { get; set; }
        public bool IsInIndex { get; set; }
    }
    public class esColumnMetadataCollection : IEnumerable<esColumnMetadata>   // IEnumerable needed: collection initializer in ConsignmentServiceTypeMetadata.cs:32
    {
        public void Add(esColumnMetadata column) { }
        public esColumnMetadata FindByPropertyName(string propertyName) { return null; }
        public esColumnMetadata FindByColumnName(string columnName) { return null; }
        public IEnumerator<esColumnMetadata> GetEnumerator() { return null; }
        IEnumerator IEnumerable.GetEnumerator() { return null; }
    }
    public class esTypeMap { public esTypeMap(string nativeType, string systemType) { } }
    public class esProviderSpecificMetadata
    {
        public void AddTypeMap(string columnName, esTypeMap typeMap) { }
        public string Source { get; set; }
        public string Destination { get; set; }
        public string spInsert { get; set; }
        public string spUpdate { get; set; }
        public string spDelete { get; set; }
        public string spLoadAll { get; set; }
        public string spLoadByPrimaryKey { get; set; }
    }
    public interface IMetadata
    {
        esColumnMetadataCollection Columns { get; }
        Guid DataID { get; }
        bool MultiProviderMode { get; }
        esProviderSpecificMetadata GetProviderMetadata(string mapName);
    }
    public enum esDataRowState { Unchanged, Added, Deleted, Modified }
    public enum esSqlAccessType { DynamicSQL, StoredProcedure }
    public class esParameters { public void Add(string name, object value) { } }
    public delegate void esPrefetchDelegate(esPrefetchParameters data);
    public class esPrefetchMap
    {
        public esPrefetchDelegate PrefetchDelegate { get; set; }
        public string PropertyName { get; set; }
        public string MyColumnName { get; set; }
        public string ParentColumnName { get; set; }
        public bool IsMultiPartKey { get; set; }
    }
    public class esPrefetchParameters
    {
        public string NextAlias() { return null; }
        public esDynamicQuery You { get; set; }
        public esDynamicQuery Root { get; set; }
    }
    public class esTransactionScope : IDisposable { public void Complete() { } public void Dispose() { } }
    public class esConnectionElement
    {
        public esConnectionElement(string provider, string connectionString) { }
        public string Name { get; set; }
        public string ProviderClass { get; set; }
        public esSqlAccessType SqlAccessType { get; set; }
        public int CommandTimeout { get; set; }
        public string ProviderMetadataKey { get; set; }
        public string DatabaseVersion { get; set; }
    }
    public class esConnectionInfoSettings
    {
        public string Default { get; set; }
        public List<esConnectionElement> Connections { get { return null; } }
    }
    public static class esConfigSettings { public static esConnectionInfoSettings ConnectionInfo { get { return null; } } }
    public interface IDataProviderFactory { }
    public static class esProviderFactory { public static IDataProviderFactory Factory { get; set; } }

    public class esQueryData
    {
        public string LastQuery { get { return null; } }
        public int? PageSize { get; set; }
        public int? PageNumber { get; set; }
        public bool CountAll { get; set; }
        public string JoinAlias { get; set; }
        public bool WithNoLock { get; set; }
        public bool Distinct { get; set; }
    }
    public class esQueryData2 : esQueryData
    {
        public esIConnection Connection { get; set; }
        public bool HasConnection { get { return false; } }
    }

    [Serializable]
    public abstract class esDynamicQuery : esDynamicQuerySerializable
    {
        public delegate bool QueryLoadedDelegate(DataTable table);
        public QueryLoadedDelegate OnLoadDelegate;
        public esQueryData2 es2 { get { return null; } }
        protected virtual IMetadata Meta { get { return null; } }
        protected virtual string GetQueryName() { return null; }
        public bool Load() { return false; }
        public object ExecuteScalar() { return null; }
        public T Prefetch<T>(params esPrefetchMap[] maps) where T : esDynamicQuery { return null; }
        public T GetQuery<T>() where T : esDynamicQuery { return null; }
        public string Parse() { return null; }
    }
}

namespace EntitySpaces.DynamicQuery
{
    public class esJoinItem { public esDynamicQuerySerializable On(params object[] items) { return null; } }
    public class esComparison
    {
        public static esComparison operator &(esComparison a, esComparison b) { return null; }
        public static esComparison operator |(esComparison a, esComparison b) { return null; }
        public static bool operator true(esComparison a) { return false; }
        public static bool operator false(esComparison a) { return false; }
    }
    public class esQueryItem
    {
        public esQueryItem(esDynamicQuerySerializable query, string columnName, esSystemType datatype) { }
        public esComparison Equal(object value) { return null; }
        public esComparison NotEqual(object value) { return null; }
        public esComparison GreaterThan(object value) { return null; }
        public esComparison GreaterThanOrEqual(object value) { return null; }
        public esComparison LessThan(object value) { return null; }
        public esComparison LessThanOrEqual(object value) { return null; }
        public esComparison Like(object value) { return null; }
        public esComparison NotLike(object value) { return null; }
        public esComparison In(params object[] value) { return null; }
        public esComparison NotIn(params object[] value) { return null; }
        public esComparison IsNull() { return null; }
        public esComparison IsNotNull() { return null; }
        public esOrderByItem Ascending { get { return null; } }
        public esOrderByItem Descending { get { return null; } }
        public esQueryItem As(string alias) { return this; }
        public esQueryItem Sum() { return this; }
        public esQueryItem Count() { return this; }
        public esQueryItem Distinct() { return this; }
        public static esComparison operator ==(esQueryItem item, object value) { return null; }
        public static esComparison operator !=(esQueryItem item, object value) { return null; }
        public static esComparison operator >(esQueryItem item, object value) { return null; }
        public static esComparison operator <(esQueryItem item, object value) { return null; }
        public static esComparison operator >=(esQueryItem item, object value) { return null; }
        public static esComparison operator <=(esQueryItem item, object value) { return null; }
        public override bool Equals(object o) { return false; }
        public override int GetHashCode() { return 0; }
    }
    public enum esSystemType { Boolean, ByteArray, DateTime, Decimal, Double, Guid, Int16, Int32, Int64, String, /* aliases seen in callers: */ Long, Int, Short }
    public enum esQueryType { StoredProcedure, Text, SQL }
    [Serializable]
    public class esDynamicQuerySerializable
    {
        public esQueryData es { get { return null; } }
        public esDynamicQuerySerializable Where(params object[] items) { return null; }
        public esComparison Or(params object[] items) { return null; }
        public esComparison And(params object[] items) { return null; }
        public esDynamicQuerySerializable Select(params object[] items) { return null; }
        public esDynamicQuerySerializable SelectAll() { return null; }
        public esDynamicQuerySerializable OrderBy(params esOrderByItem[] items) { return null; }
        public esDynamicQuerySerializable OrderBy(string columnName, esOrderByDirection direction) { return null; }
        public esDynamicQuerySerializable GroupBy(params object[] items) { return null; }
        public esJoinItem InnerJoin(esDynamicQuerySerializable query) { return null; }
        public esJoinItem LeftJoin(esDynamicQuerySerializable query) { return null; }
        public static class SerializeHelper
        {
            public static string ToXml(object query) { return null; }
            public static object FromXml(string query, Type type) { return null; }
        }
    }
    public enum esOrderByDirection { Unassigned, Ascending, Descending }
    public class esOrderByItem { }
}
namespace EntitySpaces.Loader { public class esDataProviderFactory : EntitySpaces.Interfaces.IDataProviderFactory { } }
namespace EntitySpaces.LoaderMT { public class esLoaderMTPlaceholder { } }
namespace EntitySpaces.Loaders { public class esLoadersPlaceholder { } }
