/*
 * Page is the persisted page row. Saving it can also write it to other database groups and logs
 * its field changes and timing. Save first builds one copy for each extra group that
 * SessionData.IfCommonSavetoOtherGroupNumbers returns, but only for rows that are Added or
 * Modified. It then records column changes, saves this row, sends the change log and a performance
 * entry to DataLog, and finally saves the copies. Each copy has lookForOtherTablesToSave cleared,
 * so its own Save drops straight to base.Save. That stops the copies from fanning out again or
 * logging twice.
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
    /// The debugger summary shows the Debug property, whose entries are flattened into the watch
    /// window by the RootHidden attribute below.
    /// </summary>
    [Serializable, DebuggerDisplay("Data = {Debug}")]
    [XmlType("Page")]
    public class Page : esPage
    {
        /// <summary>
        /// True for rows that callers create. Save clears it on every copy it builds, so a copy's
        /// Save goes straight to base.Save without fan-out, change logging or timing.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        
        public Page()
        {
        }
        
        /// <summary>
        /// RootHidden makes the debugger list the base entity's debugger views directly instead of
        /// nesting them under a Debug node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        /// <summary>
        /// Returning Page rather than the base type means entities built through this factory carry
        /// the overrides in this class.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new Page();
        }

        /// <summary>
        /// Builds a fresh T and copies every column except those whose lower-cased name starts with
        /// "id". The result has no primary key set, and callers assign IdPage themselves.
        /// </summary>
        public override T Clone<T>()
        {
            T destObj = new T();
            foreach (string s in GetCurrentListOfColumns())
            {
                // The test is case-insensitive and matches by prefix, so "IdPage" is skipped, as
                // is any other column whose name begins with "id".
                if (!s.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(s);
                    destObj.SetColumn(s, value);
                }
            }

            return destObj;
        }

        /// <summary>
        /// Same column copy as Clone&lt;T&gt;, but onto an existing entity. Save uses it to
        /// overwrite a copy loaded from another group with this row's current values while keeping
        /// the copy's own key.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string s in GetCurrentListOfColumns())
            {
                if (!s.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(s);
                    entity.SetColumn(s, value);
                }
            }
        }

        /// <summary>
        /// The copies are prepared before base.Save so they reflect this row's state before it is
        /// saved. They are saved only after this row, so a new row's generated IdPage can be handed
        /// to them. Rows that are Deleted or Unchanged produce no copies but still take the logging
        /// path.
        /// </summary>
        public override void Save()
        {
            // The connection name is chosen from SessionData for the SQL1 connection, the group
            // this entity is forced to, the "Page" table and the "Save" operation.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Page", "Save");

            // This is captured before base.Save because the loop over copies at the end needs to
            // know whether this row was new when the save began.
            bool isNew = (RowState == esDataRowState.Added);

            List<Page> updateCopyList = new List<Page>();

            // A cleared flag marks an internal copy, which is saved plainly in the else branch
            // below.
            if (lookForOtherTablesToSave)
            {
                // One pass runs for each other group number that also stores Page rows. An empty
                // result means no copies are made.
                foreach (int groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("Page", forceDatabaseGroup))
                {
                    // For an edit, the copy should update the matching row in the other group, so
                    // the code first tries to load that row by this row's key.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        Page copyTo = new Page();
                        copyTo.ForceDataBaseGroup(groupNumber);

                        // If the row is missing from a non-zero group, an insert is prepared
                        // instead. If it is missing from group 0, the unloaded entity is kept and
                        // only gets this row's columns through Clone(copyTo).
                        if (!copyTo.LoadByPrimaryKey(this.IdPage) && groupNumber != 0)
                        {
                            copyTo = this.Clone<Page>();

                            // Turning off auto-increment for IdPage makes the insert use this
                            // row's key, so the same page keeps the same id in every group.
                            copyTo.IdPage = this.IdPage;
                            copyTo.Meta.Columns.FindByColumnName("IdPage").IsAutoIncrement = false;

                            // Clone<Page> returned a new entity without the group setting, so the
                            // group is forced again here, and the row is marked Added so that
                            // saving it inserts.
                            copyTo.ForceDataBaseGroup(groupNumber);
                            copyTo.RowState = esDataRowState.Added;
                        }

                        // This stops the copy's own Save from looking for further groups, which
                        // would otherwise repeat the fan-out.
                        copyTo.lookForOtherTablesToSave = false;

                        // Copies the current non-id values onto the copy, whether it was loaded or
                        // freshly cloned, so an update carries this row's edits.
                        Clone(copyTo);

                        updateCopyList.Add(copyTo);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For a new row, IdPage is not known yet. The copy is finished after
                        // base.Save, in the loop at the end.
                        Page copyTo = this.Clone<Page>();
                        copyTo.ForceDataBaseGroup(groupNumber);

                        copyTo.lookForOtherTablesToSave = false;

                        updateCopyList.Add(copyTo);
                    }
                }
            }
            else
            {
                // This path is taken only by copies: they get a bare save with no change log, no
                // search-text step and no timing.
                base.Save();
                return;
            }

            DateTime startTime = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();

            // This runs before base.Save because it compares against the column values the row was
            // loaded with.
            this.LogChanges(changeLogsList);

            this.SetSearchText();
            // For a new row, this save is what produces the IdPage that the copies receive below.
            base.Save();

            // DataLog is called only when at least one column actually changed, so unchanged saves
            // send no empty batch.
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime endTime = DateTime.UtcNow;
            // The timing covers logging and the save of this row only. The row count is 1, and the
            // copies saved below are not included.
            LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Each copy's Save takes the plain base.Save branch because its
            // lookForOtherTablesToSave flag was cleared.
            foreach (Page savePage in updateCopyList)
            {
                // For an insert, every copy gets this row's generated key, with auto-increment off
                // so the database keeps that value instead of generating a new one.
                if (isNew)
                {
                    savePage.IdPage = this.IdPage;
                    savePage.Meta.Columns.FindByColumnName("IdPage").IsAutoIncrement = false;
                }

                savePage.Save();
            }
        }

        /// <summary>
        /// Both Save here and the collection's Save call this. It returns at once for rows that are
        /// neither Added nor Modified.
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added
                && this.RowState != esDataRowState.Modified)
                return;
        }

        /// <summary>
        /// Maps a column name to the name of its CLR type using an exact, case-sensitive match. For
        /// example, "PageCount" gives "System.Int64", while "pagecount" or any unknown name gives
        /// an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdPage": return "System.Int64";
                case "PagePath": return "System.String";
                case "PageCount": return "System.Int64";
                case "PageTitle": return "System.String";
                case "PageDescription": return "System.String";
                case "PageIsAjax": return "System.Boolean";
                case "PageRequestMethod": return "System.Int32";
                case "PageUniqueSharedId": return "System.String";
                case "PageTitleOverrided": return "System.Boolean";
                case "PageDescriptionOverrided": return "System.Boolean";
                case "PageHelpLinkUrl": return "System.String";
                case "PageProductTour": return "System.String";
                case "PageIgnoreHistory": return "System.Boolean";
                default: return "";
            }
        }

        /// <summary>
        /// Adds one DataChangeLogger entry to changeLogsList for each logged column whose value
        /// changed, and only for Modified rows. IdPage and PageCount are not checked.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            object orginalValue = null;
            string newValue = null;
            string dataType = String.Empty;
            string dataTypeExtraInfo = String.Empty;

            // Added, Deleted and Unchanged rows add nothing to the list.
            if (this.RowState == esDataRowState.Modified)
            {
                // Each block that follows uses the same pattern: read the original value, read the
                // current value through str, and compare their string forms.
                orginalValue = this.GetOriginalColumnValue(PageMetadata.ColumnNames.PagePath);
                newValue = this.str.PagePath;
                dataType = "System.String";
                dataTypeExtraInfo = (string.Empty);

                // A change is recorded only when both values are non-null and their strings differ
                // under ordinal comparison. For example, "Home" becoming "home" is logged, but a
                // change to or from null is not.
                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PagePath";
                    var overrideColumnName = "";


                    // Empty enum, lookup and display-name arguments mean the log entry carries
                    // only the raw old and new text. A false value marks the change as visible.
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

                orginalValue = this.GetOriginalColumnValue(PageMetadata.ColumnNames.PageTitle);
                newValue = this.str.PageTitle;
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
                    var columnName = "PageTitle";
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

                orginalValue = this.GetOriginalColumnValue(PageMetadata.ColumnNames.PageDescription);
                newValue = this.str.PageDescription;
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
                    var columnName = "PageDescription";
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

                // This column is Boolean, so the comparison is between Convert.ToString of the
                // original value and the text from str.PageIsAjax.
                orginalValue = this.GetOriginalColumnValue(PageMetadata.ColumnNames.PageIsAjax);
                newValue = this.str.PageIsAjax;
                dataType = "System.Boolean";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PageIsAjax";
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

                // This integer column is compared as text in the same way as the string columns.
                orginalValue = this.GetOriginalColumnValue(PageMetadata.ColumnNames.PageRequestMethod);
                newValue = this.str.PageRequestMethod;
                dataType = "System.Int32";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PageRequestMethod";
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

                orginalValue = this.GetOriginalColumnValue(PageMetadata.ColumnNames.PageUniqueSharedId);
                newValue = this.str.PageUniqueSharedId;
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
                    var columnName = "PageUniqueSharedId";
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

                orginalValue = this.GetOriginalColumnValue(PageMetadata.ColumnNames.PageTitleOverrided);
                newValue = this.str.PageTitleOverrided;
                dataType = "System.Boolean";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PageTitleOverrided";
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

                orginalValue = this.GetOriginalColumnValue(PageMetadata.ColumnNames.PageDescriptionOverrided);
                newValue = this.str.PageDescriptionOverrided;
                dataType = "System.Boolean";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PageDescriptionOverrided";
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

                orginalValue = this.GetOriginalColumnValue(PageMetadata.ColumnNames.PageHelpLinkUrl);
                newValue = this.str.PageHelpLinkUrl;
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
                    var columnName = "PageHelpLinkUrl";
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

                orginalValue = this.GetOriginalColumnValue(PageMetadata.ColumnNames.PageProductTour);
                newValue = this.str.PageProductTour;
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
                    var columnName = "PageProductTour";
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

                orginalValue = this.GetOriginalColumnValue(PageMetadata.ColumnNames.PageIgnoreHistory);
                newValue = this.str.PageIgnoreHistory;
                dataType = "System.Boolean";
                dataTypeExtraInfo = (string.Empty);

                if (orginalValue != null && newValue != null && Convert.ToString(orginalValue) != newValue)
                {
                    var orginalValueString = Convert.ToString(orginalValue);
                    var someValueHasChanged = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    var columnName = "PageIgnoreHistory";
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
        /// Wraps one column change as a DataChangeLogger for the "Page" data set, keyed by this
        /// row's IdPage. It appends the entry to the caller's list, which the caller sends to
        /// DataLog in one batch.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
                                   {
                                       Id = IdPage,
                                       DataSetname = "Page",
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
        /// Sends one timing entry for the "Page" table to DataLog. The method is internal static so
        /// that PageCollection can report its batch saves through it too.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // When performance logging is switched off in DataLog, the method returns before
                // any work is done.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                // The query text is passed through IfNullOrEmpty with an empty-string fallback
                // before it goes into the logger entry.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // Any exception raised while building or sending the entry is caught and dropped,
                // so a logging failure never makes the surrounding save fail.
                DataLog.ProcessLog(new DatabasePerformanceLogger("Page", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch (Exception)
            {
                //do not allow exeption to surface.
            }
        }

        /// <summary>
        /// Deletes by key without loading the row first. Because the entity's state is Deleted,
        /// Save builds no copies for other groups.
        /// </summary>
        public static void Delete(long idPage)
        {
            var obj = new Page { IdPage = idPage };
            // AcceptChanges makes the key-only entity count as an existing row, so MarkAsDeleted
            // and Save issue a delete rather than treat it as a new insert.
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }

        /// <summary>
        /// This overload differs only in passing the access type to Save, which uses the base
        /// overload rather than the parameterless override above.
        /// </summary>
        public static void Delete(long idPage, esSqlAccessType sqlAccessType)
        {
            var obj = new Page { IdPage = idPage };
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }
    }
}
