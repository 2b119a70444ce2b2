using System;
using System.Xml.Serialization;
using System.Data;
using System.Linq.Expressions;
using System.Collections.Generic;
using DataAccess;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [XmlType("VehicleHeadport")]
    public class VehicleHeadport : esVehicleHeadport
    {
        /// <summary>
        /// Set to false on copies bound for other database groups, so that saving a copy does not
        /// fan out again and recurse.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public VehicleHeadport()
        {
        }

        #region Copying
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        /// <summary>
        /// Creates a new instance relative to this instance.
        /// </summary>
        public override EntitySpaces.Core.esEntity CreateInstance()
        {
            return new BusinessObjects.VehicleHeadport();
        }

        /// <summary>
        /// Creates a duplicate copy of this object.
        /// </summary>
        public override T Clone<T>()
        {
            // T needs a public parameterless constructor.
            var toReturn = (T)System.Activator.CreateInstance(typeof(T));
            var mappings = base.GetCurrentListOfColumns();

            foreach (var key in mappings)
            {
                // Only the key IdVehicleHeadport is skipped, so it is left unset on the copy while
                // the foreign keys (IdVehicle, IdClient, IdZone) are copied.
                if (key.ToLower() == "idvehicleheadport")
                    continue;

                var value = this.GetColumn(key);
                ((EntitySpaces.Core.esEntity)toReturn).SetColumn(key, value);
            }

            return toReturn;
        }

        /// <summary>
        /// Copies every column except IdVehicleHeadport into an existing entity and leaves its key untouched; Save
        /// uses this to push current values onto a row loaded from another group.
        /// </summary>
        public void Clone(EntitySpaces.Core.esEntity entity)
        {
            var mappings = base.GetCurrentListOfColumns();

            foreach (var key in mappings)
            {
                if (key.ToLower() == "idvehicleheadport")
                    continue;

                var value = this.GetColumn(key);
                entity.SetColumn(key, value);
            }
        }
        #endregion

        #region Save Custom Override

        /// <summary>
        /// Originally from code generation, but used more recently.
        /// </summary>
        public override void Save()
        {
            // Bind to connection string before doing anything
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleHeadport", "Save");

            // Captured before base.Save(), because the state changes once the row is stored, and
            // the copies still need to know that this was an insert.
            bool creatingNewObject = this.RowState == esDataRowState.Added;
            List<BusinessObjects.VehicleHeadport> entitiesToSave = new List<BusinessObjects.VehicleHeadport>();

            //Save Datagroup switcher changes 05/18/2015  
            if (lookForOtherTablesToSave)
            {
                // A copy is built for each other group configured for this table; when none are
                // returned, only the loop is skipped and the normal save below still runs.
                foreach (int v in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("VehicleHeadport", forceDatabaseGroup))
                {

                    // Rows in any other state, such as Deleted or Unchanged, get no copy in the
                    // other groups.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        BusinessObjects.VehicleHeadport t = new BusinessObjects.VehicleHeadport();
                        t.ForceDataBaseGroup(v);

                        //First copy the object as it is...
                        if (!t.LoadByPrimaryKey(this.IdVehicleHeadport))
                        {
                            if (v == 0) continue;
                            t = this.Clone<BusinessObjects.VehicleHeadport>();
                            t.IdVehicleHeadport = this.IdVehicleHeadport;
                            t.Meta.Columns.FindByColumnName("IdVehicleHeadport").IsAutoIncrement = false;
                            t.ForceDataBaseGroup(v);
                            t.RowState = esDataRowState.Added;
                        }

                        //then set the values only present in the curren
                        t.lookForOtherTablesToSave = false;
                        // Overwrites every column but the key on t, whether t was loaded or cloned, with
                        // this entity's current values.
                        Clone(t);

                        entitiesToSave.Add(t);
                    }
                    //Add just dont save
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // The key is not known yet; it is filled in after base.Save() below has
                        // produced it.
                        BusinessObjects.VehicleHeadport t = this.Clone<BusinessObjects.VehicleHeadport>();
                        t.ForceDataBaseGroup(v);
                        t.lookForOtherTablesToSave = false;
                        entitiesToSave.Add(t);
                    }
                }
            }
            else
            {
                // Copies for other groups take this path, so they skip change logging, search text
                // and performance timing.
                base.Save();
                return;
            }

            DateTime startQuery = System.DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // Change logs are gathered before base.Save(), while the original column values can
            // still be read.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = System.DateTime.UtcNow;
            // The row count is always 1 for a single entity.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            //Save Datagroup switcher changes 05/18/2015
            foreach (BusinessObjects.VehicleHeadport t in entitiesToSave)
            {
                // For an insert, the key produced by base.Save() is copied onto each clone, with
                // identity turned off so that every group stores the same key.
                if (creatingNewObject)
                {
                    t.IdVehicleHeadport = this.IdVehicleHeadport;
                    t.Meta.Columns.FindByColumnName("IdVehicleHeadport").IsAutoIncrement = false;
                }
                // base.Save() may have taken IdClient and IdVehicle from a parent saved first, so
                // they are copied again here.
                t.IdClient = this.IdClient;
                t.IdVehicle = this.IdVehicle;
                // Copies are saved only after this entity's own save has succeeded, so an
                // exception thrown earlier leaves the other groups unchanged.
                t.Save();
            }
        }

        #endregion

        #region SetSearchText Logic

        /// <summary>
        /// Sets the search text, if the correct conditions are met for the current
        /// save action and for specific tables.
        /// </summary>
        internal void SetSearchText()
        {
            // Only new or modified rows are considered; the search text is built but never
            // assigned.
            if (this.RowState != esDataRowState.Modified && this.RowState != esDataRowState.Added) return;
            string searchText = string.Empty;
        }

        #endregion

        /// <summary>
        /// Returns the C# Sql Datatype for the specified table column
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns>Will return an empty string if the column name is not found, otherwise will return a Datatype</returns>
        public string GetColumnType(string columnName)
        {
            // Matching is exact and case-sensitive; an unknown name returns an empty string.
            switch (columnName)
            {
                case "IdVehicleHeadport":
                    return "System.Int64";
                case "IdVehicle":
                    return "System.Int64";
                case "IdClient":
                    return "System.Int64";
                case "VehicleHeadportStatus":
                    return "System.Int32";
                case "IdZone":
                    return "System.Int64";
                default:
                    return "";
            }
        }

        #region Update Logging Functions
        /// <summary>
        /// Adds one log entry for each changed column, and only for Modified rows. The key
        /// IdVehicleHeadport is never compared.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                /* Do not write logs if there are no columns worth saving */

                // IdVehicle
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string extraInfo = string.Empty;
                originalValue = this.GetOriginalColumnValue("IdVehicle");
                currentValue = this.str.IdVehicle;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                // Values are compared as strings. A change to or from null is not logged, because
                // either side being null skips the comparison.
                if (originalValue != null && currentValue != null && System.Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = System.Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "IdVehicle";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // IdClient
                originalValue = null;
                currentValue = null;
                dataType = string.Empty;
                extraInfo = string.Empty;
                originalValue = this.GetOriginalColumnValue("IdClient");
                currentValue = this.str.IdClient;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && System.Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = System.Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "IdClient";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // VehicleHeadportStatus
                originalValue = null;
                currentValue = null;
                dataType = string.Empty;
                extraInfo = string.Empty;
                originalValue = this.GetOriginalColumnValue("VehicleHeadportStatus");
                currentValue = this.str.VehicleHeadportStatus;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && System.Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = System.Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "VehicleHeadportStatus";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // IdZone
                originalValue = null;
                currentValue = null;
                dataType = string.Empty;
                extraInfo = string.Empty;
                originalValue = this.GetOriginalColumnValue("IdZone");
                currentValue = this.str.IdZone;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && System.Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = System.Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "IdZone";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
        }

        /// <summary>
        /// Adds a single log to the change log list, for the save event.
        /// </summary>
        /// <param name="orginalValue">Original value, before save</param>
        /// <param name="currentValue">Current value, after save</param>
        /// <param name="columnName">Database column name of the column being changed</param>
        /// <param name="overrideColumnName">If the data type is of 'EnumName' then column name can not be used for the export and instead, the DisplayFieldName can be used instead of the raw column name. If empty, the columnName will be used.</param>
        /// <param name="dataType">Data type</param>
        /// <param name="dataTypeExtraInfo">For multiple part keys, the additional field</param>
        /// <param name="enumName">Name of the enumeration, or foreign key table</param>
        /// <param name="lookupRefFormula">For lookup, this is the data column to lookup in the foreign value</param>
        /// <param name="lookupForeignKeyFormula">For lookup, this is the identity column in the foreign key table. Defaults to primary key.</param>
        /// <param name="extraInfo">Miscellaneous information as a string. Limited to 450 characters when being written to the log.</param>
        /// <param name="changeLogsList">Change log list</param>
        /// <param name="hiddenDataChange">If true, the change will not be seen by the client, or displayed on the log printouts</param>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Id is the current key and DataSetname is the table name. The extraInfo argument is
            // written as DataTypeExtraInfo, and the dataTypeExtraInfo parameter is not used.
            changeLogsList.Add(new DataAccess.DataChangeLogger
            {
                Id = this.IdVehicleHeadport,
                DataSetname = "VehicleHeadport",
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
        /// Logs the Query. The logging is only written if the logging is enabled.
        /// This function will be used in a wider application.
        /// </summary>
        /// <param name="startQuery">UTC when the query started</param>
        /// <param name="endQuery">UTC when the query ended</param>
        /// <param name="queryType">Enum of the query executed</param>
        /// <param name="rowCount">Rows affected</param>
        /// <param name="queryStr">Actual query string. If blank or null, an empty string is logged.</param>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Failures inside logging are swallowed, so a logging error never fails the save that
            // called it.
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) return;
                // Replaces a null or empty query text with an empty string.
                queryStr = queryStr.IfNullOrEmpty(String.Empty);
                DataAccess.LoggingBase log = new DataAccess.DatabasePerformanceLogger("VehicleHeadport", startQuery, endQuery, queryStr, rowCount, queryType);
                DataAccess.DataLog.ProcessLog(log);
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Marks the Entity for deletion by setting RowState to the approriate state.
        /// This is for use with the Testing Framework
        /// </summary>
        /// <param name="idVehicleHeadport">idVehicleHeadport of type long</param>
        public static void Delete(long idVehicleHeadport)
        {
            // The row is never read first; only the key is set on an empty entity.
            BusinessObjects.VehicleHeadport entity = new BusinessObjects.VehicleHeadport();
            entity.IdVehicleHeadport = idVehicleHeadport;
            // Accepting the changes first makes the entity an existing row, so that MarkAsDeleted
            // causes a delete rather than dropping an unsaved insert.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // This goes through the overridden Save, so the delete is not copied to other groups,
            // because Deleted rows get no copies there.
            entity.Save();
        }

        /// <summary>
        /// Marks the Entity for deletion by setting RowState to the approriate state.
        /// This is for use with the Testing Framework
        /// </summary>
        /// <param name="idVehicleHeadport">idVehicleHeadport of type long</param>
        public static void Delete(long idVehicleHeadport, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            // The row is never read first; only the key is set on an empty entity.
            BusinessObjects.VehicleHeadport entity = new BusinessObjects.VehicleHeadport();
            entity.IdVehicleHeadport = idVehicleHeadport;
            // Accepting the changes first makes the entity an existing row, so that MarkAsDeleted
            // causes a delete rather than dropping an unsaved insert.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        /// <summary>
        /// Gets a reference to EntitySpaces Client entity via the UpToClientByIdClient property.
        /// It also sets the related primary key value to the SetPreSave method, and listens for entity 
        /// saves to ensure the relationship key remains up to date.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Client UpToClientByIdClient
        {
            get
            {
                // Returns null whenever lazy loading is disabled, even if IdClient is set.
                if (base.es.IsLazyLoadDisabled) return null;
                if (null == this._UpToClientByIdClient)
                {
                    if (this.IdClient != null)
                    {
                        this._UpToClientByIdClient = new Client();
                        this._UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleHeadport", "CollLoad");
                        // Registered before the load, so that ApplyPreSaveKeys will copy the
                        // Client's IdClient back into this row on save.
                        base.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
                        this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
                        this._UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleHeadport", "CollLoad");
                        // Loads once and caches the result; if IdClient changes later, the cached
                        // Client is not reloaded.
                        this._UpToClientByIdClient.Query.Load();
                    }

                }

                return this._UpToClientByIdClient;
            }

            set
            {
                // Any earlier registration is removed first, so that only the newly assigned
                // Client drives IdClient.
                base.RemovePreSave("UpToClientByIdClient");
                if (value == null)
                {
                    // Setting the property to null clears the foreign key too.
                    this.IdClient = null;
                    this._UpToClientByIdClient = null;
                }
                else
                {
                    this.IdClient = value.IdClient;
                    this._UpToClientByIdClient = value;
                    base.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
                }
            }
        }

        /// <summary>
        /// Gets a reference to EntitySpaces Vehicle entity via the UpToVehicleByIdVehicle property.
        /// It also sets the related primary key value to the SetPreSave method, and listens for entity 
        /// saves to ensure the relationship key remains up to date.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Vehicle UpToVehicleByIdVehicle
        {
            get
            {
                // Returns null whenever lazy loading is disabled, even if IdVehicle is set.
                if (base.es.IsLazyLoadDisabled) return null;
                if (null == this._UpToVehicleByIdVehicle)
                {
                    if (this.IdVehicle != null)
                    {
                        this._UpToVehicleByIdVehicle = new Vehicle();
                        this._UpToVehicleByIdVehicle.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleHeadport", "CollLoad");
                        base.SetPreSave("UpToVehicleByIdVehicle", this._UpToVehicleByIdVehicle);
                        // IdVehicle on this row matches IdVehicleInfo on Vehicle, not a column
                        // named IdVehicle.
                        this._UpToVehicleByIdVehicle.Query.Where(this._UpToVehicleByIdVehicle.Query.IdVehicleInfo == this.IdVehicle);
                        this._UpToVehicleByIdVehicle.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleHeadport", "CollLoad");
                        // Loads once and caches the result; if IdVehicle changes later, the cached
                        // Vehicle is not reloaded.
                        this._UpToVehicleByIdVehicle.Query.Load();
                    }

                }

                return this._UpToVehicleByIdVehicle;
            }

            set
            {
                // Any earlier registration is removed first, so that only the newly assigned
                // Vehicle drives IdVehicle.
                base.RemovePreSave("UpToVehicleByIdVehicle");
                if (value == null)
                {
                    this.IdVehicle = null;
                    this._UpToVehicleByIdVehicle = null;
                }
                else
                {
                    // The key is taken from IdVehicleInfo on the assigned Vehicle.
                    this.IdVehicle = value.IdVehicleInfo;
                    this._UpToVehicleByIdVehicle = value;
                    base.SetPreSave("UpToVehicleByIdVehicle", this._UpToVehicleByIdVehicle);
                }
            }
        }

        /// <summary>
        /// Before saving, the foreign keys are refreshed from the cached parent entities, which may
        /// have received their own keys only on insert; this is skipped for deletes.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted && this._UpToClientByIdClient != null)
            {
                this.IdClient = this._UpToClientByIdClient.IdClient;
            }
            if (!this.es.IsDeleted && this._UpToVehicleByIdVehicle != null)
            {
                this.IdVehicle = this._UpToVehicleByIdVehicle.IdVehicleInfo;
            }
        }
    }

}
