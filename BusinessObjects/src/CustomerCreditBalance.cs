/*
 * Extends the generated CustomerCreditBalance entity so a save is mirrored into the other database
 * groups the session lists for this table, with per-column change logs and save timing. Save
 * queues one copy per group: updated, or inserted when missing, for modified rows; cloned for new
 * rows; and deleted where the row exists for deleted rows. It then saves this row with logging and
 * saves the copies last. Copies carry lookForOtherTablesToSave = false, so their Save is a plain
 * base save. The static Delete helpers build a key-only row and delete it through the same path.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("CustomerCreditBalance")]
	public class CustomerCreditBalance : esCustomerCreditBalance
	{
        /// <summary>
        /// Save sets this to false on its copies, so saving them skips mirroring and logging.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public CustomerCreditBalance()
		{	
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

 		public override esEntity CreateInstance()
		{
			return new CustomerCreditBalance();
		}

        /// <summary>
        /// Skips every column whose lower-cased name starts with "id", not only the key: IdClient
        /// and IdZone are left unset on the clone, while CustomerIdClient and CustomerCreditBalance
        /// are copied.
        /// </summary>
        public override T Clone<T>()
        {
            T entityToClone = Activator.CreateInstance<T>();

            foreach (string column in base.GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(column);
                    entityToClone.SetColumn(column, value);
                }
            }
            return entityToClone;
        }


        /// <summary>
        /// Copies onto an existing entity with the same "id" prefix rule, so the target keeps its
        /// own key, IdClient and IdZone.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string column in base.GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(column);
                    entity.SetColumn(column, value);
                }
            }
        }

        /// <summary>
        /// Chooses the connection, queues the per-group copies, saves and logs this row, then saves
        /// the copies. A Deleted row's copy is queued only when a row with this key is found in
        /// that group.
        /// </summary>
        public override void Save()
        {
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerCreditBalance", "Save");


            // Captured before base.Save so the copy loop at the end still knows whether this row
            // was new on entry.
            bool isInsert = (this.RowState == esDataRowState.Added);


            List<CustomerCreditBalance> mapsToSave = new List<CustomerCreditBalance>();

            if (lookForOtherTablesToSave)
            {
                List<int> numbersToSave = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CustomerCreditBalance", forceDatabaseGroup);
                foreach (int number in numbersToSave)
                {
                    if (this.RowState == esDataRowState.Modified)
                    {

                        CustomerCreditBalance c = new CustomerCreditBalance();
                        c.ForceDataBaseGroup(number);

                        // A missing row in a group other than 0 is inserted as a clone with the
                        // same key. Group 0 gets no copy then.
                        if (!c.LoadByPrimaryKey(IdCustomerCreditBalance))
                        {
                            if (number == 0)
                            {
                                continue;
                            }
                            // The clone lacks the key, so the key is set here, with auto-increment
                            // turned off so this exact key is inserted.
                            c = this.Clone<CustomerCreditBalance>();
                            c.IdCustomerCreditBalance = IdCustomerCreditBalance;
                            c.Meta.Columns.FindByColumnName(CustomerCreditBalanceMetadata.ColumnNames.IdCustomerCreditBalance).IsAutoIncrement = false;
                            // Forced again because c now refers to the clone, not the lookup
                            // entity the group was first set on.
                            c.ForceDataBaseGroup(number);
                            c.RowState = esDataRowState.Added;
                        }
                        //even though we cloned this might be an existing row in the database with different #
                        //found lost transactions when doing logs so don't want to log different row if it already exists in other database
                        c.lookForOtherTablesToSave = false;

                        // For a loaded row, this overwrites its non-id columns with this row's
                        // values and leaves its id-prefixed columns as stored in that group.
                        Clone(c);

                        mapsToSave.Add(c);

                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // The clone's key is filled in after base.Save, once this row's key
                        // exists.
                        CustomerCreditBalance c = this.Clone<CustomerCreditBalance>();
                        c.ForceDataBaseGroup(number);
                        c.lookForOtherTablesToSave = false;
                        mapsToSave.Add(c);
                    }
                    else if (this.RowState == esDataRowState.Deleted)
                    {
                        // Looks up the same key in the other group. When it is found, it is marked
                        // deleted and queued; when it is not, nothing is queued for that group.
                        CustomerCreditBalance c = new CustomerCreditBalance();
                        c.ForceDataBaseGroup(number);
                        if (c.LoadByPrimaryKey(IdCustomerCreditBalance))
                        {
                            c.lookForOtherTablesToSave = false;
                            c.MarkAsDeleted();
                            mapsToSave.Add(c);
                        }
                    }
                }
            }
            else
            {
                base.Save();
                return;
            }

            DateTime timeStart = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Collected before base.Save, since LogChanges acts only on a Modified row and reads
            // original values; handed to DataLog only after the save returns.
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime timeEnd = DateTime.UtcNow;

            LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            foreach (CustomerCreditBalance map in mapsToSave)
            {
                // For inserts, the copies receive the key produced by the main save, with
                // auto-increment off so that key is written; update and delete copies already hold
                // it.
                if (isInsert)
                {
                    map.IdCustomerCreditBalance = this.IdCustomerCreditBalance;
                    map.Meta.Columns.FindByColumnName(CustomerCreditBalanceMetadata.ColumnNames.IdCustomerCreditBalance).IsAutoIncrement = false;
                }
                map.Save();
            }
        }

        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }
            string searchString = string.Empty;
        }






        /// <summary>
        /// Case-sensitive map from column name to .NET type name; unknown names give an empty
        /// string. The column named CustomerCreditBalance, like the table, maps to System.Decimal.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdCustomerCreditBalance":
                    {
                        return "System.Int64";
                    }
                case "IdClient":
                    {
                        return "System.Int64";
                    }
                case "CustomerIdClient":
                    {
                        return "System.Int64";
                    }
                case "IdZone":
                    {
                        return "System.Int64";
                    }
                case "CustomerCreditBalance":
                    {
                        return "System.Decimal";
                    }
                case "CustomerCreditBalanceStatus":
                    {
                        return "System.Int32";
                    }
                case "CustomerCreditLastUsed":
                    {
                        return "System.DateTime";
                    }
                default:
                    {
                        return "";
                    }
            }
        }






        /// <summary>
        /// Only a Modified row is compared. Each non-key column's original value, as a string, is
        /// checked against its current string form and logged when both are non-null and differ, so
        /// a change to or from null adds no entry.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                originalValue = this.GetOriginalColumnValue(CustomerCreditBalanceMetadata.ColumnNames.IdClient);
                currentValue = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(originalValue), currentValue, CustomerCreditBalanceMetadata.ColumnNames.IdClient, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty,
                    changeLogsList, false);
                }
                originalValue = this.GetOriginalColumnValue(CustomerCreditBalanceMetadata.ColumnNames.CustomerIdClient);
                currentValue = str.CustomerIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(originalValue), currentValue, CustomerCreditBalanceMetadata.ColumnNames.CustomerIdClient, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty,
                    changeLogsList, false);
                }
                originalValue = this.GetOriginalColumnValue(CustomerCreditBalanceMetadata.ColumnNames.IdZone);
                currentValue = str.IdZone;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(originalValue), currentValue, CustomerCreditBalanceMetadata.ColumnNames.IdZone, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty,
                    changeLogsList, false);
                }
                originalValue = this.GetOriginalColumnValue(CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditBalance);
                currentValue = str.CustomerCreditBalance;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(originalValue), currentValue, CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditBalance, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty,
                    changeLogsList, false);
                }
                originalValue = this.GetOriginalColumnValue(CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditBalanceStatus);
                currentValue = str.CustomerCreditBalanceStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(originalValue), currentValue, CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditBalanceStatus, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty,
                    changeLogsList, false);
                }
                originalValue = this.GetOriginalColumnValue(CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditLastUsed);
                currentValue = str.CustomerCreditLastUsed;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    // Dates are logged as tick counts so both sides use one format; a missing
                    // current date logs "0".
                    string originalValueToUse = Convert.ToString(originalValue);
                    if (originalValue is DateTime)
                    {
                        DateTime origDateTime = (DateTime)originalValue;
                        originalValueToUse = origDateTime.Ticks.ToString();
                        currentValue = CustomerCreditLastUsed.HasValue ? CustomerCreditLastUsed.Value.Ticks.ToString() : "0";
                    }
                    AddChangeLog(originalValueToUse, currentValue, CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditLastUsed, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty,
                    changeLogsList, false);
                }
            }

        }

        /// <summary>
        /// Appends one DataChangeLogger keyed by this row's IdCustomerCreditBalance and the table
        /// name; nothing is written until the caller hands the list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdCustomerCreditBalance,
                DataSetname = "CustomerCreditBalance",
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
            }
            );
        }

        /// <summary>
        /// Sends one timing entry when performance logging is on, and swallows any exception so
        /// logging cannot fail a save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    queryStr = queryStr.IfNullOrEmpty(string.Empty);
                    DataLog.ProcessLog(new DatabasePerformanceLogger("CustomerCreditBalance", startQuery, endQuery, queryStr, rowCount, queryType));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Quick Method To Delete based on primary keys passed in.
        /// This method does not restore state of object after it is deleted which is typically required for delete (ie column of deleted row cannot be queried)
        /// </summary>
        public static void Delete(long idCustomerCreditBalance)
        {
            // Key-only entity: AcceptChanges makes it look loaded, so MarkAsDeleted yields a
            // delete of that key. The overridden Save then also deletes the row with this key in
            // each other group where it is found.
            CustomerCreditBalance entityToDelete = new CustomerCreditBalance()
            {
                IdCustomerCreditBalance = idCustomerCreditBalance

            };


            entityToDelete.AcceptChanges();
            entityToDelete.MarkAsDeleted();
            entityToDelete.Save();
        }

        /// <summary>
        /// Quick Method To Delete based on primary keys passed in.
        /// This method does not restore state of object after it is deleted which is typically required for delete (ie column of deleted row cannot be queried)
        /// </summary>
        public static void Delete(long idCustomerCreditBalance, esSqlAccessType sqlAccessType)
        {
            CustomerCreditBalance entityToDelete = new CustomerCreditBalance()
            {
                IdCustomerCreditBalance = idCustomerCreditBalance

            };


            entityToDelete.AcceptChanges();
            entityToDelete.MarkAsDeleted();
            // Goes through the base Save overload that takes an access type, not the parameterless
            // override above.
            entityToDelete.Save(sqlAccessType);
        }
    }
}
