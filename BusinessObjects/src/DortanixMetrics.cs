/*
 * Keeps one metrics row the same across database groups, with the connection chosen from the SQL2
 * setting. Save runs in this order: queue copies for the other groups that SessionData lists, log
 * changes for updates, call base.Save and time it, then save each copy with copying turned off.
 * Inserts get this row's new id after base.Save. Updates load or rebuild the row in each group.
 * Deletes load the row in each group and mark it deleted there. Clone supplies the copied values,
 * and the static Delete methods start a delete from an id alone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
namespace BusinessObjects
{
    /// <summary>
    /// Entity for one DortanixMetrics row. It works like DortanixMerchantTxn but uses the SQL2
    /// connection.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("DortanixMetrics")]
    public class DortanixMetrics : esDortanixMetrics
    {
        #region Class Members

        /// <summary>
        /// When false, Save only calls base.Save. It is set on copies so they do not copy again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
                
        #endregion
        
        #region Constructors

        public DortanixMetrics()
        {
        }
        #endregion

        #region Debug
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion

        /// <summary>
        /// Returns this subclass, so an entity built through CreateInstance uses this Save
        /// override.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new DortanixMetrics();
        }

        #region Clone
        /// <summary>
        /// Skips columns starting with "id", ignoring case, so the key is never copied.
        /// </summary>
        public override T Clone<T>()
        {
            // The new entity starts empty. Only the non-id columns copied below are filled in.
            T tbl = new T();
            List<string> cols = this.GetCurrentListOfColumns();
            foreach (string col in cols)
            {
                // Example: IdDortanixMetrics is skipped, while DortanixMetricDate,
                // DortanixMetricType and DortanixMetricValueDec are copied. The test is
                // case-insensitive and looks only at the start of the name.
                if (!col.ToLower().StartsWith("id"))
                {
                    var data = this.GetColumn(col);
                    tbl.SetColumn(col, data);
                }
            }

            return tbl;
        }

        /// <summary>
        /// Pushes this row's pending non-id values onto an existing entity, which keeps its own
        /// key. Save uses this to update a copy loaded from another group.
        /// </summary>
        public void Clone(esEntity entity)
        {
            List<string> cols = this.GetCurrentListOfColumns();
            foreach (string col in cols)
            {
                if (!col.ToLower().StartsWith("id"))
                {
                    var data = this.GetColumn(col);
                    entity.SetColumn(col, data);
                }
            }
        }
        #endregion
        #region SaveUpdated

        public override void Save()
        {
            #region Save Logic
            // Assigned Group Connection Definition
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "DortanixMetrics", "Save");

            // Captured before base.Save resets the row state.
            bool adding = this.RowState == esDataRowState.Added;
            // Filled during the loop and saved only after this row's own base.Save.
            var saveCopyToDifferentTable = new List<DortanixMetrics>();

            if (lookForOtherTablesToSave)
            {
                // The group numbers come from SessionData, based on the table name and this
                // entity's forced group. An empty result means no copies are made.
                var databaseGroupsNeedingCopy = SessionData.IfCommonSavetoOtherGroupNumbers("DortanixMetrics", this.forceDatabaseGroup);

                foreach (int otherDBGroupNumbers in databaseGroupsNeedingCopy)
                {
                    // If we are updating then we need to re-find this record and lock it on a different table so our current values are not lost
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // See if column added to different table
                        var tblDifferentDataLayer = new DortanixMetrics();
                        // The group is forced first so that LoadByPrimaryKey looks up the row in
                        // that other group.
                        tblDifferentDataLayer.ForceDataBaseGroup(otherDBGroupNumbers);
                        // A row missing in a nonzero group is rebuilt there as an insert, with an
                        // explicit id and auto-increment turned off.
                        if (!tblDifferentDataLayer.LoadByPrimaryKey(this.IdDortanixMetrics) && otherDBGroupNumbers != 0)
                        {
                            tblDifferentDataLayer = this.Clone<DortanixMetrics>();
                            tblDifferentDataLayer.IdDortanixMetrics = this.IdDortanixMetrics;
                            tblDifferentDataLayer.Meta.Columns.FindByColumnName(DortanixMetricsMetadata.ColumnNames.IdDortanixMetrics).IsAutoIncrement = false;
                            // The clone is a new object, so it needs the group set again.
                            tblDifferentDataLayer.ForceDataBaseGroup(otherDBGroupNumbers);
                            // Added makes the copy's save an insert that uses the explicit id set
                            // above.
                            tblDifferentDataLayer.RowState = esDataRowState.Added;

                        }

                        // Stops the copy's own Save from looking for other groups again.
                        tblDifferentDataLayer.lookForOtherTablesToSave = false;
                        // Pending values overwrite whatever the other group has stored.
                        this.Clone(tblDifferentDataLayer);

                        saveCopyToDifferentTable.Add(tblDifferentDataLayer);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // The clone has no id until base.Save has assigned one. The loop at the
                        // end sets it.
                        var tblDifferentDataLayer = this.Clone<DortanixMetrics>();

                        // Ties the copy to the other database group before it is queued.
                        tblDifferentDataLayer.ForceDataBaseGroup(otherDBGroupNumbers);
                        tblDifferentDataLayer.lookForOtherTablesToSave = false;

                        saveCopyToDifferentTable.Add(tblDifferentDataLayer);
                    }
                    else if (this.RowState == esDataRowState.Deleted)
                    {
                        // The row must be loaded from the other group so there is something to
                        // mark deleted. If the id is not found there, nothing is queued for that
                        // group.
                        var tblDifferentDataLayer = new DortanixMetrics();
                        tblDifferentDataLayer.ForceDataBaseGroup(otherDBGroupNumbers);
                        if (tblDifferentDataLayer.LoadByPrimaryKey(this.IdDortanixMetrics))
                        {
                            tblDifferentDataLayer.lookForOtherTablesToSave = false;
                            // A loaded row marked deleted is removed when it is saved. The flag
                            // set above keeps that save on the base path, so it does not spread
                            // any further.
                            tblDifferentDataLayer.MarkAsDeleted();

                            saveCopyToDifferentTable.Add(tblDifferentDataLayer);
                        }
                    }
                    else
                    {
                        // No need to save because nothing to save
                    }
                }
            }
            else
            {
                // This is to stop having to go thru the save loop over and over
                base.Save();
                // Copies skip logging and timing.
                return;
            }
            #endregion

            #region Logging Start
            // The timing covers change logging and base.Save, not the saves of the copies.
            DateTime startLogging = DateTime.UtcNow;
            var loggingList = new List<LoggingBase>();
            
            #region Update logging
            // Must run before base.Save while original values are still available.
            if (this.RowState == esDataRowState.Modified)
            {
                // For a Deleted row this is skipped, so the list stays empty and nothing is sent
                // to DataLog.
                LogChanges(loggingList);
            }
            #endregion

            #region SearchText alterations
            SetSearchText();
            #endregion

            #endregion

            // If this throws, the change log, the timing and all queued copies are skipped.
            base.Save();

            #region Save logging
            if (loggingList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(loggingList);
            }
            #endregion

            // Database Performance Logging
            DateTime endLogging = DateTime.UtcNow;
            LogDatabasePerformance(startLogging, endLogging, QueryTypes.Save, 1, this.Query.es.LastQuery);   

            // adding is false for updates and deletes, so those copies keep the id they loaded or
            // were given.
            foreach (DortanixMetrics tbl in saveCopyToDifferentTable)
            {
                // Only inserts need the identity that base.Save generated.
                if (adding)
                {
                    // Example: if base.Save inserted this row as id 77, every queued copy is given
                    // 77 before it is saved.
                    tbl.IdDortanixMetrics = this.IdDortanixMetrics;
                    tbl.Meta.Columns.FindByColumnName(DortanixMetricsMetadata.ColumnNames.IdDortanixMetrics).IsAutoIncrement = false;
                }
                // Each copy's flag is false, so this call goes straight to base.Save on the copy's
                // group.
                tbl.Save();
            }
        }
        // END Save Logic

        #region Search Text

        internal void SetSearchText()
        {
            if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
            {
                string searchText = string.Empty;



            }
        }
        #endregion

        #region ColumnTypes Functions
        /// <summary>
        /// Returns an empty string for unknown columns.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            // Example: the DortanixMetricValueDec column name returns "System.Decimal".
            // Case-sensitive matching means any other spelling returns the empty string.
            switch (columnName)
            {
                case DortanixMetricsMetadata.ColumnNames.IdDortanixMetrics:
                    return "System.Int64";
                case DortanixMetricsMetadata.ColumnNames.DortanixMetricDate:
                    return "System.DateTime";
                case DortanixMetricsMetadata.ColumnNames.DortanixMetricType:
                    return "System.Int32";
                case DortanixMetricsMetadata.ColumnNames.DortanixMetricValueDec:
                    return "System.Decimal";
                default:
                    break;
            }

            // Should never get here
            return "";
        }
        #endregion

        #region Change Logging Functions
        // Log the change in the database
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            #region Comparisons
            
            #region DortanixMetricDate
            // One block per value column. The key has no block, so a change to the id is never
            // logged.
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMetricsMetadata.ColumnNames.DortanixMetricDate);
                currentValue = this.str.DortanixMetricDate;
                dataType = "System.DateTime";
                dataInfo = "";

                // Logged only when both sides are non-null and their text differs. A change from
                // null or to null adds no entry.
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    var orginalCell = Convert.ToString(originalValue);
                    // Dates are logged as ticks. For example, 1 Jan 2020 at midnight is
                    // "637134336000000000".
                    if (originalValue is System.DateTime)
                    {
                        System.DateTime date = (System.DateTime)originalValue;
                        orginalCell = date.Ticks.ToString();
                        // The current side comes from the typed property, so both sides are
                        // recorded as ticks.
                        currentValue = DortanixMetricDate.Ticks.ToString();
                    }

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var fieldDataInfo = "";

                    var overrideColumnName = "";
                    var overrideValue = "";

                    this.AddChangeLog(orginalCell, currentValue, DortanixMetricsMetadata.ColumnNames.DortanixMetricDate, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region DortanixMetricType
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMetricsMetadata.ColumnNames.DortanixMetricType);
                currentValue = this.str.DortanixMetricType;
                dataType = "System.Int32";
                dataInfo = "";

                // Example: an original of 3 and a current value of "4" differ as text, so one
                // entry is recorded for this column.
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    var orginalCell = Convert.ToString(originalValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var fieldDataInfo = "";

                    var overrideColumnName = "";
                    var overrideValue = "";

                    this.AddChangeLog(orginalCell, currentValue, DortanixMetricsMetadata.ColumnNames.DortanixMetricType, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region DortanixMetricValueDec
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMetricsMetadata.ColumnNames.DortanixMetricValueDec);
                currentValue = this.str.DortanixMetricValueDec;
                dataType = "System.Decimal";
                dataInfo = "";

                // Decimal values are compared by their string forms, the original through
                // Convert.ToString and the current one through str.
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    var orginalCell = Convert.ToString(originalValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var fieldDataInfo = "";

                    var overrideColumnName = "";
                    var overrideValue = "";

                    this.AddChangeLog(orginalCell, currentValue, DortanixMetricsMetadata.ColumnNames.DortanixMetricValueDec, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion
            #endregion
        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Every record is tagged with this fixed table name and this row's id.
            string databaseTableName = "DortanixMetrics";

            var newChangeLog = new DataChangeLogger();
            newChangeLog.Id = this.IdDortanixMetrics;
            newChangeLog.DataSetname = databaseTableName;

            newChangeLog.FieldName = columnName;
            newChangeLog.OldValue = orginalValue;
            newChangeLog.NewValue = currentValue;
            newChangeLog.DataType = dataType;
            newChangeLog.DisplayFieldName = overrideColumnName;
            newChangeLog.EnumName = enumName;
            newChangeLog.LookupRefFormula = lookupRefFormula;
            newChangeLog.LookupForeignKeyFormula = lookupForeignKeyFormula;
            newChangeLog.DataTypeExtraInfo = extraInfo;
            newChangeLog.HiddenDataChange = hiddenDataChange;     
            // The entry is only queued here. Save sends the list after base.Save succeeds.
            changeLogsList.Add(newChangeLog);
        }
        #endregion

        #region Database Performance Logging Functions
        /// <summary>
        /// Never throws. A logging failure must not break a save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // When the logger is off, no log entry is built.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // Every entry from this class carries the same table name, whichever database
                // group was used.
                DataAccess.DataLog.ProcessLog(new DatabasePerformanceLogger("DortanixMetrics", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                // DO not fail if this logging wont go thru
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Deletes without loading, by marking an accepted entity that holds only the id as
        /// deleted.
        /// </summary>
        public static void Delete(Int64 idDortanixMetrics)
        {
            var created = new DortanixMetrics();
            // Only the key is set. The delete needs nothing else to find its row.
            created.IdDortanixMetrics = idDortanixMetrics;
            created.AcceptChanges();
            created.MarkAsDeleted();
            // lookForOtherTablesToSave is true, so this Save runs the Deleted branch: each other
            // group that SessionData lists and that holds this id gets its row deleted too.
            created.Save();
        }

        /// <summary>
        /// Uses the given access type and skips the override's routing and logging.
        /// </summary>
        public static void Delete(Int64 idDortanixMetrics, esSqlAccessType sqlAccessType)
        {
            var created = new DortanixMetrics();
            created.IdDortanixMetrics = idDortanixMetrics;
            created.AcceptChanges();
            created.MarkAsDeleted();
            // This calls the base overload, so the Deleted branch never runs and no other group is
            // touched.
            created.Save(sqlAccessType);
        }


    }
}
