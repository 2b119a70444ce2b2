/*
 * Extends the generated ClientDataProcessing entity with a save that also copies the row into
 * other database groups, plus change logging and timing. Save picks the connection. When
 * lookForOtherTablesToSave is set, it asks SessionData which other group numbers share this table
 * and prepares one copy per group. Each copy has the flag cleared, so its own Save goes straight
 * to the base save. Before the base save, this row records its per-column changes through
 * LogChanges and AddChangeLog, then sends them and a timing record to DataLog. Only after that are
 * the copies saved, with copies of added rows taking the newly generated key.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("ClientDataProcessing")]
	public class ClientDataProcessing : esClientDataProcessing
	{
        /// <summary>
        /// When true, Save looks up other database groups and copies this row into them; Save sets
        /// it false on every copy it builds, so saving a copy does not start another round of
        /// copying or logging.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        
        public ClientDataProcessing() : base()
        {

        }
        
        /// <summary>
        /// Passes the base debugger view through; RootHidden makes the debugger show its entries in
        /// place of a Debug node, which the DebuggerDisplay attribute above refers to.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
        {
           get
           {
               return base.Debug; 
           }
        }
       
        /// <summary>
        /// Lets the base framework create new rows of this subclass instead of the generated base
        /// type.
        /// </summary>
        public override EntitySpaces.Core.esEntity CreateInstance()
        {
            return new ClientDataProcessing();
        }       
        
        /// <summary>
        /// Builds a new T and copies every current column except those whose lowercased name starts
        /// with "id", so the key IdClientDataProcessing stays unset; Save relies on this for copies
        /// of added rows and sets the key afterwards.
        /// </summary>
        public override T Clone<T>()
        {
            T clone = new T();    
            foreach (string col in base.GetCurrentListOfColumns())
            {
                // Case-insensitive prefix test: "IdClientDataProcessing" lowercases to
                // "idclientdataprocessing" and is skipped, while "ClientDataProcessingIdUser" does
                // not start with "id" and is copied.
                if (!col.ToLower().StartsWith("id")) 
                {
                    object current = ((EntitySpaces.Core.esEntity)this).GetColumn(col);
                    ((EntitySpaces.Core.esEntity)clone).SetColumn(col, current);
                }
            }
            return clone;
        }
        
        /// <summary>
        /// Same column copy as Clone&lt;T&gt;, but into an existing entity, overwriting its values;
        /// Save uses it to push this row's current values onto a row loaded from another group.
        /// </summary>
        public void Clone(EntitySpaces.Core.esEntity entity)
        {
            foreach (string col in base.GetCurrentListOfColumns())
            {
                if (!col.ToLower().StartsWith("id")) 
                {
                    object current = ((EntitySpaces.Core.esEntity)this).GetColumn(col);
                	entity.SetColumn(col, current);
				}
			}
		}

        public override void Save()
        {
            // The connection name depends on forceDatabaseGroup, so a copy whose group was forced
            // saves through that group's connection.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientDataProcessing", "Save");           
            // Captured before base.Save, after which the row no longer reports Added, so the final
            // loop can still tell that the copies need the newly generated key.
            bool isAdded = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
        
            // Copies are gathered first and saved only after this row itself is saved.
            List<ClientDataProcessing> cloneToOtherTables = new System.Collections.Generic.List<ClientDataProcessing>();
            if (this.lookForOtherTablesToSave)
            {
                // Group numbers the shared table should also be saved to; an empty list means no
                // copies, and only this row is saved, still with logging.
                List<int>  easNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ClientDataProcessing", this.forceDatabaseGroup);
                foreach (int easNumber in easNumbers) 
                {                 	
                	// A modified row is matched by key in each other group, so the update lands on
                	// the same record there.
                	if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified) 
                	{
                    	ClientDataProcessing ocfClone = new ClientDataProcessing();
                    	ocfClone.ForceDataBaseGroup(easNumber);
                        // If the key is missing in a nonzero group, the row is inserted there
                        // instead with the same key; in group 0 a failed load leaves the empty
                        // entity, which only receives the copied columns.
                        if (!ocfClone.LoadByPrimaryKey(this.IdClientDataProcessing) && easNumber != 0) {

                            ocfClone = this.Clone<ClientDataProcessing>();
                             ocfClone.IdClientDataProcessing = this.IdClientDataProcessing;
                            // Turning off auto-increment on the key lets the insert keep the key
                            // taken from this row rather than have the database assign a new one.
                            ocfClone.Meta.Columns.FindByColumnName("IdClientDataProcessing").IsAutoIncrement = false;
                            ocfClone.ForceDataBaseGroup(easNumber);
                            ocfClone.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }
            
                    	ocfClone.lookForOtherTablesToSave = false;
                        // Overwrites the loaded or cloned copy with this row's current non-id
                        // values.
                        this.Clone(ocfClone);
                    	cloneToOtherTables.Add(ocfClone);
                	} 
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // An added row has no key yet, so the copy is made without one and the key
                        // is filled in after base.Save.
                        ClientDataProcessing ocfClone = this.Clone<ClientDataProcessing>();
                    	ocfClone.ForceDataBaseGroup(easNumber);
                    	ocfClone.lookForOtherTablesToSave = false;
                    	cloneToOtherTables.Add(ocfClone);
                    }
            	} 
        	} else 
			{
        		// Copies take this path: no change log, no timing record and no further copying.
        		base.Save();
				return;
			}
            // The timing window covers change logging, the search text step and the save.
            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Must run before base.Save, while the original column values are still held for
            // comparison.
            this.LogChanges(changeLogsList);
            this.SetSearchText();      
            base.Save();       

            if(changeLogsList.Count > 0) 
            {
                DataLog.ProcessLog(changeLogsList);
            }
            
            DateTime endQuery = DateTime.UtcNow;
            // The row count is 1 for a single entity; LastQuery supplies the SQL text for the
            // timing record.
            ClientDataProcessing.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
            
            foreach(var clone in cloneToOtherTables) 
			{
            	// For an added row, the key assigned during base.Save is copied onto each clone;
            	// for example, a new row given key 42 is inserted into each other group as 42.
            	if(isAdded) 
            	{
                    clone.IdClientDataProcessing = this.IdClientDataProcessing;
                	clone.Meta.Columns.FindByColumnName("IdClientDataProcessing").IsAutoIncrement = false;
				}
            	// Each copy saves through this same method but, with lookForOtherTablesToSave
            	// false, goes straight to the base save.
            	clone.Save();
            }
        }

        internal void SetSearchText() 
        {
            string result = string.Empty;
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified) {
                return;
            }
        }

        /// <summary>
        /// Maps a column name to the CLR type name used for it, matching the dataType strings
        /// LogChanges records; any unknown name, null included, yields an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                   case ClientDataProcessingMetadata.ColumnNames.IdClientDataProcessing: return "System.Int64";
                   case ClientDataProcessingMetadata.ColumnNames.IdClient: return "System.Int64";
                   case ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingStatus: return "System.Int32";
                   case ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingCreatedDate: return "System.DateTime";
                   case ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingIdUser: return "System.Int64";
                   case ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingType: return "System.Int32";
                   case ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingDto: return "System.String";
                   case ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingResult: return "System.String";
                   case ClientDataProcessingMetadata.ColumnNames.ClientDataProcessCompletedDate: return "System.DateTime";
                 }
            return "";   
        }

        /// <summary>
        /// Adds one DataChangeLogger entry for each non-key column whose value changed, and only
        /// for rows in the Modified state; added and deleted rows log nothing. Each column compares
        /// the string form of the original value with the string accessor str. A column is skipped
        /// when either side is null, so a change to or from null is not recorded.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified) 
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                orginalValue = this.GetOriginalColumnValue(ClientDataProcessingMetadata.ColumnNames.IdClient);
                currentValue = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue) 
                {
                    string orginalValueString = Convert.ToString(orginalValue);
                    bool isDataChangeHidden = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "IdClient";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, isDataChangeHidden);
                }

                orginalValue = this.GetOriginalColumnValue(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingStatus);
                currentValue = str.ClientDataProcessingStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue) 
                {
                    string orginalValueString = Convert.ToString(orginalValue);
                    bool isDataChangeHidden = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "ClientDataProcessingStatus";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, isDataChangeHidden);
                }

                orginalValue = this.GetOriginalColumnValue(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingCreatedDate);
                currentValue = str.ClientDataProcessingCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue) 
                {
                    string orginalValueString = Convert.ToString(orginalValue);
                    // Once the string forms differ, both date values are replaced with tick-count
                    // strings, so the log entry does not depend on date formatting.
                    if (orginalValue is DateTime) 
                    {
                        orginalValueString = ((DateTime)orginalValue).Ticks.ToString();
                        currentValue = this.ClientDataProcessingCreatedDate.Ticks.ToString();
                    }
                    bool isDataChangeHidden = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "ClientDataProcessingCreatedDate";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, isDataChangeHidden);
                }

                orginalValue = this.GetOriginalColumnValue(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingIdUser);
                currentValue = str.ClientDataProcessingIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue) 
                {
                    string orginalValueString = Convert.ToString(orginalValue);
                    bool isDataChangeHidden = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "ClientDataProcessingIdUser";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, isDataChangeHidden);
                }

                orginalValue = this.GetOriginalColumnValue(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingType);
                currentValue = str.ClientDataProcessingType;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue) 
                {
                    string orginalValueString = Convert.ToString(orginalValue);
                    bool isDataChangeHidden = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "ClientDataProcessingType";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, isDataChangeHidden);
                }

                orginalValue = this.GetOriginalColumnValue(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingDto);
                currentValue = str.ClientDataProcessingDto;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue) 
                {
                    string orginalValueString = Convert.ToString(orginalValue);
                    bool isDataChangeHidden = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "ClientDataProcessingDto";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, isDataChangeHidden);
                }

                orginalValue = this.GetOriginalColumnValue(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingResult);
                currentValue = str.ClientDataProcessingResult;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue) 
                {
                    string orginalValueString = Convert.ToString(orginalValue);
                    bool isDataChangeHidden = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "ClientDataProcessingResult";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, isDataChangeHidden);
                }

                orginalValue = this.GetOriginalColumnValue(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessCompletedDate);
                currentValue = str.ClientDataProcessCompletedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue) 
                {
                    string orginalValueString = Convert.ToString(orginalValue);
                    if (orginalValue is DateTime) 
                    {
                        orginalValueString = ((DateTime)orginalValue).Ticks.ToString();
                        currentValue = (!this.ClientDataProcessCompletedDate.HasValue ? "0" : this.ClientDataProcessCompletedDate.Value.Ticks.ToString());
                    }
                    bool isDataChangeHidden = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "ClientDataProcessCompletedDate";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, isDataChangeHidden);
                }
            }
        }

        /// <summary>
        /// Builds the log entry from this entity's key, the dataset name and the column details;
        /// the value passed as extraInfo is stored in DataTypeExtraInfo.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, 
            string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger {   Id = this.IdClientDataProcessing,
                                                            DataSetname = "ClientDataProcessing",
                                                            FieldName = columnName, OldValue = orginalValue,
                                                            NewValue = currentValue,
                                                            DataType = dataType,
                                                            DisplayFieldName = overrideColumnName,
                                                            EnumName = enumName,
                                                            LookupRefFormula = lookupRefFormula,
                                                            LookupForeignKeyFormula = lookupForeignKeyFormula,
                                                            DataTypeExtraInfo = extraInfo,
                                                            HiddenDataChange = hiddenDataChange});
        }

        /// <summary>
        /// Sends one timing record to DataLog only when performance logging is enabled; any
        /// exception inside is swallowed, so a logging failure never aborts the save that called
        /// it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try 
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) 
                {
                    return;
                }

                queryStr = queryStr.IfNullOrEmpty(string.Empty);
            	DataLog.ProcessLog(new DatabasePerformanceLogger("ClientDataProcessing", startQuery, endQuery, queryStr, rowCount, queryType));
            } 
            catch 
            {

            }
        }

        /// <summary>
        /// Deletes by key without loading the row: AcceptChanges makes the key-only entity look
        /// like an existing unchanged row, so MarkAsDeleted can flag it and Save issues the delete.
        /// Save here runs the override above, and a deleted row gets no copies, so no delete is
        /// sent to other groups.
        /// </summary>
        public static void Delete(long idClientDataProcessing)
        {
            ClientDataProcessing entity = new ClientDataProcessing();
            entity.IdClientDataProcessing = idClientDataProcessing;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same key-only delete, passing the access type to the base Save overload.
        /// </summary>
        public static void Delete(long idClientDataProcessing, esSqlAccessType sqlAccessType)
        {
            ClientDataProcessing entity = new ClientDataProcessing();
            entity.IdClientDataProcessing = idClientDataProcessing;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
    }
}
