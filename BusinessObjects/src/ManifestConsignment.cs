/*
 * Persists rows that link a consignment to a manifest, and on each save can copy the row into the
 * other database groups returned by SessionData.IfCommonSavetoOtherGroupNumbers. Save prepares
 * those copies, saves this row, and then saves each copy with lookForOtherTablesToSave turned off
 * so the copies do not fan out again; for a new row the copies take the key this row's insert
 * produced. Before the save, LogChanges turns changed non-key columns into DataChangeLogger
 * entries, and LogDatabasePerformance records the save's timing. The UpTo properties lazily load
 * the parent consignment and manifest, and ApplyPreSaveKeys copies their keys back onto this row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
    /// <summary>
    /// Entity for one manifest–consignment row; the column properties, the str string view,
    /// GetColumn, SetColumn and the row state handling used below come from esManifestConsignment.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType("ManifestConsignment")]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    public class ManifestConsignment : esManifestConsignment
    {
        #region Constructors
        /// <summary>
        /// True by default, so a Save started by calling code fans the row out to other groups.
        /// Save sets it to false on every copy it builds, so saving a copy goes straight to
        /// base.Save and does not log or copy again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        public ManifestConsignment() { }
        #endregion Constructors

        /// <summary>
        /// RootHidden makes the debugger list the entity view entries from the base class directly
        /// instead of under a Debug node.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        #region Public Methods
        /// <summary>
        /// Factory that returns a new, empty entity of this concrete type.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new ManifestConsignment();
        }
        /// <summary>
        /// Builds a new T and copies every column except those whose lowercased name starts with
        /// "id". IdManifestConsignment, IdConsignment and IdManifest are left unset, while
        /// ManifestConsignmentStatus or ManifestRowComment are copied. Save sets the primary key
        /// itself wherever a copy must keep it.
        /// </summary>
        public override T Clone<T>()
        {
            T p = System.Activator.CreateInstance<T>();
            foreach (var item in this.GetCurrentListOfColumns())
            {
                if (!item.ToLower().StartsWith("id"))
                {
                    object o = this.GetColumn(item);
                    p.SetColumn(item, o);
                }
            }
            return p;
        }
        /// <summary>
        /// Uses the same column filter as Clone&lt;T&gt;, but writes onto an existing entity. The
        /// target keeps its own Id columns and takes this row's other values; Save uses this to
        /// overwrite a row already loaded from another group.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (var item in this.GetCurrentListOfColumns())
            {
                if (!item.ToLower().StartsWith("id"))
                {
                    object o = this.GetColumn(item);
                    entity.SetColumn(item, o);
                }
            }
        }
        /// <summary>
        /// Order matters: copies for other groups are prepared first, then this row is saved, and
        /// only then are the copies saved, because a new copy needs the key that this row's insert
        /// produces.
        /// </summary>
        public override void Save()
        {
            // Points this entity's connection at the group chosen by forceDatabaseGroup for the
            // Save operation.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ManifestConsignment", "Save");
            // Recorded before base.Save runs, so the loop at the end still knows this row was an
            // insert, whatever base.Save does to RowState.
            bool newRow = (this.RowState == esDataRowState.Added);
            var entityListToSave = new List<ManifestConsignment>();
            // A copy, which has the flag set to false, skips the fan-out, the change logging and
            // the timing.
            if (this.lookForOtherTablesToSave)
            {

                // Runs once per extra group number. An empty result leaves entityListToSave empty,
                // so only this row is saved. Only Modified and Added rows produce a copy.
                foreach (Int32 groupNumberSetToSave in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ManifestConsignment", this.forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        ManifestConsignment entity = new ManifestConsignment();
                        entity.ForceDataBaseGroup(groupNumberSetToSave);
                        // An update is mirrored onto the row with the same key in the target
                        // group. If no such row loads and the group is not 0, a fresh clone is
                        // built instead, marked Added and given this row's key.
                        if (!entity.LoadByPrimaryKey(IdManifestConsignment) && groupNumberSetToSave != 0)
                        {
                            entity = this.Clone<ManifestConsignment>();
                            entity.IdManifestConsignment = this.IdManifestConsignment;
                            // With auto-increment off on the copy's key column, the insert keeps
                            // the explicit key instead of taking a new one.
                            entity.Meta.Columns.FindByColumnName(ManifestConsignmentMetadata.ColumnNames.IdManifestConsignment).IsAutoIncrement = false;
                            entity.ForceDataBaseGroup(groupNumberSetToSave);
                            entity.RowState = esDataRowState.Added;
                        }
                        entity.lookForOtherTablesToSave = false;
                        // Overwrites the non-key columns of the loaded or newly built copy with
                        // this row's current values.
                        this.Clone(entity);
                        entityListToSave.Add(entity);

                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // New rows are cloned without any key here; the key is filled in after
                        // this row's insert, in the loop at the end.
                        ManifestConsignment entity = this.Clone<ManifestConsignment>();
                        entity.ForceDataBaseGroup(groupNumberSetToSave);
                        entity.lookForOtherTablesToSave = false;
                        entityListToSave.Add(entity);
                    }
                }
            }
            else
            {
                base.Save();
                return;
            }
            // LogChanges runs before base.Save because it depends on RowState being Modified and
            // on the original column values.
            var queryStartTime = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();

            // The change log is written after the save and only when at least one column produced
            // an entry.
            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);
            var queryEndTime = DateTime.UtcNow;
            // The row count is 1 because a single entity was saved; the query object's LastQuery
            // supplies the text to log.
            LogDatabasePerformance(queryStartTime, queryEndTime, DataAccess.QueryTypes.Save, 1, base.Query.es.LastQuery);

            // Copies are saved after this row so that a new row's key already exists. For example,
            // if this insert gets IdManifestConsignment 42, each copy is given 42 with
            // auto-increment off and is inserted under 42 in its own group. Each copy's Save sees
            // lookForOtherTablesToSave as false and calls base.Save.
            foreach (ManifestConsignment entityToSave in entityListToSave)
            {
                if (newRow)
                {
                    entityToSave.IdManifestConsignment = this.IdManifestConsignment;
                    entityToSave.Meta.Columns.FindByColumnName(ManifestConsignmentMetadata.ColumnNames.IdManifestConsignment).IsAutoIncrement = false;
                }
                entityToSave.Save();
            }
        }
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;

            string searchText = string.Empty;
        }
        /// <summary>
        /// Maps a column name to its .NET type name. Matching is exact and case-sensitive, so
        /// "IdManifest" gives "System.Int64", while "idmanifest" or an unknown name gives an empty
        /// string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdManifestConsignment":
                    return "System.Int64";
                case "IdConsignment":
                    return "System.Int64";
                case "IdManifest":
                    return "System.Int64";
                case "ManifestConsignmentStatus":
                    return "System.Int32";
                case "ManifestConsignmentRowSort":
                    return "System.Int32";
                case "ManifestConsignmentIsPickup":
                    return "System.Boolean";
                case "ManifestRowComment":
                    return "System.String";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Only Modified rows are logged. For each non-key column, the original value is turned
        /// into a string and compared with the current string from str, and a difference adds one
        /// entry. For example, ManifestConsignmentStatus changing from 1 to 3 gives OldValue "1"
        /// and NewValue "3". When either side is null the column is skipped, so a change to or from
        /// null adds no entry. IdManifestConsignment is not compared.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object value = null;
                string currentValue = null;
                var dataType = string.Empty;
                var dataTypeExtraInfo = string.Empty;

                value = GetOriginalColumnValue(ManifestConsignmentMetadata.ColumnNames.IdConsignment);
                currentValue = str.IdConsignment;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (value != null && currentValue != null)
                {
                    if (System.Convert.ToString(value) != currentValue)
                    {
                        string orginalValue = System.Convert.ToString(value);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupForeignKeyFormula = "";
                        string lookupRefFormula = "";
                        string extraInfo = "";
                        string columnName = ManifestConsignmentMetadata.ColumnNames.IdConsignment;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                value = GetOriginalColumnValue(ManifestConsignmentMetadata.ColumnNames.IdManifest);
                currentValue = str.IdManifest;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (value != null && currentValue != null)
                {
                    if (System.Convert.ToString(value) != currentValue)
                    {
                        string orginalValue = System.Convert.ToString(value);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupForeignKeyFormula = "";
                        string lookupRefFormula = "";
                        string extraInfo = "";
                        string columnName = ManifestConsignmentMetadata.ColumnNames.IdManifest;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                value = GetOriginalColumnValue(ManifestConsignmentMetadata.ColumnNames.ManifestConsignmentStatus);
                currentValue = str.ManifestConsignmentStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (value != null && currentValue != null)
                {
                    if (System.Convert.ToString(value) != currentValue)
                    {
                        string orginalValue = System.Convert.ToString(value);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupForeignKeyFormula = "";
                        string lookupRefFormula = "";
                        string extraInfo = "";
                        string columnName = ManifestConsignmentMetadata.ColumnNames.ManifestConsignmentStatus;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                value = GetOriginalColumnValue(ManifestConsignmentMetadata.ColumnNames.ManifestConsignmentRowSort);
                currentValue = str.ManifestConsignmentRowSort;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (value != null && currentValue != null)
                {
                    if (System.Convert.ToString(value) != currentValue)
                    {
                        string orginalValue = System.Convert.ToString(value);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupForeignKeyFormula = "";
                        string lookupRefFormula = "";
                        string extraInfo = "";
                        string columnName = ManifestConsignmentMetadata.ColumnNames.ManifestConsignmentRowSort;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                value = GetOriginalColumnValue(ManifestConsignmentMetadata.ColumnNames.ManifestConsignmentIsPickup);
                currentValue = str.ManifestConsignmentIsPickup;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (value != null && currentValue != null)
                {
                    if (System.Convert.ToString(value) != currentValue)
                    {
                        string orginalValue = System.Convert.ToString(value);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupForeignKeyFormula = "";
                        string lookupRefFormula = "";
                        string extraInfo = "";
                        string columnName = ManifestConsignmentMetadata.ColumnNames.ManifestConsignmentIsPickup;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                value = GetOriginalColumnValue(ManifestConsignmentMetadata.ColumnNames.ManifestRowComment);
                currentValue = str.ManifestRowComment;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (value != null && currentValue != null)
                {
                    if (System.Convert.ToString(value) != currentValue)
                    {
                        string orginalValue = System.Convert.ToString(value);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupForeignKeyFormula = "";
                        string lookupRefFormula = "";
                        string extraInfo = "";
                        string columnName = ManifestConsignmentMetadata.ColumnNames.ManifestRowComment;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
            }
        }
        /// <summary>
        /// Wraps one column change in a DataChangeLogger tagged with this row's key and the dataset
        /// name "ManifestConsignment", and appends it to the list that Save later hands to
        /// DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger
            {
                Id = IdManifestConsignment,
                DataSetname = "ManifestConsignment",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange,
            });
        }
        /// <summary>
        /// Used by both the entity save and the collection save. It returns at once when the
        /// performance logger is disabled, turns a null or empty query string into an empty string,
        /// and catches every exception, so a logging failure does not escape to the caller.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, String queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ManifestConsignment", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

        #endregion Public Methods

        #region Static Methods
        /// <summary>
        /// Deletes by key without loading the row. AcceptChanges makes the key-only entity count as
        /// an existing row, so MarkAsDeleted turns it into a delete. Save builds copies and change
        /// entries only for Modified or Added rows.
        /// </summary>
        public static void Delete(Int64 idManifestConsignment)
        {
            ManifestConsignment entity = new ManifestConsignment();
            entity.IdManifestConsignment = idManifestConsignment;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same as the other Delete, but saves through the Save overload that takes an
        /// esSqlAccessType.
        /// </summary>
        public static void Delete(Int64 idManifestConsignment, esSqlAccessType sqlAccessType)
        {
            ManifestConsignment entity = new ManifestConsignment();
            entity.IdManifestConsignment = idManifestConsignment;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        #endregion Static Methods

        #region UpTo BusinessObjects - for many to many
        /// <summary>
        /// On first read, lazily loads the Consignment matching IdConsignment and caches it.
        /// Returns null when lazy loading is disabled, and also when IdConsignment is null; in that
        /// case nothing is cached, so a later read tries again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Consignment UpToConsignmentByIdConsignment
        {
            get
            {
                if (this.es.IsLazyLoadDisabled) return null;

                if (this._UpToConsignmentByIdConsignment == null)
                {
                    if (this.IdConsignment != null)
                    {
                        this._UpToConsignmentByIdConsignment = new Consignment();
                        // Both the entity connection and the query's es2 connection use this row's
                        // database group, so the parent is read from the same group as this row.
                        this._UpToConsignmentByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ManifestConsignment", "CollLoad");
                        // Registers the loaded parent through SetPreSave under the property name;
                        // the setter removes that same name before replacing it.
                        this.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
                        this._UpToConsignmentByIdConsignment.Query.Where(this._UpToConsignmentByIdConsignment.Query.IdConsignment == this.IdConsignment);
                        this._UpToConsignmentByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ManifestConsignment", "CollLoad");
                        this._UpToConsignmentByIdConsignment.Query.Load();
                    }
                }

                return this._UpToConsignmentByIdConsignment;
            }

            // Keeps the foreign key and the cache in step: null clears both, otherwise
            // IdConsignment takes the parent's key and the parent is registered again.
            set
            {
                this.RemovePreSave("UpToConsignmentByIdConsignment");

                if (value == null)
                {
                    this.IdConsignment = null;
                    this._UpToConsignmentByIdConsignment = null;
                }
                else
                {
                    this.IdConsignment = value.IdConsignment;
                    this._UpToConsignmentByIdConsignment = value;
                    this.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
                }
            }
        }
        #endregion

        #region UpTo BusinessObjects - for many to many
        /// <summary>
        /// Same lazy load and caching as UpToConsignmentByIdConsignment, but keyed on IdManifest
        /// and loading a Manifest.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Manifest UpToManifestByIdManifest
        {
            get
            {
                if (this.es.IsLazyLoadDisabled) return null;

                if (this._UpToManifestByIdManifest == null)
                {
                    if (this.IdManifest != null)
                    {
                        this._UpToManifestByIdManifest = new Manifest();
                        this._UpToManifestByIdManifest.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ManifestConsignment", "CollLoad");
                        this.SetPreSave("UpToManifestByIdManifest", this._UpToManifestByIdManifest);
                        this._UpToManifestByIdManifest.Query.Where(this._UpToManifestByIdManifest.Query.IdManifest == this.IdManifest);
                        this._UpToManifestByIdManifest.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ManifestConsignment", "CollLoad");
                        this._UpToManifestByIdManifest.Query.Load();
                    }
                }

                return this._UpToManifestByIdManifest;
            }

            // Mirrors the consignment setter: null clears IdManifest and the cache, otherwise the
            // key is copied and the parent is registered under the same name.
            set
            {
                this.RemovePreSave("UpToManifestByIdManifest");

                if (value == null)
                {
                    this.IdManifest = null;
                    this._UpToManifestByIdManifest = null;
                }
                else
                {
                    this.IdManifest = value.IdManifest;
                    this._UpToManifestByIdManifest = value;
                    this.SetPreSave("UpToManifestByIdManifest", this._UpToManifestByIdManifest);
                }
            }
        }
        #endregion


        /// <summary>
        /// Copies the current keys of any cached parents into IdConsignment and IdManifest, so a
        /// key a parent receives after being assigned still reaches this row. Deleted rows are left
        /// alone.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted && this._UpToConsignmentByIdConsignment != null)
            {
                this.IdConsignment = this._UpToConsignmentByIdConsignment.IdConsignment;
            }
            if (!this.es.IsDeleted && this._UpToManifestByIdManifest != null)
            {
                this.IdManifest = this._UpToManifestByIdManifest.IdManifest;
            }
        }
    }
}
