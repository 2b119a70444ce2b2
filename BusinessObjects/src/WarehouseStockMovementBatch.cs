/*
 * Extends the generated WarehouseStockMovementBatch entity with the same save pipeline as the
 * movement entity: a connection named through SessionData, copies of the row for each extra
 * database group, a field-level change log and a performance log entry. Save prepares the copies,
 * saves and logs this row, then saves the copies with replication turned off; new rows hand their
 * generated key to the copies only after the first insert. LogChanges and SetSearchText are
 * internal so the batch collection can run them over many rows before one bulk save.
 */
using DataAccess;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("WarehouseStockMovementBatch")]
    public class WarehouseStockMovementBatch : esWarehouseStockMovementBatch
    {
        /// <summary>
        /// Default true makes Save replicate and log; copies created inside Save clear it so their
        /// Save is a plain base.Save.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public WarehouseStockMovementBatch()
        {
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
           get
           {
               return base.Debug;
           }
        }

        public override esEntity CreateInstance()
        {
            return new WarehouseStockMovementBatch();
        }


        /// <summary>
        /// Copies only columns whose lower-cased name does not start with "id", so
        /// IdWarehouseStockMovementBatch, IdWarehouse and IdClient are left unset while the
        /// barcode, created date and WarehouseStockMovementBatchCreatedIdUser are copied; the
        /// caller sets the key afterwards.
        /// </summary>
        public override T Clone<T>()
        {
            T newT = (T)Activator.CreateInstance(typeof(T));

            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(columnName);
                    ((esEntity)(object)newT).SetColumn(columnName, value);
                }
            }
            return newT;
        }

        /// <summary>
        /// Overlays this row's non-id values onto an existing entity, leaving that entity's key and
        /// foreign keys untouched.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(columnName);
                    entity.SetColumn(columnName, value);
                }
            }
        }

        /// <summary>
        /// Copies are gathered before this row is saved and saved after it; rows that are neither
        /// Added nor Modified, such as deleted ones, get no copies and affect only this instance's
        /// connection.
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockMovementBatch", "Save");

            // Remembered before base.Save so the final loop still knows the row was an insert.
            bool isNewRow = (this.RowState == esDataRowState.Added);

            List<WarehouseStockMovementBatch> additionalRowsToSave = new List<WarehouseStockMovementBatch>();

            if (lookForOtherTablesToSave == true)
            {
                // An empty group list means no copies, only the logged save of this row.
                List<int> lstGroups = SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseStockMovementBatch", forceDatabaseGroup);
                foreach (int theGroup in lstGroups)
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // If we are updating we must update it in all the other groups
                        WarehouseStockMovementBatch tempObj = new WarehouseStockMovementBatch();
                        tempObj.ForceDataBaseGroup(theGroup);
                        // An update is applied to the row with the same key in each group; if
                        // group 0 lacks it, the group is skipped, otherwise a copy with this key
                        // and auto-increment off is inserted.
                        bool exists = tempObj.LoadByPrimaryKey(this.IdWarehouseStockMovementBatch);
                        // Group 0 never gets an insert. A missing row there is skipped.
                        if (exists == false)
                        {
                            if (theGroup == 0) continue;
                            // Clone and move data to other group for saving
                            tempObj = this.Clone<WarehouseStockMovementBatch>();
                            tempObj.IdWarehouseStockMovementBatch = this.IdWarehouseStockMovementBatch;
                            tempObj.Meta.Columns.FindByColumnName("IdWarehouseStockMovementBatch").IsAutoIncrement = false;
                            tempObj.ForceDataBaseGroup(theGroup);
                            tempObj.RowState = esDataRowState.Added;
                        }
                        tempObj.lookForOtherTablesToSave = false;
                        // Brings this row's current non-id values into the loaded or cloned copy.
                        this.Clone(tempObj);
                        additionalRowsToSave.Add(tempObj);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // New-row copies start without a key; the loop after base.Save assigns it.
                        WarehouseStockMovementBatch tempObj = this.Clone<WarehouseStockMovementBatch>();
                        tempObj.ForceDataBaseGroup(theGroup);
                        tempObj.lookForOtherTablesToSave = false;
                        additionalRowsToSave.Add(tempObj);
                    }
                }
            }
            else
            {
                // Replica or flag-cleared path: plain base.Save, with no change log and no
                // performance entry.
                base.Save();
                return;
            }
            // Timing covers change detection, the save and change-log processing.
            DateTime dStart = DateTime.UtcNow;

            // For the Partial Save to log we need to get the exact data change
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Runs before base.Save so the comparison sees the values the row was loaded with.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            // Call the original Save to save the original record
            base.Save();

            if (changeLogsList.Count > 0)
                // Save Logging
                DataLog.ProcessLog(changeLogsList);

            DateTime dEnd = DateTime.UtcNow;

            // Logs one row; a failure inside the logger is swallowed by LogDatabasePerformance.
            WarehouseStockMovementBatch.LogDatabasePerformance(dStart, dEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (WarehouseStockMovementBatch obj in additionalRowsToSave)
            {
                if (isNewRow == true)
                {
                    // Example: if this insert produced key 8, each copy is given 8 with
                    // auto-increment off, so all groups share the key.
                    obj.IdWarehouseStockMovementBatch = this.IdWarehouseStockMovementBatch;
                    obj.Meta.Columns.FindByColumnName("IdWarehouseStockMovementBatch").IsAutoIncrement = false;
                }
                obj.Save();
            }
        }

        internal void SetSearchText()
        {
            // Only add date if new record or changed
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;
            string searchText = string.Empty;
        }


        /// <summary>
        /// Returns the .NET type name for an exact, case-sensitive column name, e.g.
        /// "WarehouseStockMovementBatchCreatedDate" gives "System.DateTime"; unknown names and null
        /// give the empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdWarehouseStockMovementBatch": return "System.Int64";
                case "IdWarehouse": return "System.Int64";
                case "IdClient": return "System.Int64";
                case "WarehouseStockMovementBatchBarcode": return "System.String";
                case "WarehouseStockMovementBatchCreatedDate": return "System.DateTime";
                case "WarehouseStockMovementBatchCreatedIdUser": return "System.Int64";
                default: return "";
            }
        }
        /// <summary>
        /// Logs changed columns only for Modified rows, comparing string forms and skipping any
        /// column whose original or current value is null, so changes to or from null are not
        /// logged; the primary key is not compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string extraInfo = string.Empty;

                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementBatchMetadata.ColumnNames.IdWarehouse);
                currentValue = this.str.IdWarehouse;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                // Example: IdWarehouse loaded as 3 and now 4 logs old "3", new "4"; equal strings
                // add nothing.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementBatchMetadata.ColumnNames.IdWarehouse;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementBatchMetadata.ColumnNames.IdClient);
                currentValue = this.str.IdClient;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementBatchMetadata.ColumnNames.IdClient;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchBarcode);
                currentValue = this.str.WarehouseStockMovementBatchBarcode;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchBarcode;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchCreatedDate);
                currentValue = this.str.WarehouseStockMovementBatchCreatedDate;
                dataType = "System.DateTime";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    // For the created date, both sides are logged as tick counts when the original
                    // is a DateTime, giving exact, culture-independent values.
                    if (orginalValue is System.DateTime)
                    {
                        DateTime tempOrginalValueStr = (DateTime)orginalValue;
                        orginalValueStr = tempOrginalValueStr.Ticks.ToString();
                        currentValue = WarehouseStockMovementBatchCreatedDate.Ticks.ToString();
                    }
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchCreatedDate;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchCreatedIdUser);
                currentValue = this.str.WarehouseStockMovementBatchCreatedIdUser;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchCreatedIdUser;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
            }

        }
        /// <summary>
        /// One entry per changed column, keyed by IdWarehouseStockMovementBatch under the dataset
        /// name "WarehouseStockMovementBatch".
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdWarehouseStockMovementBatch,
                DataSetname = "WarehouseStockMovementBatch",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange
            });
        }
        /// <summary>
        /// Skipped when performance logging is disabled; null query text becomes the empty string,
        /// and every exception is swallowed so logging cannot fail a save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("WarehouseStockMovementBatch", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Key-only delete: AcceptChanges then MarkAsDeleted makes Save issue a delete for that key
        /// with no copies for other groups and no change log entries.
        /// </summary>
        public static void Delete(Int64 idWarehouseStockMovementBatch)
        {
            WarehouseStockMovementBatch obj = new WarehouseStockMovementBatch();
            obj.IdWarehouseStockMovementBatch = idWarehouseStockMovementBatch;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }
        /// <summary>
        /// Same delete, finished through the base Save overload that takes an esSqlAccessType.
        /// </summary>
        public static void Delete(Int64 idWarehouseStockMovementBatch, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            WarehouseStockMovementBatch obj = new WarehouseStockMovementBatch();
            obj.IdWarehouseStockMovementBatch = idWarehouseStockMovementBatch;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }

    }
}
