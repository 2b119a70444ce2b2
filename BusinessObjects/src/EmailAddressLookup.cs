/*
 * Entity for one row of the EmailAddressLookup table, built on the esEmailAddressLookup base. Save
 * does most of the work. It sets a connection name and, while lookForOtherTablesToSave is true,
 * prepares a copy of the row for each extra database group that
 * SessionData.IfCommonSavetoOtherGroupNumbers returns. It then records changed columns through
 * LogChanges and AddChangeLog, saves itself, and saves the copies under the same key. The copies
 * have lookForOtherTablesToSave cleared, so their own Save goes straight to base.Save with no
 * logging and no further copies. The static Delete helpers and EmailAddressLookupCollection reuse
 * this Save path and LogDatabasePerformance.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, System.Diagnostics.DebuggerDisplay("Data = {Debug}"), XmlType("EmailAddressLookup")]
	public class EmailAddressLookup : esEmailAddressLookup
	{
		/// <summary>
		/// True for entities created by callers. Save clears it on every copy it prepares for
		/// another database group, and that is what stops the save of that copy from fanning out
		/// again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public EmailAddressLookup()
		{
		}
		
		/// <summary>
		/// RootHidden makes the debugger list the base entries directly instead of under a Debug
		/// node; the getter only forwards to the base.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug 
		{ 
			get{ return base.Debug; } 
		} 

		/// <summary>
		/// Lets base code that holds only an esEntity create a fresh object of this derived type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new EmailAddressLookup();
		}

        //Implementation of EmailAddressLookup.Clone
        public override T Clone<T>()
        {
            // Copies into a new T every column whose lowercased name does not start with "id". So
            // IdEmailAddressLookup, IdClient and IdUser all stay unset, while EmailAddress, the
            // status and the contact columns are copied. A caller that needs the key on the copy
            // sets it afterwards, as Save does.
            T clone = new T();
            foreach (var col in GetCurrentListOfColumns())
            {
                if (col.ToLower().StartsWith("id") == false)
                {
                    var val = GetColumn(col);
                    clone.SetColumn(col, val);
                }
            }
            return (T)clone;
        }

        /// <summary>
        /// Uses the same column rule as Clone&lt;T&gt; but writes into an existing entity, such as
        /// a row already loaded from another database group. That entity keeps its own key and id
        /// columns, and only the other values are overwritten.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (var col in GetCurrentListOfColumns())
            {
                if (col.ToLower().StartsWith("id") == false)
                {
                    var val = GetColumn(col);
                    entity.SetColumn(col, val);
                }
            }
        }

        //Implementation of EmailAddressLookup.Save
        public override void Save()
        {
            // Runs on every call, before the lookForOtherTablesToSave branch, so the copies saved
            // at the end of this method also pass through it.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailAddressLookup", "Save");
            // Captured before base.Save, because the final loop needs to know whether this was an
            // insert whose new key the copies must take.
            bool addedRow = (RowState == esDataRowState.Added) ? true : false;
            
            List<EmailAddressLookup> otherInsert = new List<EmailAddressLookup>();
            // Only a Modified or Added row gets copies. For a Deleted or Unchanged row neither
            // branch in the loop matches, so otherInsert stays empty and only this database is
            // written.
            if (lookForOtherTablesToSave)
            {
                // Each number names another database group that should hold the same row; an empty
                // result means no copies, while the logging below still runs.
                var dataBaseGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("EmailAddressLookup", forceDatabaseGroup);
                foreach (var databaseGroupNr in dataBaseGroupNumbers)
                {
                    // For an update the row is first loaded by key from the other group, so that
                    // the copy is saved there as an update of the existing row.
                    if (RowState == esDataRowState.Modified)
                    {
                        var check = new EmailAddressLookup();
                        check.ForceDataBaseGroup(databaseGroupNr);
                        if (check.LoadByPrimaryKey(IdEmailAddressLookup) == false)
                        {
                            // When group 0 has no row, nothing is inserted there and that
                            // group is skipped.
                            if (databaseGroupNr != 0)
                            {
                                // The row is missing in a non-zero group, so a copy with this
                                // row's key is built. Auto-increment is switched off on that copy
                                // so the given key is written instead of a new one being
                                // generated. The Added state makes its Save insert rather than
                                // update.
                                check = Clone<EmailAddressLookup>();
                                check.IdEmailAddressLookup = this.IdEmailAddressLookup;
                                check.Meta.Columns.FindByColumnName("IdEmailAddressLookup").IsAutoIncrement = false;
                                check.ForceDataBaseGroup(databaseGroupNr);
                                check.RowState = esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }

                        // Whether loaded or newly built, the copy gets this row's current non-key
                        // values and is marked so its Save skips the fan-out.
                        check.lookForOtherTablesToSave = false;
                        Clone(check);
                        otherInsert.Add(check);
                    }

                    else if (RowState == esDataRowState.Added)
                    {
                        // For an insert this row has no key yet, because base.Save below generates
                        // it; the copy receives it in the final loop.
                        var clone = Clone<EmailAddressLookup>();
                        clone.ForceDataBaseGroup(databaseGroupNr);
                        clone.lookForOtherTablesToSave = false;
                        otherInsert.Add(clone);
                    }
                }
            }
            else
            {
                // A copy prepared by another Save arrives here and is written as it is: no change
                // log, no performance log, no further copies.
                base.Save();
                return;
            }

            // The timed span covers change capture, base.Save and sending the change log, but not
            // the saves of the copies that follow.
            var startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // LogChanges must run before base.Save, while the row is still Modified and its
            // original column values are still there to compare with.
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            // An insert, or an update with no logged change, leaves the list empty and nothing is
            // sent.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            var endQuery = DateTime.UtcNow;
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (var anotherDataBase in otherInsert)
            {
                // After an insert, each copy takes the key this database just assigned and has
                // auto-increment switched off, so all groups hold the row under one key. For
                // example, if base.Save assigned 42, every copy is inserted with 42.
                if (addedRow)
                {
                    anotherDataBase.IdEmailAddressLookup = IdEmailAddressLookup;
                    anotherDataBase.Meta.Columns.FindByColumnName("IdEmailAddressLookup").IsAutoIncrement = false;
                }

                // Because its lookForOtherTablesToSave is false, each copy's Save only sets its
                // connection name and calls base.Save.
                anotherDataBase.Save();
            }
        }

        internal void SetSearchText()
        {
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
                return;

            string searchtext = String.Empty;
        }

        /// <summary>
        /// Maps a column name to its CLR type name: Int64 for the key and foreign-key columns,
        /// Int32 for the status, DateTime for the last-used column and String for the others. An
        /// unknown name gives an empty string. These match the dataType strings that LogChanges
        /// records.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case EmailAddressLookupMetadata.ColumnNames.IdEmailAddressLookup: return "System.Int64";
                case EmailAddressLookupMetadata.ColumnNames.IdClient: return "System.Int64";
                case EmailAddressLookupMetadata.ColumnNames.IdUser: return "System.Int64";
                case EmailAddressLookupMetadata.ColumnNames.EmailAddress: return "System.String";
                case EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupStatus: return "System.Int32";
                case EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupLastUsed: return "System.DateTime";
                case EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactName: return "System.String";
                case EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactPhone: return "System.String";
                case EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupMeta: return "System.String";
                default: return "";
            }
        }

        /// <summary>
        /// Adds one entry per changed column, and only when the row is Modified, so inserts and
        /// deletes record nothing here; the primary key is not checked. Each column compares its
        /// original value, converted with Convert.ToString, with the string form read from str. A
        /// column is skipped when either side is null, so a change to or from null is not recorded.
        /// Example: IdUser with original 7 and current "9" compares "7" with "9" and adds an entry
        /// with old value "7" and new value "9".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object original = null;
                string current = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                // Every block below follows this pattern. Only the column, its type name and, for
                // the date column, the tick conversion differ.
                original = this.GetOriginalColumnValue(EmailAddressLookupMetadata.ColumnNames.IdClient);
                current = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailAddressLookupMetadata.ColumnNames.IdClient;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailAddressLookupMetadata.ColumnNames.IdUser);
                current = str.IdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailAddressLookupMetadata.ColumnNames.IdUser;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailAddressLookupMetadata.ColumnNames.EmailAddress);
                current = str.EmailAddress;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailAddressLookupMetadata.ColumnNames.EmailAddress;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupStatus);
                current = str.EmailAddressLookupStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupStatus;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupLastUsed);
                current = str.EmailAddressLookupLastUsed;
                dataType = "System.DateTime";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        // For a changed date both values are replaced by tick counts, so the log
                        // holds exact values instead of culture-formatted text. Whether the column
                        // changed is still decided by the string comparison above.
                        if (original is DateTime)
                        {
                            var tempDate = (DateTime)original;
                            orginalValue = tempDate.Ticks.ToString();
                            current = EmailAddressLookupLastUsed.Ticks.ToString();
                        }
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupLastUsed;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactName);
                current = str.EmailAddressLookupContactName;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactName;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactPhone);
                current = str.EmailAddressLookupContactPhone;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactPhone;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupMeta);
                current = str.EmailAddressLookupMeta;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupMeta;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps one column change in a DataChangeLogger tagged with this row's key and the
        /// "EmailAddressLookup" data set name, and appends it to the caller's list. Nothing is sent
        /// until the caller hands the list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdEmailAddressLookup,
                DataSetname = "EmailAddressLookup",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange,
            });
        }

        /// <summary>
        /// Internal and static so that the collection can report a batch with its own row count. It
        /// returns at once when the performance logger is disabled. The empty catch swallows any
        /// exception from the logging, so a failure here never fails a save that has already been
        /// written.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("EmailAddressLookup", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

        /// <summary>
        /// Deletes by key without reading the row first. The new entity holds only the key, and
        /// AcceptChanges turns it into an existing unchanged row, so that MarkAsDeleted flags a
        /// delete instead of discarding an unsaved insert. Save then issues the delete. Since the
        /// row is Deleted, Save prepares no copies, so other database groups are not touched.
        /// </summary>
        public static void Delete(Int64 idEmailAddressLookup)
        {
            var entity = new EmailAddressLookup() { IdEmailAddressLookup = idEmailAddressLookup };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same steps as the Delete above, but passes sqlAccessType to the Save overload that
        /// accepts it.
        /// </summary>
        public static void Delete(Int64 idEmailAddressLookup, esSqlAccessType sqlAccessType)
        {
            var entity = new EmailAddressLookup() { IdEmailAddressLookup = idEmailAddressLookup };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
    }


}
