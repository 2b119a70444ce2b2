/*
 * Stores one web service API call log row on the SQL2 connection, and on save can copy the row
 * into other database groups. Save picks the connection for the current group and builds one copy
 * per extra group returned for "WebserviceApiLog". It then records changed columns, saves this
 * row, writes the change log and timing, and only after that saves the copies. A copy is a loaded
 * row for a modified row, a key-only delete for a deleted row, or a clone for a new row. Copies
 * have their fan-out flag cleared, so saving them only runs the base save.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Entity for one web service API call log row, stored on the SQL2 connection. Save copies it
	/// into other groups and logs changes and timing in the same way as WarehouseZone.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("WebserviceApiLog")]
	public class WebserviceApiLog : esWebserviceApiLog
	{
        /// <summary>
        /// Copies made in Save set this to false, so they are copied only one level deep; when
        /// false, Save runs only the base save, with no change log or timing.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public WebserviceApiLog()
		{
		}

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        public override esEntity CreateInstance()
        {
            return new WebserviceApiLog();
        }

		/// <summary>
		/// Copies only the columns whose names do not start with "id"; the key IdWebserviceApiLog
		/// is left unset.
		/// </summary>
		public override T Clone<T>()
        {    
			// T needs a public parameterless constructor; the new instance starts with no columns
			// set, so only the columns copied below carry values.
			T _T = Activator.CreateInstance<T>();
            
			foreach (String key in base.GetCurrentListOfColumns())
			{
				// With the columns listed in GetColumnType, only IdWebserviceApiLog starts with
				// "id" after ToLower, so the time, URL, source IP and method columns are copied.
				if (!key.ToLower().StartsWith("id"))
				{
					
					Object value = this.GetColumn(key);
					_T.SetColumn(key, value);
				}
			}
            
			return _T;
		}
        
		/// <summary>
		/// Writes the same non-"id" columns onto an entity that already exists, so that entity
		/// keeps whatever key it already holds.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (String key in base.GetCurrentListOfColumns())
			{
				if (!key.ToLower().StartsWith("id"))
				{
					
					Object value = this.GetColumn(key);
					entity.SetColumn(key, value);
				}
			}
		}

        /// <summary>
        /// Saves to this row's group, then saves copies to each extra group for "WebserviceApiLog".
        /// The copies are saved after the base save so a new row's generated key is available to
        /// them.
        /// </summary>
        public override void Save()
        {
            // The connection name is set from SQL2 and the forced group before anything is saved,
            // since it selects the target database; each copy sets its own name when its Save
            // runs.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "WebserviceApiLog", "Save");

            // Must be read before the base save changes RowState.
            bool isNew = this.RowState == esDataRowState.Added;
            
            // Filled before the base save but saved only after it, so a key generated for a new
            // row can be passed on.
            var additionalSavesList = new List<WebserviceApiLog>();

            // A false flag skips everything below, including change logging and timing, and goes
            // straight to the base save.
            if (this.lookForOtherTablesToSave)
            {
                // An empty list leaves additionalSavesList empty, so only this row is saved, with
                // its change log and timing.
                var clientGroupNumber = SessionData.IfCommonSavetoOtherGroupNumbers("WebserviceApiLog", forceDatabaseGroup);

                foreach (var groupNumber in clientGroupNumber)
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // Each group gets its own entity, forced to that group before loading, so
                        // the key lookup runs against that group's database.
                        var entity = new WebserviceApiLog();
                        entity.ForceDataBaseGroup(groupNumber);
                        // Returns false when no row with this key exists in that group.
                        var success = entity.LoadByPrimaryKey(this.IdWebserviceApiLog);

                        // A modified row missing from a group other than 0 is inserted there with
                        // the same key, with auto-increment turned off so the key is kept.
                        if (!success && groupNumber != 0)
                        {
                            entity = this.Clone<WebserviceApiLog>();
                            entity.IdWebserviceApiLog = this.IdWebserviceApiLog;
                            entity.Meta.Columns.FindByColumnName("IdWebserviceApiLog").IsAutoIncrement = false;
                            entity.ForceDataBaseGroup(groupNumber);
                            entity.RowState = esDataRowState.Added;
                        }

                        // Stops the copy from starting another round of group copies when it is
                        // saved.
                        entity.lookForOtherTablesToSave = false;
                        // Overwrites the non-"id" columns with this row's current values, leaving
                        // the loaded or assigned key untouched.
                        this.Clone(entity);

                        additionalSavesList.Add(entity);
                    }
                    else if (this.RowState == esDataRowState.Deleted)
                    {
                        // A key-only entity is enough for a delete, so the row is not loaded from
                        // the other group first.
                        var entity = new WebserviceApiLog();
                        entity.ForceDataBaseGroup(groupNumber);
                        entity.IdWebserviceApiLog = this.IdWebserviceApiLog;
                        // AcceptChanges makes the entity count as an existing unchanged row, so
                        // MarkAsDeleted produces a delete and not an insert.
                        entity.AcceptChanges();
                        entity.MarkAsDeleted();
                        entity.lookForOtherTablesToSave = false;

                        additionalSavesList.Add(entity);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // The clone has no key yet; the key is filled in after the base save,
                        // because isNew is true for this row.
                        var entity = this.Clone<WebserviceApiLog>();
                        entity.ForceDataBaseGroup(groupNumber);
                        
                        entity.lookForOtherTablesToSave = false;

                        additionalSavesList.Add(entity);
                    }
                }
            }
            else
            {
                // Reached only when lookForOtherTablesToSave is false, which is the case for
                // copies built by another Save.
                base.Save();
                return;
            }

            // Timing covers building the change log, the base save and writing the log.
            var save_startTime = System.DateTime.UtcNow;

            var changeLogsList = new List<LoggingBase>();
            // Built before the base save, which discards the original values the comparison needs.
            LogChanges(changeLogsList);

            // Runs before the base save so any search text it sets would be saved with the row.
            SetSearchText();

            // Saves this row to the group chosen by the connection name set at the start.
            base.Save();

            // Nothing is sent to the log when no column changed, for example for added or deleted
            // rows.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            var save_endTime = System.DateTime.UtcNow;
            // The row count is 1 because a single entity was saved; LastQuery holds the SQL that
            // this save ran.
            LogDatabasePerformance(save_startTime, save_endTime, QueryTypes.Save, 1, ((WebserviceApiLogQuery)this.Query).es.LastQuery);

            foreach (var saveAdditionalEntities in additionalSavesList)
            {
                // Uses the state captured before the base save, since RowState no longer shows
                // Added at this point; copies of modified or deleted rows already carry the key.
                if (isNew)
                {
                    // Passes the newly generated key to each copy so all groups share it.
                    saveAdditionalEntities.IdWebserviceApiLog = this.IdWebserviceApiLog;
                    // Without this the column would still count as auto-increment for the copy,
                    // and the key assigned above would not be kept.
                    saveAdditionalEntities.Meta.Columns.FindByColumnName("IdWebserviceApiLog").IsAutoIncrement = false;
                }
                
                // Copies are saved one after another, in group order; if one throws, the copies
                // after it are not saved, although this row already is.
                saveAdditionalEntities.Save();
            }
        }


        /// <summary>
        /// Has no effect yet for any row state.
        /// </summary>
        internal void SetSearchText()
        {
            // Both Added and Modified rows enter this branch, and it does nothing.
            if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
            {
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "WebserviceApiLogTime" gives "System.DateTime",
        /// while "webserviceapilogtime" or an unknown name gives "".
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch(columnName)
            {
                case WebserviceApiLogMetadata.ColumnNames.IdWebserviceApiLog:
                    return "System.Int64";
                case WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogTime:
                    return "System.DateTime";
                case WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogUrl:
                    return "System.String";
                case WebserviceApiLogMetadata.ColumnNames.WebserviceApiSourceIP:
                    return "System.String";
                case WebserviceApiLogMetadata.ColumnNames.WebserviceApiMethod:
                    return "System.String";
            }

            return "";
        }

        /// <summary>
        /// Logs each changed column of a Modified row. Nulls on either side are skipped, and the
        /// key is not compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Added, Deleted and unchanged rows add no entries, because only Modified rows keep
            // original values that can be compared.
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                originalValue = this.GetOriginalColumnValue(WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogTime);
                currentValue = str.WebserviceApiLogTime;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;

                // Values are compared as strings; for example an original URL "/a" and a current
                // URL "/b" produce one entry, while equal strings produce none.
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    // Log times are written as tick counts, for example 1 second later gives a
                    // difference of 10,000,000.
                    if (originalValue is DateTime)
                    {
                        var tempDateTime = (DateTime)originalValue;
                        originalValueStr = tempDateTime.Ticks.ToString();
                        // Reads the typed property to get ticks for the new value, so both sides
                        // are written in the same form.
                        currentValue = WebserviceApiLogTime.Ticks.ToString();
                    }

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogTime;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                // The string columns follow the same pattern: read the original value, compare its
                // string form with the current one, and log only when they differ.
                originalValue = this.GetOriginalColumnValue(WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogUrl);
                currentValue = str.WebserviceApiLogUrl;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogUrl;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                originalValue = this.GetOriginalColumnValue(WebserviceApiLogMetadata.ColumnNames.WebserviceApiSourceIP);
                currentValue = str.WebserviceApiSourceIP;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WebserviceApiLogMetadata.ColumnNames.WebserviceApiSourceIP;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                // The last column checked; the key column IdWebserviceApiLog is never compared.
                originalValue = this.GetOriginalColumnValue(WebserviceApiLogMetadata.ColumnNames.WebserviceApiMethod);
                currentValue = str.WebserviceApiMethod;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WebserviceApiLogMetadata.ColumnNames.WebserviceApiMethod;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

            }
        }

        /// <summary>
        /// Adds an entry describing a changed column to the change log list.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // The entry is keyed by this row's IdWebserviceApiLog, and the extraInfo argument,
            // which callers pass as "", is what reaches DataTypeExtraInfo.
            changeLogsList.Add(new DataChangeLogger
            {
	            Id = this.IdWebserviceApiLog,
	            DataSetname = "WebserviceApiLog",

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
        /// Logging errors are swallowed so timing never breaks a save. Nothing is written when
        /// performance logging is off.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // The flag is read on every call, so logging can be switched on or off while the
                // program runs.
                var logDatabasePerformance = DataLog.LogDatabasePerformanceLoggerEnabled;

                if (!logDatabasePerformance)
                {
                    return;
                }

                // A null query string is written as an empty string.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // Writes one timing entry tagged with the table name, covering the whole save.
                DataLog.ProcessLog(new DatabasePerformanceLogger("WebserviceApiLog", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {

            }

        }


        /// <summary>
        /// AcceptChanges marks the key-only entity as existing, so MarkAsDeleted issues a delete
        /// without loading the row first.
        /// </summary>
        public static void Delete(System.Int64 idWebserviceApiLog)
        {
            WebserviceApiLog entity = new WebserviceApiLog();
            entity.IdWebserviceApiLog = idWebserviceApiLog;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // RowState is Deleted here, so the overridden Save takes its Deleted branch and also
            // sends a key-only delete to each extra group.
            entity.Save();
        }

        public static void Delete(System.Int64 idWebserviceApiLog, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            WebserviceApiLog entity = new WebserviceApiLog();
            entity.IdWebserviceApiLog = idWebserviceApiLog;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // The same key-only delete, but the access type is passed on to the base Save
            // overload.
            entity.Save(sqlAccessType);
        }
    }
}
