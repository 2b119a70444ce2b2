/*
 * Extends the generated CustomerClientMap entity so that saving a row also writes matching copies
 * into the other database groups the session lists for this table, records per-column change logs
 * and save timing, and lazily loads the two Client rows it points to. Save chooses the connection
 * and queues one copy per other group: a modified row's copy is loaded and overwritten, or cloned
 * when missing, and a new row's copy is cloned. It then saves this row with change logging and
 * saves the copies last. Copies carry lookForOtherTablesToSave = false, so their own Save goes
 * straight to the base save. The two Client properties register with the base pre-save mechanism,
 * and ApplyPreSaveKeys copies their keys back into the foreign-key columns.
 */
using System;
using System.Data;
using System.Linq;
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
	[XmlType("CustomerClientMap")]
	public class CustomerClientMap : esCustomerClientMap
	{
        /// <summary>
        /// Save sets this to false on the copies it builds, so saving a copy does a plain base save
        /// with no further copies and no change logging; rows created by callers keep it true.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public CustomerClientMap()
		{	
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

 		public override esEntity CreateInstance()
		{
			return new CustomerClientMap();
		}

        /// <summary>
        /// Copies every column except IdCustomerClientMap (case-insensitive), so the primary key
        /// is left unset.
        /// </summary>
        public override T Clone<T>()
        {
            // Activator.CreateInstance<T> needs a public parameterless constructor on T; columns
            // are then copied one by one by name through GetColumn and SetColumn.
            T entityToClone = Activator.CreateInstance<T>();

            foreach (string column in base.GetCurrentListOfColumns())
            {
                if (!column.Equals(CustomerClientMapMetadata.ColumnNames.IdCustomerClientMap, StringComparison.OrdinalIgnoreCase))
                {
                    object value = this.GetColumn(column);
                    entityToClone.SetColumn(column, value);
                }
            }
            return entityToClone;
        }


        /// <summary>
        /// Copies the same non-key columns onto an existing entity, keeping that entity's key and
        /// row state.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string column in base.GetCurrentListOfColumns())
            {
                if (!column.Equals(CustomerClientMapMetadata.ColumnNames.IdCustomerClientMap, StringComparison.OrdinalIgnoreCase))
                {
                    object value = this.GetColumn(column);
                    entity.SetColumn(column, value);
                }
            }
        }

        /// <summary>
        /// Saves this row into its own group, then mirrors it into each other group number the
        /// session returns for this table. Modified rows update the row with the same key in each
        /// group, or insert it when missing. Added rows are cloned and get this row's new key once
        /// it exists. Rows in any other state, such as Deleted, queue no copies. Copies are saved
        /// only after the main save and its logging, so an exception in the main save leaves them
        /// unsaved.
        /// </summary>
        public override void Save()
        {
            // The connection name is derived from the session, this table, the save action and the
            // forced database group, so the forced group decides which connection this save uses.
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerClientMap", "Save");


            // Captured before base.Save so the copy loop at the end still knows whether this row
            // was new when Save was entered.
            bool isInsert = (this.RowState == esDataRowState.Added);


            List<CustomerClientMap> mapsToSave = new List<CustomerClientMap>();

            // Copies arrive here with the flag false and take the else branch, which keeps a copy
            // from fanning out to further groups or logging the change a second time.
            if (lookForOtherTablesToSave)
            {
                // An empty list means no other group takes this table; the row is then saved and
                // logged with nothing queued.
                List<int> numbersToSave = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CustomerClientMap", forceDatabaseGroup);
                foreach (int number in numbersToSave)
                {
                    if (this.RowState == esDataRowState.Modified)
                    {

                        // A fresh entity pointed at the other group, used only to look up the row
                        // with the same key there.
                        CustomerClientMap c = new CustomerClientMap();
                        c.ForceDataBaseGroup(number);

                        // When the load fails and the group number is 0, no copy is made for
                        // that group.
                        if (!c.LoadByPrimaryKey(IdCustomerClientMap))
                        {
                            if (number == 0)
                            {
                                continue;
                            }
                            // The clone carries every column except the key, so the key is set by
                            // hand, and auto-increment is switched off on its column so this exact
                            // key is inserted instead of a generated one.
                            c = this.Clone<CustomerClientMap>();
                            c.IdCustomerClientMap = IdCustomerClientMap;
                            c.Meta.Columns.FindByColumnName(CustomerClientMapMetadata.ColumnNames.IdCustomerClientMap).IsAutoIncrement = false;
                            // c now refers to the clone, so the group forced on the discarded
                            // lookup entity has to be applied again.
                            c.ForceDataBaseGroup(number);
                            // Marked Added so its save inserts into a group that had no row with
                            // this key.
                            c.RowState = esDataRowState.Added;
                        }
                        //even though we cloned this might be an existing row in the database with different #
                        //found lost transactions when doing logs so don't want to log different row if it already exists in other database
                        c.lookForOtherTablesToSave = false;

                        // Copies current values over whatever row was loaded or cloned, so the
                        // other group gets this row's state apart from the primary key.
                        Clone(c);

                        mapsToSave.Add(c);

                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // The clone has no key yet because this row's key is only known after
                        // base.Save; the copy loop at the end fills it in.
                        CustomerClientMap c = this.Clone<CustomerClientMap>();
                        c.ForceDataBaseGroup(number);
                        c.lookForOtherTablesToSave = false;
                        mapsToSave.Add(c);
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
            // Runs before base.Save because LogChanges acts only while the row is Modified and
            // reads its original column values.
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            // Logs are handed on only after base.Save returns, so a save that throws leaves
            // nothing logged.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime timeEnd = DateTime.UtcNow;

            // The row count is 1 for a single entity, and the query text is the last query
            // recorded on this entity's query object.
            LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            foreach (CustomerClientMap map in mapsToSave)
            {
                // For inserts, each copy takes the key the main save produced, so every group
                // holds the row under the same key, and auto-increment is turned off so that key
                // is written; update copies already carry the key.
                if (isInsert)
                {
                    map.IdCustomerClientMap = this.IdCustomerClientMap;
                    map.Meta.Columns.FindByColumnName(CustomerClientMapMetadata.ColumnNames.IdCustomerClientMap).IsAutoIncrement = false;
                }
                // Each queued copy has lookForOtherTablesToSave false, so this call reaches
                // base.Save directly without logging.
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
        /// Maps a column name to the .NET type name it holds, matching case-sensitively; any other
        /// name, including a differently cased one such as "status", returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdCustomerClientMap":
                    {
                        return "System.Int64";
                    }
                case "CustomerIdClient":
                    {
                        return "System.Int64";
                    }
                case "IdClient":
                    {
                        return "System.Int64";
                    }
                case "Status":
                    {
                        return "System.Int32";
                    }
                case "CustomerClientCreatedDate":
                    {
                        return "System.DateTime";
                    }
                case "CustomerClientCreatedIdUser":
                    {
                        return "System.Int64";
                    }
                case "ClientLinkDortanixIdClient":
                    {
                        return "System.Int64";
                    }
                default:
                    {
                        return "";
                    }
            }
        }






        /// <summary>
        /// Adds one change entry per tracked non-key column whose value changed, and only while the
        /// row is Modified; Added and Deleted rows log nothing. Each column's original value, as a
        /// string, is compared with its current string form from str. The column is skipped when
        /// either side is null, so a change to or from null is not recorded. IdCustomerClientMap
        /// itself is not compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                originalValue = this.GetOriginalColumnValue(CustomerClientMapMetadata.ColumnNames.CustomerIdClient);
                currentValue = str.CustomerIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // The comparison is between strings, so two values that print the same count as
                // unchanged.
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(originalValue), currentValue, CustomerClientMapMetadata.ColumnNames.CustomerIdClient, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty,
                    changeLogsList, false);
                }
                originalValue = this.GetOriginalColumnValue(CustomerClientMapMetadata.ColumnNames.IdClient);
                currentValue = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(originalValue), currentValue, CustomerClientMapMetadata.ColumnNames.IdClient, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty,
                    changeLogsList, false);
                }
                originalValue = this.GetOriginalColumnValue(CustomerClientMapMetadata.ColumnNames.Status);
                currentValue = str.Status;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(originalValue), currentValue, CustomerClientMapMetadata.ColumnNames.Status, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty,
                    changeLogsList, false);
                }
                originalValue = this.GetOriginalColumnValue(CustomerClientMapMetadata.ColumnNames.CustomerClientCreatedDate);
                currentValue = str.CustomerClientCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    // Dates are logged as tick counts so both sides share one format: an original
                    // holding 5000 ticks logs "5000", and a current value with no date logs "0".
                    string originalValueToUse = Convert.ToString(originalValue);
                    if (originalValue is DateTime)
                    {
                        DateTime origDateTime = (DateTime)originalValue;
                        originalValueToUse = origDateTime.Ticks.ToString();
                        currentValue = CustomerClientCreatedDate.HasValue ? CustomerClientCreatedDate.Value.Ticks.ToString() : "0";
                    }
                    AddChangeLog(originalValueToUse, currentValue, CustomerClientMapMetadata.ColumnNames.CustomerClientCreatedDate, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty,
                    changeLogsList, false);
                }
                originalValue = this.GetOriginalColumnValue(CustomerClientMapMetadata.ColumnNames.CustomerClientCreatedIdUser);
                currentValue = str.CustomerClientCreatedIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(originalValue), currentValue, CustomerClientMapMetadata.ColumnNames.CustomerClientCreatedIdUser, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty,
                    changeLogsList, false);
                }
                originalValue = this.GetOriginalColumnValue(CustomerClientMapMetadata.ColumnNames.ClientLinkDortanixIdClient);
                currentValue = str.ClientLinkDortanixIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(originalValue), currentValue, CustomerClientMapMetadata.ColumnNames.ClientLinkDortanixIdClient, string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty,
                    changeLogsList, false);
                }
            }

        }

        /// <summary>
        /// Builds one DataChangeLogger tagged with this row's key and the table name and appends it
        /// to the caller's list; nothing is written until that list is passed to
        /// DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdCustomerClientMap,
                DataSetname = "CustomerClientMap",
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
        /// Sends one timing entry for this table when performance logging is switched on. Any
        /// exception is swallowed, so a logging failure cannot fail the save that called it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    queryStr = queryStr.IfNullOrEmpty(string.Empty);
                    DataLog.ProcessLog(new DatabasePerformanceLogger("CustomerClientMap", startQuery, endQuery, queryStr, rowCount, queryType));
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
        public static void Delete(long idCustomerClientMap)
        {
            // Only the key is set. AcceptChanges makes the entity look like an already loaded row,
            // so MarkAsDeleted turns it into a delete of that key. Save then runs this class's
            // override, which queues no copies for a Deleted row.
            CustomerClientMap entityToDelete = new CustomerClientMap()
            {
                IdCustomerClientMap = idCustomerClientMap

            };


            entityToDelete.AcceptChanges();
            entityToDelete.MarkAsDeleted();
            entityToDelete.Save();
        }

        /// <summary>
        /// Quick Method To Delete based on primary keys passed in.
        /// This method does not restore state of object after it is deleted which is typically required for delete (ie column of deleted row cannot be queried)
        /// </summary>
        public static void Delete(long idCustomerClientMap, esSqlAccessType sqlAccessType)
        {
            CustomerClientMap entityToDelete = new CustomerClientMap()
            {
                IdCustomerClientMap = idCustomerClientMap

            };


            entityToDelete.AcceptChanges();
            entityToDelete.MarkAsDeleted();
            // This goes through the base Save overload that takes an access type, not the
            // parameterless override in this class.
            entityToDelete.Save(sqlAccessType);
        }




        ////////////////////////////////////////////////////////
        // BEGIN Up
        ////////////////////////////////////////////////////////
        /// <summary>
        /// Up To Client - FK__CustomerC__IdCli__0F64BFD6
        /// </summary>
        [XmlIgnore()]
        public Client UpToClientByIdClient
        {
            // Returns null whenever lazy loading is disabled, and also when IdClient has no value.
            // Otherwise the first read builds a Client, registers it for pre-save, loads it by
            // matching Client.IdClient to this row's IdClient, and caches it. Later reads return
            // the cached object even if IdClient has changed since.
            get
            {
                if (base.es.IsLazyLoadDisabled)
                {
                    return null;
                }

                if (this._UpToClientByIdClient == null)
                {
                    if (IdClient.HasValue)
                    {
                        this._UpToClientByIdClient = new Client();
                        this._UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerClientMap", "CollLoad");
                        base.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);

                        this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
                        // The connection is set on the query as well as on the entity, so the load
                        // runs against the connection chosen for this row's forced group.
                        this._UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerClientMap", "CollLoad");
                        this._UpToClientByIdClient.Query.Load();
                    }
                }

                return this._UpToClientByIdClient;
            }

            // Assigning a Client copies its IdClient into this row and caches it. Registering it
            // for pre-save lets ApplyPreSaveKeys copy the key again at save time, which matters
            // when the Client had no key yet. Assigning null clears both the foreign key and the
            // cache.
            set
            {
                base.RemovePreSave("UpToClientByIdClient");



                if (value == null)
                {
                    this.IdClient = default(System.Nullable<long>);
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
        /// Up To Client - FK__CustomerC__Custo__108999DF
        /// </summary>
        [XmlIgnore()]
        public Client UpToClientByCustomerIdClient
        {
            // The same lazy load as UpToClientByIdClient, but driven by CustomerIdClient: it loads
            // the Client whose IdClient equals this row's CustomerIdClient and caches it under its
            // own pre-save name.
            get
            {
                if (base.es.IsLazyLoadDisabled)
                {
                    return null;
                }

                if (this._UpToClientByCustomerIdClient == null)
                {
                    if (CustomerIdClient.HasValue)
                    {
                        this._UpToClientByCustomerIdClient = new Client();
                        this._UpToClientByCustomerIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerClientMap", "CollLoad");
                        base.SetPreSave("UpToClientByCustomerIdClient", this._UpToClientByCustomerIdClient);

                        this._UpToClientByCustomerIdClient.Query.Where(this._UpToClientByCustomerIdClient.Query.IdClient == this.CustomerIdClient);
                        this._UpToClientByCustomerIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerClientMap", "CollLoad");
                        this._UpToClientByCustomerIdClient.Query.Load();
                    }
                }

                return this._UpToClientByCustomerIdClient;
            }

            // Follows the same rules as the other setter, but writes CustomerIdClient.
            set
            {
                base.RemovePreSave("UpToClientByCustomerIdClient");



                if (value == null)
                {
                    this.CustomerIdClient = default(System.Nullable<long>);
                    this._UpToClientByCustomerIdClient = null;
                }
                else
                {
                    this.CustomerIdClient = value.IdClient;
                    this._UpToClientByCustomerIdClient = value;
                    base.SetPreSave("UpToClientByCustomerIdClient", this._UpToClientByCustomerIdClient);

                }

            }
        }


        /// <summary>
        /// Before saving, copies the current IdClient of each cached Client into the matching
        /// foreign-key column, so a key given to a parent after it was linked still reaches this
        /// row. A deleted row is left untouched, and a parent that was never read or assigned
        /// changes nothing.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted)
            {
                // update the foreign key
                if (this._UpToClientByIdClient != null)
                {
                    this.IdClient = this._UpToClientByIdClient.IdClient;
                }
            }

            if (!this.es.IsDeleted)
            {
                // update the foreign key
                if (this._UpToClientByCustomerIdClient != null)
                {
                    this.CustomerIdClient = this._UpToClientByCustomerIdClient.IdClient;
                }
            }
        }

        ////////////////////////////////////////////////////////
        // END Up
        ////////////////////////////////////////////////////////
    }
}
