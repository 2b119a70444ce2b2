/*
 * ApiTransaction is a business entity that saves rows over the SQL2 connection and can mirror each
 * insert or update into the other database groups that SessionData lists for "ApiTransaction".
 * Save picks the connection and queues copies for the extra groups, with their loop guard turned
 * off. It then collects per-column change logs, runs the base save, writes the change and timing
 * logs, and only then saves each queued copy. LogChanges must run before base.Save, because it
 * reads the original column values. Save and the copies share the key and the row state, so the
 * order of these steps matters. Static Delete helpers remove a row by key without loading it
 * first.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("ApiTransaction")]
	public partial class ApiTransaction : esApiTransaction
	{
        /// <summary>
        /// When false, Save skips the copying to other database groups and does a plain base save.
        /// Copies built inside Save get false so that saving them does not fan out again.
        /// </summary>
        internal Boolean lookForOtherTablesToSave = true;

        public ApiTransaction()
		{
		}

        /// <summary>
        /// RootHidden makes the debugger show the array's entries directly, and the class-level
        /// DebuggerDisplay reads this property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        /// <summary>
        /// Each call returns a new, empty ApiTransaction.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new ApiTransaction();
        }

        /// <summary>
        /// Builds a new T with every column except IdApiTransaction (compared case-insensitively).
        /// IdClient is copied.
        /// </summary>
        public override T Clone<T>()
        {
            // T needs a public parameterless constructor and must derive from esEntity. Otherwise
            // the "as" cast yields null and the first SetColumn call throws.
            var tObj = Activator.CreateInstance<T>();

            var columns = base.GetCurrentListOfColumns();

            foreach (var columnName in columns)
            {
                // ToLower makes the skip match any casing, so "IdApiTransaction" and
                // "IDAPITRANSACTION" are both left out of the copy.
                if (columnName.ToLower() == "idapitransaction")
                {
                    continue;
                }
                else
                {
                    var colVal = GetColumn(columnName);
                    (tObj as esEntity).SetColumn(columnName, colVal);
                }
            }
                        
            return tObj;
        }

        /// <summary>
        /// Copies the same columns onto an entity that already exists, leaving the target's key
        /// untouched. Save uses this to refresh a row loaded from another group with this row's
        /// current values, without creating a new object.
        /// </summary>
        public void Clone(esEntity entity)
        {
            var columns = base.GetCurrentListOfColumns();

            foreach (var columnName in columns)
            {
                if (columnName.ToLower() == "idapitransaction")
                {
                    continue;
                }
                else
                {
                    var colVal = GetColumn(columnName);
                    entity.SetColumn(columnName, colVal);
                }
            }
        }
        /// <summary>
        /// Same flow as Alert.Save, but it uses the SQL2 connection and the "ApiTransaction" group
        /// list. The copies are saved only after this row's own save succeeds, and new copies are
        /// given the generated IdApiTransaction.
        /// </summary>
        public override void Save()
        {
            // The connection name is set before any load or save, so base.Save below uses it. Each
            // queued copy runs this same line in its own Save and gets a name chosen for its
            // forced group.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "ApiTransaction", "Save");
            // The row state is captured before base.Save changes it, so the copy loop knows
            // whether this row was inserted.
            bool isEntityNew = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            // Copies are only queued here. They are saved at the end of Save, after this row has
            // been written.
            var entitiesToClone = new List<ApiTransaction>();
            
            #region IfCommonSavetoOtherGroupNumbers
            
            // With the flag off, Save returns right after the base save, so neither change logging
            // nor performance logging runs for that object.
            if (lookForOtherTablesToSave)
            {
                // Each extra group listed for "ApiTransaction" gets at most one queued copy. Rows
                // that are neither Modified nor Added, such as Deleted rows, match no branch below
                // and queue nothing.
                foreach (var extraDatabaseGroup in SessionData.IfCommonSavetoOtherGroupNumbers("ApiTransaction", this.forceDatabaseGroup))
                {
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        var entityToBeMoved = new ApiTransaction();
                        // The group is forced before the lookup, so LoadByPrimaryKey looks for the
                        // key in that group.
                        entityToBeMoved.ForceDataBaseGroup(extraDatabaseGroup);

                        // Check if a row exists
                        var found = entityToBeMoved.LoadByPrimaryKey(this.IdApiTransaction);

                        // if does not exist then clone it
                        if (found == false)
                        {
                            // For group 0 a missing row is not recreated, and nothing is queued
                            // for that group.
                            if (extraDatabaseGroup != 0)
                            {
                                // The copy keeps the same IdApiTransaction, with auto-increment
                                // turned off so the other group does not generate a new key.
                                entityToBeMoved = this.Clone<ApiTransaction>();
                                entityToBeMoved.IdApiTransaction = this.IdApiTransaction;
                                entityToBeMoved.Meta.Columns.FindByColumnName("IdApiTransaction").IsAutoIncrement = false; 
                                entityToBeMoved.ForceDataBaseGroup(extraDatabaseGroup);
                                // Marking the clone as Added makes its later save an insert in the
                                // other group instead of an update.
                                entityToBeMoved.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }

                        // This covers both the row loaded from the other group and the newly built
                        // clone, so neither one fans out again when it is saved.
                        entityToBeMoved.lookForOtherTablesToSave = false;
                        // For a row that was found, this overwrites its columns with this row's
                        // current values while it keeps its loaded key and row state, so its save
                        // becomes an update. For a fresh clone, it copies the same values again.
                        this.Clone(entityToBeMoved);
                        entitiesToClone.Add(entityToBeMoved);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {                        
                        // The copy has no key until this row is saved. The loop after base.Save
                        // assigns it.
                        var entityToBeMoved = this.Clone<ApiTransaction>();
                        // Forcing the group is what sends this copy's insert to the other group
                        // and not to the current one.
                        entityToBeMoved.ForceDataBaseGroup(extraDatabaseGroup);
                        entityToBeMoved.lookForOtherTablesToSave = false;
                        entitiesToClone.Add(entityToBeMoved);
                    }
                }
            }
            else
            {
                base.Save();
                return;
            }
 
            #endregion

            // UtcNow is taken before logging and search-text work, so the recorded duration
            // includes them as well as the database call.
            var savingStarted = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
            
            // Changes must be collected before base.Save accepts the original values.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            
            base.Save();

            // The change logs are processed only after base.Save returns, so a save that throws
            // writes no change log.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            
            var savingFinished = DateTime.UtcNow;
            // The row count is fixed at 1, and the SQL text comes from the entity query's
            // LastQuery.
            LogDatabasePerformance(savingStarted, savingFinished, QueryTypes.Save, 1, this.Query.es.LastQuery);
            
            foreach (var entityToClone in entitiesToClone)
            {
                // isEntityNew was captured before base.Save. For a Modified row, the copies
                // already carry the key, either from the load or from Clone plus the explicit
                // assignment.
                if (isEntityNew)
                {
                    // For a new row, this row's generated key is pushed onto each copy, so every
                    // group stores the same IdApiTransaction.
                    entityToClone.IdApiTransaction = this.IdApiTransaction;
                    entityToClone.Meta.Columns.FindByColumnName("IdApiTransaction").IsAutoIncrement = false; 
                }

                // Each copy takes the plain path in its own Save because its flag is false. Copies
                // are saved one after another, so an exception stops the rest.
                entityToClone.Save();
            }
        }

        /// <summary>
        /// Returns at once unless the row is Added or Modified.
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                return;
            }
        }

        /// <summary>
        /// The match is case-sensitive. For example, "IdClient" returns "System.Int64", while
        /// "idclient" or an unknown name returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdApiTransaction": return "System.Int64";
                case "ApiTransDate": return "System.DateTime";
                case "IdClient": return "System.Int64";
                case "ApiTransRequestIP": return "System.String";
                case "ApiTransSuccess": return "System.Boolean";
                case "ApiTransNotes": return "System.String";
                case "ApiTransRequest": return "System.String";
                default: return "";
            }
        }

        /// <summary>
        /// Logs each changed column of a Modified row. A column whose original or current value is
        /// null is skipped. ApiTransDate is compared as ticks.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Added, Unchanged and Deleted rows produce no entries, so only updates create change
            // logs.
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object originalValue = null;
                string updatedValueStr = null;

                #region ApiTransDate
            				
                    
                // Each column block follows the same pattern. It reads the original value from the
                // framework, reads the current value as a string through the str accessor, and
                // compares the two as strings.
                originalValue = this.GetOriginalColumnValue("ApiTransDate");
                updatedValueStr = str.ApiTransDate;
                var dataTypeStr = "System.DateTime";
                var dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        // Ticks are used only after the string comparison has already found a
                        // difference. The logged OldValue and NewValue are then whole tick counts,
                        // not formatted date text.
                        if (originalValue is DateTime)
                        {
                            orginalValueStr = ((DateTime)originalValue).Ticks.ToString();
                            // The new value comes from the typed ApiTransDate property, not from
                            // the string accessor used in the comparison.
                            updatedValueStr = this.ApiTransDate.Ticks.ToString();
                        }
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "ApiTransDate";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region IdClient
            				
                    
                originalValue = this.GetOriginalColumnValue("IdClient");
                // An Int64 column, for example an original value of 42 becomes "42" and is
                // compared with the current string form. A current value of "43" logs one entry.
                updatedValueStr = str.IdClient;
                dataTypeStr = "System.Int64";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "IdClient";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region ApiTransRequestIP
            				
                    
                originalValue = this.GetOriginalColumnValue("ApiTransRequestIP");
                updatedValueStr = str.ApiTransRequestIP;
                dataTypeStr = "System.String";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "ApiTransRequestIP";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region ApiTransSuccess
            				
                    
                // The Boolean original value is turned into text by Convert.ToString before it is
                // compared with str.ApiTransSuccess.
                originalValue = this.GetOriginalColumnValue("ApiTransSuccess");
                updatedValueStr = str.ApiTransSuccess;
                dataTypeStr = "System.Boolean";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "ApiTransSuccess";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region ApiTransNotes
            				
                    
                originalValue = this.GetOriginalColumnValue("ApiTransNotes");
                updatedValueStr = str.ApiTransNotes;
                dataTypeStr = "System.String";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "ApiTransNotes";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region ApiTransRequest
            				
                    
                originalValue = this.GetOriginalColumnValue("ApiTransRequest");
                updatedValueStr = str.ApiTransRequest;
                dataTypeStr = "System.String";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "ApiTransRequest";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion
                
            }
        }
        
        /// <summary>
        /// Every entry is keyed by this row's IdApiTransaction under the data set name
        /// "ApiTransaction". All callers in this class pass empty override, enum and lookup values,
        /// an empty string for extraInfo, and false for hiddenDataChange.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)        
        {
            changeLogsList.Add(new DataChangeLogger { 
                Id = this.IdApiTransaction, 
                DataSetname = "ApiTransaction", 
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
        /// Records the query timing for "ApiTransaction" when performance logging is enabled. Any
        /// exception is swallowed so that a save never fails because of logging.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr) 
        {
            try
            {
                // When performance logging is off, it returns before any logger object is built.
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                {
                    return;
                }
                
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // The table name is fixed to "ApiTransaction" here, whatever connection or group
                // the save used.
                DataLog.ProcessLog(new DatabasePerformanceLogger("ApiTransaction", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {}
        }

		#region Raw Static Delete

        /// <summary>
        /// Deletes by key without loading the row. AcceptChanges makes the object count as
        /// existing, so the save issues a delete.
        /// </summary>
        public static void Delete(long idApiTransaction)
        {
            // Delete uses the override of Save above. A Deleted row matches neither copy branch,
            // and LogChanges ignores it, so only the base delete runs for the current group.
            var obj = new ApiTransaction();
            obj.IdApiTransaction = idApiTransaction;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }
		 
		/// <summary>
		/// This overload calls Save(sqlAccessType), which this class does not override, so the
		/// access type goes straight to that base overload.
		/// </summary>
		public static void Delete(long idApiTransaction, esSqlAccessType sqlAccessType)
        {
			var obj = new ApiTransaction();
            obj.IdApiTransaction = idApiTransaction;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
        }

		#endregion         
	}
}
