/*
 * Extends the generated help-menu entity with a save path that can copy a row into other database
 * groups, record field-level changes and time the database call. Save picks a connection name and
 * builds a copy of the row for each extra group that SessionData reports for "HelpMenu". It then
 * saves and change-logs this row, and only after that saves the copies, which carry
 * lookForOtherTablesToSave set to false so they go straight to the base save. CalcCrc derives a
 * checksum column from the editable fields, and the static Delete helpers build a key-only row
 * marked for deletion.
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
    [System.Xml.Serialization.XmlType("HelpMenu")]
    public partial class HelpMenu : esHelpMenu
    {
        /// <summary>
        /// Set to false on the per-group copies that Save builds. Their own Save then skips the
        /// copying, change logging and timing and calls the base save directly, so a copy never
        /// starts copying itself into other groups.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public HelpMenu()
        {

        }

        /// <summary>
        /// Computes HelpMenuCrc before delegating, so the checksum written through this overload
        /// matches the fields as they stand at save time.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType)
        {
            HelpMenu.CalcCrc(this);

            base.Save(sqlAccessType);
        }

        /// <summary>
        /// Joins title, status, parent id, index, page title override and description with
        /// underscores and stores the CRC-32 of that text in HelpMenuCrc. A null parent id or index
        /// becomes 0, and a null string adds nothing between its separators. For example, title
        /// "Intro", status 1, no parent, index 2, no override and description "Start" give
        /// "Intro_1_0_2__Start". Changing any of these fields, or their order here, changes the
        /// stored checksum.
        /// </summary>
        internal static void CalcCrc(HelpMenu obj)
        {
            string crc = Helpers.CalcCrc32(obj.HelpMenuTitle + "_" + obj.HelpMenuStatus.ToString() + "_" + (obj.ParentIdHelpMenu.GetValueOrDefault(0)).ToString() + "_" + (obj.HelpMenuIndex.GetValueOrDefault(0)).ToString() + "_" + obj.HelpMenuPageTitleOverride + "_" + obj.HelpMenuPageDescription);

            obj.HelpMenuCrc = crc;
        }

        /// <summary>
        /// RootHidden makes the debugger list the entries of the base Debug array directly instead
        /// of nesting them under a Debug node.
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
        /// Lets the library create HelpMenu instances rather than the generated base type whenever
        /// it needs a new entity.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new HelpMenu();
        }

        /// <summary>
        /// Builds a new T and copies each current column except those whose lower-cased name starts
        /// with "id". "IdHelpMenu" becomes "idhelpmenu" and is skipped, while "HelpMenuTitle" and
        /// "ParentIdHelpMenu" are copied, so the clone has no key until the caller sets one.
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
        /// Uses the same column filter as Clone&lt;T&gt; but writes into an existing entity, so
        /// that entity keeps its own key while taking every other value from this row. Save uses it
        /// to bring rows already stored in other groups up to date.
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
        /// Saves this row and mirrors it into every other database group listed for "HelpMenu". The
        /// copies are prepared before the main save but saved after it, because a new row's copies
        /// need the key this row holds once its own save has run.
        /// </summary>
        public override void Save()
        {
            // The connection name comes from forceDatabaseGroup. A copy made below with
            // ForceDataBaseGroup passes through this line again in its own Save and so gets the
            // name for its own group.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "HelpMenu", "Save");

            // Captured before base.Save, because the loop over copies at the end needs to know
            // whether this row was an insert.
            bool addingNew = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);

            List<HelpMenu> otherGroupsToBeSaved = new List<HelpMenu>();

            // Only the original row builds copies; the copies reach this point with the flag false
            // and take the else branch.
            if (lookForOtherTablesToSave)
            {
                foreach (int groupdatabase in SessionData.IfCommonSavetoOtherGroupNumbers("HelpMenu", forceDatabaseGroup))
                {
                    // For an update, each other group's row is looked up by key, so a row that
                    // already exists there is updated in place rather than duplicated.
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        HelpMenu help = new HelpMenu();
                        help.ForceDataBaseGroup(groupdatabase);

                        // A successful load leaves help holding that group's stored row, which is
                        // then updated from this one below.
                        if (!help.LoadByPrimaryKey(this.IdHelpMenu) && groupdatabase != 0) // If record doesn't exists then create a new one (Added RowState) - GroupDatabase 0 alawys exists married with main one
                        {
                            help = this.Clone<HelpMenu>();

                            help.IdHelpMenu = this.IdHelpMenu;

                            // Turning auto-increment off on this copy makes the insert send the
                            // existing IdHelpMenu, so the database does not generate a different
                            // key.
                            help.Meta.Columns.FindByColumnName("IdHelpMenu").IsAutoIncrement = false; // For this special case

                            help.ForceDataBaseGroup(groupdatabase);

                            help.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }

                        // Whether loaded or rebuilt, the copy must not start copying again, and it
                        // receives every non-id column value from this row.
                        help.lookForOtherTablesToSave = false;
                        this.Clone(help);

                        otherGroupsToBeSaved.Add(help);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // For an insert, each copy starts as a clone with no key; the key is
                        // filled in after this row has been saved.
                        HelpMenu help = this.Clone<HelpMenu>();
                        help.ForceDataBaseGroup(groupdatabase);
                        help.lookForOtherTablesToSave = false;

                        otherGroupsToBeSaved.Add(help);
                    }
                }
            }
            else
            {
                // Copies, and any row with copying switched off, save directly with no change
                // entries and no timing record.
                base.Save();
                return;
            }

            // The timing covers change collection, the save and log processing, but not the saves
            // of the copies that follow.
            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            // Change entries must be gathered before base.Save, while the row is still Modified
            // and its originally loaded values can still be read.
            LogChanges(changeLogsList);
            SetSearchText();

            base.Save();

            // Change entries go to DataLog only after the save has completed, and only when at
            // least one field differed.
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;

            // Records one row, together with the text of the query just run.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (var help in otherGroupsToBeSaved) // Now save all for other GroupDatabases
            {
                // For an insert, each copy takes the key this row holds after its save, with
                // auto-increment off, so every group stores the same IdHelpMenu. Copies of an
                // update already carry the key from loading or rebuilding.
                if (addingNew)
                {
                    help.IdHelpMenu = this.IdHelpMenu;

                    help.Meta.Columns.FindByColumnName("IdHelpMenu").IsAutoIncrement = false; // For this special case
                }

                // Each copy's Save runs this method again, but because its flag is false it only
                // sets its group's connection and calls the base save.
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
            // Names are matched exactly and case-sensitively, so any other name, including a
            // differently cased one, yields an empty string.
            switch (columnName)
            {
                case "IdHelpMenu": return "System.Int64";
                case "HelpMenuStatus": return "System.Int32";
                case "HelpMenuTitle": return "System.String";
                case "ParentIdHelpMenu": return "System.Int64";
                case "HelpMenuUniqueSharedID": return "System.String";
                case "HelpMenuCrc": return "System.String";
                case "HelpMenuIndex": return "System.Int32";
                case "HelpMenuPageTitleOverride": return "System.String";
                case "HelpMenuPageDescription": return "System.String";
                default: return "";
            }
        }

        /// <summary>
        /// Adds one change entry for each listed column whose value differs from the one originally
        /// loaded. It does nothing unless the row is Modified, so inserts and deletes produce no
        /// entries, and the key column is not compared. Each column is compared as text: the
        /// original value goes through Convert.ToString and the current value is read from the str
        /// string view. An original status of 1 and a current "2" therefore yield an entry with old
        /// "1" and new "2".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                //HelpMenuStatus
                orginalValue = this.GetOriginalColumnValue(HelpMenuMetadata.ColumnNames.HelpMenuStatus);
                currentValue = this.str.HelpMenuStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                // Both sides must be non-null, so a change from null or to null produces no entry.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;
                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = HelpMenuMetadata.ColumnNames.HelpMenuStatus;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //Title
                orginalValue = this.GetOriginalColumnValue(HelpMenuMetadata.ColumnNames.HelpMenuTitle);
                currentValue = this.str.HelpMenuTitle;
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
                    string _columnName = HelpMenuMetadata.ColumnNames.HelpMenuTitle;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //ParentIdHelpMenu
                orginalValue = this.GetOriginalColumnValue(HelpMenuMetadata.ColumnNames.ParentIdHelpMenu);
                // The parent id is compared as text like the other numbers, so an original 5 and a
                // current "5" count as unchanged.
                currentValue = this.str.ParentIdHelpMenu;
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
                    string _columnName = HelpMenuMetadata.ColumnNames.ParentIdHelpMenu;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpMenuUniqueSharedID
                orginalValue = this.GetOriginalColumnValue(HelpMenuMetadata.ColumnNames.HelpMenuUniqueSharedID);
                currentValue = this.str.HelpMenuUniqueSharedID;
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
                    string _columnName = HelpMenuMetadata.ColumnNames.HelpMenuUniqueSharedID;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpMenuCrc
                orginalValue = this.GetOriginalColumnValue(HelpMenuMetadata.ColumnNames.HelpMenuCrc);
                // The checksum column is checked like any other field and gets its own entry
                // whenever it differs from the loaded value.
                currentValue = this.str.HelpMenuCrc;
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
                    string _columnName = HelpMenuMetadata.ColumnNames.HelpMenuCrc;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpMenuIndex
                orginalValue = this.GetOriginalColumnValue(HelpMenuMetadata.ColumnNames.HelpMenuIndex);
                currentValue = this.str.HelpMenuIndex;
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
                    string _columnName = HelpMenuMetadata.ColumnNames.HelpMenuIndex;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpMenuPageTitleOverride
                orginalValue = this.GetOriginalColumnValue(HelpMenuMetadata.ColumnNames.HelpMenuPageTitleOverride);
                currentValue = this.str.HelpMenuPageTitleOverride;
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
                    string _columnName = HelpMenuMetadata.ColumnNames.HelpMenuPageTitleOverride;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }

                //HelpMenuPageDescription
                orginalValue = this.GetOriginalColumnValue(HelpMenuMetadata.ColumnNames.HelpMenuPageDescription);
                currentValue = this.str.HelpMenuPageDescription;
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
                    string _columnName = HelpMenuMetadata.ColumnNames.HelpMenuPageDescription;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName, dataType, dataTypeExtraInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
            }

        }


        /// <summary>
        /// Wraps one changed field in a DataChangeLogger tagged with this row's IdHelpMenu and the
        /// "HelpMenu" data set name. The override name becomes the field's display name, and the
        /// entry is appended to the caller's list for later processing.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName,
            string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdHelpMenu,
                DataSetname = "HelpMenu",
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
        /// Sends one timing record to DataLog only when performance logging is enabled. Any
        /// exception raised inside is caught and dropped, so a logging failure never escapes from a
        /// save that has already reached the database.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = (queryStr.IfNullOrEmpty(String.Empty));

                DataLog.ProcessLog(new DatabasePerformanceLogger("HelpMenu", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

        /// <summary>
        /// Deletes by key without loading the row first. The key-only row is accepted and then
        /// marked deleted, so Save has a Deleted row to act on. Because that row is neither Added
        /// nor Modified, it gets no copies for other groups and no change entries, so the delete
        /// reaches only the group behind its own connection.
        /// </summary>
        public static void Delete(long idHelpMenu)
        {
            HelpMenu toDelete = new HelpMenu() { IdHelpMenu = idHelpMenu };
            // Accepting changes first makes the row count as existing before it is marked for
            // deletion.
            toDelete.AcceptChanges();
            toDelete.MarkAsDeleted();

            toDelete.Save();
        }

        /// <summary>
        /// Works like Delete(long) but saves through Save(esSqlAccessType), which also recomputes
        /// HelpMenuCrc from the key-only row before the base save.
        /// </summary>
        public static void Delete(long idHelpMenu, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            HelpMenu toDelete = new HelpMenu() { IdHelpMenu = idHelpMenu };
            toDelete.AcceptChanges();
            toDelete.MarkAsDeleted();

            toDelete.Save(sqlAccessType);
        }
    }
}
