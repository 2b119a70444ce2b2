using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ExportFrameworkVisible' table
	/// </summary>
	/// <example>
	/// <code>
	/// ExportFrameworkVisible exportFrameworkVisible = new ExportFrameworkVisible();
	/// exportFrameworkVisible.IdClient = 19;
	/// exportFrameworkVisible.ExportFramework = "test string 1";
	/// exportFrameworkVisible.ExportFrameworkIsVisible = true;
    /// exportFrameworkVisible.Save();
	/// </code>
	/// </example>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ExportFrameworkVisible")]
	public class ExportFrameworkVisible : esExportFrameworkVisible
	{
		/// <summary>
		/// Internal used only to prevent cycling thru relationships
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ExportFrameworkVisible()
		{
                
		}

		/// <summary>
		/// Used internally by EntitySpaces, do not call this method.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		
        /// <summary>
        /// Used internally by EntitySpaces do not call this method.
        /// </summary>
        /// <returns></returns>
        public override esEntity CreateInstance()
        {
            return new ExportFrameworkVisible();
        }

		/// <summary>
		/// Copy the ESB to a "real" Business Object ready for editing
		/// </summary>
		/// <example>
		/// <code>
		/// ClientGroup clientGroupClone = new ClientGroup();
		/// clientGroupClone = clientGroup.Clone<ClientGroup>());
		/// </code>
		/// </example>
		/// <typeparam name="T"></typeparam>
		/// <returns>new instance of objected casted from an ESB</returns>
        public override T Clone<T>()
        {
            // Builds a fresh T and copies every column whose name does not begin with "id",
            // case-insensitively, so the copy gets neither the primary key nor any foreign key
            // such as IdClient.
            T t = Activator.CreateInstance<T>();
 
            IList<string> columns = base.GetCurrentListOfColumns();

            foreach(string columnString in columns)
            {
                // The "id" prefix test also skips IdClient, so a clone made here has a null client
                // until the key is set separately.
                if (!columnString.ToLower().StartsWith("id"))  //Will not copy the primary for any column that started with "Id{Tablename}"
                {
                    object o = this.GetColumn(columnString);
                    t.SetColumn(columnString, o);
                }
            }

            return t;
        }

		/// <summary>
		/// Copy one business object over top another
		/// </summary>
		/// <example>
		/// <code>
		/// ClientGroup clientGroupClone = new ClientGroup();
		/// clientGroupClone.Clone(clientGroup);
		/// </code>
		/// </example>
		/// <param name="entity">passing the instance in to the framework to copy over all the new values to the entity passed to it</param>
        public void Clone(esEntity entity)
        {
            // Copies values onto an existing entity and skips every "id"-prefixed column, so the
            // target keeps its own primary key and foreign keys.
            IList<string> columns = base.GetCurrentListOfColumns();

            foreach (string columnString in columns)
            {
                if (!columnString.ToLower().StartsWith("id"))  //Will not copy the primary for any column that started with "Id{Tablename}"
                {
                    object o = this.GetColumn(columnString);
                    entity.SetColumn(columnString, o);
                }
            }
        }

		/// <summary>
		/// Save the Record into the Database<br />
		/// <br />
		/// override to <br />
		/// intercept incase of Row State - Deleted<br />
		/// from an the list<br />
		/// handles saving to other tables<br />
		/// and handles the chucking logs if required so they dont slow down the saving of actions for the user<br />
		/// <br />
		/// NOTE: This override should reuqire you to edit it<br />
		/// you added a new table into the database.<br />
		/// </summary>
		/// <example>
		/// <code>
		/// //-- Update Example From form to Save
		/// clientGroup.GroupName = txtGroupName.Text;
		/// clientGroup.GroupDescription = txtGroupDescription.Text;
		/// clientGroup.GroupAccess = Convert.ToDateTime(txtGroupAccess.Text);
		/// try
		/// {
		///     clientGroup.Save();
		/// }
		/// catch (Exception ex)
		/// {
		///     ex.HandleException("Error: Could not Save");
		///     return;
		/// }
		/// </code>
		/// </example>
		public override void Save()
        {
            // The connection name is set before anything else so base.Save below writes to the
            // group chosen by forceDatabaseGroup.
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportFrameworkVisible", "Save");
            // Captured before base.Save, because once saved the row is no longer in the Added
            // state and the copies below need to know whether the key was just generated.
            bool isNew = this.RowState == esDataRowState.Added;
            List<ExportFrameworkVisible> toADD = new List<ExportFrameworkVisible>();
            List<LoggingBase> changeLogsList;
            // Copies made for other groups have this flag cleared, so when they save they take the
            // plain base.Save path and never fan out again.
            if (lookForOtherTablesToSave)
            {
                // For each other database group that shares this table, a copy is staged now and
                // saved only after this row has been written.
                foreach (int fixGroup in SessionData.IfCommonSavetoOtherGroupNumbers("ExportFrameworkVisible", forceDatabaseGroup))
                {
                    // An edited row updates the matching row in the other group when one exists
                    // there; otherwise it is inserted there under the same key.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        ExportFrameworkVisible newToAdd = new ExportFrameworkVisible();
                        newToAdd.ForceDataBaseGroup(fixGroup);
                        // The lookup uses this row's key, so every group is expected to hold the
                        // row under the same IdExportFrameworkVisiblity.
                        if(!newToAdd.LoadByPrimaryKey(this.IdExportFrameworkVisiblity))
                        {
                            // When group 0 has no matching row, nothing is inserted there:
                            // the loop moves on to the next group.
                            if (fixGroup != 0) //If I HAVE to save because part of the group, not because there is a change( I am adding after all)
                            {
                                newToAdd = this.Clone<ExportFrameworkVisible>();
                                // Clone skips id columns, so the key is set by hand and
                                // auto-increment is turned off, letting the insert keep this
                                // group's key value.
                                newToAdd.IdExportFrameworkVisiblity = this.IdExportFrameworkVisiblity;
                                newToAdd.Meta.Columns.FindByColumnName(ExportFrameworkVisibleMetadata.ColumnNames.IdExportFrameworkVisiblity).IsAutoIncrement = false;
                                newToAdd.ForceDataBaseGroup(fixGroup);
                                // Forces an insert, because the row was not found in that group.
                                newToAdd.RowState = esDataRowState.Added;
                            }
                            else
                                continue;
                        }
                        newToAdd.lookForOtherTablesToSave = false;
                        // Copies the current non-id values over whatever the other group holds;
                        // IdClient is not copied here; it is set after this row has been saved.
                        this.Clone(newToAdd);
                        toADD.Add(newToAdd);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // A new row has no key yet; it is given this row's generated key after
                        // base.Save, in the loop at the end.
                        ExportFrameworkVisible newToAdd = this.Clone<ExportFrameworkVisible>();
                        newToAdd.ForceDataBaseGroup(fixGroup);
                        newToAdd.lookForOtherTablesToSave = false;
                        toADD.Add(newToAdd);
                    }
                }
            }
            else
            {
                // This path is reached only by a copy being saved to another group; it skips
                // change logging, search text and timing.
                base.Save();
                return;
            }
            DateTime startQuery = DateTime.UtcNow;
            changeLogsList = new List<LoggingBase>();
            // Change logs are gathered before base.Save, while the original column values can
            // still be read.
            LogChanges(changeLogsList);
            SetSearchText();
          
            base.Save();
            
            // Logs are sent only after base.Save returns, so nothing is logged for a save that
            // throws.
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;
            // The timing covers change logging, search text, base.Save and log processing, and
            // always counts one row.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

          
            // Copies are saved only after this row, so that a new row's generated key exists and
            // can be copied onto them.
            foreach (ExportFrameworkVisible visibleTable in toADD)
            {
                visibleTable.IdClient = this.IdClient;
                if (isNew)
                {
                    // Example: if this insert produced key 57, each group copy is saved with key
                    // 57 and auto-increment turned off.
                    visibleTable.IdExportFrameworkVisiblity = this.IdExportFrameworkVisiblity;
                    visibleTable.Meta.Columns.FindByColumnName(ExportFrameworkVisibleMetadata.ColumnNames.IdExportFrameworkVisiblity).IsAutoIncrement = false;
                }
                visibleTable.Save();
                
            }
        }

        /// <summary>
        /// Set the Client Mode text if exists a client mode in the framework string
        /// </summary>
        internal void SetSearchText()
        {
            // Only rows that are being inserted or updated go further; deleted and unchanged rows
            // return at once.
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;

            string searchText = string.Empty;
        }

        /// <summary>
        /// Get Data Type for a Column in String value
        /// </summary>
        public string GetColumnType(string columnName)
        {
            // Column names are matched exactly and case-sensitively; an unknown name gives an
            // empty string, not null.
            switch (columnName)
            {
                case "IdExportFrameworkVisiblity": return "System.Int64";
                case "IdClient": return "System.Int64";
                case "ExportFramework": return "System.String";
                case "ExportFrameworkIsVisible": return "System.Boolean";
                default: return "";
            }
        }

        /// <summary>
        /// Logging the updates made to the records
		/// Note: Will not check for Added types, it will put in a New Added_Record line
        /// </summary>
        /// <param name="changeLogsList">a list of logs to be dumped in batch later</param>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only updates are compared against their original values; inserted and deleted rows
            // add nothing to the list.
            if (this.RowState == esDataRowState.Modified)
            {
                object original;
                string current, typeName, extraInfo;
                // The comparison is done as text, using the str accessors against Convert.ToString
                // of the original value.
                original = this.GetOriginalColumnValue("IdClient");
                current = str.IdClient;
                typeName =  "System.Int64";
                extraInfo = string.Empty;
                // A change from or to null is not logged, because both sides must be non-null.
                if (original != null && current != null &&
                        Convert.ToString(original) != current)
                {
                    string oldOne = Convert.ToString(original);
                    bool isHidden = false;                    

                    //-- Logging DataChange
                    string enumName = ""; 
                    string lookupRefFormula = ""; 
                    string lookupForeignKeyFormula = ""; 
                    string overrideColumnName = "IdClient";
                    string lookupName = "";
                    // The column name is also passed as the display name, and lookupName, which is
                    // empty, goes into the column-name slot.
                    this.AddChangeLog(oldOne, current, overrideColumnName, lookupName, typeName, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, isHidden);
                }
                original = this.GetOriginalColumnValue("ExportFramework");
                current = str.ExportFramework;
                typeName =  "System.String";
                extraInfo = string.Empty;
                if (original != null && current != null &&
                        Convert.ToString(original) != current)
                {
                    string oldOne = Convert.ToString(original);
                    bool isHidden = false;                    

                    //-- Logging DataChange
                    string enumName = ""; 
                    string lookupRefFormula = ""; 
                    string lookupForeignKeyFormula = ""; 
                    string overrideColumnName = "ExportFramework";
                    string lookupName = "";
                    this.AddChangeLog(oldOne, current, overrideColumnName, lookupName, typeName, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, isHidden);
                }
                original = this.GetOriginalColumnValue("ExportFrameworkIsVisible");
                current = str.ExportFrameworkIsVisible;
                typeName =  "System.Boolean";
                extraInfo = string.Empty;
                if (original != null && current != null &&
                        Convert.ToString(original) != current)
                {
                    string oldOne = Convert.ToString(original);
                    bool isHidden = false;                    

                    //-- Logging DataChange
                    string enumName = ""; 
                    string lookupRefFormula = ""; 
                    string lookupForeignKeyFormula = ""; 
                    string overrideColumnName = "ExportFrameworkIsVisible";
                    string lookupName = "";
                    this.AddChangeLog(oldOne, current, overrideColumnName, lookupName, typeName, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, isHidden);
                }

            }
        }

        /// <summary>
        /// Center compile of the change instance then Add to list
        /// </summary>
        /// <param name="orginalValue">the orginal Value of the of the column</param>
        /// <param name="currentValue">the value to be saved</param>
        /// <param name="columnName">the name of the column</param>
        /// <param name="overrideColumnName">a field Display Name</param>
        /// <param name="dataType">c# type of the Column</param>
        /// <param name="dataTypeExtraInfo">nothing as of right now..more extra info when needed</param>
        /// <param name="enumName">an Enum string Name</param>
        /// <param name="lookupRefFormula">reverse lookup formula for LookupList tables</param>
        /// <param name="lookupForeignKeyFormula">Foriegn Key formula for the reverse lookup formual</param>
        /// <param name="extraInfo">extra info to display</param>
        /// <param name="changeLogsList">list to add it to</param>
        /// <param name="hiddenDataChange">is this data not to be hidden</param>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Every entry carries this row's key and the "ExportFrameworkVisible" data set name,
            // so entries from one save can be grouped by row.
            changeLogsList.Add(new DataChangeLogger
            {
                Id = this.IdExportFrameworkVisiblity, 
                DataSetname = "ExportFrameworkVisible",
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
        /// When saving a record, this function will place the running time performance timings into a list to be saved later
        /// </summary>
        /// <param name="startQuery">the time when the query started</param>
        /// <param name="endQuery">the time when the query ended</param>
        /// <param name="queryType">the type of query that was run</param>
        /// <param name="rowCount">the number of rows affected</param>
        /// <param name="queryStr">the query that was run</param>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Performance logging must never make a save fail, so every exception is swallowed
            // here.
            try 
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) 
                    return;

                // The query text is replaced with an empty string when it is null or empty, before
                // the log entry is built.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(
					new DatabasePerformanceLogger("ExportFrameworkVisible", startQuery, endQuery, queryStr, rowCount, queryType)
				);
            }
            catch{}
        }

		/// <summary>
		/// Delete this instance without pulling it into the Class based upon Primary Key
		/// </summary>
		/// <param name="idExportFrameworkVisiblity">Primary key of ExportFrameworkVisible ID</param>
        public static void Delete(long idExportFrameworkVisiblity)
        {    
            // Deletes by key without loading the row: AcceptChanges makes the key-only entity look
            // unchanged so that MarkAsDeleted can flag it for deletion.
            ExportFrameworkVisible es = new ExportFrameworkVisible();
            es.IdExportFrameworkVisiblity = idExportFrameworkVisiblity;
            
            es.AcceptChanges();
            es.MarkAsDeleted();
            // This goes through the overridden Save, so the delete runs on the current session
            // group.
            es.Save();
        }

		/// <summary>
		///  Delete this instance without pulling it into the Class based upon Primary Key
		/// </summary>
		/// <param name="idExportFrameworkVisiblity">Primary key of ExportFrameworkVisible ID</param>
		/// <param name="sqlAccessType">SQL Acesss Type</param>
        public static void Delete(long idExportFrameworkVisiblity, esSqlAccessType sqlAccessType)
        {    
            ExportFrameworkVisible es = new ExportFrameworkVisible();
            es.IdExportFrameworkVisiblity = idExportFrameworkVisiblity;
            
            es.AcceptChanges();
            es.MarkAsDeleted();
            es.Save(sqlAccessType);
        }

        #region Custom Relationship Navigation Blocks





        #region UpToClientByIdClient - Many To One
        /// <summary>
        /// Many to One
        /// ExportFrameworkVisible.IdClient - Client.IdClient
        /// </summary>
		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
                // Returns null whenever lazy loading is disabled, even if a client was cached or
                // assigned earlier.
                if(base.es.IsLazyLoadDisabled)
                    return null;

				// Loads only once; later reads return the cached object until the setter replaces
				// it.
				if(this._UpToClientByIdClient == null && IdClient != null)
				{
					this._UpToClientByIdClient = new Client();
					// The same connection name has to be set on both the entity and its query,
					// otherwise the load could run against a different group.
					this._UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportFrameworkVisible", "CollLoad");
					// Registered before the load so that ApplyPreSaveKeys can copy the client's
					// key back onto IdClient at save time.
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
					this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
					this._UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportFrameworkVisible", "CollLoad");
					this._UpToClientByIdClient.Query.Load();
				}
				return this._UpToClientByIdClient;
			}
			
			set
			{
				// The old pre-save link is removed first, so a client that has been replaced
				// cannot overwrite IdClient during save.
				this.RemovePreSave("UpToClientByIdClient");
				
				if(value == null)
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
		#endregion
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Copies the client's key at save time, so a client assigned before its own insert
			// gives its generated key to IdClient; deleted rows are left as they are.
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
		}
				
					
        #endregion
		
		
		
		
	}
}
