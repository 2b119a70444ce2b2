/*
 * Extends the generated esCustomerServiceFileLink entity so that saving an inserted or updated row
 * also writes it to each other database group that SessionData.IfCommonSavetoOtherGroupNumbers
 * returns for CustomerServiceFileLink, along with change and performance logs. Save prepares the
 * group copies, saves this row through base.Save, passes the entries from LogChanges to DataLog
 * and logs timing. It then saves the copies, giving inserted ones this row's new key. Both Clone
 * methods leave only the key behind. The lookForOtherTablesToSave flag is false on copies, which
 * stops a copy's Save from fanning out again.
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
    /// Serializable and XML-mapped under the CustomerServiceFileLink name; the debugger summary
    /// shows the Debug column view.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("CustomerServiceFileLink")]
    public class CustomerServiceFileLink : esCustomerServiceFileLink
    {
        /// <summary>
        /// Starts true so Save copies a caller's row to other groups; Save turns it off on each
        /// copy, so a copy's Save runs only base.Save.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public CustomerServiceFileLink()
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
            // RootHidden shows the base column entries directly in the debugger, without an extra
            // Debug level.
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
            // Returning this subclass means entities the framework creates through CreateInstance
            // use the Save override and logging here.
            return new CustomerServiceFileLink();
        }

        /// <summary>
        /// Clone the object using column value.
        /// </summary>
        /// <returns>The instance.</returns>
        /// <typeparam name="T">The type of esEntity instance.</typeparam>
        public override T Clone<T>()
        {
            // Skips only the primary key column, so IdCustomerServiceTicket, IdFileLocation and
            // IdClient are kept in the clone.
            T entity = new T();
            List<string> columnList = base.GetCurrentListOfColumns();
            foreach (var item in columnList)
            {
                // Uses ordinal, case-insensitive equality with the key column's metadata name, so
                // a column is skipped only when its name is exactly the key, in any letter case.
                if (!string.Equals(item, CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceFileLink, StringComparison.OrdinalIgnoreCase))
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
            // Copies every column except the primary key into an existing entity; ticket, file
            // location and client ids are copied.
            List<string> columnList = base.GetCurrentListOfColumns();
            // When Save refreshes a row loaded from another group, this overwrites every non-key
            // column there while the loaded key stays as it was.
            foreach (var item in columnList)
            {
                if (!string.Equals(item, CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceFileLink, StringComparison.OrdinalIgnoreCase))
                {
                    var value = this.GetColumn(item);
                    entity.SetColumn(item, value);
                }
            }
        }

        /// <summary>
        /// Copies are prepared before base.Save, while RowState still tells an insert from an
        /// update. They are saved after it, when an inserted row's key is known; moving either step
        /// breaks the copies.
        /// </summary>
        public override void Save()
        {
            // Uses the connection of this entity's forced group; on a copy that is the group set
            // by ForceDataBaseGroup, so each copy writes to its own database.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerServiceFileLink", "Save");
            // Remembered now because the copy loop after base.Save needs to know the row started
            // as an insert.
            bool isNewRowStateAdded = this.RowState == esDataRowState.Added;
            List<CustomerServiceFileLink> classDataList = new List<CustomerServiceFileLink>();
            List<LoggingBase> changeLogsList;
            DateTime endQuery;

            if (this.lookForOtherTablesToSave)
            {
                // One pass per extra group number. Rows that are neither Modified nor Added, such
                // as the Deleted row from Delete, get no copies and change this group only.
                foreach (int databaseGroup in SessionData.IfCommonSavetoOtherGroupNumbers("CustomerServiceFileLink", forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        CustomerServiceFileLink commonEntityData = new CustomerServiceFileLink();
                        // Loads the row with this key from the target group; when it is found, it
                        // becomes an update refreshed by Clone below.
                        commonEntityData.ForceDataBaseGroup(databaseGroup);
                        // A row missing from a group other than 0 is sent as an insert that keeps
                        // this row's key; group 0 then gets no copy at all.
                        if (commonEntityData.LoadByPrimaryKey(this.IdCustomerServiceFileLink) == false)
                        {
                            if (databaseGroup == 0) continue;
                            //copy the data to new instance
                            commonEntityData = this.Clone<CustomerServiceFileLink>();
                            // The clone has no key, so the key is copied explicitly and
                            // auto-increment is turned off on the copy's metadata. This lets the
                            // insert reuse this row's key rather than getting one from that
                            // database.
                            commonEntityData.IdCustomerServiceFileLink = this.IdCustomerServiceFileLink;
                            commonEntityData.Meta.Columns.FindByColumnName(CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceFileLink).IsAutoIncrement = false;
                            commonEntityData.ForceDataBaseGroup(databaseGroup);
                            //Set the value so when it save it will be added instead of modified
                            commonEntityData.RowState = esDataRowState.Added;

                        }
                        // Cleared so the copy's Save skips fan-out and logging.
                        commonEntityData.lookForOtherTablesToSave = false;
                        // Brings the copy's non-key columns up to this row's values.
                        this.Clone(commonEntityData);
                        classDataList.Add(commonEntityData);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert, the clone has no key until base.Save below has stored
                        // this row.
                        CustomerServiceFileLink commonEntityData = this.Clone<CustomerServiceFileLink>();
                        commonEntityData.ForceDataBaseGroup(databaseGroup);
                        commonEntityData.lookForOtherTablesToSave = false;
                        classDataList.Add(commonEntityData);
                    }
                }
            }
            else
            {
                // Reached by copies and by any entity whose flag is off: a bare base.Save with no
                // change entries, search text or performance record.
                base.Save();
                return;
            }


            DateTime startQuery = DateTime.UtcNow;

            //** Logging
            changeLogsList = new List<LoggingBase>();
            // LogChanges runs before base.Save, while the row is still Modified and its original
            // values can be compared.
            this.LogChanges(changeLogsList);
            this.SetSearchText();

            base.Save();

            // Change entries go to DataLog only after base.Save returns; a save that throws
            // records none.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            endQuery = System.DateTime.UtcNow;
            // Records one row and the last query text run by this entity's Query; failures are
            // swallowed inside LogDatabasePerformance.
            LogDatabasePerformance( startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);


            foreach (var item in classDataList)
            {
                //This is the critical part, each added needs to add back the pk
                //so save can be called again
                if (isNewRowStateAdded)
                {
                    // For an insert, each copy receives the key base.Save just produced. For
                    // example, a row stored as key 1500 is inserted as 1500 into every other
                    // group, with auto-increment off. Updated copies already carry their key.
                    item.IdCustomerServiceFileLink = this.IdCustomerServiceFileLink;
                    item.Meta.Columns.FindByColumnName(CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceFileLink).IsAutoIncrement = false;
                }
                // A copy's Save takes the base.Save branch because its flag is false. Copies are
                // saved in order after this row, so a failure partway leaves this row and earlier
                // copies written.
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
            // Maps a metadata column name to its CLR type name, matching the dataType strings used
            // in LogChanges. CustomerServiceFileLinkCreatedDate gives "System.DateTime", and
            // unknown names give an empty string.
            switch (columnName)
            {
                case CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceFileLink:
                    return "System.Int64";
                case CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceTicket:
                    return "System.Int64";
                case CustomerServiceFileLinkMetadata.ColumnNames.IdFileLocation:
                    return "System.Int64";
                case CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkStatus:
                    return "System.Int32";
                case CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedIdUser:
                    return "System.Int64";
                case CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedDate:
                    return "System.DateTime";
                case CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkNotes:
                    return "System.String";
                case CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkTitle:
                    return "System.String";
                case CustomerServiceFileLinkMetadata.ColumnNames.IdClient:
                    return "System.Int64";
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
            // Compares only Modified rows. There are eight regions, one per non-key column. Each
            // converts the original value with Convert.ToString, compares it with the str text of
            // the current value, and adds an entry when they differ. Either side being null skips
            // the column, so changes to or from null are not logged.
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;

                string dataType = string.Empty;
                string dataTypeExtraInfoPacked = string.Empty;

                #region IdCustomerServiceTicket
                originalValue = this.GetOriginalColumnValue(CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceTicket);
                currentValue = this.str.IdCustomerServiceTicket;
                dataType = "System.Int64";
                dataTypeExtraInfoPacked = string.Empty;

                // Example: a ticket id loaded as 10 whose current text reads "11" adds one entry
                // with OldValue "10", NewValue "11" and DataType "System.Int64".
                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        // Display override, enum, lookup formulas and extra info are passed empty
                        // and hiddenDataChange false in every region.
                        string orginalValueStr = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string lookupRefFormula = "" ;
                        string lookupForeignKeyFormula = "" ;
                        string enumName = "" ;
                        string dataTypeExtraInfo = "" ;
                        string columnName = CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceTicket ;
                        string overrideColumnName = "" ;
                        this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfoPacked, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                #endregion

                #region IdFileLocation
                originalValue = this.GetOriginalColumnValue(CustomerServiceFileLinkMetadata.ColumnNames.IdFileLocation);
                currentValue = this.str.IdFileLocation;
                dataType = "System.Int64";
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
                        string columnName = CustomerServiceFileLinkMetadata.ColumnNames.IdFileLocation ;
                        string overrideColumnName = "" ;
                        this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfoPacked, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                #endregion

                #region CustomerServiceFileLinkStatus
                originalValue = this.GetOriginalColumnValue(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkStatus);
                currentValue = this.str.CustomerServiceFileLinkStatus;
                dataType = "System.Int32";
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
                        string columnName = CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkStatus ;
                        string overrideColumnName = "" ;
                        this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfoPacked, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                #endregion

                #region CustomerServiceFileLinkCreatedIdUser
                originalValue = this.GetOriginalColumnValue(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedIdUser);
                currentValue = this.str.CustomerServiceFileLinkCreatedIdUser;
                dataType = "System.Int64";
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
                        string columnName = CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedIdUser ;
                        string overrideColumnName = "" ;
                        this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfoPacked, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                #endregion

                #region CustomerServiceFileLinkCreatedDate
                originalValue = this.GetOriginalColumnValue(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedDate);
                currentValue = this.str.CustomerServiceFileLinkCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfoPacked = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        // The difference is still detected on the Convert.ToString forms; only the
                        // values written to the entry switch to ticks.
                        if (originalValue is DateTime)
                        {
                            // When the original is a DateTime, both logged values become tick
                            // counts, with the current one read from the typed property. For
                            // example, one second after DateTime.MinValue is logged as "10000000",
                            // because a second is ten million 100-nanosecond ticks.
                            originalValue = (((DateTime)originalValue).Ticks).ToString();
                            currentValue = (this.CustomerServiceFileLinkCreatedDate.Ticks).ToString();
                        }

                        string orginalValueStr = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string lookupRefFormula = "" ;
                        string lookupForeignKeyFormula = "" ;
                        string enumName = "" ;
                        string dataTypeExtraInfo = "" ;
                        string columnName = CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedDate ;
                        string overrideColumnName = "" ;
                        this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfoPacked, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                #endregion

                #region CustomerServiceFileLinkNotes
                originalValue = this.GetOriginalColumnValue(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkNotes);
                currentValue = this.str.CustomerServiceFileLinkNotes;
                dataType = "System.String";
                dataTypeExtraInfoPacked = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    // String inequality here is ordinal and case-sensitive, so a change only in
                    // letter case or spacing still adds an entry.
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string lookupRefFormula = "" ;
                        string lookupForeignKeyFormula = "" ;
                        string enumName = "" ;
                        string dataTypeExtraInfo = "" ;
                        string columnName = CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkNotes ;
                        string overrideColumnName = "" ;
                        this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfoPacked, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                #endregion

                #region CustomerServiceFileLinkTitle
                originalValue = this.GetOriginalColumnValue(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkTitle);
                currentValue = this.str.CustomerServiceFileLinkTitle;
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
                        string columnName = CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkTitle ;
                        string overrideColumnName = "" ;
                        this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfoPacked, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                #endregion

                #region IdClient
                originalValue = this.GetOriginalColumnValue(CustomerServiceFileLinkMetadata.ColumnNames.IdClient);
                currentValue = this.str.IdClient;
                dataType = "System.Int64";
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
                        string columnName = CustomerServiceFileLinkMetadata.ColumnNames.IdClient ;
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
            // Adds a DataChangeLogger under the CustomerServiceFileLink data set name, keyed by
            // this row's current key. overrideColumnName fills DisplayFieldName and extraInfo
            // fills DataTypeExtraInfo. Nothing is written until Save or the collection's Save
            // passes the list to DataLog.
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdCustomerServiceFileLink,
                DataSetname = "CustomerServiceFileLink",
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
            // A catch-all keeps performance logging from ever failing the save that called it.
            try
            {
                // Nothing is built unless the performance logger is enabled.
                if (DataLog.LogDatabasePerformanceLoggerEnabled == true)
                {
                    queryStr = queryStr.IfNullOrEmpty(string.Empty);
                    DataLog.ProcessLog(new DatabasePerformanceLogger("CustomerServiceFileLink", startQuery, endQuery, queryStr, rowCount, queryType));
                }
            }
            catch
            {
                //Failures of the performance logger are ignored
            }
        }


        /// <summary>
        /// Deletes for the specified id customer service file link.
        /// </summary>
        /// <param name="idCustomerServiceFileLink">The id customer service file link.</param>
        public static void Delete(System.Int64 idCustomerServiceFileLink)
        {
            // Removes a row by key without loading it. AcceptChanges makes the key-only entity
            // count as existing and unchanged, MarkAsDeleted flags it, and Save sends the delete.
            // The override builds no copies for a Deleted row and logs no change entries, so only
            // this entity's own group loses the row.
            CustomerServiceFileLink entity = new CustomerServiceFileLink();
            entity.IdCustomerServiceFileLink = idCustomerServiceFileLink;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Deletes for the specified id customer service file link.
        /// </summary>
        /// <param name="idCustomerServiceFileLink">The id customer service file link.</param>
        /// <param name="sqlAccessType">Type of the SQL access.</param>
        public static void Delete(System.Int64 idCustomerServiceFileLink, esSqlAccessType sqlAccessType)
        {
            // Identical except that it ends with the Save(esSqlAccessType) overload, not the
            // parameterless override in this class.
            CustomerServiceFileLink entity = new CustomerServiceFileLink();
            entity.IdCustomerServiceFileLink = idCustomerServiceFileLink;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
    }
}
