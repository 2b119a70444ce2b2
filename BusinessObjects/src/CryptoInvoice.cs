/*
 * Saves CryptoInvoice rows to the database group chosen for the session. When other groups are set
 * up to share the table, it also repeats inserts, updates and deletes there through cloned
 * entities. Save picks the connection, builds at most one mirror entity per extra group from the
 * row state, and writes the primary row with field-level change logging and timing. It then saves
 * the mirrors, giving new ones the key produced by the primary insert. LogChanges, SetSearchText
 * and LogDatabasePerformance are internal so the collection's Save can run the same steps for each
 * row.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using BusinessObjects;

using DataAccess;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

#endregion

namespace BusinessObjects
{
	/// <summary>
	/// Entity for one CryptoInvoice row; columns and typed accessors, including the inherited str
	/// string view read by LogChanges, come from esCryptoInvoice.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("CryptoInvoice")]
	public class CryptoInvoice : esCryptoInvoice
	{
        /// <summary>
        /// True for entities built by callers. Save sets it to false on every mirror it queues, and
        /// a false value makes Save do nothing but base.Save. Mirrors therefore neither fan out to
        /// further groups nor write change or performance logs.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
		public CryptoInvoice()
		{
		
		}

		#region Debug
		
		/// <summary>
		/// RootHidden makes the debugger show the base view entries directly instead of nesting
		/// them under a Debug node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug 
		{ 
			get 
			{ 
				return base.Debug; 
			} 
		}
		#endregion

		/// <summary>
		/// Returns a fresh CryptoInvoice rather than the base entity type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new  CryptoInvoice();
		}

	    /// <summary>
	    /// Builds a new T and copies every current column whose lower-cased name does not start
	    /// with "id". "IdClient" lowers to "idclient" and is skipped, while "InvoiceId" lowers to
	    /// "invoiceid" and is copied. The result never carries IdCryptoInvoice or IdClient from
	    /// this row. T needs a parameterless constructor for Activator.CreateInstance.
	    /// </summary>
	    public override T Clone<T>()
        {
            T instance = Activator.CreateInstance<T>();

            foreach (string column in GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    object obj = GetColumn(column);
                    (instance as esEntity).SetColumn(column, obj);
                }
            }

            return instance;
        }

        /// <summary>
        /// Same "id" filter as Clone&lt;T&gt;, but it writes onto an existing entity; Save uses it
        /// to bring a mirror loaded from another group up to this row's values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string column in GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    object obj = GetColumn(column);
                    entity.SetColumn(column, obj);
                }
            }
        }

        /// <summary>
        /// Mirrors are chosen from RowState and original values, so they are built before
        /// base.Save. They are saved after it so a new mirror can take the key the primary insert
        /// produced. Example: an Added row with two configured groups is saved first, then two
        /// copies are inserted carrying its new key.
        /// </summary>
        public override void Save()
        {
            // The connection name depends on forceDatabaseGroup, so the group has to be forced
            // before Save is called.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CryptoInvoice", "Save");

            // Captured up front because the final loop needs to know this was an insert after
            // base.Save has already run.
            bool wasNew = (this.RowState == esDataRowState.Added);

            List<CryptoInvoice> crossDatabaseList = new List<CryptoInvoice>();

            if (lookForOtherTablesToSave)
            {
                // Each returned group number gets at most one mirror; an empty list leaves only
                // the primary save and its logging.
                List<int> groupIds = SessionData.IfCommonSavetoOtherGroupNumbers("CryptoInvoice", this.forceDatabaseGroup);

                foreach (int groupId in groupIds)
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // Update: look the row up by key in the target group and update it there
                        // if it is found.
                        CryptoInvoice entity = new CryptoInvoice();

                        entity.ForceDataBaseGroup(groupId);

                        // Check for row on other database if no row then push this one
                        if (!entity.LoadByPrimaryKey(IdCryptoInvoice))
                        {
                            // If the row is missing in group 0, nothing is queued for that group.
                            // Any other group instead gets an insert carrying this row's key.
                            if (groupId != 0) 
                            {
                                // Missing in a non-zero group: queue an insert of a copy. Both id
                                // columns are set by hand because Clone<T> skips them.
                                // Auto-increment is turned off on the key column so the copied key
                                // is written, and RowState is forced to Added.
                                entity = Clone<CryptoInvoice>();
                                entity.IdCryptoInvoice = this.IdCryptoInvoice;
                                entity.IdClient = this.IdClient;
                                entity.Meta.Columns.FindByColumnName("IdCryptoInvoice").IsAutoIncrement = false;
                                entity.ForceDataBaseGroup(groupId);
                                entity.RowState = esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }

                        // Clone(entity) copies this row's non-id values onto the loaded row; for a
                        // fresh copy it repeats what Clone<T> already did.
                        entity.lookForOtherTablesToSave = false;
                        Clone(entity);

                        crossDatabaseList.Add(entity);

                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // Clone the current entity and set to modded
                        CryptoInvoice entity = Clone<CryptoInvoice>();
                        // IdClient starts with "id", so Clone<T> skipped it; the key stays unset
                        // here and is filled in after the primary insert.
                        entity.IdClient = this.IdClient;

                        entity.ForceDataBaseGroup(groupId);

                        entity.lookForOtherTablesToSave = false;

                        crossDatabaseList.Add(entity);
                    }
                    else if (this.RowState == esDataRowState.Deleted)
                    {
                        // Delete the same key in the other group without loading it
                        CryptoInvoice entity = new CryptoInvoice();

                        entity.ForceDataBaseGroup(groupId);
                        // The key is taken from this deleted row's original value, accepted as the
                        // baseline and then marked deleted. Saving the mirror issues a delete for
                        // that key in groupId without first checking that the row exists there.
                        entity.IdCryptoInvoice = Convert.ToInt64(this.GetOriginalColumnValue("IdCryptoInvoice"));
                        entity.AcceptChanges();
                        entity.MarkAsDeleted();

                        entity.lookForOtherTablesToSave = false;

                        crossDatabaseList.Add(entity);
                    }
                }
            }
            else
            {
                // Mirror path: a plain save with no change logging, search text or timing.
                base.Save();
                return;
            }

            // The timed span covers change logging, search text, the base save and log processing,
            // and is recorded as one row with the last query text.
            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // LogChanges reads original column values, so it runs before base.Save; its entries
            // reach DataLog only after the save returns.
            LogChanges(changeLogsList);
            // Handle search field update here
            SetSearchText();

            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = DateTime.UtcNow;
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Mirrors are saved one at a time after the primary row; an exception from one stops
            // the ones after it.
            foreach (CryptoInvoice save in crossDatabaseList)
            {
                // Only inserts need this: Added-branch mirrors carry no key yet. They take the
                // value IdCryptoInvoice holds after base.Save and write it explicitly.
                if (wasNew)
                {
                    save.IdCryptoInvoice = this.IdCryptoInvoice;
                    save.Meta.Columns.FindByColumnName("IdCryptoInvoice").IsAutoIncrement = false;
                }
                save.Save();
            }
        }

        /// <summary>
        /// Only added or modified rows get past this guard; deleted and unchanged rows return at
        /// once.
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }

            string searchString = String.Empty;

        }

        /// <summary>
        /// Case-sensitive lookup: "CryptoAmount" gives "System.Decimal", while "cryptoamount" or an
        /// unknown name gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdCryptoInvoice": return "System.Int64";
                case "IdClient": return "System.Int64";
                case "InvoiceId": return "System.Int64";
                case "InvoiceType": return "System.Int64";
                case "CryptoCode": return "System.String";
                case "CryptoCreatedDate": return "System.DateTime";
                case "CryptoInvoiceNumber": return "System.String";
                case "CryptoFiatAmount": return "System.Decimal";
                case "CryptoAmount": return "System.Decimal";
                case "CryptoExchangeRate": return "System.Decimal";
                case "CryptoPaidAmount": return "System.Decimal";
                case "CryptoConfirmationCount": return "System.Int32";
                case "CryptoLastCallback": return "System.String";
                default: return "";
            }
        }

        /// <summary>
        /// Only Modified rows are logged, and the key column is not checked. Each column's original
        /// value, as a string, is compared with the str accessor. An entry is added only when both
        /// are non-null and differ, so a change to or from null adds none. Example: original 3 and
        /// current "5" for InvoiceType gives an entry from "3" to "5".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = String.Empty;
                string extraInfo = String.Empty;

                originalValue = this.GetOriginalColumnValue("IdClient");
                currentValue = this.str.IdClient;
                dataType = "System.Int64";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "IdClient", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

                originalValue = this.GetOriginalColumnValue("InvoiceId");
                currentValue = this.str.InvoiceId;
                dataType = "System.Int64";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "InvoiceId", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

                originalValue = this.GetOriginalColumnValue("InvoiceType");
                currentValue = this.str.InvoiceType;
                dataType = "System.Int64";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "InvoiceType", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

                originalValue = this.GetOriginalColumnValue("CryptoCode");
                currentValue = this.str.CryptoCode;
                dataType = "System.String";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "CryptoCode", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

                originalValue = this.GetOriginalColumnValue("CryptoCreatedDate");
                currentValue = this.str.CryptoCreatedDate;
                dataType = "System.DateTime";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    // The dates are compared as strings, but a differing pair is logged as the
                    // Ticks of both values, so the entry holds exact tick counts rather than
                    // formatted text.
                    if (originalValue is DateTime)
                    {
                        DateTime convOriginalValue = (DateTime)originalValue;
                        columnOriginalValue = convOriginalValue.Ticks.ToString();
                        currentValue = this.CryptoCreatedDate.Ticks.ToString();
                    }
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "CryptoCreatedDate", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

                originalValue = this.GetOriginalColumnValue("CryptoInvoiceNumber");
                currentValue = this.str.CryptoInvoiceNumber;
                dataType = "System.String";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "CryptoInvoiceNumber", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

                originalValue = this.GetOriginalColumnValue("CryptoFiatAmount");
                currentValue = this.str.CryptoFiatAmount;
                dataType = "System.Decimal";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "CryptoFiatAmount", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

                originalValue = this.GetOriginalColumnValue("CryptoAmount");
                currentValue = this.str.CryptoAmount;
                dataType = "System.Decimal";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "CryptoAmount", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

                originalValue = this.GetOriginalColumnValue("CryptoExchangeRate");
                currentValue = this.str.CryptoExchangeRate;
                dataType = "System.Decimal";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "CryptoExchangeRate", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

                originalValue = this.GetOriginalColumnValue("CryptoPaidAmount");
                currentValue = this.str.CryptoPaidAmount;
                dataType = "System.Decimal";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "CryptoPaidAmount", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

                originalValue = this.GetOriginalColumnValue("CryptoConfirmationCount");
                currentValue = this.str.CryptoConfirmationCount;
                dataType = "System.Int32";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "CryptoConfirmationCount", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

                originalValue = this.GetOriginalColumnValue("CryptoLastCallback");
                currentValue = this.str.CryptoLastCallback;
                dataType = "System.String";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "CryptoLastCallback", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

            }
        }

        /// <summary>
        /// Wraps one field change in a DataChangeLogger keyed by this row's IdCryptoInvoice under
        /// the data set name "CryptoInvoice". overrideColumnName becomes the display name, and
        /// every caller here passes empty strings for it and for the enum and lookup fields.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,
                                  string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula,
                                  string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger() { Id = this.IdCryptoInvoice,
                                                        DataSetname = "CryptoInvoice",                                                            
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
        /// Static and internal so the collection's Save can report a batch with its row count. It
        /// returns at once when performance logging is off. Any exception inside is swallowed, so a
        /// logging failure never reaches the caller's save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }

                // queryStr passes through IfNullOrEmpty with String.Empty as the fallback before
                // the logger entry is built.
                queryStr = queryStr.IfNullOrEmpty(String.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("CryptoInvoice", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }


        /// <summary>
        /// Deletes by key without loading: the key is set, accepted as the baseline, marked deleted
        /// and saved through the Save override above. Configured groups therefore receive the same
        /// delete.
        /// </summary>
        public static void Delete(System.Int64 idCryptoInvoice)
        {
            CryptoInvoice entity = new CryptoInvoice();
            entity.IdCryptoInvoice = idCryptoInvoice;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        /// <summary>
        /// Same steps, but it ends with the Save overload that takes an access type rather than the
        /// parameterless override in this class.
        /// </summary>
        public static void Delete(System.Int64 idCryptoInvoice, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            CryptoInvoice entity = new CryptoInvoice();
            entity.IdCryptoInvoice = idCryptoInvoice;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
	}
}
