/*
 * Saves a DortanixTicketFile row and mirrors it into any extra database groups that SessionData
 * reports for this table. Save builds the mirror copies before the main write, then writes this
 * row with change logging, search text and timing. It then saves each copy with
 * lookForOtherTablesToSave off, so the copies never mirror again. Clone copies non-key columns
 * between rows, LogChanges turns modified columns into DataChangeLogger entries, and the static
 * Delete helpers remove a row by key alone.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
 
namespace BusinessObjects
{
	[Serializable, System.Diagnostics.DebuggerDisplay("Data = {Debug}"), System.Xml.Serialization.XmlType("DortanixTicketFile")]
	public class DortanixTicketFile : esDortanixTicketFile
	{
		/// <summary>
		/// This flag is cleared on mirror copies; when false, Save only writes the row, with no
		/// mirroring, change logging or timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		
        public DortanixTicketFile()
		{
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
        {
			get
			{
                return base.Debug;
            }
        }

        public override EntitySpaces.Core.esEntity CreateInstance()
        {
			return new DortanixTicketFile();
        }
        
        /// <summary>
        /// Creates a new T and copies every column whose lower-cased name does not start with "id".
        /// For example, IdFileLocation becomes "idfilelocation" and is skipped, while
        /// MelnodexTicketFileCreatedDate is copied, so the caller must set keys and foreign keys on
        /// the clone.
        /// </summary>
        public override T Clone<T>()
        {
            T clone = Activator.CreateInstance<T>();

            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(columnName);
                    clone.SetColumn(columnName, value);
                }
            }

            return clone;
        }

        /// <summary>
        /// Uses the same column filter as Clone&lt;T&gt; but writes into an existing entity, so a
        /// row loaded from another group keeps its own key columns.
        /// </summary>
        public void Clone(EntitySpaces.Core.esEntity entity)
        {
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(columnName);
                    entity.SetColumn(columnName, value);
                }
            }
        }

		public override void Save()
        {
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixTicketFile", "Save");

            // This is captured before base.Save because the copies built for a new row only get
            // their key after this row is inserted.
            var checkForAutoIncrement = this.RowState == esDataRowState.Added;
            var otherTableSaveList = new List<DortanixTicketFile>();
            if (this.lookForOtherTablesToSave)
            {
                foreach (var forceDatabaseGroup in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("DortanixTicketFile", this.forceDatabaseGroup))
                {
                    // A row that is neither Modified nor Added, such as one marked for deletion,
                    // matches no branch, so no copies are made and only this group is written.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        var deleteCheckObject = new DortanixTicketFile();
                        deleteCheckObject.ForceDataBaseGroup(forceDatabaseGroup);
                        // If the row is missing in that group and the group is not 0, an Added
                        // clone is queued with the same key and auto-increment turned off, so it
                        // is inserted there under the explicit key.
                        if (!deleteCheckObject.LoadByPrimaryKey(this.IdDortanixTicketFile) && forceDatabaseGroup != 0)
                        {
                            deleteCheckObject = this.Clone<DortanixTicketFile>();
                            deleteCheckObject.IdDortanixTicketFile = this.IdDortanixTicketFile;
                            deleteCheckObject.Meta.Columns.FindByColumnName("IdDortanixTicketFile").IsAutoIncrement = false;
                            deleteCheckObject.ForceDataBaseGroup(forceDatabaseGroup);
                            deleteCheckObject.RowState = esDataRowState.Added;
                        }
                        deleteCheckObject.lookForOtherTablesToSave = false;
                        // Copies this row's current non-key values onto the loaded or newly cloned
                        // target.
                        this.Clone(deleteCheckObject);
                        otherTableSaveList.Add(deleteCheckObject);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        var saveCheckObject = this.Clone<DortanixTicketFile>();
                        // Clone<T> skips id columns, so both foreign keys are copied by hand; the
                        // primary key is filled in after this row is saved.
                        saveCheckObject.IdFileLocation = this.IdFileLocation;
                        saveCheckObject.IdDortanixTicket = this.IdDortanixTicket;
                        saveCheckObject.ForceDataBaseGroup(forceDatabaseGroup);
                        saveCheckObject.lookForOtherTablesToSave = false;
                        otherTableSaveList.Add(saveCheckObject);
                    }
                }
            }
            else
            {
                // Mirror copies take this path and return straight after the base write.
                base.Save();
                return;
            }

            var startQuery = DateTime.UtcNow;

            var changeLogsList = new List<DataAccess.LoggingBase>();
            // LogChanges runs before base.Save because it needs the Modified state and the
            // original values.
            LogChanges(changeLogsList);
		    
            SetSearchText();
            
            base.Save();

            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);
            
            var endQuery = DateTime.UtcNow;
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, ((DortanixTicketFileQuery)this.Query).es.LastQuery);

            foreach (var entity in otherTableSaveList)
            {
                // For a new row, the generated key is copied into each mirror and auto-increment
                // is disabled, so every group holds the row under the same key.
                if (checkForAutoIncrement)
                {
                    entity.IdDortanixTicketFile = this.IdDortanixTicketFile;
                    entity.Meta.Columns.FindByColumnName("IdDortanixTicketFile").IsAutoIncrement = false;
                }
                entity.Save();
            }
        }
		
		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;
			var result = string.Empty;
		}
		
		/// <summary>
		/// Maps each known column name to its CLR type name; any other name gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
			    case "IdDortanixTicketFile": return "System.Int64";
			    case "IdFileLocation": return "System.Int64";
			    case "IdDortanixTicket": return "System.Int64";
			    case "MelnodexTicketFileCreatedDate": return "System.DateTime";
			    case "DortanixTicketFileCreatedIdUser": return "System.Int64";
			
                default: return "";
            }
        }
		
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
			// Only Modified rows are logged; added and deleted rows produce no entries.
			if (this.RowState != esDataRowState.Modified)
                return;
            
            object originalValue = null;
            string currentValue = null;
            string dataType = string.Empty;
            string dataTypeExtraInfo = string.Empty;

			originalValue = this.GetOriginalColumnValue("IdFileLocation");
			currentValue = this.str.IdFileLocation;
			dataType = "System.Int64";
            dataTypeExtraInfo = string.Empty;
			// A column is logged only when both values are non-null and their string forms differ,
			// so changes to or from null are not recorded.
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				AddChangeLog(Convert.ToString(originalValue), currentValue, "IdFileLocation", "", dataType, dataTypeExtraInfo,"", "" , "", "" , changeLogsList, false);

			originalValue = this.GetOriginalColumnValue("IdDortanixTicket");
			currentValue = this.str.IdDortanixTicket;
			dataType = "System.Int64";
            dataTypeExtraInfo = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				AddChangeLog(Convert.ToString(originalValue), currentValue, "IdDortanixTicket", "", dataType, dataTypeExtraInfo,"", "" , "", "" , changeLogsList, false);

			originalValue = this.GetOriginalColumnValue("MelnodexTicketFileCreatedDate");
			currentValue = this.str.MelnodexTicketFileCreatedDate;
			dataType = "System.DateTime";
            dataTypeExtraInfo = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				// For dates, both sides are rewritten as Ticks strings, so the log keeps the full
				// value instead of a formatted date.
				if (originalValue is DateTime) 
				{ 
					var dateValue = (DateTime)originalValue;
					originalValue = dateValue.Ticks.ToString(); 
					currentValue = this.MelnodexTicketFileCreatedDate.Ticks.ToString();
				}
            
				AddChangeLog(Convert.ToString(originalValue), currentValue, "MelnodexTicketFileCreatedDate", "", dataType, dataTypeExtraInfo,"", "" , "", "" , changeLogsList, false);
			}

			originalValue = this.GetOriginalColumnValue("DortanixTicketFileCreatedIdUser");
			currentValue = this.str.DortanixTicketFileCreatedIdUser;
			dataType = "System.Int64";
            dataTypeExtraInfo = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				AddChangeLog(Convert.ToString(originalValue), currentValue, "DortanixTicketFileCreatedIdUser", "", dataType, dataTypeExtraInfo,"", "" , "", "" , changeLogsList, false);
        }
        
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Each entry carries this row's id and the table name, and Save later passes the list
            // to DataLog.ProcessLog.
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                Id = this.IdDortanixTicketFile,
                DataSetname = "DortanixTicketFile",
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

		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception is swallowed, so a logging failure cannot make a completed save fail.
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("DortanixTicketFile", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
		#region SqlServer CRUD Functions

        public static void Delete(Int64 idDortanixTicketFile)
        {
            // Only the key is set; no row is loaded first.
            var dortanixTicketFile = new DortanixTicketFile
            {
                IdDortanixTicketFile = idDortanixTicketFile
            };

            // AcceptChanges turns the new object into an existing, unchanged row, so MarkAsDeleted
            // produces a delete for that key rather than dropping an unsaved insert.
            dortanixTicketFile.AcceptChanges();
            dortanixTicketFile.MarkAsDeleted();
            // This goes through the overridden Save, where a deleted row adds no mirror copies.
            dortanixTicketFile.Save();
        }

		public static void Delete(Int64 idDortanixTicketFile, esSqlAccessType sqlAccessType)
        {
            var dortanixTicketFile = new DortanixTicketFile
            {
                IdDortanixTicketFile = idDortanixTicketFile
            };

			dortanixTicketFile.AcceptChanges();
			dortanixTicketFile.MarkAsDeleted();
            // This calls the Save overload that takes an access type, not the parameterless
            // override above.
            dortanixTicketFile.Save(sqlAccessType);
        }

		#endregion
	}
}
