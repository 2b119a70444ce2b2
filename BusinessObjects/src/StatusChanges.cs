/*
 * Entity for one status-change row that records field-level change logs and save timings, and can
 * mirror itself into other configured database groups when it is saved. Save picks the SQL2
 * connection and then builds a copy for every extra group number. For a modified row, the row is
 * loaded in that group by key, or cloned as a new row with the same key, and then overwritten with
 * this row's non-id columns; an added row is simply cloned. This row is saved first, with change
 * logging and timing. The copies follow, taking the key this save produced, and their
 * lookForOtherTablesToSave flag is false so they save plainly without fanning out again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("StatusChanges")]
    public class StatusChanges : esStatusChanges
    {
        /// <summary>
        /// Defaults to true, so a row saved directly fans out to the other groups. Copies built
        /// inside Save set it to false, so their own Save takes the plain path and does not fan out
        /// again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        public StatusChanges() { }

        #region Dynamic method and properties additions

        /// <summary>
        /// RootHidden makes the debugger show the base view's elements directly instead of nesting
        /// them under a Debug node.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        /// <summary>
        /// Lets base-class code that creates entities of this type get a StatusChanges rather than
        /// a base entity.
        /// </summary>
        public override EntitySpaces.Core.esEntity CreateInstance()
        {
            return new StatusChanges();
        }

        /// <summary>
        /// Builds a new T and copies every column whose lower-cased name does not begin with "id".
        /// For example, StatusChangeTable is copied but IdStatusChanges is not, so the clone starts
        /// with no key.
        /// </summary>
        public override T Clone<T>()
        {
            T entity = new T();

            foreach (var column in GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    var value = GetColumn(column);
                    entity.SetColumn(column, value);
                }
            }

            return entity;
        }

        /// <summary>
        /// Uses the same column filter as Clone&lt;T&gt; but writes into an existing entity, so
        /// that entity's id columns, and therefore its key, stay as they were.
        /// </summary>
        public void Clone(EntitySpaces.Core.esEntity entity)
        {
            foreach (var column in GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    var value = GetColumn(column);
                    entity.SetColumn(column, value);
                }
            }
        }

        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "StatusChanges", "Save");
            // Captured before anything is saved; after base.Save, the copy loop needs to know
            // whether this row was an insert to decide whether to hand its new key to the copies.
            bool isAdd = this.RowState == esDataRowState.Added;
            List<StatusChanges> additionalGroups = new List<StatusChanges>();

            // Only rows saved directly build copies; a copy, whose flag is false, skips to the
            // plain save below.
            if (lookForOtherTablesToSave)
            {
                // With no extra group numbers configured the loop does nothing, and the row is
                // just saved with logging.
                foreach (int num in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("StatusChanges", forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        StatusChanges entity = new StatusChanges();

                        entity.ForceDataBaseGroup(num);
                        // LoadByPrimaryKey returns false when that group has no row with this key;
                        // in that case a group other than 0 gets a fresh clone marked as Added.
                        if (!entity.LoadByPrimaryKey(num == 0 ? this.IdStatusChanges : this.IdStatusChanges))
                        {
                            if (num != 0)
                            {
                                entity = this.Clone<StatusChanges>();
                                entity.IdStatusChanges = this.IdStatusChanges;
                                // Auto-increment is switched off on the copy so the insert writes
                                // this row's key instead of letting that database assign a new
                                // one.
                                entity.Meta.Columns.FindByColumnName(StatusChangesMetadata.ColumnNames.IdStatusChanges).IsAutoIncrement = false;
                                entity.ForceDataBaseGroup(num);
                                entity.RowState = esDataRowState.Added;
                            }
                        }
                        // Set before the copy is saved, so the copy's Save goes straight to
                        // base.Save.
                        entity.lookForOtherTablesToSave = false;
                       
                        // Overwrites the loaded or newly built row's non-id columns with this
                        // row's current values, so the other group ends up matching this row under
                        // the same key.
                        this.Clone(entity);
                        additionalGroups.Add(entity);
                    }

                    // This row's state does not change inside the loop, so at most one of the two
                    // branches adds a copy per group number. Rows in any other state, such as
                    // Deleted, add no copy.
                    if (this.RowState == esDataRowState.Added)
                    {
                        // The clone gets no key here, because an added row's key does not exist
                        // until this row is saved; the key is filled in after base.Save.
                        StatusChanges entity = this.Clone<StatusChanges>();
                        entity.ForceDataBaseGroup(num);
                        
                        entity.lookForOtherTablesToSave = false;
                        
                        additionalGroups.Add(entity);
                    }

                }
            }
            else
            {
                // Copies built by another row's Save arrive here; they skip change logging, search
                // text and timing, and are only persisted.
                base.Save();
                return;
            }
            // The timing covers change collection, base.Save and log sending, but not the copies
            // saved afterwards.
            DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // Collected before base.Save so the comparison sees the values as they were before
            // this save.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            // Runs after the copies are built, so for a modified row the copies already carry the
            // pending values.
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = DateTime.UtcNow;
            // The row count is 1 because only this entity is saved here.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
            
            // Copies are saved only after this row's save returns; if base.Save throws, no other
            // group is written.
            foreach (StatusChanges entity in additionalGroups)
            {
                if (isAdd)
                {
                    // For an insert, the key is known only once this row has been saved. Each copy
                    // takes the key now and has auto-increment turned off, so it is stored under
                    // the same key in its own group.
                    entity.IdStatusChanges = this.IdStatusChanges;
                    entity.Meta.Columns.FindByColumnName(StatusChangesMetadata.ColumnNames.IdStatusChanges).IsAutoIncrement = false;
                }
                entity.Save();
            }
        }

        #endregion

        #region Dynamic Instance Setters
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;
        }

        /// <summary>
        /// Returns the data type for this column name.
        /// </summary>        
        public string GetColumnType(string columnName)
        {
            // Returns the CLR type name of a column, matching the dataType strings that LogChanges
            // records. A null or unknown name falls to the default and gets an empty string.
            switch (columnName)
            {
                case StatusChangesMetadata.ColumnNames.IdStatusChanges:
                    return "System.Int64";
                case StatusChangesMetadata.ColumnNames.StatusChangePK:
                    return "System.Int64";
                case StatusChangesMetadata.ColumnNames.StatusChangeTable:
                    return "System.String";
                case StatusChangesMetadata.ColumnNames.StatusChangeDateTime:
                    return "System.DateTime";
                case StatusChangesMetadata.ColumnNames.StatusChangeFieldName:
                    return "System.String";
                case StatusChangesMetadata.ColumnNames.StatusChangeOldValue:
                    return "System.String";
                case StatusChangesMetadata.ColumnNames.StatusChangeNewValue:
                    return "System.String";
                case StatusChangesMetadata.ColumnNames.StatusChangeCreatedByIdUser:
                    return "System.Int64";
                case StatusChangesMetadata.ColumnNames.StatusChangeCreateIdClient:
                    return "System.Int64";
                default:
                    return "";
            }
        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Appends one entry keyed by this row's IdStatusChanges under the dataset name
            // "StatusChanges"; overrideColumnName becomes the display field name and extraInfo
            // fills DataTypeExtraInfo.
            changeLogsList.Add(new DataAccess.DataChangeLogger { Id = this.IdStatusChanges, DataSetname = "StatusChanges", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Only modified rows are compared, so added and deleted rows produce no change
            // entries. The key column IdStatusChanges is never compared.
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                // Every column below follows the same pattern. The value from before the edit is
                // converted to a string and compared with the current string form. An entry is
                // added only when both are non-null and differ, so a change from or to null is not
                // logged. For example, StatusChangeTable going from "A" to "B" adds one entry with
                // old value "A" and new value "B".
                originalValue = this.GetOriginalColumnValue(StatusChangesMetadata.ColumnNames.StatusChangePK);
                currentValue = this.str.StatusChangePK;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string columnExtraInfo = Convert.ToString(originalValue);
                        this.AddChangeLog(columnExtraInfo, currentValue, StatusChangesMetadata.ColumnNames.StatusChangePK, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                originalValue = this.GetOriginalColumnValue(StatusChangesMetadata.ColumnNames.StatusChangeTable);
                currentValue = this.str.StatusChangeTable;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string columnExtraInfo = Convert.ToString(originalValue);
                        this.AddChangeLog(columnExtraInfo, currentValue, StatusChangesMetadata.ColumnNames.StatusChangeTable, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                originalValue = this.GetOriginalColumnValue(StatusChangesMetadata.ColumnNames.StatusChangeDateTime);
                currentValue = this.str.StatusChangeDateTime;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string columnExtraInfo = Convert.ToString(originalValue);
                        // For DateTime values, both sides are recorded as tick counts instead of
                        // text. For example, a time moved one second later gives new ticks
                        // 10,000,000 above the old ones.
                        if (originalValue is DateTime)
                        {
                            DateTime originalValueDate = (DateTime)originalValue;
                            columnExtraInfo = originalValueDate.Ticks.ToString();
                            currentValue = this.StatusChangeDateTime.Ticks.ToString();
                        }
                        this.AddChangeLog(columnExtraInfo, currentValue, StatusChangesMetadata.ColumnNames.StatusChangeDateTime, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                originalValue = this.GetOriginalColumnValue(StatusChangesMetadata.ColumnNames.StatusChangeFieldName);
                currentValue = this.str.StatusChangeFieldName;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string columnExtraInfo = Convert.ToString(originalValue);
                        this.AddChangeLog(columnExtraInfo, currentValue, StatusChangesMetadata.ColumnNames.StatusChangeFieldName, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                originalValue = this.GetOriginalColumnValue(StatusChangesMetadata.ColumnNames.StatusChangeOldValue);
                currentValue = this.str.StatusChangeOldValue;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string columnExtraInfo = Convert.ToString(originalValue);
                        this.AddChangeLog(columnExtraInfo, currentValue, StatusChangesMetadata.ColumnNames.StatusChangeOldValue, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                originalValue = this.GetOriginalColumnValue(StatusChangesMetadata.ColumnNames.StatusChangeNewValue);
                currentValue = this.str.StatusChangeNewValue;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string columnExtraInfo = Convert.ToString(originalValue);
                        this.AddChangeLog(columnExtraInfo, currentValue, StatusChangesMetadata.ColumnNames.StatusChangeNewValue, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                originalValue = this.GetOriginalColumnValue(StatusChangesMetadata.ColumnNames.StatusChangeCreatedByIdUser);
                currentValue = this.str.StatusChangeCreatedByIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string columnExtraInfo = Convert.ToString(originalValue);
                        this.AddChangeLog(columnExtraInfo, currentValue, StatusChangesMetadata.ColumnNames.StatusChangeCreatedByIdUser, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                originalValue = this.GetOriginalColumnValue(StatusChangesMetadata.ColumnNames.StatusChangeCreateIdClient);
                currentValue = this.str.StatusChangeCreateIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string columnExtraInfo = Convert.ToString(originalValue);
                        this.AddChangeLog(columnExtraInfo, currentValue, StatusChangesMetadata.ColumnNames.StatusChangeCreateIdClient, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
            }
        }
        #endregion

        #region Logging
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception raised while building or sending the performance entry is caught and
            // discarded, so timing never makes the calling save throw.
            try
            {
                // When the logger is disabled nothing is built or sent.
                if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                    DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("StatusChanges", startQuery, endQuery, queryStr, rowCount, queryType));
                }
            }
            catch { }
        }

        #endregion

        #region Deletes
        /// <summary>
        /// Marks the StatusChanges object with the given IdStatusChanges
        /// for deletion and saves it.
        /// </summary>
        public static void Delete(System.Int64 idStatusChanges)
        {
            StatusChanges entity = new StatusChanges();
            entity.IdStatusChanges = idStatusChanges;
            // AcceptChanges marks the key-only entity as an existing unchanged row, so
            // MarkAsDeleted turns it into a delete of that key without loading the row first.
            entity.AcceptChanges();
            entity.MarkAsDeleted();

            // Goes through this class's Save; a deleted row adds no copies there, so only the
            // current group's row is removed.
            entity.Save();
        }

        /// <summary>
        /// Marks the StatusChanges object with the given IdStatusChanges
        /// for deletion and saves it with the given access type.
        /// </summary>
        public static void Delete(System.Int64 idStatusChanges, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            StatusChanges entity = new StatusChanges();
            entity.IdStatusChanges = idStatusChanges;
            // The same key-only deletion setup as the overload above, saved with the given access
            // type.
            entity.AcceptChanges();
            entity.MarkAsDeleted();

            entity.Save(sqlAccessType);
        }
        #endregion
    }
}
