/*
 * Extends the generated help-module entity with the same save path used for help menus. A save
 * sets the connection for its database group and builds a copy of the row for every other group
 * SessionData lists for "HelpModule". It then saves and change-logs this row and afterwards saves
 * the copies. CalcCrc condenses content, index, status, width and title into HelpModuleCrc. Clone
 * copies every column whose name does not begin with "id", which here leaves out the key as well
 * as the IdHelpMenu and IdPage links. The static Delete helpers remove a row by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [System.Xml.Serialization.XmlType("HelpModule")]
    public partial class HelpModule : esHelpModule
    {
        /// <summary>
        /// Cleared on the per-group copies that Save builds. A copy's own Save then calls the base
        /// save directly, with no copying, change logging or timing, so copying stops after one
        /// level.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public HelpModule()
        {

        }

        /// <summary>
        /// Refreshes HelpModuleCrc first, so the checksum saved through this overload reflects the
        /// current content, index, status, width and title.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType)
        {
            HelpModule.CalcCrc(this);

            base.Save(sqlAccessType);
        }

        /// <summary>
        /// Joins content, index, status, width and title with underscores, takes the CRC-32 of the
        /// result and stores it in HelpModuleCrc. A null index or width is written as 0, and a null
        /// string leaves an empty slot. For example, content "Hello", no index, status 1, width 300
        /// and title "Tips" give "Hello_0_1_300_Tips". Type, class, the shared id and the links are
        /// not part of the checksum, so changing only those leaves it unchanged.
        /// </summary>
        internal static void CalcCrc(HelpModule obj)
        {
            string crc = Helpers.CalcCrc32(obj.HelpModuleContent + "_" + (obj.HelpModuleIndex.GetValueOrDefault(0)).ToString() + "_" + obj.HelpModuleStatus.ToString() + "_" + (obj.HelpModuleWidth.GetValueOrDefault(0)).ToString() + "_" + obj.HelpModuleTitle);

            obj.HelpModuleCrc = crc;
        }

        /// <summary>
        /// RootHidden makes the debugger show the base entries directly instead of nesting them
        /// under a Debug node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        /// <summary>
        /// Lets the library create HelpModule instances instead of the generated base type when it
        /// needs a new entity.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new HelpModule();
        }

        /// <summary>
        /// Copies every current column except those whose lower-cased name starts with "id".
        /// "IdHelpModule", "IdHelpMenu" and "IdPage" all lower-case to names beginning with "id"
        /// and are skipped. "HelpModuleClass" or "HelpModuleContent" are copied, so the clone has
        /// no key and no menu or page link until the caller sets them.
        /// </summary>
        public override T Clone<T>()
        {
            T clone = new T();

            foreach (string s in this.GetCurrentListOfColumns())
            {
                if (!s.ToLower().StartsWith("id"))
                {
                    object o = this.GetColumn(s);

                    clone.SetColumn(s, o);
                }
            }

            return clone;
        }

        /// <summary>
        /// Applies the same filter as Clone&lt;T&gt; to an existing entity, which keeps its own key
        /// and its own IdHelpMenu and IdPage values while taking everything else from this row.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string s in this.GetCurrentListOfColumns())
            {
                if (!s.ToLower().StartsWith("id"))
                {
                    object o = this.GetColumn(s);

                    entity.SetColumn(s, o);
                }
            }
        }

        /// <summary>
        /// Saves this row and mirrors it into every other database group listed for "HelpModule".
        /// Copies are built before the main save but saved only after it, because a new row's
        /// copies must reuse the key this row holds once its own save has finished.
        /// </summary>
        public override void Save()
        {
            // The connection name depends on forceDatabaseGroup. When a copy forced to another
            // group is saved, it passes this line again and picks up its own group's connection.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "HelpModule", "Save");

            // Recorded before base.Save, because the final loop over copies still needs to know
            // whether this row was an insert.
            bool addingNew = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);

            List<HelpModule> otherGroupsToBeSaved = new List<HelpModule>();

            // Only the row being saved by the caller builds copies; copies arrive with the flag
            // false and fall to the direct save in the else branch.
            if (lookForOtherTablesToSave)
            {
                foreach (int groupdatabase in SessionData.IfCommonSavetoOtherGroupNumbers("HelpModule", forceDatabaseGroup))
                {
                    // For an update, each other group is searched by key first, so an existing row
                    // there is updated rather than inserted a second time.
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        HelpModule help = new HelpModule();
                        help.ForceDataBaseGroup(groupdatabase);

                        // When the load succeeds, help holds that group's stored row, which the
                        // code below updates with this row's values.
                        if (!help.LoadByPrimaryKey(this.IdHelpModule) && groupdatabase != 0) // If record doesn't exists then create a new one (Added RowState) - GroupDatabase 0 alawys exists married with main one
                        {
                            help = this.Clone<HelpModule>();

                            // A rebuilt copy is a clone without a key, so the key is set
                            // explicitly to keep the same IdHelpModule in every group.
                            help.IdHelpModule = this.IdHelpModule;

                            // With auto-increment off, the insert into the other group writes this
                            // exact key instead of letting that database choose one.
                            help.Meta.Columns.FindByColumnName("IdHelpModule").IsAutoIncrement = false; // For this special case

                            help.ForceDataBaseGroup(groupdatabase);

                            help.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }

                        // Clone leaves IdHelpMenu and IdPage untouched, so a loaded copy keeps the
                        // links stored in its group and a rebuilt copy has none set.
                        help.lookForOtherTablesToSave = false;
                        this.Clone(help);

                        otherGroupsToBeSaved.Add(help);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // For an insert, the copy is a keyless clone with no IdHelpMenu or IdPage;
                        // only the key is added after this row is saved.
                        HelpModule help = this.Clone<HelpModule>();
                        help.ForceDataBaseGroup(groupdatabase);
                        help.lookForOtherTablesToSave = false;

                        otherGroupsToBeSaved.Add(help);
                    }
                }
            }
            else
            {
                // Copies, and any row with copying turned off, go straight to the base save with
                // no change entries and no timing record.
                base.Save();
                return;
            }

            // The timing starts here and ends before the copies are saved, so it measures only
            // this row's logging and save.
            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            // Must run before base.Save, while the row is still Modified and its loaded values are
            // still available for comparison.
            LogChanges(changeLogsList);
            SetSearchText();

            base.Save();

            // The collected entries are processed only after the save succeeds, and only if at
            // least one field changed.
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;

            // Reports a single row with the text of the query that was just run.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (var help in otherGroupsToBeSaved) // Now save all for other GroupDatabases
            {
                // For an insert, every copy receives the key this row holds after its save, with
                // auto-increment disabled, so all groups store the row under one IdHelpModule.
                // Copies of an update already have their key.
                if (addingNew)
                {
                    help.IdHelpModule = this.IdHelpModule;

                    help.Meta.Columns.FindByColumnName("IdHelpModule").IsAutoIncrement = false; // For this special case
                }

                // A copy's Save re-enters this method, but because its flag is false it only
                // selects its group's connection and performs the base save.
                help.Save();
            }
        }

        internal void SetSearchText()
        {
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
                return;
        }

        /// <summary>
        /// Gets the type from the database schema for this column.
        /// </summary>
        /// <param name="columnName">Name of the column to get the .Net type for.</param>
        /// <returns>The .Net equivalent data type for the specified column.</returns>
        public string GetColumnType(string columnName)
        {
            // Matching is exact and case-sensitive; any name not listed, including one cased
            // differently, returns an empty string.
            switch (columnName)
            {
                case "IdHelpModule": return "System.Int64";
                case "HelpModuleStatus": return "System.Int32";
                case "HelpModuleType": return "System.Int32";
                case "HelpModuleClass": return "System.String";
                case "HelpModuleContent": return "System.String";
                case "HelpModuleIndex": return "System.Int32";
                case "HelpModuleUniqueSharedId": return "System.String";
                case "HelpModuleCrc": return "System.String";
                case "IdHelpMenu": return "System.Int64";
                case "IdPage": return "System.Int64";
                case "HelpModuleWidth": return "System.Int32";
                case "HelpModuleTitle": return "System.String";
                default: return "";
            }
        }

        /// <summary>
        /// Adds one change entry for each listed column whose current value differs from its
        /// originally loaded value, and only while the row is Modified. Added and deleted rows
        /// produce nothing, and IdHelpModule itself is not compared. Values are compared as text:
        /// Convert.ToString of the original against the str view of the current value. An original
        /// width of 200 and a current "250" therefore yield an entry with old "200" and new "250".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                //HelpModuleStatus
                orginalValue = this.GetOriginalColumnValue(HelpModuleMetadata.ColumnNames.HelpModuleStatus);
                currentValue = this.str.HelpModuleStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                // Both values must be non-null for a comparison, so setting a column from null or
                // to null produces no entry.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;
                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = HelpModuleMetadata.ColumnNames.HelpModuleStatus;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpModuleType
                orginalValue = this.GetOriginalColumnValue(HelpModuleMetadata.ColumnNames.HelpModuleType);
                currentValue = this.str.HelpModuleType;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;
                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = HelpModuleMetadata.ColumnNames.HelpModuleType;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpModuleClass
                orginalValue = this.GetOriginalColumnValue(HelpModuleMetadata.ColumnNames.HelpModuleClass);
                currentValue = this.str.HelpModuleClass;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;
                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = HelpModuleMetadata.ColumnNames.HelpModuleClass;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpModuleContent
                orginalValue = this.GetOriginalColumnValue(HelpModuleMetadata.ColumnNames.HelpModuleContent);
                currentValue = this.str.HelpModuleContent;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;
                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = HelpModuleMetadata.ColumnNames.HelpModuleContent;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpModuleIndex
                orginalValue = this.GetOriginalColumnValue(HelpModuleMetadata.ColumnNames.HelpModuleIndex);
                currentValue = this.str.HelpModuleIndex;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;
                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = HelpModuleMetadata.ColumnNames.HelpModuleIndex;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpModuleUniqueSharedId
                orginalValue = this.GetOriginalColumnValue(HelpModuleMetadata.ColumnNames.HelpModuleUniqueSharedId);
                currentValue = this.str.HelpModuleUniqueSharedId;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;
                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = HelpModuleMetadata.ColumnNames.HelpModuleUniqueSharedId;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpModuleCrc
                orginalValue = this.GetOriginalColumnValue(HelpModuleMetadata.ColumnNames.HelpModuleCrc);
                // The checksum column is compared like the others and gets its own entry whenever
                // it differs from the loaded value.
                currentValue = this.str.HelpModuleCrc;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;
                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = HelpModuleMetadata.ColumnNames.HelpModuleCrc;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //IdHelpMenu
                orginalValue = this.GetOriginalColumnValue(HelpModuleMetadata.ColumnNames.IdHelpMenu);
                // The menu link is compared as text like the other numbers, so moving a module
                // from menu 3 to menu 7 logs old "3" and new "7".
                currentValue = this.str.IdHelpMenu;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;
                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = HelpModuleMetadata.ColumnNames.IdHelpMenu;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //IdPage
                orginalValue = this.GetOriginalColumnValue(HelpModuleMetadata.ColumnNames.IdPage);
                // The page link is checked the same way, so a change of IdPage is recorded only
                // when both the old and new values are present.
                currentValue = this.str.IdPage;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;
                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = HelpModuleMetadata.ColumnNames.IdPage;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpModuleWidth
                orginalValue = this.GetOriginalColumnValue(HelpModuleMetadata.ColumnNames.HelpModuleWidth);
                currentValue = this.str.HelpModuleWidth;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;
                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = HelpModuleMetadata.ColumnNames.HelpModuleWidth;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpModuleTitle
                orginalValue = this.GetOriginalColumnValue(HelpModuleMetadata.ColumnNames.HelpModuleTitle);
                currentValue = this.str.HelpModuleTitle;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;
                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = HelpModuleMetadata.ColumnNames.HelpModuleTitle;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
            }

        }


        /// <summary>
        /// Builds one DataChangeLogger for a changed field, tagged with this row's IdHelpModule and
        /// the "HelpModule" data set name. The override name becomes the display name, and the
        /// entry is appended to the caller's list, which Save passes to DataLog after the database
        /// write.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName,
            string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdHelpModule,
                DataSetname = "HelpModule",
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
        /// Sends one timing record to DataLog when performance logging is enabled and returns at
        /// once otherwise. Any exception inside is caught and discarded, so a logging problem never
        /// turns a completed save into a failure.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = (queryStr.IfNullOrEmpty(String.Empty));

                DataLog.ProcessLog(new DatabasePerformanceLogger("HelpModule", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

        /// <summary>
        /// Deletes by key without loading the row. The key-only entity is accepted and then marked
        /// deleted, so Save sees a Deleted row. Such a row is neither Added nor Modified, so no
        /// copies are made for other groups and no change entries are written, and only the group
        /// behind its own connection is affected.
        /// </summary>
        public static void Delete(long idHelpModule)
        {
            HelpModule toDelete = new HelpModule() { IdHelpModule = idHelpModule };
            // Accepting first makes the new key-only row count as existing, so marking it deleted
            // targets the stored row.
            toDelete.AcceptChanges();
            toDelete.MarkAsDeleted();

            toDelete.Save();
        }

        /// <summary>
        /// Works like Delete(long) but saves through Save(esSqlAccessType), which also recomputes
        /// HelpModuleCrc from the key-only row before the base save.
        /// </summary>
        public static void Delete(long idHelpModule, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            HelpModule toDelete = new HelpModule() { IdHelpModule = idHelpModule };
            toDelete.AcceptChanges();
            toDelete.MarkAsDeleted();

            toDelete.Save(sqlAccessType);
        }
    }
}
