/*
 * Persists a settings row and mirrors each save into the other database groups that SessionData
 * reports for the "SystemWideSettings" table. Save picks the connection, builds a copy of the row
 * for each extra group, logs column changes, saves this row through the base entity, and then
 * saves the copies. The copies have lookForOtherTablesToSave cleared, so their own Save goes
 * straight to base.Save and they are not mirrored again. LogChanges feeds AddChangeLog, which
 * collects DataChangeLogger entries that Save hands to DataLog after the base save, and the timing
 * goes to LogDatabasePerformance. The static Delete methods build a row holding only the id and
 * save it as a deletion.
 */
using DataAccess;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [System.Xml.Serialization.XmlType("SystemWideSettings")]
    public class SystemWideSettings : esSystemWideSettings
    {
        /// <summary>
        /// When true, Save mirrors the row into other database groups and writes change and timing
        /// logs. Copies made by Save have it set to false, so their own Save goes straight to
        /// base.Save with no logging and no further mirroring.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public SystemWideSettings()
        {
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        /// <summary>
        /// Gives the framework a fresh SystemWideSettings when it needs a new instance of this
        /// entity type.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new SystemWideSettings();
        }

        /// <summary>
        /// Save as a copy after loading the row
        /// </summary>
        public override T Clone<T>()
        {
            // Builds a new instance of T and copies every current column whose lower-cased name
            // does not start with "id", so the key is left unset. For example,
            // "IdSystemWideSettings" becomes "idsystemwidesettings" and is skipped, while
            // "SystemWideSettingName" is copied. Any other column whose name starts with those two
            // letters is skipped too.
            T obj = (T)Activator.CreateInstance(typeof(T));

            foreach (string name in GetCurrentListOfColumns())
            {
                if (!name.ToLower().StartsWith("id"))
                {
                    object val = GetColumn(name);
                    obj.SetColumn(name, val);
                }
            }

            return obj;
        }

        /// <summary>
        /// Sets the column list in other entity that match in this entity
        /// </summary>
        public void Clone(esEntity entity)
        {
            // Uses the same filter as Clone<T>, but writes into an existing entity, so its key and
            // any other id-prefixed columns keep the values it already has.
            foreach (string name in GetCurrentListOfColumns())
            {
                if (!name.ToLower().StartsWith("id"))
                {
                    object val = GetColumn(name);
                    entity.SetColumn(name, val);
                }
            }
        }

        public override void Save()
        {
            string connectionName;

            // The connection name is resolved from the forced database group, so
            // ForceDataBaseGroup has to be called before Save for it to take effect.
            connectionName = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "SystemWideSettings", "Save");

            this.es.Connection.Name = connectionName;

            // Captured before base.Save runs, because the copies saved at the end need to know
            // whether this row was new when Save began.
            var originalPkLongID = RowState == esDataRowState.Added;

            var newTableList = new List<SystemWideSettings>();

            if (this.lookForOtherTablesToSave)
            {
                // Holds one entry per other database group that shares this table. For an empty
                // list no copies are queued, but this row is still logged and saved below.
                var iEsEntityList = SessionData.IfCommonSavetoOtherGroupNumbers("SystemWideSettings", this.forceDatabaseGroup);
                foreach (var val in iEsEntityList)
                {
                    // Only Modified and Added rows are mirrored; for a Deleted or Unchanged row
                    // the loop queues nothing.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        var entity = new SystemWideSettings();

                        // The group is set before the load so that LoadByPrimaryKey reads the row
                        // from that group's database.
                        entity.ForceDataBaseGroup(val);

                        if (!entity.LoadByPrimaryKey(this.IdSystemWideSettings))
                        {
#pragma warning disable 168
                            // For group 0 a missing row is not inserted, and nothing is queued for
                            // that group.
                            if (val != 0)
                            {
                                // Data was not found with ID above then make a copy of the Original Data into new above item
                                entity = this.Clone<SystemWideSettings>(); // Save as a copy after loaded the item above

                                // The copy keeps this row's key, and auto-increment is turned off
                                // for it, so the other group gets the same id instead of
                                // generating its own.
                                entity.IdSystemWideSettings = this.IdSystemWideSettings;

                                entity.Meta.Columns.FindByColumnName("IdSystemWideSettings").IsAutoIncrement = false;

                                // Clone returns a new object, so the group set before the load has
                                // to be set again on it.
                                entity.ForceDataBaseGroup(val);

                                // Marked Added so the copy is inserted into that group rather than
                                // updated.
                                entity.RowState = esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
#pragma warning restore 168
                        }
                        entity.lookForOtherTablesToSave = false;
                        // Whether it was loaded or cloned, the copy then receives this row's
                        // current non-id column values.
                        this.Clone(entity); // Sets the column list in other entity that match in this entity

                        newTableList.Add(entity);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For a new row the copy gets no id here; the id is filled in after this
                        // row's own insert, in the loop at the end of Save.
                        var entity = this.Clone<SystemWideSettings>(); // Save as a copy

                        entity.ForceDataBaseGroup(val);

                        entity.lookForOtherTablesToSave = false;

                        newTableList.Add(entity);
                    }
                }
            }
            else
            {
                // This is the path the mirrored copies take: a direct base save with no change
                // log, no search text and no timing.
                base.Save();

                return;
            }


            var startQuery = DateTime.UtcNow;

            var idFullIdLogList = new List<LoggingBase>();

            // Changes are read before base.Save, while the original column values are still there
            // to compare against.
            this.LogChanges(idFullIdLogList);

            this.SetSearchText();

            base.Save();

            if (idFullIdLogList.Count > 0)
            {
                // Log entries are sent only after base.Save, and only when at least one column
                // changed.
                DataLog.ProcessLog(idFullIdLogList);
            }

            var endQuery = DateTime.UtcNow;
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (var newRow in newTableList)
            {
                // Fix the original Id values into the Clone for save below or if new, save into other DB all the same ID key
                if (originalPkLongID)
                {
                    // For a row that was Added, this row's key is known only after base.Save, so
                    // each copy takes it now with auto-increment off. For example, if the insert
                    // produced id 42, every other group's copy is saved with id 42.
                    newRow.IdSystemWideSettings = this.IdSystemWideSettings;
                    newRow.Meta.Columns.FindByColumnName("IdSystemWideSettings").IsAutoIncrement = false;
                }
                newRow.Save();
            }
        }

        internal void SetSearchText()
        {
            // Only rows that will be inserted or updated get past this check.
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }

            var searchText = string.Empty;
        }

        public string GetColumnType(string columnName)
        {
            // Maps each of the four column names to its .NET type name. Any other name, including
            // one cased differently, gives an empty string.
            switch (columnName)
            {
                case "IdSystemWideSettings": 
                    return "System.Int64"; 
                case "SystemWideSettingName": 
                    return "System.String"; 
                case "SystemWideSetting": 
                    return "System.String"; 
                case "SystemWideSettingUiGroupName": 
                    return "System.String";
                default:
                    return "";
            }
        }

        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only Modified rows produce entries, and each of the three string columns is compared
            // the same way.
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;

                var dataType = string.Empty;

                var dataTypeExtraInfo = string.Empty;

                orginalValue = this.GetOriginalColumnValue("SystemWideSettingName");
                currentValue = str.SystemWideSettingName;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                // A pair is compared only when both the original and current values are non-null,
                // so a change to or from null is not logged. For example, original "Light" and
                // current "Dark" add one entry with OldValue "Light" and NewValue "Dark", while
                // equal strings add none.
                if (orginalValue != null && currentValue != null)
                {
                    var orginalValueOrNull = Convert.ToString(orginalValue);
                    var forceChangeDataSave = false;
                    var  enumName                    = "";
                    var  lookupRefFormula            = "";
                    var  lookupForeignKeyFormula     = "";
                    var  extraInfo                   = "";
                    var columnDisplayName = "SystemWideSettingName"; // Display Name
                    var overrideColumnName = "";
                    if (orginalValueOrNull != currentValue)
                    {
                        AddChangeLog(orginalValueOrNull, currentValue, columnDisplayName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, forceChangeDataSave);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("SystemWideSetting");
                currentValue = str.SystemWideSetting;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    var orginalValueOrNull = Convert.ToString(orginalValue);
                    var forceChangeDataSave = false;
                    var  enumName                    = "";
                    var  lookupRefFormula            = "";
                    var  lookupForeignKeyFormula     = "";
                    var  extraInfo                   = "";
                    var columnDisplayName = "SystemWideSetting"; // Display Name
                    var overrideColumnName = "";
                    if (orginalValueOrNull != currentValue)
                    {
                        AddChangeLog(orginalValueOrNull, currentValue, columnDisplayName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, forceChangeDataSave);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("SystemWideSettingUiGroupName");
                currentValue = str.SystemWideSettingUiGroupName;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    var orginalValueOrNull = Convert.ToString(orginalValue);
                    var forceChangeDataSave = false;
                    var  enumName                    = "";
                    var  lookupRefFormula            = "";
                    var  lookupForeignKeyFormula     = "";
                    var  extraInfo                   = "";
                    var columnDisplayName = "SystemWideSettingUiGroupName"; // Display Name
                    var overrideColumnName = "";
                    if (orginalValueOrNull != currentValue)
                    {
                        AddChangeLog(orginalValueOrNull, currentValue, columnDisplayName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, forceChangeDataSave);
                    }
                }
            }
        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Each entry records this row's id, the table and field names, and the old and new
            // values. overrideColumnName becomes DisplayFieldName, and hiddenDataChange becomes
            // HiddenDataChange.
            changeLogsList.Add(new DataChangeLogger
            {
                Id = this.IdSystemWideSettings,
                DataSetname = "SystemWideSettings", // TableName Should not Not Have a Space inside
                FieldName = columnName, // DataField Name
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange
            });
        }

        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception while checking the switch or writing the entry is caught and dropped,
            // so a logging failure does not surface from Save.
            try
            {
                // Nothing is built when performance logging is switched off in DataLog.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }

                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("SystemWideSettings", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch 
            {

            }
        }

        public static void Delete(long idSystemWideSettings)
        {
            // Builds a row holding only the key. AcceptChanges makes the row count as already
            // stored and unchanged, so MarkAsDeleted acts on it as a delete of that id.
            var systemWideSettings = new SystemWideSettings();
            systemWideSettings.IdSystemWideSettings = idSystemWideSettings;
            systemWideSettings.AcceptChanges();
            systemWideSettings.MarkAsDeleted();
            // Goes through the Save override above. Because the row is Deleted, no copies are
            // queued for other groups and no change entries are made.
            systemWideSettings.Save();
        }

        public static void Delete(long idSystemWideSettings, esSqlAccessType sqlAccessType)
        {
            var systemWideSettings = new SystemWideSettings();
            systemWideSettings.IdSystemWideSettings = idSystemWideSettings;
            systemWideSettings.AcceptChanges();
            systemWideSettings.MarkAsDeleted();
            // Same as the overload above, except the access type is handed to the base Save
            // overload that takes it.
            systemWideSettings.Save(sqlAccessType);
        }
    }
}
