/*
 * Defines the Rate entity and its RateCollection on top of EntitySpaces base classes, including
 * how rates are saved, logged and linked to their RateSchedule and RateServiceType children. The
 * connection name for each save or load comes from SessionData, based on forceDatabaseGroup. When
 * SessionData returns other database group numbers for "Rate", Rate.Save writes the main row first
 * and then saves a copy to each of those groups under the same IdRate. Before the write, the main
 * row's column changes and timing are logged. Copies are flagged so that their own Save goes
 * straight to the base save. Child collections are lazy-loaded, and new children receive the
 * parent key through ApplyPostSaveKeys after the parent is saved.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// The entity for one rate row. It adds multi-group replication, change logging and child
	/// navigation to the esRate base.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("Rate")]
	public class Rate : esRate
	{
        #region Constructors
        public Rate() { }

        /// <summary>
        /// RootHidden makes the debugger list the base class's column view entries directly under
        /// the object instead of behind a Debug node.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Lets the framework create a Rate, rather than a base instance, whenever it needs a fresh
        /// entity of this type.
        /// </summary>
        public override EntitySpaces.Core.esEntity CreateInstance()
        {
            return new Rate();
        }
        #endregion

        #region Clone Object
        /// <summary>
        /// Creates a new T and copies every current column except those whose names start with
        /// "id". The new entity keeps whatever row state a new entity starts with. No key columns
        /// are set on it.
        /// </summary>
        public override T Clone<T>()
        {
            T entity = Activator.CreateInstance<T>();
            foreach (string key in GetCurrentListOfColumns())
            {
                // The check lower-cases the name before testing it, so "IdRate" becomes "idrate"
                // and is skipped. IdClient and IdZoneMaster are skipped in the same way. Any other
                // column is copied as its raw value.
                if (!key.ToLower().StartsWith("id"))
                {
                    object value = GetColumn(key);
                    entity.SetColumn(key, value);
                }
            }

            return entity;
        }

        /// <summary>
        /// Same column filter as Clone&lt;T&gt;, but it writes into an existing entity. In Save
        /// this overwrites a replica's loaded values with this row's current ones, while the
        /// replica keeps its own Id columns.
        /// </summary>
        public void Clone(EntitySpaces.Core.esEntity entity)
        {
            foreach (string key in GetCurrentListOfColumns())
            {
                if (!key.ToLower().StartsWith("id"))
                {
                    object value = GetColumn(key);
                    entity.SetColumn(key, value);
                }
            }
        }
        #endregion

        #region Custom Save Methods
        /// <summary>
        /// Save runs on one of two paths. A replica, or any entity with lookForOtherTablesToSave
        /// cleared, goes straight to base.Save with no logging. Otherwise the method plans replicas
        /// for each other database group, logs changes, saves this row, records timing, and then
        /// saves the replicas in group order.
        /// </summary>
        public override void Save()
        {
            // The connection name is chosen from the SQL1 setting, the forced group, the table
            // name and the "Save" operation. It is set before any branch, so both the direct path
            // and the logged path use it.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Rate", "Save");
            // Captured before base.Save. The replication loop after the save then decides from the
            // state the row had before it was written, not after.
            bool isNewRow = this.RowState == esDataRowState.Added ? true : false;
            List<Rate> entitiesToProcess = new List<Rate>();
            // Replicas are built only while this flag is true, which is the default. Each replica
            // has it cleared, so saving a replica cannot start another round of replication.
            if (this.lookForOtherTablesToSave)
            {
                // Returns the group numbers that also hold a "Rate" table for the forced group. If
                // the list is empty, no replicas are planned, but this row still goes through the
                // logged path below.
                List<int> dataBaseGroupNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Rate", forceDatabaseGroup);
                foreach (int commonDatabaseGroup in dataBaseGroupNumbers)
                {
                    // For an update, the replica should be the copy of this row that already
                    // exists in the other group. Rows in any other state, such as Deleted, fall
                    // through both branches, so nothing is planned for them.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        Rate cloneEntity = new Rate();
                        cloneEntity.ForceDataBaseGroup(commonDatabaseGroup);
                        // Tries to fetch the row with the same IdRate from the target group. If
                        // the fetch succeeds, the loaded replica is later updated in place.
                        if (!cloneEntity.LoadByPrimaryKey(this.IdRate))
                        {
                            // When the row is missing from a non-zero group, a new insert is built
                            // instead. For group 0, the unloaded entity from the failed fetch is
                            // kept as is.
                            if (commonDatabaseGroup != 0)
                            {
                                cloneEntity = this.Clone<Rate>();
                                cloneEntity.IdRate = this.IdRate;
                                // Auto-increment is switched off on the replica's IdRate metadata.
                                // The insert then carries the explicit key copied above, so both
                                // groups hold the row under the same IdRate.
                                cloneEntity.Meta.Columns.FindByColumnName("IdRate").IsAutoIncrement = false;
                                cloneEntity.ForceDataBaseGroup(commonDatabaseGroup);
                                // Forced to Added so that the replica is inserted rather than
                                // updated in a group where it does not exist.
                                cloneEntity.RowState = esDataRowState.Added;
                            }
                        }
                        // Clears the flag so that the replica's own Save later takes the direct
                        // base.Save path.
                        cloneEntity.lookForOtherTablesToSave = false;
                        // Copies this row's current non-id values onto the replica. This happens
                        // whether the replica was loaded or freshly built, so the replica ends up
                        // with this row's values.
                        this.Clone(cloneEntity);
                        entitiesToProcess.Add(cloneEntity);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert, each group gets a clone without Id columns. Its IdRate is
                        // filled in after this row is saved and its key is known.
                        Rate addEntity = this.Clone<Rate>();
                        addEntity.ForceDataBaseGroup(commonDatabaseGroup);
                        addEntity.lookForOtherTablesToSave = false;
                        entitiesToProcess.Add(addEntity);
                    }
                }
            }
            else
            {
                // Direct path: no change log, no performance entry and no replication.
                base.Save();
                return;
            }
            // Timing starts before change detection, so the recorded duration covers logging,
            // search-text preparation and the save itself.
            DateTime startTime = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsListMain = new List<DataAccess.LoggingBase>();
            // Runs before base.Save, so the comparison uses the originally loaded values against
            // the pending ones.
            LogChanges(changeLogsListMain);
            // Prepares search text for added or modified rows ahead of the write.
            SetSearchText();
            base.Save();
            // The log is sent only when at least one column produced an entry. An unchanged or
            // newly added row sends nothing.
            if (changeLogsListMain.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsListMain);
            DateTime endTime = DateTime.UtcNow;
            // Records one row saved, with the last query text read from this entity's query
            // object.
            LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            // Replicas are saved only after the main row. For an insert, this is what makes the
            // main row's new key available to them.
            foreach (Rate sub in entitiesToProcess)
            {
                if (isNewRow)
                {
                    // Gives the replica the IdRate this row received on save, and turns off
                    // auto-increment so the replica is inserted under that exact key. For example,
                    // if the main insert produced 1042, every group's replica is inserted as 1042.
                    sub.IdRate = this.IdRate;
                    sub.Meta.Columns.FindByColumnName("IdRate").IsAutoIncrement = false;
                }
                sub.Save();
            }
        }

        /// <summary>
        /// Does nothing unless the row is Added or Modified. Both Rate.Save and RateCollection.Save
        /// call it before writing.
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;
            string searchTextString = string.Empty;
        }

        /// <summary>
        /// Maps a column name to the name of its CLR type. The match is case-sensitive and exact.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdRate":
                    return "System.Int64";
                case "IdClient":
                    return "System.Int64";
                case "RateTitle":
                    return "System.String";
                case "RateCreatedDate":
                    return "System.DateTime";
                case "RateCreatedIdUser":
                    return "System.Int64";
                case "RateStatus":
                    return "System.Int32";
                case "RateType":
                    return "System.Int32";
                case "IdZoneMaster":
                    return "System.Int64";
                case "RateDefaultFromIdZone":
                    return "System.Int64";
                case "RouteDoNotAllowReverse":
                    return "System.Boolean";
                case "RateMemo":
                    return "System.String";
                case "RateWeightBreakSelectHighPrice":
                    return "System.Boolean";
                case "RateCalcCubicPerItemRow":
                    return "System.Boolean";
                case "RateCalcPricePerItemRow":
                    return "System.Boolean";
                case "RateCalcFallBackDefaultOnly":
                    return "System.Boolean";
                case "RateCalcRoundWeightUp":
                    return "System.Boolean";
                case "RateIsDefault":
                    return "System.Boolean";
                // Any unlisted name gets an empty string, including IdRate spelled in another case
                // such as "idrate".
                default:
                    return "";
            }
        }

        //通过比较数据库原始值和实体对象的当前值，识别出具体哪些字段发生了变更，并将这些变更记录下来，以便后续的日志记录、审计跟踪等操作
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Only updates are compared. Added, Deleted and unchanged rows return without adding
            // anything to the list. IdRate itself is never compared.
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;  //数据库中原始值
                string currentValue = null; //实体对象的新值
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                // Each column follows the same pattern: the original value from the database, the
                // current value as text, a type name, and then a log entry only if the two differ.
                // For example, a RateStatus loaded as 1 and now set to 3 compares "1" with "3" and
                // logs old "1", new "3".
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.IdClient);
                currentValue = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // Skips the column when either side is null, so a change from or to null is never
                // logged. The comparison is on text, so values whose text forms are equal count as
                // unchanged.
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.IdClient;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateTitle);
                currentValue = str.RateTitle;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateTitle;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateCreatedDate);
                currentValue = str.RateCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    // For dates, both sides are logged as tick counts instead of the text forms
                    // used in the comparison. This happens only after the text forms have already
                    // been found to differ.
                    if (originalValue is DateTime)
                    {
                        DateTime dt = (DateTime)originalValue;
                        valueToLogAsOriginal = dt.Ticks.ToString();
                        currentValue = RateCreatedDate.Ticks.ToString();
                    }
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateCreatedDate;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateCreatedIdUser);
                currentValue = str.RateCreatedIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateCreatedIdUser;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateStatus);
                currentValue = str.RateStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateStatus;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateType);
                currentValue = str.RateType;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateType;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.IdZoneMaster);
                currentValue = str.IdZoneMaster;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.IdZoneMaster;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateDefaultFromIdZone);
                currentValue = str.RateDefaultFromIdZone;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateDefaultFromIdZone;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RouteDoNotAllowReverse);
                currentValue = str.RouteDoNotAllowReverse;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RouteDoNotAllowReverse;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateMemo);
                currentValue = str.RateMemo;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateMemo;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateWeightBreakSelectHighPrice);
                currentValue = str.RateWeightBreakSelectHighPrice;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateWeightBreakSelectHighPrice;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateCalcCubicPerItemRow);
                currentValue = str.RateCalcCubicPerItemRow;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateCalcCubicPerItemRow;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateCalcPricePerItemRow);
                currentValue = str.RateCalcPricePerItemRow;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateCalcPricePerItemRow;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateCalcFallBackDefaultOnly);
                currentValue = str.RateCalcFallBackDefaultOnly;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateCalcFallBackDefaultOnly;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateCalcRoundWeightUp);
                currentValue = str.RateCalcRoundWeightUp;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateCalcRoundWeightUp;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(RateMetadata.ColumnNames.RateIsDefault);
                currentValue = str.RateIsDefault;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string valueToLogAsOriginal = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateMetadata.ColumnNames.RateIsDefault;
                    string overrideColumnName = "";
                    AddChangeLog(valueToLogAsOriginal, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
        }

        /// <summary>
        /// Turns one detected change into a DataChangeLogger entry keyed by this row's IdRate and
        /// the dataset name "Rate". overrideColumnName is passed as DisplayFieldName, and the
        /// extraInfo argument is stored as DataTypeExtraInfo.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger { Id = IdRate, DataSetname = "Rate", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

        /// <summary>
        /// Sends a timing record for a query on "Rate". Both Rate and RateCollection saves call it.
        /// Any exception inside is caught and discarded, so a logging problem never reaches the
        /// caller of Save.
        /// </summary>
        internal static void LogDatabasePerformance(System.DateTime startQuery, System.DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // Returns before building a record when DataLog reports performance logging as
                // disabled.
                if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;
                // Normalises the query text through IfNullOrEmpty before it is put into the
                // record.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("Rate", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }
        #endregion

        #region Static Quick Access Methods
        /// <summary>
        /// Deletes by key without loading the row first. The entity holds only IdRate, and its Save
        /// goes through the override above. Because the row state is Deleted, no replicas are
        /// planned.
        /// </summary>
        public static void Delete(long idRate)
        {
            Rate entity = new Rate();
            entity.IdRate = idRate;
            // AcceptChanges makes the key just set count as an existing, unchanged row.
            // MarkAsDeleted then turns it into a pending delete. Done in the opposite order, the
            // row would not read as an existing record.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same key-only delete as above, but it passes the access type to the Save overload that
        /// takes it.
        /// </summary>
        public static void Delete(long idRate, esSqlAccessType sqlAccessType)
        {
            Rate entity = new Rate();
            entity.IdRate = idRate;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        #endregion

        #region Prefetch

        /// <summary>
        /// Describes the Rate to RateSchedule link for prefetching. Both sides join on IdRate with
        /// a single-column key, and the property name matches the navigation property, so loaded
        /// children can be attached there.
        /// </summary>
        public static esPrefetchMap Prefetch_RateScheduleCollectionByIdRate
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = RateScheduleCollectionByIdRate_Delegate;
                map.PropertyName = "RateScheduleCollectionByIdRate";
                map.MyColumnName = "IdRate";
                map.ParentColumnName = "IdRate";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Builds one step of the prefetch join. The child query is either the one handed in or a
        /// new aliased RateScheduleQuery. It becomes the root on the first step and is inner-joined
        /// to a new Rate query on IdRate.
        /// </summary>
        static private void RateScheduleCollectionByIdRate_Delegate(esPrefetchParameters data)
        {
            RateQuery parent = new RateQuery(data.NextAlias());
            RateScheduleQuery me = data.You != null ? data.You as RateScheduleQuery : new RateScheduleQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            data.Root.InnerJoin(parent).On(parent.IdRate == me.IdRate);

            // The Rate query becomes the next "You", so that a further level of a nested prefetch
            // joins on from it.
            data.You = parent;

        }

        /// <summary>
        /// Lazily creates the schedules belonging to this rate. On the first get, the collection is
        /// set up, registered to be saved after this entity and, unless lazy loading is disabled,
        /// loaded with rows whose IdRate equals this row's IdRate. Later gets return the same
        /// instance.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RateScheduleCollection RateScheduleCollectionByIdRate
        {
            get
            {
                if(this._RateScheduleCollectionByIdRate == null)
                {
                    this._RateScheduleCollectionByIdRate = new RateScheduleCollection();
                    this._RateScheduleCollectionByIdRate.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Rate", "CollLoad");
                    // Registration under the property name lets ApplyPostSaveKeys and the
                    // post-save step reach this collection. The setter removes it under the same
                    // name.
                    this.SetPostSave("RateScheduleCollectionByIdRate",  this._RateScheduleCollectionByIdRate);
					
					object lookupObject = this.IdRate;
					this._RateScheduleCollectionByIdRate.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Rate", "CollLoad");
					// With lazy loading disabled, the collection stays empty, for example until
					// prefetch fills it. It is still registered and keyed.
					if(!base.es.IsLazyLoadDisabled)
					{
							this._RateScheduleCollectionByIdRate.Query.Where(this._RateScheduleCollectionByIdRate.Query.IdRate == this.IdRate);
							this._RateScheduleCollectionByIdRate.Query.Load();
						}
					// Records IdRate as the collection's foreign key value. The value is taken
					// when the collection is built, so it is this row's key at the time of the
					// first get.
					this._RateScheduleCollectionByIdRate.fks.Add(RateScheduleMetadata.ColumnNames.IdRate, this.IdRate);
                }

                return this._RateScheduleCollectionByIdRate;
            }
            // Only null may be assigned. Doing so discards the cached collection and its post-save
            // registration, and the next get builds and reloads it. Any other value throws.
            set 
            { 
                if (value != null) 
                    throw new Exception("'value' Must be null");

                if (this._RateScheduleCollectionByIdRate != null)
                {
                    this.RemovePostSave("RateScheduleCollectionByIdRate");
                    this._RateScheduleCollectionByIdRate = null;
                }
            }
        }

        /// <summary>
        /// Prefetch description for the RateServiceType children. It follows the same single-column
        /// IdRate join as the schedule map.
        /// </summary>
        public static esPrefetchMap Prefetch_RateServiceTypeCollectionByIdRate
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = RateServiceTypeCollectionByIdRate_Delegate;
                map.PropertyName = "RateServiceTypeCollectionByIdRate";
                map.MyColumnName = "IdRate";
                map.ParentColumnName = "IdRate";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Join step for RateServiceType prefetch. The root, join and hand-off rules are the same
        /// as in the schedule delegate.
        /// </summary>
        static private void RateServiceTypeCollectionByIdRate_Delegate(esPrefetchParameters data)
        {
            RateQuery parent = new RateQuery(data.NextAlias());
            RateServiceTypeQuery me = data.You != null ? data.You as RateServiceTypeQuery : new RateServiceTypeQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            data.Root.InnerJoin(parent).On(parent.IdRate == me.IdRate);

            data.You = parent;

        }

        /// <summary>
        /// Lazily created, registered and loaded RateServiceType children of this rate. The get and
        /// set rules are the same as for RateScheduleCollectionByIdRate.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RateServiceTypeCollection RateServiceTypeCollectionByIdRate
        {
            get
            {
                if(this._RateServiceTypeCollectionByIdRate == null)
                {
                    this._RateServiceTypeCollectionByIdRate = new RateServiceTypeCollection();
                    this._RateServiceTypeCollectionByIdRate.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Rate", "CollLoad");
                    this.SetPostSave("RateServiceTypeCollectionByIdRate",  this._RateServiceTypeCollectionByIdRate);
					
					object lookupObject = this.IdRate;
					this._RateServiceTypeCollectionByIdRate.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Rate", "CollLoad");
					if(!base.es.IsLazyLoadDisabled)
					{
							this._RateServiceTypeCollectionByIdRate.Query.Where(this._RateServiceTypeCollectionByIdRate.Query.IdRate == this.IdRate);
							this._RateServiceTypeCollectionByIdRate.Query.Load();
						}
					this._RateServiceTypeCollectionByIdRate.fks.Add(RateServiceTypeMetadata.ColumnNames.IdRate, this.IdRate);
                }

                return this._RateServiceTypeCollectionByIdRate;
            }
            set 
            { 
                if (value != null) 
                    throw new Exception("'value' Must be null");

                if (this._RateServiceTypeCollectionByIdRate != null)
                {
                    this.RemovePostSave("RateServiceTypeCollectionByIdRate");
                    this._RateServiceTypeCollectionByIdRate = null;
                }
            }
        }

        /// <summary>
        /// Back the two navigation properties. A null value means the collection has not been built
        /// yet, and ApplyPostSaveKeys skips it.
        /// </summary>
        private RateScheduleCollection _RateScheduleCollectionByIdRate;
        private RateServiceTypeCollection _RateServiceTypeCollectionByIdRate;

        /// <summary>
        /// Prefetch asks for a child collection by property name. Going through the getter creates
        /// and registers the collection if needed. An unknown name returns null.
        /// </summary>
        protected override EntitySpaces.Core.esEntityCollectionBase CreateCollectionForPrefetch(string name)
        {
            EntitySpaces.Core.esEntityCollectionBase coll = null;
            switch (name)
            {
                case "RateScheduleCollectionByIdRate":
                    coll = this.RateScheduleCollectionByIdRate;
                    break;
                case "RateServiceTypeCollectionByIdRate":
                    coll = this.RateServiceTypeCollectionByIdRate;
                    break;
                default:
                    coll = null;
                    break;
            }

            return coll;
        }

        /// <summary>
        /// Lists both child collections as hierarchical properties. Each is given an empty child
        /// entity as a sample of its item type.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            props.Add(new esPropertyDescriptor(this, "RateScheduleCollectionByIdRate", typeof(RateScheduleCollection), new RateSchedule()));
            props.Add(new esPropertyDescriptor(this, "RateServiceTypeCollectionByIdRate", typeof(RateServiceTypeCollection), new RateServiceType()));

            return props;
        }
        #endregion

        /// <summary>
        /// True for entities the caller creates. Save sets it to false on every replica it builds,
        /// so those go straight to the base save.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		#region Calculation Results
		/// <summary>
		/// After this rate is saved, every child still pending insert receives this row's IdRate. A
		/// new rate's generated key therefore reaches its new schedules and service types. Children
		/// already stored keep the key they have.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._RateScheduleCollectionByIdRate != null)
			{
				foreach(RateSchedule obj in this._RateScheduleCollectionByIdRate)
				{
					if (obj.es.IsAdded)
					{
						obj.IdRate = this.IdRate;
					}
				}
			}
			if(this._RateServiceTypeCollectionByIdRate != null)
			{
				foreach(RateServiceType obj in this._RateServiceTypeCollectionByIdRate)
				{
					if (obj.es.IsAdded)
					{
						obj.IdRate = this.IdRate;
					}
				}
			}
		}
		#endregion

	}

	/// <summary>
	/// Collection of Rate entities. Its Save either saves each entity in turn or saves the whole
	/// batch at once with shared logging.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("RateCollection")]
	public class RateCollection : esRateCollection, IEnumerable<Rate>, IEnumerable
    {        
		#region Constructors
        public RateCollection()
        {
		}

        #endregion

        #region Public Methods

        /// <summary>
        /// Linear search of the loaded entities. It returns null when no entity has the key and
        /// throws if more than one loaded entity shares it, following SingleOrDefault.
        /// </summary>
        public Rate FindByPrimaryKey(long idRate)
        {
            return this.SingleOrDefault(e => e.IdRate == idRate);
        }

        /// <summary>
        /// Loads the collection from the given SQL text run as a plain text query. It returns the
        /// base Load result.
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.Text, sql);
        }
		#endregion

        /// <summary>
        /// Chooses between per-entity and batch saving based on whether "Rate" has other database
        /// groups for the forced group.
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Rate", "Save");
            // Only the count matters here. Any non-zero count sends every entity through Rate.Save
            // so each can be replicated.
            int commonDataBaseGroupsCount = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Rate", forceDatabaseGroup).Count;
            if (commonDataBaseGroupsCount > 0)
            {
                foreach (Rate entity in this)
                {
                    // Each entity takes the collection's forced group before saving, so its
                    // connection name and replica group list are computed for the same group.
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();
                }
            }
            else
            {
                // Batch path: change entries from all entities go into one list, and the timing
                // covers the whole save.
                DateTime startTime = DateTime.UtcNow;
                List<DataAccess.LoggingBase> changeLogsListMain = new List<DataAccess.LoggingBase>();
                foreach (Rate entity in this)
                {
                    entity.LogChanges(changeLogsListMain);
                    entity.SetSearchText();
                }
                // A single base save writes every entity. The combined change log is processed
                // only after it and only if non-empty.
                base.Save();
                if (changeLogsListMain.Count > 0)
                    DataAccess.DataLog.ProcessLog(changeLogsListMain);
                DateTime endTime = DateTime.UtcNow;
                // The row count logged is the collection's Count, which includes entities that had
                // no changes.
                Rate.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
            }
        }
    }
}
