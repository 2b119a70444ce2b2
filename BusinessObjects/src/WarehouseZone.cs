/*
 * Represents one warehouse zone row that, when saved, can also copy itself into other database
 * groups besides its own. Save asks SessionData for the connection and the extra groups, then
 * builds one copy per group, either updating a row already there or inserting a new one under the
 * same key. It then logs column changes, saves this row and finally saves the copies. Copies carry
 * lookForOtherTablesToSave = false, so their own Save goes straight to the base save without
 * fanning out again or logging anything. LogChanges and LogDatabasePerformance are also called by
 * the collection's Save, and the static Delete methods remove a row by key.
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
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("WarehouseZone")]
	public class WarehouseZone : esWarehouseZone
	{
        /// <summary>
        /// True on entities that callers create. Save sets it to false on each copy it builds, so
        /// saving a copy starts no further round of group copies and skips change and performance
        /// logging.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public WarehouseZone()
		{
		}

        /// <summary>
        /// RootHidden makes the debugger show the base's view entries directly rather than under a
        /// Debug node; the class's DebuggerDisplay also reads this property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        /// <summary>
        /// Returns a new WarehouseZone, so code that creates entities through this method gets this
        /// derived type with its own Save logic.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new WarehouseZone();
        }

		/// <summary>
		/// Builds a new T and copies every current column except those whose lower-cased name
		/// starts with "id". For example, IdClient, IdWarehouse and IdWarehouseZone are skipped,
		/// while WarehouseZoneCreatedIdUser is copied because its name starts with "warehouse".
		/// Callers that need the key columns set them afterwards, as Save does.
		/// </summary>
		public override T Clone<T>()
        {    
			// Activator.CreateInstance<T> needs T to have a public parameterless constructor.
			T _T = Activator.CreateInstance<T>();
            
			foreach (String key in base.GetCurrentListOfColumns())
			{
				if (!key.ToLower().StartsWith("id"))
				{
					
					Object value = this.GetColumn(key);
					_T.SetColumn(key, value);
				}
			}
            
			return _T;
		}
        
		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt; but writes into an existing entity instead
		/// of creating one. Save uses it to bring a row loaded from another group up to date with
		/// this one, leaving that row's id columns as they were.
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

        public override void Save()
        {
            // The connection is chosen first, from the SQL1 setting and the forced group, so the
            // base.Save calls below run against this row's own group.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseZone", "Save");

            // Recorded before anything is saved, because the copy loop at the end runs after
            // base.Save and must know whether this row was an insert.
            bool isNew = this.RowState == esDataRowState.Added;
            
            var additionalSavesList = new List<WarehouseZone>();

            // Only an entity created by a caller fans out; the copies built here have this flag
            // off.
            if (this.lookForOtherTablesToSave)
            {
                // Returns the group numbers this table is also written to for the forced group. An
                // empty result leaves the copy list empty, and the save then proceeds for this row
                // alone.
                var clientGroupNumber = SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseZone", forceDatabaseGroup);

                foreach (var groupNumber in clientGroupNumber)
                {
                    // For an update, each group gets the row loaded there by the same key, so the
                    // copy is saved as an update of that row.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        var entity = new WarehouseZone();
                        entity.ForceDataBaseGroup(groupNumber);
                        var success = entity.LoadByPrimaryKey(this.IdWarehouseZone);

                        // If the row is not found in a group other than 0, it is inserted there
                        // under the same key. Auto-increment is switched off for that column so
                        // the given key is written and not replaced by a generated one. Group 0
                        // is skipped.
                        if (!success)
                        {
                            if (groupNumber == 0) continue;
                            // Clone<T> skips every column starting with "id", so the key, client
                            // and warehouse ids are set by hand on the new copy.
                            entity = this.Clone<WarehouseZone>();
                            entity.IdWarehouseZone = this.IdWarehouseZone;
                            entity.IdClient = this.IdClient;
                            entity.IdWarehouse = this.IdWarehouse;
                            entity.Meta.Columns.FindByColumnName("IdWarehouseZone").IsAutoIncrement = false;
                            entity.ForceDataBaseGroup(groupNumber);
                            entity.RowState = esDataRowState.Added;
                        }

                        // Keeps the copy's own Save from fanning out again.
                        entity.lookForOtherTablesToSave = false;
                        // Copies this row's current non-id values onto the loaded or newly built
                        // row; on a loaded row, this writes the new values that its save will
                        // send.
                        this.Clone(entity);

                        additionalSavesList.Add(entity);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert, the copy cannot take IdWarehouseZone yet, because this
                        // row's key is known only after base.Save; the loop at the end fills it
                        // in.
                        var entity = this.Clone<WarehouseZone>();
                        entity.IdClient = this.IdClient;
                        entity.IdWarehouse = this.IdWarehouse;
                        entity.ForceDataBaseGroup(groupNumber);
                        
                        entity.lookForOtherTablesToSave = false;

                        additionalSavesList.Add(entity);
                    }
                }
            }
            else
            {
                // Copies built by another Save land here and are written with no change log and no
                // performance log.
                base.Save();
                return;
            }

            // The timed span covers change detection, base.Save and sending the change log, but
            // not building or saving the copies.
            var save_startTime = System.DateTime.UtcNow;

            var changeLogsList = new List<LoggingBase>();
            // Runs before base.Save while the loaded column values are still held, so old and new
            // values can be compared.
            LogChanges(changeLogsList);

            SetSearchText();

            base.Save();

            // Nothing is sent when no column changed. This is also the case for every insert and
            // delete, because LogChanges only looks at modified rows.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            var save_endTime = System.DateTime.UtcNow;
            // Reports one row, together with the text of the last query run through this entity's
            // Query object.
            LogDatabasePerformance(save_startTime, save_endTime, QueryTypes.Save, 1, ((WarehouseZoneQuery)this.Query).es.LastQuery);

            // Copies are saved only after this row, so a new row's generated key already exists
            // when they need it. Each copy's Save picks the connection for its forced group and,
            // with the flag off, runs only base.Save.
            foreach (var saveAdditionalEntities in additionalSavesList)
            {
                if (isNew)
                {
                    // Example: if base.Save gave this new row IdWarehouseZone 57, every copy is
                    // given 57 and has auto-increment turned off, so each group stores the row
                    // under 57 instead of generating its own key.
                    saveAdditionalEntities.IdWarehouseZone = this.IdWarehouseZone;
                    saveAdditionalEntities.Meta.Columns.FindByColumnName("IdWarehouseZone").IsAutoIncrement = false;
                }
                
                saveAdditionalEntities.Save();
            }
        }


        internal void SetSearchText()
        {
            if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
            {
            }
        }

        /// <summary>
        /// Maps a column name to the .NET type name of its value, using the same strings LogChanges
        /// records. An unknown or misspelled name falls through the switch and gets an empty
        /// string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch(columnName)
            {
                case WarehouseZoneMetadata.ColumnNames.IdWarehouseZone:
                    return "System.Int64";
                case WarehouseZoneMetadata.ColumnNames.IdClient:
                    return "System.Int64";
                case WarehouseZoneMetadata.ColumnNames.IdWarehouse:
                    return "System.Int64";
                case WarehouseZoneMetadata.ColumnNames.WarehouseZoneStatus:
                    return "System.Int32";
                case WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedIdUser:
                    return "System.Int64";
                case WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedDate:
                    return "System.DateTime";
                case WarehouseZoneMetadata.ColumnNames.WarehouseZoneTitle:
                    return "System.String";
                case WarehouseZoneMetadata.ColumnNames.WarehouseZoneMemo:
                    return "System.String";
                case WarehouseZoneMetadata.ColumnNames.WarehouseZoneAisleList:
                    return "System.String";
                case WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxHeight:
                    return "System.Int32";
                case WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxPosition:
                    return "System.Int32";
                case WarehouseZoneMetadata.ColumnNames.WarehouseZoneDefaultIdWarehouseBinType:
                    return "System.Int64";
            }

            return "";
        }

        /// <summary>
        /// Adds at most one entry per column and only when the row is Modified; inserts, deletes
        /// and unchanged rows add nothing. Each block reads the value the row was loaded with and
        /// the current value as a string from str, then compares their text forms.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                // IdWarehouseZone is not among the checked columns, so a change to the key is
                // never logged here.
                originalValue = this.GetOriginalColumnValue(WarehouseZoneMetadata.ColumnNames.IdClient);
                currentValue = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                // An entry is made only when both values exist and their text differs. An original
                // 5 with current "5" adds nothing, an original 5 with current "7" logs "5" to "7",
                // and a change from or to null is not logged.
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WarehouseZoneMetadata.ColumnNames.IdClient;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                originalValue = this.GetOriginalColumnValue(WarehouseZoneMetadata.ColumnNames.IdWarehouse);
                currentValue = str.IdWarehouse;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WarehouseZoneMetadata.ColumnNames.IdWarehouse;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                originalValue = this.GetOriginalColumnValue(WarehouseZoneMetadata.ColumnNames.WarehouseZoneStatus);
                currentValue = str.WarehouseZoneStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WarehouseZoneMetadata.ColumnNames.WarehouseZoneStatus;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                originalValue = this.GetOriginalColumnValue(WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedIdUser);
                currentValue = str.WarehouseZoneCreatedIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedIdUser;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                originalValue = this.GetOriginalColumnValue(WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedDate);
                currentValue = str.WarehouseZoneCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    // When the original is a DateTime, both sides are logged as tick counts rather
                    // than formatted text, so the entry does not depend on how dates are written
                    // as text.
                    if (originalValue is DateTime)
                    {
                        var tempDateTime = (DateTime)originalValue;
                        originalValueStr = tempDateTime.Ticks.ToString();
                        currentValue = WarehouseZoneCreatedDate.Ticks.ToString();
                    }

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedDate;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                originalValue = this.GetOriginalColumnValue(WarehouseZoneMetadata.ColumnNames.WarehouseZoneTitle);
                currentValue = str.WarehouseZoneTitle;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WarehouseZoneMetadata.ColumnNames.WarehouseZoneTitle;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                originalValue = this.GetOriginalColumnValue(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMemo);
                currentValue = str.WarehouseZoneMemo;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WarehouseZoneMetadata.ColumnNames.WarehouseZoneMemo;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                originalValue = this.GetOriginalColumnValue(WarehouseZoneMetadata.ColumnNames.WarehouseZoneAisleList);
                currentValue = str.WarehouseZoneAisleList;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WarehouseZoneMetadata.ColumnNames.WarehouseZoneAisleList;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                originalValue = this.GetOriginalColumnValue(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxHeight);
                currentValue = str.WarehouseZoneMaxHeight;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxHeight;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                originalValue = this.GetOriginalColumnValue(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxPosition);
                currentValue = str.WarehouseZoneMaxPosition;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxPosition;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }

                originalValue = this.GetOriginalColumnValue(WarehouseZoneMetadata.ColumnNames.WarehouseZoneDefaultIdWarehouseBinType);
                currentValue = str.WarehouseZoneDefaultIdWarehouseBinType;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string originalValueStr = Convert.ToString(originalValue);

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    string columnName = WarehouseZoneMetadata.ColumnNames.WarehouseZoneDefaultIdWarehouseBinType;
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
            // Each entry is tied to this row by IdWarehouseZone and to the table by the fixed name
            // "WarehouseZone". The list is only filled here; Save sends it after base.Save.
            changeLogsList.Add(new DataChangeLogger
            {
	            Id = this.IdWarehouseZone,
	            DataSetname = "WarehouseZone",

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
        /// Static so the collection's Save can report under the same "WarehouseZone" label. It
        /// returns at once when database performance logging is off, and any exception while
        /// building or sending the entry is caught and dropped, so logging never makes a save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                var logDatabasePerformance = DataLog.LogDatabasePerformanceLoggerEnabled;

                if (!logDatabasePerformance)
                {
                    return;
                }

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("WarehouseZone", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {

            }

        }


        /// <summary>
        /// Deletes by key without loading the row. The new entity holds only IdWarehouseZone,
        /// AcceptChanges makes it count as an existing unchanged row, and MarkAsDeleted then makes
        /// Save issue a delete for that key. Save's group loop acts only on modified and added
        /// rows, so the delete happens in the current group alone.
        /// </summary>
        public static void Delete(System.Int64 idWarehouseZone)
        {
            WarehouseZone entity = new WarehouseZone();
            entity.IdWarehouseZone = idWarehouseZone;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same steps as the other Delete, but the save goes through the Save overload that takes
        /// sqlAccessType.
        /// </summary>
        public static void Delete(System.Int64 idWarehouseZone, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            WarehouseZone entity = new WarehouseZone();
            entity.IdWarehouseZone = idWarehouseZone;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
    }
}
