/*
 * Keeps one merchant transaction row the same across database groups. Save picks the connection
 * for this table from SessionData, using the SQL1 setting and the group this entity is forced to.
 * Unless lookForOtherTablesToSave is false, it also asks SessionData which other groups need the
 * row and builds one copy entity per group. This row's changed fields are gathered before
 * base.Save and sent to DataLog after it, and the save is timed. Only then are the queued copies
 * saved, each on the short path. Clone supplies the copied values, and the two static Delete
 * methods remove a row by id alone.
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
    /// Entity for one DortanixMerchantTxn row. Save routes to the SQL1 connection, copies the row
    /// to other database groups, logs changed fields and times the save.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("DortanixMerchantTxn")]
    public class DortanixMerchantTxn : esDortanixMerchantTxn
    {
        #region Class Members

        /// <summary>
        /// When false, Save only calls base.Save. Copies made for other groups are set to false so
        /// that saving them does not start another round of copying.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
                
        #endregion
        
        #region Constructors

        /// <summary>
        /// CreateInstance below relies on this parameterless constructor to build a new entity of
        /// this class.
        /// </summary>
        public DortanixMerchantTxn()
        {
        }
        #endregion

        #region Debug
        /// <summary>
        /// The getter passes straight through to the base view. RootHidden makes the debugger show
        /// the base entries directly rather than under a Debug node.
        /// </summary>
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
        /// Returns this subclass rather than the base type, so an entity built through
        /// CreateInstance gets this Save override, with its group copies and logging.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new DortanixMerchantTxn();
        }

        #region Clone
        /// <summary>
        /// Copies every column whose name does not start with "id", ignoring case. The new entity
        /// therefore gets no primary key or id-named foreign keys, such as IdClient or
        /// IdDortanixCard, and callers must set those themselves.
        /// </summary>
        public override T Clone<T>()
        {
            // Starts from a fresh entity, so every column the filter below skips keeps whatever
            // value a new entity has.
            T tbl = new T();
            // Works from the list of columns this entity currently holds, so the copy covers
            // exactly those columns.
            List<string> cols = this.GetCurrentListOfColumns();
            foreach (string col in cols)
            {
                // Example: 'IdClient'.ToLower() is 'idclient', which starts with 'id', so the
                // column is skipped, while 'DortanixMerchantAmount' is copied. The test looks only
                // at the start of the name, so any column whose name begins with those two letters
                // is skipped.
                if (!col.ToLower().StartsWith("id"))
                {
                    // Values move by column name as plain objects with no conversion, so the
                    // target must have columns with the same names.
                    var data = this.GetColumn(col);
                    tbl.SetColumn(col, data);
                }
            }

            return tbl;
        }

        /// <summary>
        /// Copies the same non-"id" columns onto an existing entity. The target keeps its own key
        /// and id-named columns.
        /// </summary>
        public void Clone(esEntity entity)
        {
            // Save uses this overload to push this row's pending values into a copy that already
            // holds its own key.
            List<string> cols = this.GetCurrentListOfColumns();
            foreach (string col in cols)
            {
                // Same filter as Clone<T>. For example, IdDortanixInvoice and IdDortanixCard are
                // not copied, so a row loaded from another group keeps its own values for them.
                if (!col.ToLower().StartsWith("id"))
                {
                    var data = this.GetColumn(col);
                    entity.SetColumn(col, data);
                }
            }
        }
        #endregion
        #region SaveUpdated

        /// <summary>
        /// Saves this row first and saves the copies for other groups afterwards. For an insert,
        /// the new identity value exists only after base.Save, so the copies cannot take it before
        /// then.
        /// </summary>
        public override void Save()
        {
            #region Save Logic
            // Assigned Group Connection Definition
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixMerchantTxn", "Save");

            // The row state is captured now because base.Save resets it. The copy loop at the end
            // still needs to know whether this was an insert.
            bool adding = this.RowState == esDataRowState.Added;
            // Copies are only collected during the loop. None is saved until this row's own
            // base.Save has finished.
            var saveCopyToDifferentTable = new List<DortanixMerchantTxn>();

            // The flag is true by default and is set to false only on the copies this method
            // builds.
            if (lookForOtherTablesToSave)
            {
                // SessionData decides the group numbers from the table name and this entity's
                // forced group. If it returns no groups, nothing is queued and the save runs as a
                // plain logged save.
                var databaseGroupsNeedingCopy = SessionData.IfCommonSavetoOtherGroupNumbers("DortanixMerchantTxn", this.forceDatabaseGroup);

                // Each group number leads to at most one queued copy. A Deleted or unchanged row
                // falls into the empty else branch and queues nothing.
                foreach (int otherDBGroupNumbers in databaseGroupsNeedingCopy)
                {
                    // If we are updating then we need to re-find this record and lock it on a different table so our current values are not lost
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // See if column added to different table
                        var tblDifferentDataLayer = new DortanixMerchantTxn();
                        // The group is forced before LoadByPrimaryKey so that the lookup runs
                        // against the other group rather than this row's group.
                        tblDifferentDataLayer.ForceDataBaseGroup(otherDBGroupNumbers);
                        // If the row is missing in another group, other than group 0, a new row is
                        // built there with the same id. Group 0 gets no copy.
                        if (!tblDifferentDataLayer.LoadByPrimaryKey(this.IdDortanixMerchantTxn))
                        {
                            // continue jumps to the next group number, so the Clone, flag and
                            // queue steps below are skipped as well.
                            if (otherDBGroupNumbers == 0)
                                continue;
                            // The empty entity from the failed load is dropped and replaced by a
                            // fresh clone of this row's non-id values.
                            tblDifferentDataLayer = this.Clone<DortanixMerchantTxn>();
                            // Clone skips id columns, so the key is set here. Auto-increment is
                            // turned off so the insert writes this id and the database does not
                            // generate a new one.
                            tblDifferentDataLayer.IdDortanixMerchantTxn = this.IdDortanixMerchantTxn;
                            tblDifferentDataLayer.Meta.Columns.FindByColumnName(DortanixMerchantTxnMetadata.ColumnNames.IdDortanixMerchantTxn).IsAutoIncrement = false;
                            // The group is forced again because the clone is a new object. The
                            // group set on the replaced entity does not carry over to it.
                            tblDifferentDataLayer.ForceDataBaseGroup(otherDBGroupNumbers);
                            // Marking the copy as Added makes its save an insert, since no row
                            // with this id was found in that group.
                            tblDifferentDataLayer.RowState = esDataRowState.Added;

                        }

                        // Set after the branch so that it covers both the loaded row and the
                        // rebuilt one. Without it, the copy's Save would look for other groups
                        // again and could keep copying.
                        tblDifferentDataLayer.lookForOtherTablesToSave = false;
                        // Copies the current values over the loaded or newly built row, so the
                        // other group gets this row's pending values rather than its own stored
                        // ones.
                        this.Clone(tblDifferentDataLayer);

                        // Queued now and saved at the end. adding is false on this path, so the
                        // copy keeps the id it already has.
                        saveCopyToDifferentTable.Add(tblDifferentDataLayer);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert, the clone has no id yet. It is set after base.Save, once
                        // this row's identity is known.
                        var tblDifferentDataLayer = this.Clone<DortanixMerchantTxn>();

                        // Ties the clone to the other database group before it is queued, because
                        // Clone<T> does not copy any group setting.
                        tblDifferentDataLayer.ForceDataBaseGroup(otherDBGroupNumbers);
                        // Makes the copy's own Save take the base-only path when the loop at the
                        // end runs.
                        tblDifferentDataLayer.lookForOtherTablesToSave = false;

                        // The copy still has no id at this point. The loop after base.Save
                        // supplies it.
                        saveCopyToDifferentTable.Add(tblDifferentDataLayer);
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
                // Copies take this path, so they get no change logging, search text or performance
                // timing.
                return;
            }
            #endregion

            #region Logging Start
            // The timing covers change logging, search text and base.Save, not the copy saves that
            // follow.
            DateTime startLogging = DateTime.UtcNow;
            // Filled only by LogChanges, which runs here only for Modified rows, so the list stays
            // empty for inserts and deletes and nothing is sent to DataLog for them.
            var loggingList = new List<LoggingBase>();
            
            #region Update logging
            // Values must be compared before base.Save, because afterwards the original values
            // match the current ones.
            if (this.RowState == esDataRowState.Modified)
            {
                LogChanges(loggingList);
            }
            #endregion

            #region SearchText alterations
            SetSearchText();
            #endregion

            #endregion

            // This row is written on the connection chosen at the top. If base.Save throws, the
            // change log, the timing and every queued copy are all skipped, because none of the
            // later steps is reached.
            base.Save();

            #region Save logging
            // The change log is sent only after base.Save succeeds. If the save throws, nothing is
            // logged.
            if (loggingList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(loggingList);
            }
            #endregion

            // Database Performance Logging
            DateTime endLogging = DateTime.UtcNow;
            // Logs the last query text of this entity's Query object, with a row count of 1.
            // LogDatabasePerformance swallows its own errors, so the copy loop below still runs if
            // logging fails.
            LogDatabasePerformance(startLogging, endLogging, QueryTypes.Save, 1, this.Query.es.LastQuery);   

            // Copies are saved in the order their group numbers came from SessionData. Each copy's
            // flag is false, so its Save goes straight to base.Save.
            foreach (DortanixMerchantTxn tbl in saveCopyToDifferentTable)
            {
                // Only inserts need the id carried over. Updated copies already got it from
                // LoadByPrimaryKey, or from the explicit assignment when no row was found.
                if (adding)
                {
                    // Example: if base.Save inserted this row with id 5012, every queued copy is
                    // given 5012 too, so all groups hold the row under the same key.
                    tbl.IdDortanixMerchantTxn = this.IdDortanixMerchantTxn;
                    // Switched off on each copy so that its insert writes 5012 instead of letting
                    // the other group's database generate a different value.
                    tbl.Meta.Columns.FindByColumnName(DortanixMerchantTxnMetadata.ColumnNames.IdDortanixMerchantTxn).IsAutoIncrement = false;
                }
                // If one copy fails to save, this row and the earlier copies stay saved and the
                // later copies are not tried.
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
        /// Maps a column name to its CLR type name. An unknown column returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            // Example: the IdClient column name returns "System.Int64", and DortanixMerchantAmount
            // returns "System.Decimal". The string switch is case-sensitive, so a name with
            // different letter case matches no case and falls through to the empty result.
            switch (columnName)
            {
                case DortanixMerchantTxnMetadata.ColumnNames.IdDortanixMerchantTxn:
                    return "System.Int64";
                case DortanixMerchantTxnMetadata.ColumnNames.IdClient:
                    return "System.Int64";
                case DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantTxnIdUser:
                    return "System.Int64";
                case DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantTxnCreatedDate:
                    return "System.DateTime";
                case DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantStatus:
                    return "System.Int32";
                case DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantAmount:
                    return "System.Decimal";
                case DortanixMerchantTxnMetadata.ColumnNames.IdDortanixCard:
                    return "System.Int64";
                case DortanixMerchantTxnMetadata.ColumnNames.MelnodexMerchantCurrency:
                    return "System.Int32";
                case DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultTxnId:
                    return "System.String";
                case DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantPreAuthID:
                    return "System.String";
                case DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultNote:
                    return "System.String";
                case DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantCommunicationStatus:
                    return "System.Int32";
                case DortanixMerchantTxnMetadata.ColumnNames.IdDortanixInvoice:
                    return "System.Int64";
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
            
            #region IdClient
            // Each block below handles one non-key column with the same steps: read the original
            // value, read the current value as a string, compare, and record.
            // IdDortanixMerchantTxn itself has no block.
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                // GetOriginalColumnValue gives the value as it was loaded, before any pending
                // edits. The str accessor on the next line gives the current value as a string, so
                // both sides are compared as text.
                originalValue = GetOriginalColumnValue(DortanixMerchantTxnMetadata.ColumnNames.IdClient);
                currentValue = this.str.IdClient;
                dataType = "System.Int64";
                dataInfo = "";

                // An entry is added only when both sides are non-null and their string forms
                // differ. A change from null or to null adds nothing. Example: an original of 12
                // and a current value of "15" gives "12" != "15", so one entry is recorded.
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

                    // The entry is only added to the caller's list here. Save sends the whole list
                    // after base.Save succeeds.
                    this.AddChangeLog(orginalCell, currentValue, DortanixMerchantTxnMetadata.ColumnNames.IdClient, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region DortanixMerchantTxnIdUser
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantTxnIdUser);
                currentValue = this.str.DortanixMerchantTxnIdUser;
                dataType = "System.Int64";
                dataInfo = "";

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

                    this.AddChangeLog(orginalCell, currentValue, DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantTxnIdUser, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region DortanixMerchantTxnCreatedDate
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantTxnCreatedDate);
                currentValue = this.str.DortanixMerchantTxnCreatedDate;
                dataType = "System.DateTime";
                dataInfo = "";

                // The comparison runs on the string forms before any conversion to ticks, so the
                // tick values below only change what gets recorded.
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    var orginalCell = Convert.ToString(originalValue);
                    // Dates are logged as tick counts on both sides, so the values stay
                    // culture-independent. For example, midnight 1 Jan 2020 becomes
                    // "637134336000000000".
                    if (originalValue is System.DateTime)
                    {
                        System.DateTime date = (System.DateTime)originalValue;
                        orginalCell = date.Ticks.ToString();
                        // The current side is read from the typed property rather than the str
                        // value, so both sides are recorded in the same tick form.
                        currentValue = DortanixMerchantTxnCreatedDate.Ticks.ToString();
                    }

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var fieldDataInfo = "";

                    var overrideColumnName = "";
                    var overrideValue = "";

                    this.AddChangeLog(orginalCell, currentValue, DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantTxnCreatedDate, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region DortanixMerchantStatus
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantStatus);
                currentValue = this.str.DortanixMerchantStatus;
                dataType = "System.Int32";
                dataInfo = "";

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

                    this.AddChangeLog(orginalCell, currentValue, DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantStatus, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region DortanixMerchantAmount
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantAmount);
                currentValue = this.str.DortanixMerchantAmount;
                dataType = "System.Decimal";
                dataInfo = "";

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

                    this.AddChangeLog(orginalCell, currentValue, DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantAmount, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region IdDortanixCard
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMerchantTxnMetadata.ColumnNames.IdDortanixCard);
                // Id-named columns such as this one are still compared and logged here, even
                // though Clone never copies them.
                currentValue = this.str.IdDortanixCard;
                dataType = "System.Int64";
                dataInfo = "";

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

                    this.AddChangeLog(orginalCell, currentValue, DortanixMerchantTxnMetadata.ColumnNames.IdDortanixCard, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region MelnodexMerchantCurrency
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMerchantTxnMetadata.ColumnNames.MelnodexMerchantCurrency);
                currentValue = this.str.MelnodexMerchantCurrency;
                dataType = "System.Int32";
                dataInfo = "";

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

                    this.AddChangeLog(orginalCell, currentValue, DortanixMerchantTxnMetadata.ColumnNames.MelnodexMerchantCurrency, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region DortanixMerchantResultTxnId
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultTxnId);
                // For text columns the string comparison is ordinal, so a change only in letter
                // case, such as "abc" to "ABC", is recorded.
                currentValue = this.str.DortanixMerchantResultTxnId;
                dataType = "System.String";
                dataInfo = "";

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

                    this.AddChangeLog(orginalCell, currentValue, DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultTxnId, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region DortanixMerchantPreAuthID
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantPreAuthID);
                currentValue = this.str.DortanixMerchantPreAuthID;
                dataType = "System.String";
                dataInfo = "";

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

                    this.AddChangeLog(orginalCell, currentValue, DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantPreAuthID, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region DortanixMerchantResultNote
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultNote);
                currentValue = this.str.DortanixMerchantResultNote;
                dataType = "System.String";
                dataInfo = "";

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

                    this.AddChangeLog(orginalCell, currentValue, DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultNote, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region DortanixMerchantCommunicationStatus
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantCommunicationStatus);
                currentValue = this.str.DortanixMerchantCommunicationStatus;
                dataType = "System.Int32";
                dataInfo = "";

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

                    this.AddChangeLog(orginalCell, currentValue, DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantCommunicationStatus, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion

            #region IdDortanixInvoice
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataInfo = string.Empty;

                originalValue = GetOriginalColumnValue(DortanixMerchantTxnMetadata.ColumnNames.IdDortanixInvoice);
                // This is the last compared column. Once it is done, the list holds one entry per
                // changed column, in the order of the blocks above.
                currentValue = this.str.IdDortanixInvoice;
                dataType = "System.Int64";
                dataInfo = "";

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

                    this.AddChangeLog(orginalCell, currentValue, DortanixMerchantTxnMetadata.ColumnNames.IdDortanixInvoice, overrideValue, dataType, dataInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, fieldDataInfo, changeLogsList, hiddenDataChange);
                }
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// The overrideColumnName parameter feeds DisplayFieldName. Callers pass overrideValue,
        /// which is always an empty string here.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Each record carries the table name and this row's id, so a log entry can be traced
            // back to its row.
            string databaseTableName = "DortanixMerchantTxn";

            var newChangeLog = new DataChangeLogger();
            // For an update the id is already loaded, so it is known before base.Save runs.
            newChangeLog.Id = this.IdDortanixMerchantTxn;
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
            // HiddenDataChange is always false here, because every call site passes false.
            newChangeLog.HiddenDataChange = hiddenDataChange;     
            changeLogsList.Add(newChangeLog);
        }
        #endregion

        #region Database Performance Logging Functions
        /// <summary>
        /// Any failure is swallowed, so a logging problem never makes a save fail. A null query
        /// string is replaced with an empty string before it is logged.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // Returns before any further work when the performance logger is off, so Save pays
                // only for its two UtcNow reads.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // The table name is fixed, so every entry from this class carries the same name,
                // whichever database group was used.
                DataAccess.DataLog.ProcessLog(new DatabasePerformanceLogger("DortanixMerchantTxn", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                // DO not fail if this logging wont go thru
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Deletes by id without loading the row. AcceptChanges makes the new entity look unchanged
        /// so that MarkAsDeleted can mark it as deleted. This Save still runs the group-copy
        /// lookup, but a Deleted row produces no copies.
        /// </summary>
        public static void Delete(Int64 idDortanixMerchantTxn)
        {
            var created = new DortanixMerchantTxn();
            // Only the key is set. The other columns are left unset, and the delete needs only the
            // key to find its row.
            created.IdDortanixMerchantTxn = idDortanixMerchantTxn;
            created.AcceptChanges();
            created.MarkAsDeleted();
            // Goes through the Save override, so the connection comes from GetSqlConnName and the
            // delete is timed. LogChanges is skipped because the row is Deleted, not Modified.
            created.Save();
        }

        /// <summary>
        /// Same as Delete(id), but the save uses the given SQL access type through base.Save. This
        /// skips the override's group routing and logging.
        /// </summary>
        public static void Delete(Int64 idDortanixMerchantTxn, esSqlAccessType sqlAccessType)
        {
            var created = new DortanixMerchantTxn();
            created.IdDortanixMerchantTxn = idDortanixMerchantTxn;
            created.AcceptChanges();
            created.MarkAsDeleted();
            // Save(esSqlAccessType) is the base overload. This class overrides only the
            // parameterless Save.
            created.Save(sqlAccessType);
        }


    }
}
