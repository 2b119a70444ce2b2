/*
 * Extends the generated esCustomerInstalledPackageLogin entity so that saving an inserted or
 * updated row also writes a copy into every other database group that
 * SessionData.IfCommonSavetoOtherGroupNumbers returns, and records change and performance logs.
 * Save first prepares one copy per extra group. It then saves this row with base.Save, passes the
 * DataChangeLogger entries built by LogChanges to DataLog, and finally saves the copies, giving
 * inserted copies the key this row has just received. The lookForOtherTablesToSave flag is cleared
 * on every copy, which sends a copy's own Save straight to base.Save. The static Delete helpers
 * build an entity that holds only a key and delete it through Save.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
    /// <summary>
    /// Serializable and XML-mapped under the CustomerInstalledPackageLogin name; in the debugger
    /// the summary shows the Debug column view.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("CustomerInstalledPackageLogin")]
    public class CustomerInstalledPackageLogin : esCustomerInstalledPackageLogin
    {
        /// <summary>
        /// True on entities created by callers, so Save fans the row out to the other groups. Save
        /// sets it false on each copy it builds, which makes the copy's Save call only base.Save
        /// and keeps copies from fanning out again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public CustomerInstalledPackageLogin()
        {
        }

        /// <summary>
        /// Gets the debugger display.
        /// </summary>
        /// <value>
        /// The debugger display.
        /// </value>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            // RootHidden on the property lets the debugger list the base column entries directly
            // rather than under a Debug node.
            get
            {
                return base.Debug;
            }
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <returns>The instance.</returns>
        public override esEntity CreateInstance()
        {
            // Returns this subclass rather than the generated base type, so entities the framework
            // builds through CreateInstance carry the Save override and logging in this class.
            return new CustomerInstalledPackageLogin();
        }

        /// <summary>
        /// Clone the object using column value.
        /// </summary>
        /// <returns>The instance.</returns>
        /// <typeparam name="T">The type of esEntity instance.</typeparam>
        public override T Clone<T>()
        {
            // Builds a fresh T and copies the current columns into it, skipping every column whose
            // name, lowercased, starts with "id". The key is therefore never copied, and neither
            // is any other column with that prefix; Save sets the key itself where a copy needs
            // it.
            T entity = new T();
            List<string> columnList = base.GetCurrentListOfColumns();
            foreach (var item in columnList)
            {
                // This is a prefix test, not a match on the key name: a column called, say,
                // "Identifier" would be skipped as well.
                if (!item.ToLower().StartsWith("id"))
                {
                    var value = this.GetColumn(item);
                    entity.SetColumn(item, value);
                }
            }
            return entity;
        }

        /// <summary>
        /// Clone to the entity.
        /// </summary>
        /// <param name="entity">The object.</param>
        public void Clone(esEntity entity)
        {
            // Copies the same non-"id" columns into an existing entity, overwriting its values
            // there. Columns starting with "id" keep what the target already held, which is how a
            // row loaded from another group keeps its own key when Save refreshes it.
            List<string> columnList = base.GetCurrentListOfColumns();
            foreach (var item in columnList)
            {
                if (!item.ToLower().StartsWith("id"))
                {
                    var value = this.GetColumn(item);
                    entity.SetColumn(item, value);
                }
            }
        }

        /// <summary>
        /// Order matters here. Copies are prepared before base.Save, while RowState still says
        /// whether this row is new or changed, and saved after it, so an inserted row's key exists
        /// before the copies are written.
        /// </summary>
        public override void Save()
        {
            // The connection comes from this entity's forced group, so when a copy runs this line
            // it connects to the group given to it by ForceDataBaseGroup.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerInstalledPackageLogin", "Save");
            // Kept in a local because the loop after base.Save must still know that the row was an
            // insert, even if saving changes its RowState.
            bool isNewRowStateAdded = this.RowState == esDataRowState.Added;
            List<CustomerInstalledPackageLogin> classDataList = new List<CustomerInstalledPackageLogin>();
            List<LoggingBase> changeLogsList;
            DateTime endQuery;

            if (this.lookForOtherTablesToSave)
            {
                // One pass per extra group. Only Modified and Added rows produce copies; a Deleted
                // row, such as the one built by Delete, is removed from this group only.
                foreach (int databaseGroup in SessionData.IfCommonSavetoOtherGroupNumbers("CustomerInstalledPackageLogin", forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        CustomerInstalledPackageLogin commonEntityData = new CustomerInstalledPackageLogin();
                        commonEntityData.ForceDataBaseGroup(databaseGroup);
                        // Looks the key up in that group. If the row is found, the Clone call
                        // below refreshes the loaded row and it is saved as an update. If it is
                        // missing from a group other than 0, it is replaced by a clone marked
                        // Added. If it is missing from group 0, the empty entity created above is
                        // kept and filled by Clone.
                        if (commonEntityData.LoadByPrimaryKey(this.IdCustomerInstalledPackageLogin) == false && databaseGroup != 0)
                        {
                            //copy the data to new instance
                            commonEntityData = this.Clone<CustomerInstalledPackageLogin>();
                            // The clone skipped the key, so it is set here with auto-increment
                            // turned off on the copy's metadata, letting the insert carry this
                            // row's existing key instead of a newly generated one.
                            commonEntityData.IdCustomerInstalledPackageLogin = this.IdCustomerInstalledPackageLogin;
                            commonEntityData.Meta.Columns.FindByColumnName(CustomerInstalledPackageLoginMetadata.ColumnNames.IdCustomerInstalledPackageLogin).IsAutoIncrement = false;
                            commonEntityData.ForceDataBaseGroup(databaseGroup);
                            //Set the value so when it save it will be added instead of modified
                            commonEntityData.RowState = esDataRowState.Added;

                        }
                        // Cleared so this copy's own Save goes straight to base.Save.
                        commonEntityData.lookForOtherTablesToSave = false;
                        // Refreshes the copy with this row's non-"id" columns; id-prefixed columns
                        // keep the values loaded from, or set for, that group.
                        this.Clone(commonEntityData);
                        classDataList.Add(commonEntityData);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // A new row's copy has no key yet; it receives one only after base.Save
                        // below has stored this row.
                        CustomerInstalledPackageLogin commonEntityData = this.Clone<CustomerInstalledPackageLogin>();
                        commonEntityData.ForceDataBaseGroup(databaseGroup);
                        commonEntityData.lookForOtherTablesToSave = false;
                        classDataList.Add(commonEntityData);
                    }
                }
            }
            else
            {
                // Copies and any entity with the flag cleared are saved directly, with no change
                // entries, search text or performance record.
                base.Save();
                return;
            }


            // The timed span includes change logging and search text as well as the database save.
            DateTime startQuery = DateTime.UtcNow;

            //** Logging
            changeLogsList = new List<LoggingBase>();
            // Called before base.Save so the comparison runs while the row still holds its pending
            // edits against the loaded originals.
            this.LogChanges(changeLogsList);
            this.SetSearchText();

            base.Save();

            // Entries reach DataLog only after base.Save returns, so a save that throws records no
            // changes.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            endQuery = System.DateTime.UtcNow;
            // Counts one row and records the last query text of this entity's Query;
            // LogDatabasePerformance swallows its own failures.
            LogDatabasePerformance( startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);


            foreach (var item in classDataList)
            {
                //This is the critical part, each added needs to add back the pk
                //so save can be called again
                if (isNewRowStateAdded)
                {
                    // For an insert, each copy takes the key base.Save just produced. For example,
                    // if this row was stored with key 42, every copy is inserted into its group as
                    // 42 with auto-increment off. For updates the keys are already in place.
                    item.IdCustomerInstalledPackageLogin = this.IdCustomerInstalledPackageLogin;
                    item.Meta.Columns.FindByColumnName(CustomerInstalledPackageLoginMetadata.ColumnNames.IdCustomerInstalledPackageLogin).IsAutoIncrement = false;
                }
                // Each copy's Save runs the early base.Save branch because its flag is false.
                // Copies are saved one at a time after this row, so an exception here leaves this
                // row and any earlier copies already saved.
                item.Save();
            }
        }


        /// <summary>
        /// Sets the search text based on original value. This is the search-able columns combined as one humongous text
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
            {
                var test = string.Empty;
            }
        }

        /// <summary>
        /// Gets the type of the column.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <returns>The type of the column.</returns>
        public string GetColumnType(string columnName)
        {
            // Maps a metadata column name to the CLR type name that LogChanges records as
            // dataType. For example, IdClient yields "System.Int64"; a name not listed falls to
            // the default and yields an empty string.
            switch (columnName)
            {
                case CustomerInstalledPackageLoginMetadata.ColumnNames.IdCustomerInstalledPackageLogin:
                    return "System.Int64";
                case CustomerInstalledPackageLoginMetadata.ColumnNames.IdClient:
                    return "System.Int64";
                case CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginUsername:
                    return "System.String";
                case CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginUsernameStatus:
                    return "System.Int32";
                case CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginEquipmentControlEnabledInWeek:
                    return "System.Boolean";
                case CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginVehicleMonitorControlEnabledInWeek:
                    return "System.Boolean";
                case CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginRouteOptimizeEnabledInWeek:
                    return "System.Boolean";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Logging the change
        /// </summary>
        /// <param name="changeLogsList">The change logs list.</param>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only Modified rows are compared; Added and Deleted rows add nothing. Each region
            // turns the original value into text with Convert.ToString, compares it with the str
            // accessor's text for the current value, and adds one entry when they differ. A column
            // is skipped when either side is null, so a change to or from null adds no entry. The
            // key and CustomerLoginUsernameStatus have no region and are not logged.
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;

                string dataType = string.Empty;
                string dataTypeExtraInfoPacked = string.Empty;

                #region IdClient
                originalValue = this.GetOriginalColumnValue(CustomerInstalledPackageLoginMetadata.ColumnNames.IdClient);
                currentValue = this.str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfoPacked = string.Empty;

                // Example: an IdClient loaded as 7 is compared as "7" with the current text. If
                // that text reads "9", one entry is added with OldValue "7", NewValue "9" and
                // DataType "System.Int64".
                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(originalValue);
                        // Lookup formulas, enum name and display override are passed empty and
                        // hiddenDataChange false in every region, so each entry carries only the
                        // column name, both values and the data type.
                        bool hiddenDataChange = false;
                        string lookupRefFormula = "" ;
                        string lookupForeignKeyFormula = "" ;
                        string enumName = "" ;
                        string dataTypeExtraInfo = "" ;
                        string columnName = CustomerInstalledPackageLoginMetadata.ColumnNames.IdClient ;
                        string overrideColumnName = "" ;
                        this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfoPacked, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                #endregion

                #region CustomerLoginUsername
                originalValue = this.GetOriginalColumnValue(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginUsername);
                currentValue = this.str.CustomerLoginUsername;
                dataType = "System.String";
                dataTypeExtraInfoPacked = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string lookupRefFormula = "" ;
                        string lookupForeignKeyFormula = "" ;
                        string enumName = "" ;
                        string dataTypeExtraInfo = "" ;
                        string columnName = CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginUsername ;
                        string overrideColumnName = "" ;
                        this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfoPacked, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                #endregion

                #region CustomerLoginEquipmentControlEnabledInWeek
                originalValue = this.GetOriginalColumnValue(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginEquipmentControlEnabledInWeek);
                currentValue = this.str.CustomerLoginEquipmentControlEnabledInWeek;
                dataType = "System.Boolean";
                dataTypeExtraInfoPacked = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    // Convert.ToString renders a boxed bool as "True" or "False", which is the
                    // text compared here.
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string lookupRefFormula = "" ;
                        string lookupForeignKeyFormula = "" ;
                        string enumName = "" ;
                        string dataTypeExtraInfo = "" ;
                        string columnName = CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginEquipmentControlEnabledInWeek ;
                        string overrideColumnName = "" ;
                        this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfoPacked, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                #endregion

                #region CustomerLoginVehicleMonitorControlEnabledInWeek
                originalValue = this.GetOriginalColumnValue(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginVehicleMonitorControlEnabledInWeek);
                currentValue = this.str.CustomerLoginVehicleMonitorControlEnabledInWeek;
                dataType = "System.Boolean";
                dataTypeExtraInfoPacked = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string lookupRefFormula = "" ;
                        string lookupForeignKeyFormula = "" ;
                        string enumName = "" ;
                        string dataTypeExtraInfo = "" ;
                        string columnName = CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginVehicleMonitorControlEnabledInWeek ;
                        string overrideColumnName = "" ;
                        this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfoPacked, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                #endregion

                #region CustomerLoginRouteOptimizeEnabledInWeek
                originalValue = this.GetOriginalColumnValue(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginRouteOptimizeEnabledInWeek);
                currentValue = this.str.CustomerLoginRouteOptimizeEnabledInWeek;
                dataType = "System.Boolean";
                dataTypeExtraInfoPacked = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string lookupRefFormula = "" ;
                        string lookupForeignKeyFormula = "" ;
                        string enumName = "" ;
                        string dataTypeExtraInfo = "" ;
                        string columnName = CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginRouteOptimizeEnabledInWeek ;
                        string overrideColumnName = "" ;
                        this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfoPacked, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Adds the change log.
        /// </summary>
        /// <param name="orginalValue">The orginal value.</param>
        /// <param name="currentValue">The current value.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="overrideColumnName">Name of the override column.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataTypeExtraInfo">The data type extra info.</param>
        /// <param name="enumName">Name of the enum.</param>
        /// <param name="lookupRefFormula">The lookup reference formula.</param>
        /// <param name="lookupForeignKeyFormula">The lookup foreign key formula.</param>
        /// <param name="extraInfo">The extra info.</param>
        /// <param name="changeLogsList">The change logs list.</param>
        /// <param name="hiddenDataChange">if set to <c>true</c> [hidden data change].</param>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Appends a DataChangeLogger under the CustomerInstalledPackageLogin data set name,
            // keyed by this row's current key. overrideColumnName becomes DisplayFieldName and
            // extraInfo becomes DataTypeExtraInfo. Entries only gather in the caller's list until
            // Save or the collection's Save hands them to DataLog.
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdCustomerInstalledPackageLogin,
                DataSetname = "CustomerInstalledPackageLogin",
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
        /// Logs the database performance.
        /// </summary>
        /// <param name="startQuery">The start query.</param>
        /// <param name="endQuery">The end query.</param>
        /// <param name="queryType">Type of the query.</param>
        /// <param name="rowCount">The row count.</param>
        /// <param name="queryStr">The query string as a string</param>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Every exception, including one thrown by DataLog, is caught and dropped, so
            // performance logging cannot fail the save that called it.
            try
            {
                // When the performance logger is disabled, nothing is built or sent.
                if (DataLog.LogDatabasePerformanceLoggerEnabled == true)
                {
                    queryStr = queryStr.IfNullOrEmpty(string.Empty);
                    DataLog.ProcessLog(new DatabasePerformanceLogger("CustomerInstalledPackageLogin", startQuery, endQuery, queryStr, rowCount, queryType));
                }
            }
            catch
            {
                //Failures of the performance logger are ignored
            }
        }


        /// <summary>
        /// Deletes for the specified id customer installed package login.
        /// </summary>
        /// <param name="idCustomerInstalledPackageLogin">The id customer installed package login.</param>
        public static void Delete(System.Int64 idCustomerInstalledPackageLogin)
        {
            // Deletes by key without reading the row first. AcceptChanges turns the new, key-only
            // entity into an unchanged one so MarkAsDeleted treats it as an existing row, and Save
            // sends the delete. In the override above a Deleted row gets no copies and LogChanges
            // adds nothing, so only this entity's own group is touched and one performance record
            // is written.
            CustomerInstalledPackageLogin entity = new CustomerInstalledPackageLogin();
            entity.IdCustomerInstalledPackageLogin = idCustomerInstalledPackageLogin;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Deletes for the specified id customer installed package login.
        /// </summary>
        /// <param name="idCustomerInstalledPackageLogin">The id customer installed package login.</param>
        /// <param name="sqlAccessType">Type of the SQL access.</param>
        public static void Delete(System.Int64 idCustomerInstalledPackageLogin, esSqlAccessType sqlAccessType)
        {
            // Same steps, but the final call is the Save(esSqlAccessType) overload, not the
            // parameterless override in this class.
            CustomerInstalledPackageLogin entity = new CustomerInstalledPackageLogin();
            entity.IdCustomerInstalledPackageLogin = idCustomerInstalledPackageLogin;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
    }
}
