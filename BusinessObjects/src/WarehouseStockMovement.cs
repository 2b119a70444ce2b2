/*
 * Extends the generated WarehouseStockMovement entity so that a save goes to a connection named
 * through SessionData, writes field-level change logs and a performance log entry, and is repeated
 * in every extra database group that SessionData lists for this table. Save first builds copies of
 * the row for those groups, then saves and logs this row, then saves the copies, each flagged so
 * it does not replicate again. For a new row the copies only receive their key after the first
 * insert has produced it. The class also offers delete-by-key helpers and a lazily loaded parent
 * StockServiceItem whose key is written back into IdStockServiceItem before saving.
 */
using DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace BusinessObjects
{
    /// <summary>
    /// Entity for one stock movement row; every save and lazy-load path below builds its connection
    /// name from SessionData using this table name and the instance's forceDatabaseGroup.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("WarehouseStockMovement")]
    public class WarehouseStockMovement : esWarehouseStockMovement
    {
        /// <summary>
        /// True by default, which makes Save replicate the row to other database groups and log it;
        /// copies built inside Save set it to false so their own Save goes straight to base.Save
        /// and cannot start another round of replication.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public WarehouseStockMovement()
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
            return new WarehouseStockMovement();
        }


        /// <summary>
        /// Builds a new T and copies every current column whose lower-cased name does not begin
        /// with "id". IdWarehouseStockMovement and foreign keys such as IdClient, IdOrder or
        /// IdWarehouseStockBinTo therefore stay at their defaults, while columns like
        /// WarehouseStockMovementComment or WarehouseStockMovementUnitQuanity are copied; Save sets
        /// the primary key itself afterwards. T needs a public parameterless constructor and must
        /// be an esEntity, or the creation or the cast throws at run time.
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
        /// Same "id" prefix filter as Clone&lt;T&gt;, but writes into an existing entity; Save uses
        /// it to lay this row's values over a copy loaded from another group, so that copy keeps
        /// its own key and foreign-key columns as they were loaded.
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
        /// Order matters here: copies are prepared while RowState still shows Added or Modified,
        /// this row is then saved and logged, and the copies are saved last because a new row's key
        /// exists only after its own insert. A row in any other state, Deleted included, produces
        /// no copies and is saved only through this instance's connection.
        /// </summary>
        public override void Save()
        {
            // The connection name is looked up on each call from the table name, the operation
            // "Save" and forceDatabaseGroup, so a group forced after construction still applies.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockMovement", "Save");

            // Captured before base.Save, because the copy loop at the end needs to know whether
            // this save was an insert after the save has run.
            bool isNewRow = (this.RowState == esDataRowState.Added);

            List<WarehouseStockMovement> additionalRowsToSave = new List<WarehouseStockMovement>();

            if (lookForOtherTablesToSave == true)
            {
                // Groups that SessionData says must also receive this table's rows; an empty list
                // leaves additionalRowsToSave empty, so only the logged save of this row below
                // takes place.
                List<int> lstGroups = SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseStockMovement", forceDatabaseGroup);
                foreach (int theGroup in lstGroups)
                {
                    // For an update, each group's row with the same primary key is loaded, so that
                    // the save in that group updates the existing row.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // If we are updating we must update it in all the other groups
                        WarehouseStockMovement tempObj = new WarehouseStockMovement();
                        tempObj.ForceDataBaseGroup(theGroup);
                        bool exists = tempObj.LoadByPrimaryKey(this.IdWarehouseStockMovement);
                        // Group 0 never gets an insert here. If the row is missing there, no
                        // copy is saved for that group.
                        if (exists == false)
                        {
                            if (theGroup == 0) continue;
                            // Clone and move data to other group for saving
                            tempObj = this.Clone<WarehouseStockMovement>();
                            // A row missing from a non-zero group is inserted instead: the clone
                            // keeps this row's key, and auto-increment is switched off on the key
                            // column so the insert writes that key rather than one generated by
                            // the database.
                            tempObj.IdWarehouseStockMovement = this.IdWarehouseStockMovement;
                            tempObj.Meta.Columns.FindByColumnName("IdWarehouseStockMovement").IsAutoIncrement = false;
                            tempObj.ForceDataBaseGroup(theGroup);
                            tempObj.RowState = esDataRowState.Added;
                        }
                        // Found and newly built copies alike are flagged, so their own Save skips
                        // replication, change logging and performance logging.
                        tempObj.lookForOtherTablesToSave = false;
                        // Copies this row's current non-id values into the copy, which is how a
                        // row loaded from another group receives the update.
                        this.Clone(tempObj);
                        additionalRowsToSave.Add(tempObj);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert, the clone has no key yet; the loop after base.Save fills
                        // it in once the database has generated this row's key.
                        WarehouseStockMovement tempObj = this.Clone<WarehouseStockMovement>();
                        tempObj.ForceDataBaseGroup(theGroup);
                        tempObj.lookForOtherTablesToSave = false;
                        additionalRowsToSave.Add(tempObj);
                    }
                }
            }
            else
            {
                // Replica path: an instance with the flag cleared, such as a copy created by
                // another Save, is written with base.Save alone, without a change log or a
                // performance entry.
                base.Save();
                return;
            }
            // Timing starts before change detection, so the recorded duration covers LogChanges,
            // SetSearchText, the save itself and change-log processing.
            DateTime dStart = DateTime.UtcNow;

            // For the Partial Save to log we need to get the exact data change
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Must run before base.Save, because it compares each column against the value the row
            // was loaded with and needs to see the row before it is saved.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            // Call the original Save to save the original record
            base.Save();

            // Change logs are written only after base.Save returns, so a save that throws leaves
            // no change log entries behind.
            if (changeLogsList.Count > 0)
                // Save Logging
                DataLog.ProcessLog(changeLogsList);

            DateTime dEnd = DateTime.UtcNow;

            // Row count is fixed at 1 for a single-entity save; the last query's text is passed
            // along as the logged SQL.
            WarehouseStockMovement.LogDatabasePerformance(dStart, dEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies are saved one by one after this row; each goes through Save again, but with
            // its flag cleared it reaches base.Save directly.
            foreach (WarehouseStockMovement obj in additionalRowsToSave)
            {
                if (isNewRow == true)
                {
                    // For a new row the key is known only now: if the insert produced key 57,
                    // every copy gets 57 with auto-increment off, so each group stores the row
                    // under the same key.
                    obj.IdWarehouseStockMovement = this.IdWarehouseStockMovement;
                    obj.Meta.Columns.FindByColumnName("IdWarehouseStockMovement").IsAutoIncrement = false;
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
        /// Maps a column name to the .NET type name of its value, e.g.
        /// "WarehouseStockMovementUnitQuanity" gives "System.Decimal"; matching is exact and
        /// case-sensitive, and any other name, null included, falls to the default and yields the
        /// empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdWarehouseStockMovement": return "System.Int64";
                case "IdClient": return "System.Int64";
                case "IdWarehouseStockMovementBatch": return "System.Int64";
                case "IdStockServiceItem": return "System.Int64";
                case "IdOrder": return "System.Int64";
                case "IdWarehouseStockBinFrom": return "System.Int64";
                case "IdWarehouseStockBinTo": return "System.Int64";
                case "WarehouseStockMovementCreatedBy": return "System.Int64";
                case "WarehouseStockMovementCreatedDate": return "System.DateTime";
                case "WarehouseStockMovementStatus": return "System.Int32";
                case "WarehouseStockMovementType": return "System.Int32";
                case "WarehouseStockMovementUnitQuanity": return "System.Decimal";
                case "WarehouseStockMovementComment": return "System.String";
                case "WarehouseStockMovementBarcode": return "System.String";
                default: return "";
            }
        }
        /// <summary>
        /// Adds one DataChangeLogger entry per changed column, and only for rows in the Modified
        /// state, so inserts and deletes log nothing here. Each block reads the original value and
        /// the current value in string form from str and logs when both exist and their string
        /// forms differ. Because nulls are excluded, a change from null to a value or from a value
        /// to null produces no entry. The primary key column is not compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string extraInfo = string.Empty;

                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.IdClient);
                currentValue = this.str.IdClient;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                // Example: IdClient loaded as 12 and now 15 compares "12" with "15" and logs old
                // "12", new "15"; if it is still 12 the strings match and no entry is added.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.IdClient;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockMovementBatch);
                currentValue = this.str.IdWarehouseStockMovementBatch;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockMovementBatch;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.IdStockServiceItem);
                currentValue = this.str.IdStockServiceItem;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.IdStockServiceItem;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.IdOrder);
                currentValue = this.str.IdOrder;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.IdOrder;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockBinFrom);
                currentValue = this.str.IdWarehouseStockBinFrom;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockBinFrom;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockBinTo);
                currentValue = this.str.IdWarehouseStockBinTo;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockBinTo;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementCreatedBy);
                currentValue = this.str.WarehouseStockMovementCreatedBy;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementCreatedBy;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementCreatedDate);
                currentValue = this.str.WarehouseStockMovementCreatedDate;
                dataType = "System.DateTime";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    // When the original is a DateTime, both sides are rewritten as tick counts, so
                    // the log stores exact values instead of date text formatted by the current
                    // culture; the difference test above still compared the string forms.
                    if (orginalValue is System.DateTime)
                    {
                        DateTime tempOrginalValueStr = (DateTime)orginalValue;
                        orginalValueStr = tempOrginalValueStr.Ticks.ToString();
                        currentValue = WarehouseStockMovementCreatedDate.Ticks.ToString();
                    }
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementCreatedDate;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementStatus);
                currentValue = this.str.WarehouseStockMovementStatus;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementStatus;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementType);
                currentValue = this.str.WarehouseStockMovementType;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementType;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementUnitQuanity);
                currentValue = this.str.WarehouseStockMovementUnitQuanity;
                dataType = "System.Decimal";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementUnitQuanity;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementComment);
                currentValue = this.str.WarehouseStockMovementComment;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementComment;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementBarcode);
                currentValue = this.str.WarehouseStockMovementBarcode;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "", lookupRefFormula = "", lookupForeignKeyFormula = "";
                    string columnName = WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementBarcode;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                }
            }

        }
        /// <summary>
        /// Builds one entry keyed by this row's IdWarehouseStockMovement and the dataset name
        /// "WarehouseStockMovement", with overrideColumnName as DisplayFieldName; DataTypeExtraInfo
        /// takes the extraInfo argument, which every caller here passes as string.Empty.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdWarehouseStockMovement,
                DataSetname = "WarehouseStockMovement",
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
        /// Records a performance entry for this table only when DataLog has performance logging
        /// enabled, storing a null or empty query text as the empty string. Any exception is
        /// swallowed, so a logging problem never makes a save fail after the data has been written.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("WarehouseStockMovement", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes by key without loading the row: the new entity holds only the key, AcceptChanges
        /// makes it look like an unchanged existing row, and MarkAsDeleted turns that into a
        /// delete. With the state then Deleted, Save builds no copies for other groups and
        /// LogChanges adds nothing, so the delete runs only through this new entity's own
        /// connection.
        /// </summary>
        public static void Delete(Int64 idWarehouseStockMovement)
        {
            WarehouseStockMovement obj = new WarehouseStockMovement();
            obj.IdWarehouseStockMovement = idWarehouseStockMovement;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }
        /// <summary>
        /// Same key-only delete, but it finishes through the base Save overload that takes an
        /// esSqlAccessType, not through the parameterless Save override in this class.
        /// </summary>
        public static void Delete(Int64 idWarehouseStockMovement, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            WarehouseStockMovement obj = new WarehouseStockMovement();
            obj.IdWarehouseStockMovement = idWarehouseStockMovement;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }

        #region UpToStockServiceItemByIdStockServiceItem - FK_WarehouseStockMovement_StockServiceItem

        /// <summary>
        /// Composite Property for <c>StockServiceItem</c> at UpToStockServiceItemByIdStockServiceItem
        /// </summary>
        [XmlIgnore]
        public StockServiceItem UpToStockServiceItemByIdStockServiceItem
        {
            get
            {
                // Returns null whenever lazy loading is disabled, even if a parent was already
                // cached or assigned through the setter.
                if(base.es.IsLazyLoadDisabled) return null;

                // Loads the parent on the first read that finds a non-null IdStockServiceItem and
                // caches it; later reads return the cached object without querying, even if
                // IdStockServiceItem was changed directly in between.
                if(this._UpToStockServiceItemByIdStockServiceItem == null && IdStockServiceItem != null)
                {
                    this._UpToStockServiceItemByIdStockServiceItem = new StockServiceItem();
					this._UpToStockServiceItemByIdStockServiceItem.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockMovement", "CollLoad");

					// Registered as a pre-save dependency, so ApplyPreSaveKeys can copy the
					// parent's key into this row when it is saved.
					base.SetPreSave("UpToStockServiceItemByIdStockServiceItem", this._UpToStockServiceItemByIdStockServiceItem);
                    this._UpToStockServiceItemByIdStockServiceItem.Query.Where(this._UpToStockServiceItemByIdStockServiceItem.Query.IdStockServiceItem == this.IdStockServiceItem);
					// The query keeps its own connection setting, so it gets the same "CollLoad"
					// connection name as the entity above before loading.
					this._UpToStockServiceItemByIdStockServiceItem.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockMovement", "CollLoad");
					this._UpToStockServiceItemByIdStockServiceItem.Query.Load();
                }

                return this._UpToStockServiceItemByIdStockServiceItem;
            }
            
            set
            {
                // Any earlier registration is removed first, so at most one parent is registered
                // under this name.
                base.RemovePreSave("UpToStockServiceItemByIdStockServiceItem");


                // Null clears the foreign key and the cache; otherwise the foreign key is taken
                // from the given parent, which is cached and registered for pre-save.
                if(value == null)
                {
                    this.IdStockServiceItem = null;
                    this._UpToStockServiceItemByIdStockServiceItem = null;
                }
                else
                {
                    this.IdStockServiceItem = value.IdStockServiceItem;
                    this._UpToStockServiceItemByIdStockServiceItem = value;
                    base.SetPreSave("UpToStockServiceItemByIdStockServiceItem", this._UpToStockServiceItemByIdStockServiceItem);
                }
				
            }
        }
        #endregion
        
        /// <summary>
        /// Unless the row is deleted, a cached parent's current IdStockServiceItem overwrites this
        /// row's foreign key, so a key the parent obtained while being saved first ends up in this
        /// row.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if(!this.es.IsDeleted && this._UpToStockServiceItemByIdStockServiceItem != null)
            {
                this.IdStockServiceItem = this._UpToStockServiceItemByIdStockServiceItem.IdStockServiceItem;
            }
        }
    }
}
