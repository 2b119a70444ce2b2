/*
 * Saves a PageHistory row through an SQL2 connection and mirrors it into every extra database
 * group that SessionData lists for the table. Save first decides whether the row is an insert and
 * builds one copy per extra group. It then logs changed fields and saves this row. After that it
 * sends the change log and a timing record, and finally saves each copy under the same
 * IdPageHistory. Copies have lookForOtherTablesToSave cleared, so re-entering Save on them does a
 * plain base save with no further copying or logging. The static Delete helpers build a keyed
 * entity and send it through the same Save path.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Xml.Serialization;

using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
    /// <summary>
    /// PageHistory entity whose Save copies the row to other database groups, logs changed fields
    /// and times the save.
    /// </summary>
    [Serializable, DebuggerDisplay("Data = {Debug}")]
    [XmlType("PageHistory")]
    public class PageHistory : esPageHistory
    {
        /// <summary>
        /// Cleared on copies made for other groups so their Save does a plain save and does not
        /// copy again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        
        /// <summary>
        /// Leaves lookForOtherTablesToSave at its default of true, so an entity made here copies
        /// itself to other groups when saved.
        /// </summary>
        public PageHistory()
        {
        }
        
        /// <summary>
        /// RootHidden makes the debugger show the entries of base.Debug directly under the object
        /// instead of under a Debug node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        /// <summary>
        /// Returns this subclass, so instances created through this hook carry the Save override
        /// and its group copying.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new PageHistory();
        }

        /// <summary>
        /// Copies every column except the key IdPageHistory; IdPage, IdUser and IdClient are
        /// copied.
        /// </summary>
        public override T Clone<T>()
        {
            // destObj gets only the columns listed for this row; anything not in
            // GetCurrentListOfColumns is left as new T() made it.
            T destObj = new T();
            foreach (string s in GetCurrentListOfColumns())
            {
                // Only the key is skipped; a clone made for a new group keeps IdPage, IdUser and
                // IdClient from this row.
                if (!s.Equals("IdPageHistory", StringComparison.OrdinalIgnoreCase))
                {
                    // The value is passed through as the stored object with no conversion, so a
                    // null column stays null on the clone.
                    object value = this.GetColumn(s);
                    destObj.SetColumn(s, value);
                }
            }

            // The caller must still set the key, the group and the row state; Save does this for
            // the copies it builds.
            return destObj;
        }

        /// <summary>
        /// Copies every column except the key onto an existing entity; its key keeps its old
        /// value.
        /// </summary>
        public void Clone(esEntity entity)
        {
            // Save uses this on a copy loaded from another group, so the loaded copy's key stays
            // and only its values are brought in line with this row.
            foreach (string s in GetCurrentListOfColumns())
            {
                if (!s.Equals("IdPageHistory", StringComparison.OrdinalIgnoreCase))
                {
                    object value = this.GetColumn(s);
                    entity.SetColumn(s, value);
                }
            }
        }

        /// <summary>
        /// Saves through SQL2, then writes the same row to each extra group listed for
        /// "PageHistory".
        /// </summary>
        public override void Save()
        {
            // This runs before the flag check, so each copy also picks its connection here from
            // its own forceDatabaseGroup.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "PageHistory", "Save");

            // Read before base.Save changes the row state, so copies know whether to take the new
            // key.
            bool isNew = (RowState == esDataRowState.Added);

            // Copies are built before base.Save but saved only after it. The list stays empty when
            // no extra groups are listed.
            List<PageHistory> updateCopyList = new List<PageHistory>();

            // When the flag is false the row is saved alone, with no change log, no timing record
            // and no copies.
            if (lookForOtherTablesToSave)
            {
                // A row that is neither Modified nor Added, such as one marked deleted, matches
                // neither branch. It gets no copies, so a delete removes the row only in its own
                // group.
                foreach (int groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("PageHistory", forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // The group is forced before LoadByPrimaryKey so that the lookup reads the
                        // target group rather than this row's group.
                        PageHistory copyTo = new PageHistory();
                        copyTo.ForceDataBaseGroup(groupNumber);

                        // A row missing in a group other than 0 is inserted there under the same
                        // IdPageHistory; group 0 is skipped.
                        if (!copyTo.LoadByPrimaryKey(this.IdPageHistory))
                        {
                            // Example: with groups 0 and 3 listed and the row missing in both,
                            // group 0 gets no copy and group 3 gets an insert.
                            if (groupNumber == 0) continue;
                            // The clone replaces the entity whose load failed, so that entity's
                            // forced group is lost with it.
                            copyTo = this.Clone<PageHistory>();

                            // The key is set by hand because Clone<T> skips IdPageHistory.
                            copyTo.IdPageHistory = this.IdPageHistory;
                            // Auto-increment is off on the copy so the explicit key is written.
                            copyTo.Meta.Columns.FindByColumnName("IdPageHistory").IsAutoIncrement = false;

                            // The group must be forced again because the clone is a new object.
                            copyTo.ForceDataBaseGroup(groupNumber);
                            // Marked Added so the copy's Save inserts a row instead of updating
                            // one that is not there.
                            copyTo.RowState = esDataRowState.Added;
                        }

                        // Set after the if, so both a loaded copy and a cloned copy take the
                        // plain-save branch when saved.
                        copyTo.lookForOtherTablesToSave = false;

                        // Brings the copy's values, all but the key, in line with this row.
                        Clone(copyTo);

                        updateCopyList.Add(copyTo);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // Inserted copies receive IdPageHistory only after base.Save has generated
                        // it.
                        PageHistory copyTo = this.Clone<PageHistory>();
                        // The clone's key is filled in later, once the insert of this row has
                        // produced the identity value.
                        copyTo.ForceDataBaseGroup(groupNumber);

                        copyTo.lookForOtherTablesToSave = false;

                        updateCopyList.Add(copyTo);
                    }
                }
            }
            else
            {
                // Returning here skips logging and timing, so copies add no change or performance
                // entries of their own.
                base.Save();
                return;
            }

            // The timed span covers LogChanges, SetSearchText, base.Save and ProcessLog, but not
            // the building of the copies above.
            DateTime startTime = DateTime.UtcNow;
            // Filled by LogChanges and sent to DataLog only if it has at least one entry.
            var changeLogsList = new List<LoggingBase>();

            // Must run before base.Save, which accepts the current values as original.
            this.LogChanges(changeLogsList);

            this.SetSearchText();
            // Other groups are saved only after this save succeeds.
            base.Save();

            // Reached only if base.Save did not throw, so a failed save sends no change entries.
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            // endTime is taken after ProcessLog, so change-log processing counts toward the
            // recorded save time.
            DateTime endTime = DateTime.UtcNow;
            // Passes 1 as the row count for this single row. Any failure inside
            // LogDatabasePerformance is swallowed and does not stop the copies from saving.
            LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // A failure while saving one copy leaves the groups before it saved and the ones after
            // it not.
            foreach (PageHistory savePageHistory in updateCopyList)
            {
                // The new identity from base.Save is given to each copy so the key matches in
                // every group.
                if (isNew)
                {
                    // isNew was read before base.Save. Example: if the insert produced identity
                    // 42, each copy is given 42 with auto-increment off, so every group stores key
                    // 42.
                    savePageHistory.IdPageHistory = this.IdPageHistory;
                    savePageHistory.Meta.Columns.FindByColumnName("IdPageHistory").IsAutoIncrement = false;
                }

                // With its flag cleared, this re-enters Save, sets the copy's connection and takes
                // the plain base.Save branch.
                savePageHistory.Save();
            }
        }

        /// <summary>
        /// Returns early for rows that are neither added nor modified.
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added
                && this.RowState != esDataRowState.Modified)
                return;
        }

        /// <summary>
        /// Gives the .NET type name of a PageHistory column, or an empty string for an unknown
        /// name.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            // Matching is exact and case-sensitive. For example, "idpage" falls to the default and
            // returns an empty string.
            switch (columnName)
            {
                case "IdPageHistory": return "System.Int64";
                case "IdPage": return "System.Int64";
                case "IdUser": return "System.Int64";
                // This is the only DateTime column, and it is also the one LogChanges records as
                // ticks.
                case "PageHistoryTime": return "System.DateTime";
                case "PageHistorySize": return "System.Int64";
                case "PageHistoryLoadTimeTicks": return "System.Int64";
                case "IdClient": return "System.Int64";
                case "PageHistoryRequestSize": return "System.Int64";
                case "PageHistorySubPath": return "System.String";
                case "PageHistoryUserComment": return "System.String";
                case "PageRequestFromIP": return "System.String";
                default: return "";
            }
        }

        /// <summary>
        /// Logs each changed field of a modified row; a null on either side is skipped, so changes
        /// to or from null go unlogged.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // These are reused for every field, and each block sets them again before using them.
            object orginalValue = null;
            string newValue = null;
            string dataType = String.Empty;
            string dataTypeExtraInfo = String.Empty;

            // For an insert or a delete, changeLogsList is left unchanged, so Save sends nothing
            // to ProcessLog.
            if (this.RowState == esDataRowState.Modified)
            {
                // IdPageHistory itself is never compared; checking starts at IdPage and covers
                // every other column.
                orginalValue = this.GetOriginalColumnValue(PageHistoryMetadata.ColumnNames.IdPage);
                newValue = this.str.IdPage;
                dataType = "System.Int64";
                dataTypeExtraInfo = (string.Empty);

                // When the text is equal no entry is made, so writing a column's old value back
                // logs nothing.
                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    // This value becomes hiddenDataChange, so entries from this method are never
                    // marked hidden.
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "IdPage";
                    var overrideColumnName = "";


                    this.AddChangeLog(orginalValueString
                    , newValue
                    , columnName
                    , overrideColumnName
                    , dataType
                    , dataTypeExtraInfo
                    , enumName
                    , lookupRefFormula
                    , lookupForeignKeyFormula
                    , extraInfo
                    , changeLogsList
                    , someValueHasChanged);
                }

                orginalValue = this.GetOriginalColumnValue(PageHistoryMetadata.ColumnNames.IdUser);
                newValue = this.str.IdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "IdUser";
                    var overrideColumnName = "";


                    this.AddChangeLog(orginalValueString
                    , newValue
                    , columnName
                    , overrideColumnName
                    , dataType
                    , dataTypeExtraInfo
                    , enumName
                    , lookupRefFormula
                    , lookupForeignKeyFormula
                    , extraInfo
                    , changeLogsList
                    , someValueHasChanged);
                }

                orginalValue = this.GetOriginalColumnValue(PageHistoryMetadata.ColumnNames.PageHistoryTime);
                // The text comparison decides whether the field changed; only after that are both
                // sides replaced by ticks.
                newValue = this.str.PageHistoryTime;
                dataType = "System.DateTime";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    // Dates are logged as tick counts rather than formatted text. For example, a
                    // new date one second later than the old one logs a tick value 10,000,000
                    // higher.
                    if (orginalValue is DateTime)
                    {
                        // The cast is guarded by the is check, so an original value of another
                        // type keeps its Convert.ToString text.
                        var orgDate = (DateTime)orginalValue;
                        orginalValueString = orgDate.Ticks.ToString();
                        // Overwrites newValue, so the ticks value replaces the text form for this
                        // field only.
                        newValue = this.PageHistoryTime.Ticks.ToString();
                    }
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PageHistoryTime";
                    var overrideColumnName = "";


                    this.AddChangeLog(orginalValueString
                    , newValue
                    , columnName
                    , overrideColumnName
                    , dataType
                    , dataTypeExtraInfo
                    , enumName
                    , lookupRefFormula
                    , lookupForeignKeyFormula
                    , extraInfo
                    , changeLogsList
                    , someValueHasChanged);
                }

                // newValue is set afresh here, so the tick text from the PageHistoryTime block
                // does not carry over into this field.
                orginalValue = this.GetOriginalColumnValue(PageHistoryMetadata.ColumnNames.PageHistorySize);
                newValue = this.str.PageHistorySize;
                dataType = "System.Int64";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PageHistorySize";
                    var overrideColumnName = "";


                    this.AddChangeLog(orginalValueString
                    , newValue
                    , columnName
                    , overrideColumnName
                    , dataType
                    , dataTypeExtraInfo
                    , enumName
                    , lookupRefFormula
                    , lookupForeignKeyFormula
                    , extraInfo
                    , changeLogsList
                    , someValueHasChanged);
                }

                // Although it holds ticks, this column is an Int64, so it is logged as plain text
                // with no DateTime conversion.
                orginalValue = this.GetOriginalColumnValue(PageHistoryMetadata.ColumnNames.PageHistoryLoadTimeTicks);
                newValue = this.str.PageHistoryLoadTimeTicks;
                dataType = "System.Int64";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PageHistoryLoadTimeTicks";
                    var overrideColumnName = "";


                    this.AddChangeLog(orginalValueString
                    , newValue
                    , columnName
                    , overrideColumnName
                    , dataType
                    , dataTypeExtraInfo
                    , enumName
                    , lookupRefFormula
                    , lookupForeignKeyFormula
                    , extraInfo
                    , changeLogsList
                    , someValueHasChanged);
                }

                // IdClient is compared like any other field, so moving a row to another client
                // produces a change entry.
                orginalValue = this.GetOriginalColumnValue(PageHistoryMetadata.ColumnNames.IdClient);
                newValue = this.str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "IdClient";
                    var overrideColumnName = "";


                    this.AddChangeLog(orginalValueString
                    , newValue
                    , columnName
                    , overrideColumnName
                    , dataType
                    , dataTypeExtraInfo
                    , enumName
                    , lookupRefFormula
                    , lookupForeignKeyFormula
                    , extraInfo
                    , changeLogsList
                    , someValueHasChanged);
                }

                orginalValue = this.GetOriginalColumnValue(PageHistoryMetadata.ColumnNames.PageHistoryRequestSize);
                newValue = this.str.PageHistoryRequestSize;
                dataType = "System.Int64";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PageHistoryRequestSize";
                    var overrideColumnName = "";


                    this.AddChangeLog(orginalValueString
                    , newValue
                    , columnName
                    , overrideColumnName
                    , dataType
                    , dataTypeExtraInfo
                    , enumName
                    , lookupRefFormula
                    , lookupForeignKeyFormula
                    , extraInfo
                    , changeLogsList
                    , someValueHasChanged);
                }

                orginalValue = this.GetOriginalColumnValue(PageHistoryMetadata.ColumnNames.PageHistorySubPath);
                newValue = this.str.PageHistorySubPath;
                dataType = "System.String";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PageHistorySubPath";
                    var overrideColumnName = "";


                    this.AddChangeLog(orginalValueString
                    , newValue
                    , columnName
                    , overrideColumnName
                    , dataType
                    , dataTypeExtraInfo
                    , enumName
                    , lookupRefFormula
                    , lookupForeignKeyFormula
                    , extraInfo
                    , changeLogsList
                    , someValueHasChanged);
                }

                // A comment changed to or from null is skipped, like every other field here.
                orginalValue = this.GetOriginalColumnValue(PageHistoryMetadata.ColumnNames.PageHistoryUserComment);
                newValue = this.str.PageHistoryUserComment;
                dataType = "System.String";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PageHistoryUserComment";
                    var overrideColumnName = "";


                    this.AddChangeLog(orginalValueString
                    , newValue
                    , columnName
                    , overrideColumnName
                    , dataType
                    , dataTypeExtraInfo
                    , enumName
                    , lookupRefFormula
                    , lookupForeignKeyFormula
                    , extraInfo
                    , changeLogsList
                    , someValueHasChanged);
                }

                orginalValue = this.GetOriginalColumnValue(PageHistoryMetadata.ColumnNames.PageRequestFromIP);
                newValue = this.str.PageRequestFromIP;
                dataType = "System.String";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PageRequestFromIP";
                    var overrideColumnName = "";


                    this.AddChangeLog(orginalValueString
                    , newValue
                    , columnName
                    , overrideColumnName
                    , dataType
                    , dataTypeExtraInfo
                    , enumName
                    , lookupRefFormula
                    , lookupForeignKeyFormula
                    , extraInfo
                    , changeLogsList
                    , someValueHasChanged);
                }


            }
        }

        /// <summary>
        /// Builds one change entry keyed by IdPageHistory; every caller passes hiddenDataChange as
        /// false.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Id is read when the entry is built; for a modified row, that is its existing key.
            changeLogsList.Add(new DataChangeLogger()
                                   {
                                       Id = IdPageHistory,
                                       DataSetname = "PageHistory",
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
        /// Logs one timing record for "PageHistory" when enabled; exceptions are swallowed so a
        /// logging failure never ends a save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // When performance logging is off, the method returns before queryStr is touched.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // Makes one record per call, labelled "PageHistory", carrying the caller's start
                // and end times and row count.
                DataLog.ProcessLog(new DatabasePerformanceLogger("PageHistory", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch (Exception)
            {
                //do not allow exeption to surface.
            }
        }

        /// <summary>
        /// Deletes by key without loading; AcceptChanges first so the row counts as existing and a
        /// delete is sent.
        /// </summary>
        public static void Delete(long idPageHistory)
        {
            // Only the key is set. Because the row is then marked deleted, LogChanges records
            // nothing and Save builds no copies.
            var obj = new PageHistory { IdPageHistory = idPageHistory };
            // Without this the entity would still be Added, and marking it deleted would not send
            // a delete.
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            // This goes through the override above, so the connection comes from SQL2 and the
            // delete affects only this entity's own group.
            obj.Save();
        }

        /// <summary>
        /// Same delete, saved with the given access type.
        /// </summary>
        public static void Delete(long idPageHistory, esSqlAccessType sqlAccessType)
        {
            // This overload is not defined in this class, so the override above is not called
            // directly from here.
            var obj = new PageHistory { IdPageHistory = idPageHistory };
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            // The access type is passed straight to the inherited Save overload.
            obj.Save(sqlAccessType);
        }
    }
}
