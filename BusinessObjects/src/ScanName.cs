/*
 * Persists ScanName rows and keeps copies of them in step across database groups. Save asks the
 * session which other groups this table is mirrored to and builds one copy per group. It then
 * saves this row with change and timing logs, and finally saves each copy with
 * lookForOtherTablesToSave cleared, so a copy never fans out again. ScanNameCrc is recomputed from
 * three columns whenever Save(esSqlAccessType) runs. UpToClientByIdClient lazily loads the parent
 * Client and keeps IdClient tied to it through the pre-save key hooks. The collection class reuses
 * CalcCrc, LogChanges, SetSearchText and LogDatabasePerformance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using BusinessObjects;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [System.Xml.Serialization.XmlType("ScanName")]
    public class ScanName : esScanName
    {
        /// <summary>
        /// Set to false on the per-group copies built in Save, so a copy's own Save takes the plain
        /// base.Save branch and neither logs changes nor looks for further groups.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public ScanName()
        {

        }

        /// <summary>
        /// Recomputes ScanNameCrc before handing over to the base save, so the CRC written through
        /// this overload matches the three columns it covers at that moment.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType)
        {
            ScanName.CalcCrc(this);

            base.Save(sqlAccessType);
        }

        /// <summary>
        /// Joins ScanSystemName, ScanOverrideName and the text of ScanNameEnabled with underscores,
        /// then stores the CalcCrc32 result of that string in ScanNameCrc. For example "Alpha",
        /// null and true give "Alpha__True", because string concatenation treats null as empty. No
        /// other column feeds the CRC, so changing only ScanNameAka leaves it unchanged.
        /// </summary>
        internal static void CalcCrc(ScanName obj)
        {
            string crc = DataAccess.Helpers.CalcCrc32(obj.ScanSystemName + "_" + obj.ScanOverrideName + "_" + obj.ScanNameEnabled.ToString());
            obj.ScanNameCrc = crc;
        }

        #region Debug

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        #endregion Debug

        /// <summary>
        /// Overrides the base factory so entities it creates are ScanName instances, carrying the
        /// save overrides in this class.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new ScanName();
        }

        /// <summary>
        /// Creates a blank T and copies every current column whose lower-cased name does not start
        /// with "id". IdScanName and IdClient both match that test and are left unset, as would any
        /// other column starting with those letters, so the caller must set keys itself, as Save
        /// does for IdScanName.
        /// </summary>
        public override T Clone<T>()
        {
            T newObj = Activator.CreateInstance<T>();

            foreach (string colName in this.GetCurrentListOfColumns()) {
                if (colName.ToLower().StartsWith("id") == false) {
                    object obj = this.GetColumn(colName);
                    ((esEntity)(object)newObj).SetColumn(colName, obj);
                }
            }
            return newObj;
        }

        /// <summary>
        /// Copies the same non-id columns onto an existing entity in place; Save uses it to
        /// overwrite a row loaded from another group with this row's current values, leaving that
        /// row's own keys as they were.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string colName in this.GetCurrentListOfColumns()) {
                if (colName.ToLower().StartsWith("id") == false) {
                    object obj = this.GetColumn(colName);
                    entity.SetColumn(colName, obj);
                }
            }
            return;
        }

        public override void Save()
        {
            // Chooses the connection for this row's forced database group, so every base.Save call
            // below writes through it.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanName", "Save");

            // Captured up front so the copy loop at the end still knows this row was inserted once
            // base.Save has run; only then do the copies take over the generated key.
            bool wasNew = this.RowState == esDataRowState.Added;
            List<ScanName> lst = new List<ScanName>();

            if (lookForOtherTablesToSave == true) {
                // Each group number returned for the ScanName table and the current forced group
                // gets its own copy of this row.
                foreach (int dbNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ScanName", this.forceDatabaseGroup)) {
                    // For an update, the row with the same IdScanName is loaded from the target
                    // group and later overwritten with this row's values.
                    if (this.RowState == esDataRowState.Modified) {
                        ScanName updC = new ScanName();
                        updC.ForceDataBaseGroup(dbNumber);

                        bool exists = updC.LoadByPrimaryKey(this.IdScanName);
                        // When the row is absent in a group other than 0, an insert is prepared
                        // instead: a clone keeps this row's IdScanName, auto-increment is switched
                        // off for that column so the explicit key is written, and the row state is
                        // forced to Added.
                        if (exists == false && dbNumber != 0) {
                            updC = this.Clone<ScanName>();
                            updC.IdScanName = this.IdScanName;
                            updC.Meta.Columns.FindByColumnName("IdScanName").IsAutoIncrement = false;
                            updC.ForceDataBaseGroup(dbNumber);
                            updC.RowState = esDataRowState.Added;
                        }
                        // Clearing the flag sends the copy's Save down the plain branch, so the
                        // fan-out happens only once.
                        updC.lookForOtherTablesToSave = false;
                        // Overwrites whatever was loaded with this row's current non-id values, so
                        // the target row ends up matching this one.
                        this.Clone(updC);
                        lst.Add(updC);
                        continue;
                    }

                    // A new row is cloned without its id, and the key is filled in by the loop at
                    // the end after this row's insert. Rows in any other state, such as deleted
                    // ones, get no copy in any group.
                    if (this.RowState == esDataRowState.Added) {
                        ScanName updC = this.Clone<ScanName>();
                        updC.ForceDataBaseGroup(dbNumber);

                        updC.lookForOtherTablesToSave = false;
                        lst.Add(updC);
                        continue;
                    }
                }
            }
            else {
                // Save without handling the Common Attribute tables
                base.Save();
                // Returning here means copies produce neither change logs nor performance entries;
                // only the row saved through the first branch does.
                return;
            }

            // The timing covers change logging, the save and processing of the change logs, but
            // not the copies saved afterwards.
            DateTime startSave = DateTime.UtcNow;
            
            List<DataAccess.LoggingBase> changeLogs = new List<DataAccess.LoggingBase>();
            // Must run before base.Save, while the entity still holds the original values it
            // compares against.
            this.LogChanges(changeLogs);

            this.SetSearchText();

            base.Save();

            if (changeLogs.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogs);
            }

            DateTime endSave = DateTime.UtcNow;
            // Reports one row together with the last query text recorded by this entity's query
            // object.
            LogDatabasePerformance(startSave, endSave, DataAccess.QueryTypes.Save, 1, ((BusinessObjects.ScanNameQuery)this.Query).es.LastQuery);

            // Copies are saved only after this row, so a newly inserted row's generated key is
            // known. If the insert here produced IdScanName 42, every copy is saved with 42 and
            // auto-increment off, keeping the key the same in every group.
            foreach (ScanName obj in lst)
            {
                if (wasNew)
                {
                    obj.IdScanName = this.IdScanName;
                    obj.Meta.Columns.FindByColumnName("IdScanName").IsAutoIncrement = false;
                }
                // An exception here propagates out of Save; by then this row and any earlier
                // copies are already written.
                obj.Save();
            }
        }

        internal void SetSearchText()
        {
            if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
            {
                string srchStr = string.Empty;
            }
        }

        /// <summary>
        /// Maps a column name to the CLR type name of its value, so "ScanNameEnabled" gives
        /// "System.Boolean". The match is case-sensitive, so unknown names, and known names in
        /// another case such as "idscanname", give an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName) {
                case "IdScanName":
                    return "System.Int64";
                case "IdClient":
                    return "System.Int64";
                case "ScanSystemName":
                    return "System.String";
                case "ScanOverrideName":
                    return "System.String";
                case "ScanNameEnabled":
                    return "System.Boolean";
                case "ScanNameCrc":
                    return "System.String";
                case "ScanNameAka":
                    return "System.String";
                case "ScanTagLimited":
                    return "System.String";
                case "ScanHide3rdParties":
                    return "System.Boolean";
                case "ScanAllowBulkActStaff":
                    return "System.Boolean";
                case "ScanAllowBulkActCustomer":
                    return "System.Boolean";
                case "ScanAllowBulkActAgent":
                    return "System.Boolean";
                case "ScanNamePublicName":
                    return "System.String";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only updates are logged; added and deleted rows add nothing to the list. Each column
        /// except IdScanName is compared by turning its original value into a string and matching
        /// it against the current value read through str. An entry is added only when both sides
        /// are non-null and the texts differ, so a change from or to null is not recorded. For
        /// example, ScanSystemName going from "Alpha" to "Beta" adds one entry holding those two
        /// values.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                orginalValue = this.GetOriginalColumnValue("IdClient");
                currentValue = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // Convert.ToString makes the comparison textual, so the typed original can be
                // matched against a string; an original IdClient of 7 becomes "7".
                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string enumName = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string lookupValueFormula = "";
                    string primaryKeyName = "IdClient";
                    string pkOverrideKeyName = "";
                    AddChangeLog(enumName, currentValue, primaryKeyName, pkOverrideKeyName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupValueFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("ScanSystemName");
                currentValue = str.ScanSystemName;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string enumName = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string lookupValueFormula = "";
                    string primaryKeyName = "ScanSystemName";
                    string pkOverrideKeyName = "";
                    AddChangeLog(enumName, currentValue, primaryKeyName, pkOverrideKeyName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupValueFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("ScanOverrideName");
                currentValue = str.ScanOverrideName;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string enumName = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string lookupValueFormula = "";
                    string primaryKeyName = "ScanOverrideName";
                    string pkOverrideKeyName = "";
                    AddChangeLog(enumName, currentValue, primaryKeyName, pkOverrideKeyName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupValueFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("ScanNameEnabled");
                currentValue = str.ScanNameEnabled;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string enumName = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string lookupValueFormula = "";
                    string primaryKeyName = "ScanNameEnabled";
                    string pkOverrideKeyName = "";
                    AddChangeLog(enumName, currentValue, primaryKeyName, pkOverrideKeyName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupValueFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("ScanNameCrc");
                currentValue = str.ScanNameCrc;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string enumName = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string lookupValueFormula = "";
                    string primaryKeyName = "ScanNameCrc";
                    string pkOverrideKeyName = "";
                    AddChangeLog(enumName, currentValue, primaryKeyName, pkOverrideKeyName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupValueFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("ScanNameAka");
                currentValue = str.ScanNameAka;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string enumName = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string lookupValueFormula = "";
                    string primaryKeyName = "ScanNameAka";
                    string pkOverrideKeyName = "";
                    AddChangeLog(enumName, currentValue, primaryKeyName, pkOverrideKeyName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupValueFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("ScanTagLimited");
                currentValue = str.ScanTagLimited;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string enumName = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string lookupValueFormula = "";
                    string primaryKeyName = "ScanTagLimited";
                    string pkOverrideKeyName = "";
                    AddChangeLog(enumName, currentValue, primaryKeyName, pkOverrideKeyName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupValueFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("ScanHide3rdParties");
                currentValue = str.ScanHide3rdParties;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string enumName = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string lookupValueFormula = "";
                    string primaryKeyName = "ScanHide3rdParties";
                    string pkOverrideKeyName = "";
                    AddChangeLog(enumName, currentValue, primaryKeyName, pkOverrideKeyName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupValueFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("ScanAllowBulkActStaff");
                currentValue = str.ScanAllowBulkActStaff;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string enumName = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string lookupValueFormula = "";
                    string primaryKeyName = "ScanAllowBulkActStaff";
                    string pkOverrideKeyName = "";
                    AddChangeLog(enumName, currentValue, primaryKeyName, pkOverrideKeyName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupValueFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("ScanAllowBulkActCustomer");
                currentValue = str.ScanAllowBulkActCustomer;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string enumName = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string lookupValueFormula = "";
                    string primaryKeyName = "ScanAllowBulkActCustomer";
                    string pkOverrideKeyName = "";
                    AddChangeLog(enumName, currentValue, primaryKeyName, pkOverrideKeyName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupValueFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("ScanAllowBulkActAgent");
                currentValue = str.ScanAllowBulkActAgent;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string enumName = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string lookupValueFormula = "";
                    string primaryKeyName = "ScanAllowBulkActAgent";
                    string pkOverrideKeyName = "";
                    AddChangeLog(enumName, currentValue, primaryKeyName, pkOverrideKeyName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupValueFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("ScanNamePublicName");
                currentValue = str.ScanNamePublicName;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string enumName = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string lookupValueFormula = "";
                    string primaryKeyName = "ScanNamePublicName";
                    string pkOverrideKeyName = "";
                    AddChangeLog(enumName, currentValue, primaryKeyName, pkOverrideKeyName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupValueFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
        }

        /// <summary>
        /// Wraps one column change in a DataChangeLogger tagged with this row's IdScanName and the
        /// ScanName data set, and appends it to the caller's list. Nothing is written until the
        /// caller passes that list to ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                Id = this.IdScanName,
                DataSetname = "ScanName",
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
        /// Returns at once when performance logging is switched off. Any exception while building
        /// or sending the entry is caught and dropped, so performance logging cannot fail a save
        /// that has already completed. It is static so the collection can report a whole batch with
        /// its own row count.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }

                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ScanName", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes by key without loading the row: AcceptChanges makes the new entity look like an
        /// existing unchanged row, so MarkAsDeleted turns it into a delete of that key. It goes
        /// through Save(), whose mirroring only handles added and modified rows, so no copies in
        /// other groups are deleted and no change log is written.
        /// </summary>
        public static void Delete(long idScanName)
        {
            ScanName entity = new ScanName();
            entity.IdScanName = idScanName;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same delete, but through Save(esSqlAccessType), whose own body skips the group mirroring
        /// and logging found in Save().
        /// </summary>
        public static void Delete(long idScanName, esSqlAccessType sqlAccessType)
        {
            ScanName entity = new ScanName();
            entity.IdScanName = idScanName;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        [System.Xml.Serialization.XmlIgnore]
        public Client UpToClientByIdClient
        {
            get
            {
                // With lazy loading disabled the getter returns null, even when a client was
                // assigned through the setter.
                if (this.es.IsLazyLoadDisabled) return null;

                // The loaded client is cached. While IdClient has no value nothing is loaded, the
                // field stays null, and each later call checks again.
                if(this._UpToClientByIdClient == null)
                {
                    if(this.IdClient.HasValue)
                    {
                       this._UpToClientByIdClient = new Client();
                       this._UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanName", "CollLoad");
                       // Registered before loading so ApplyPreSaveKeys can copy its IdClient back
                       // into this row.
                       this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
                       // Loads the client whose IdClient equals this row's, using the same
                       // connection selection as the entity.
                       this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
                       this._UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanName", "CollLoad");
                       this._UpToClientByIdClient.Query.Load();
                    }
                }

                return this._UpToClientByIdClient;
            }

            // Drops any earlier registration first, so only the current client feeds
            // ApplyPreSaveKeys. Assigning null clears IdClient as well. Assigning a client copies
            // its IdClient now and registers it so the key can be copied again later.
            set
            {
                RemovePreSave("UpToClientByIdClient");
                if (value == null)
                {
                    this.IdClient = null;
                    this._UpToClientByIdClient = null;
                }
                else
                {
                    this.IdClient = value.IdClient;
                    this._UpToClientByIdClient = value;
                    this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
                }
            }
        }

        /// <summary>
        /// Unless this row is being deleted, IdClient is overwritten from the attached client. For
        /// example, an attached client that received id 7 sets this row's IdClient to 7. Without an
        /// attached client, IdClient is left as it was set.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted && this._UpToClientByIdClient != null)
            {
                this.IdClient = this._UpToClientByIdClient.IdClient;
            }
        }
    }
}
